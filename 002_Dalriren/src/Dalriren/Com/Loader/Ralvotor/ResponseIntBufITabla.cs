/*
 * Holds an int result, an int return code and a buffer string.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseIntBufITabla {
    public int aResultado { get; set; }

    public int aRetorno { get; set; }

    public string aBuffer { get; set; }
  }
}
