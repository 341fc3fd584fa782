/*
 * Holds an int return code, EOF and BOF integers, a general configuration string and a result
 * string.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseBufConfGeneral {
    public int aRetorno { get; set; }

    public int aEOF { get; set; }

    public int aBOF { get; set; }

    public string aConfiguracionGeneral { get; set; }

    public string aCadena { get; set; }
  }
}
