/*
 * Pairs aIdEmpresa, an integer id, with an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseEmpresasCrearEmpresa {
    public int aIdEmpresa { get; set; }

    public int aRetorno { get; set; }
  }
}
