/*
 * Pairs a string result with an int return code; aResultado holds text, not a number.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseProcesarUnaFuncion {
    public string aResultado { get; set; }

    public int aRetorno { get; set; }
  }
}
