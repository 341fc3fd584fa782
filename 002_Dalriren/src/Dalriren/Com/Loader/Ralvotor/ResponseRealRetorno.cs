/*
 * Holds a double value, a short return code and a buffer string.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseRealRetorno {
    public double aReal { get; set; }

    public short aRetorno { get; set; }

    public string aBuffer { get; set; }
  }
}
