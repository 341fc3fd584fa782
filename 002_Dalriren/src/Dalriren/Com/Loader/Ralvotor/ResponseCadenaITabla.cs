/*
 * Pairs one result string with an int return code and contains no logic.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseCadenaITabla {
    public string aCadena { get; set; }

    public int aRetorno { get; set; }
  }
}
