/*
 * Carries three integer ids (aIdDocumento, aIdDocumentoDe, aIdConcepto) plus an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseGetIdsPrincipales {
    public int aIdDocumento { get; set; }

    public int aIdDocumentoDe { get; set; }

    public int aIdConcepto { get; set; }

    public int aRetorno { get; set; }
  }
}
