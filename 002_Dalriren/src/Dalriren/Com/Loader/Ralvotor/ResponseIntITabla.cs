/*
 * Has the shape of ResponseIntBufITabla without the buffer: an int result and an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseIntITabla {
    public int aResultado { get; set; }

    public int aRetorno { get; set; }
  }
}
