/*
 * Describes one titled cell of the page: containers sharing an orden value form one row, tamano is
 * copied into the cell width, and id links its columns.
 */
namespace ManageDocument.DTO
{
    #region .:VContainer:.
    /// <summary>
    /// Vertical container
    /// </summary>
    public class VContainer
    {
        public string id { get; set; }
        public string titulo { get; set; }
        public string etiqueta { get; set; }
        public string visible { get; set; }
        public string tamano { get; set; }
        public string orden { get; set; }
        public string estilo { get; set; }
    }
    #endregion
}
