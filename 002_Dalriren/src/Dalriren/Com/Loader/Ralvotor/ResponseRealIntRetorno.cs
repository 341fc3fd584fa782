/*
 * Holds a double value with an int return code and has no buffer string.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseRealIntRetorno {

    public double aReal { get; set; }
        
    public int aRetorno { get; set; }
  }
}
