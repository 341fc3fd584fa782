/*
 * Describes a column inside a vertical container: padreid must equal that VContainer's id, tamano
 * is written as the cell width in percent, and Data entries refer to its id.
 */
namespace ManageDocument.DTO
{
    #region .:HContainer:.
    /// <summary>
    /// Horizontal container
    /// </summary>
    public class HContainer
    {
        public string id { get; set; }
        public string padreid { get; set; }
        public string titulo { get; set; }
        public string etiqueta { get; set; }
        public string visible { get; set; }
        public string tamano { get; set; }
        public string orden { get; set; }
        public string estilo { get; set; }
        public string tipo { get; set; }
    }
    #endregion
}
