/*
 * Holds processed and erroneous counts with an int return code, and nothing checks the counts.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseProcesadosErroneos {
    public int aProcesados { get; set; }

    public int aErroneos { get; set; }

    public int aRetorno { get; set; }
  }
}
