/*
 * Bundles one string identifier, two integer identifiers and an integer return code. Nothing
 * validates or links them.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class DoctoAlmacenDigital {
    public string aGuidID { get; set; }

    public int aIdAlmacenDigital { get; set; }

    public int aIdDocumento { get; set; }

    public int aRetorno { get; set; }
  }
}
