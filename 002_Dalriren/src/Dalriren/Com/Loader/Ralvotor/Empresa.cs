/*
 * Stores a name and a path in private fields behind get/set properties. The setters accept any
 * value, including null, and do no trimming or checking.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  internal class Empresa {
    #region Miembros

    private string nombre;
    private string ruta;
    private string id;

    #endregion

    #region Propiedades

    public string Nombre {
      get { return nombre; }
      set { this.nombre = value; }
    }

    public string Ruta {
      get { return ruta; }
      set { this.ruta = value; }
    }

    #endregion
  }
}
