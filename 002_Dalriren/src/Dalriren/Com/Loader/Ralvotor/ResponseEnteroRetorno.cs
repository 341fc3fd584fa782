/*
 * Holds an int value, a short return code and a buffer string.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseEnteroRetorno {
    public int aEntero { get; set; }

    public short aRetorno { get; set; }

    public string aBuffer { get; set; }
  }
}
