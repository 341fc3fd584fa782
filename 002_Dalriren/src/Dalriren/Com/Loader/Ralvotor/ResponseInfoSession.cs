/*
 * Holds four strings, including aIdEmpresa, which is a string here rather than an int, plus an int
 * return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseInfoSession {
    public string aGuidDsl { get; set; }

    public string aRFCEmpresa { get; set; }

    public string aNombreEmpresa { get; set; }

    public string aIdEmpresa { get; set; }

    public int aRetorno { get; set; }
  }
}
