/*
 * Holds an integer user id and profile, name and key strings, three list strings for permissions,
 * states and descriptions, and an int return code. The lists are kept as raw strings.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseSeguridadaUsuario {
    public int aIdUsuario { get; set; }

    public string aNombre { get; set; }

    public string aClave { get; set; }

    public int aPerfil { get; set; }

    public string aListaPermisos { get; set; }

    public string aListaEstados { get; set; }

    public string aListaDescripciones { get; set; }

    public int aRetorno { get; set; }
  }
}
