/*
 * Holds an integer id, a name string, a path string and an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseEmpresasPredeterminada {
    public int aIdEmpresa { get; set; }

    public string aNombreEmpresa { get; set; }

    public string aRutaEmpresa { get; set; }

    public int aRetorno { get; set; }
  }
}
