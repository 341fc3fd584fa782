/*
 * Has the same shape as ResponseCadenaITabla: one string plus an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseCadenaIntRetorno {
    public string aCadena { get; set; }

    public int aRetorno { get; set; }
  }
}
