/*
 * Bundles a record buffer, three configuration strings, an integer index number and an int return
 * code as independent settable properties with no logic.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseAbrirGeneral {
    public string aBufferRegistro { get; set; }

    public string aConfiguracionGeneral { get; set; }

    public string aConfiguracionTabla { get; set; }

    public string aConfiguracionDocumento { get; set; }

    public int aIndiceIT { get; set; }

    public int aRetorno { get; set; }
  }
}
