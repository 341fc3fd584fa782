/*
 * Holds two integer positions, two message strings and a process string as plain settable
 * properties. Unset numbers stay zero and unset strings stay null.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class BarraProgreso {
    public int Posicion1 { get; set; }

    public int Posicion2 { get; set; }

    public string Mensaje1 { get; set; }

    public string Mensaje2 { get; set; }

    public string Proceso { get; set; }
  }
}
