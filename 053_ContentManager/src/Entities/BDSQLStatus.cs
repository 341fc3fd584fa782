namespace ContentManager.Entities
{
    /// <summary>
    /// Valor de la columna Result de los procedimientos de contenido: 1 correcto, como los demás
    /// procedimientos de SQLProvider; 0 también cuando no hay columna Result.
    /// </summary>
    public enum BDSQLStatus
    {
        ERROR = 0,
        SUCCESS = 1,
        WARNING = 2
    }
}
