/*
 * Layout that BuildHtml renders: vcontenedores grouped by orden form rows, hcontenedores nest
 * under them by padreid, and Data entries nest under those; the lists start empty, so an unfilled
 * list renders nothing.
 */
using System.Collections.Generic;

namespace ManageDocument.DTO
{
    #region .:Document:.
    /// <summary>
    /// Document properties
    /// </summary>
    public class Document
    {

        public string tipodocumento { get; set; }
        public string titulo { get; set; }
        public string acciones { get; set; }
        public string accionessrc { get; set; }
        public List<HContainer> hcontenedores = new List<HContainer>();
        public List<VContainer> vcontenedores = new List<VContainer>();
        public List<Data> Data = new List<Data>();
    }
    #endregion
}
