using System;

namespace ADD.DTO.CatalogoDocs
{
    /// <summary>
    /// Un renglón de un catálogo SAT (clave y descripción), como se guarda en las colecciones de Data.db.
    /// </summary>
    public class CatalogoCV : ICatalogo
    {
        public Guid Id { get; set; }
        public string Clave { get; set; }
        public string Descripcion { get; set; }
    }
}
