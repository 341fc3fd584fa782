/*
 * Holds folio and series values as strings, so leading zeros survive, plus an int return code.
 */
namespace Dalriren.Com.Loader.Ralvotor {
  public class ResponseSiguienteSerieFolio {

    public string aFolioDocto { get; set; }
        
    public string aSerieDocto { get; set; }
        
    public int aRetorno { get; set; }
  }
}
