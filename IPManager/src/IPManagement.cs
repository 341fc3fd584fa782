using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace IPManager
{
    /// <summary>
    /// The IP white list of the hosted services (read by SecurityManager's IPValidator). Its start values come from
    /// the program's appSettings: "boolSecurity" (true turns the check on) and "whiteList" (addresses separated by
    /// commas or semicolons); the host may change both at run time.
    /// </summary>
    public static class IPManagement
    {
        public static bool boolSecurity;

        public static List<string> whiteList;

        static IPManagement()
        {
            bool.TryParse(ConfigurationManager.AppSettings["boolSecurity"], out boolSecurity);
            whiteList = (ConfigurationManager.AppSettings["whiteList"] ?? string.Empty)
                .Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(ip => ip.Trim())
                .ToList();
        }
    }
}
