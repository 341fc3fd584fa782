namespace DSLCommon
{
    // The names under which the configuration service (SaciConfig) keeps the digital storage's settings:
    // component "DigitalStorage", section "AppSettings".
    public static class ApplicationName
    {
        public const string DigitalStorage = "DigitalStorage";
    }

    public static class ConfigComponent
    {
        public const string AppSettings = "AppSettings";
    }

    public static class ConfigParam
    {
        /// <summary>The folder of the SAT schemas (XSD) that the documents are validated against.</summary>
        public const string PathXSD = "PathXSD";
    }
}
