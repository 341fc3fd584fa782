/*
 * Carries a configuration string, a record buffer, four per-field buffers (long names, types,
 * sizes, short names), a primary index string, a field count, an index number and an int return
 * code. No property is checked against another.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseAbrirITabla {
    public string aConfiguracion { get; set; }

    public string aBufferRegistro { get; set; }

    public string aBufferNombreLargoCampos { get; set; }

    public string aBufferTipoCampos { get; set; }

    public string aBufferTamanoCampos { get; set; }

    public string aBufferNombreCortoCampos { get; set; }

    public string aIndicePrimario { get; set; }

    public int aRetorno { get; set; }

    public int aNumeroCampos { get; set; }

    public int aIndiceIT { get; set; }
  }
}
