namespace Utilidades
{
    /// <summary>
    /// What QueryGenerico returns: GUID the digital document's id, MASTER the whole document.
    /// </summary>
    public enum Modo
    {
        GUID = 1,
        MASTER = 2
    }

    public enum TipoJoin
    {
        INNER,
        LEFT,
        RIGHT
    }
}
