/*
 * Holds four list strings, for names, paths, ids and backups, and an int return code. The class
 * does not split the strings or keep them aligned.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseGetListaEmpresas {
    public string aListaEmpresas { get; set; }

    public string aListaRutas { get; set; }

    public string aListaIds { get; set; }

    public string aListaRespaldos { get; set; }

    public int aRetorno { get; set; }
  }
}
