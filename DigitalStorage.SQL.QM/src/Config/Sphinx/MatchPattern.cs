namespace DigitalStorage.SQL.QM.Config.Sphinx
{
    /// <summary>Text search: the LIKE pattern of a value searched anywhere in a field.</summary>
    public static class MatchPattern
    {
        /// <summary>The value between '%', its own LIKE wildcards (%, _, [) taken literally.</summary>
        public static string Contains(string value)
        {
            string escaped = (value ?? string.Empty).Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
            return "%" + escaped + "%";
        }
    }
}
