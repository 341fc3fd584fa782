/*
 * Plain holder for a document's folio, serie, fecha, idSecudoc, idDocto and doctoModelo, each a
 * string exposed through a get/set property with no checks. The three-argument constructor sets
 * serie, folio and doctoModelo and leaves the other three null, while the parameterless one leaves
 * all six null.
 */
namespace Ralvotor.Com.Session
{
    public class Documento
    {
        private string folio;

        private string serie;

        private string fecha;

        private string idSecudoc;

        private string idDocto;

        private string doctoModelo;


        public Documento()
        {

        }
        /// <summary>
        /// RalvotorDAO.getDoctoAlmacenDigital later parses DoctoModelo as int and Folio as double,
        /// so both are expected as numeric text.
        /// </summary>
        public Documento(string serie, string folio, string doctoModelo)
        {
            this.doctoModelo = doctoModelo;
            this.serie = serie;
            this.folio = folio;
        }

        public string Folio
        {
            get
            {
                return folio;
            }
            set
            {
                folio = value;
            }
        }

        public string Serie
        {
            get
            {
                return serie;
            }
            set
            {
                serie = value;
            }
        }

        public string Fecha
        {
            get
            {
                return fecha;
            }
            set
            {
                fecha = value;
            }
        }

        /// <summary>
        /// Set to the UUID found by getDoctoAlmacenDigital when that UUID is non-empty, at which
        /// point Folio is reset to "0".
        /// </summary>
        public string IdSecudoc
        {
            get
            {
                return idSecudoc;
            }
            set
            {
                idSecudoc = value;
            }
        }

        public string IdDocto
        {
            get
            {
                return idDocto;
            }
            set
            {
                idDocto = value;
            }
        }

        public string DoctoModelo
        {
            get
            {
                return doctoModelo;
            }
            set
            {
                doctoModelo = value;
            }
        }

    }
}
