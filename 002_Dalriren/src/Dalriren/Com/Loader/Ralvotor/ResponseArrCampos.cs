/*
 * Pairs a short field count with a field string and a short return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseArrCampos {
    public short aNumCampos { get; set; }

    public string aArrCampos { get; set; }

    public short aRetorno { get; set; }
  }
}
