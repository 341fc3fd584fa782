/*
 * Carries processed and erroneous totals, an int return code, and thirteen numbered aP and
 * thirteen numbered aE integers. Nothing sums the numbered slots or checks them against the
 * totals.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseEmpresaAfectarSaldosInventarios {
    public int aProcesados { get; set; }

    public int aErroneos { get; set; }

    public int aRetorno { get; set; }

    /// <summary>
    /// aP01 through aP13 are separate properties, so a caller picking a slot by number must map 1
    /// to aP01 and 13 to aP13 itself.
    /// </summary>
    public int aP01 { get; set; }

    public int aP02 { get; set; }

    public int aP03 { get; set; }

    public int aP04 { get; set; }

    public int aP05 { get; set; }

    public int aP06 { get; set; }

    public int aP07 { get; set; }

    public int aP08 { get; set; }

    public int aP09 { get; set; }

    public int aP10 { get; set; }

    public int aP11 { get; set; }

    public int aP12 { get; set; }

    public int aP13 { get; set; }

    /// <summary>
    /// aE01 through aE13 follow the same one-to-thirteen numbering as the aP slots.
    /// </summary>
    public int aE01 { get; set; }

    public int aE02 { get; set; }

    public int aE03 { get; set; }

    public int aE04 { get; set; }

    public int aE05 { get; set; }

    public int aE06 { get; set; }

    public int aE07 { get; set; }

    public int aE08 { get; set; }

    public int aE09 { get; set; }

    public int aE10 { get; set; }

    public int aE11 { get; set; }

    public int aE12 { get; set; }

    public int aE13 { get; set; }
  }
}
