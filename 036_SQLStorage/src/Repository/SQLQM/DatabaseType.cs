namespace SQLStorage.Repository.SQLQM
{
    /// <summary>
    /// The two metadata databases of a company that a procedure runs in: its fiscal documents' or its other
    /// documents' (the same kinds as 038's AllaZa.SQLQM.DatabaseType).
    /// </summary>
    public enum DatabaseType
    {
        DOCUMENT,
        OTHER
    }
}
