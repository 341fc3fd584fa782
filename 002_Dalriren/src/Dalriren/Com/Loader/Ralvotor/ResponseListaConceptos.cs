/*
 * Pairs two list strings, aListaDoctosDe and aListaConceptos, with an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseListaConceptos {
    public string aListaDoctosDe { get; set; }

    public string aListaConceptos { get; set; }

    public int aRetorno { get; set; }
  }
}
