/*
 * Pairs a result string and a general configuration string with an int value and an int return
 * code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseConfigGeneral {
    public string aCadena { get; set; }

    public string aConfiguracionGeneral { get; set; }

    public int aValor { get; set; }

    public int aRetorno { get; set; }
  }
}
