/*
 * Holds an int number, a short value and an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseDobleInt {
    public int aNumero { get; set; }

    public short aShort { get; set; }

    public int aRetorno { get; set; }
  }
}
