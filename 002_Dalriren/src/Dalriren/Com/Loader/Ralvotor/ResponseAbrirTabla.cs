/*
 * Has the same field buffers, primary index string, record buffer and field count as
 * ResponseAbrirITabla, with no configuration or index number. Its return code is a short, so it
 * holds only -32768 to 32767.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseAbrirTabla {
    public int aNumeroCampos { get; set; }

    public string aIndicePrimario { get; set; }

    public string aBufferRegistro { get; set; }

    public string aBufferNombreLargoCampos { get; set; }

    public string aBufferTipoCampos { get; set; }

    public string aBufferTamanoCampos { get; set; }

    public string aBufferNombreCortoCampos { get; set; }

    public short aRetorno { get; set; }
  }
}
