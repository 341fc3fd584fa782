using System.ComponentModel;

namespace SyncCommon.Util
{
    public enum DocumentStatus : int
    {
        [Description("Todos")]
        Todos = 0,
        [Description("Emitidos")]
        Emitidos = 1,
        [Description("Recibidos")]
        Recibidos = 2,
        [Description("Cancelados")]
        Cancelados = 3
    }
}
