/*
 * Has the same shape as ResponseArrCampos, except that its return code is an int rather than a
 * short.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseArrCamposItabla {
    public short aNumCampos { get; set; }

    public string aArrCampos { get; set; }

    public int aRetorno { get; set; }
  }
}
