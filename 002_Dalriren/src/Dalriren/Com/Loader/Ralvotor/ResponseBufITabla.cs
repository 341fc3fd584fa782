/*
 * Holds an int return code, EOF and BOF integers, a numeric id and a result string.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseBufITabla {
    public int aRetorno { get; set; }

    public int aEOF { get; set; }

    public int aBOF { get; set; }

    public int aNumId { get; set; }

    public string aCadena { get; set; }
  }
}
