/*
 * Holds a result string and a separate buffer string alongside a short return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseCadenaRetorno {
    public string aCadena { get; set; }

    public short aRetorno { get; set; }

    public string aBuffer { get; set; }
  }
}
