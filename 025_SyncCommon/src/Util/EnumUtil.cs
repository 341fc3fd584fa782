/*
 * Reflection helpers for enums and constant-holding types. One reads the Description attribute of
 * an enum member and falls back to the member's name. The other reads a static field's string
 * value by its name.
 */
using System;
using System.Linq;
using System.Reflection;

namespace SyncCommon.Util
{
    public class EnumUtil
    {
        public static string getDescription(System.Enum value)
        {
            // Looks up the enum member's field by its name and takes its first
            // DescriptionAttribute, if it has one.
            var description = value.GetType()
                           .GetField(value.ToString())
                           .GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)
                           .FirstOrDefault() as System.ComponentModel.DescriptionAttribute;

            if (description != null)
            {
                return description.Description;
            }

            return value.ToString();
        }

        public static string getValueConst<T>(string constName) {
            string valueConst = "";

            // The result is an empty string when T has no public field with that name. The value
            // is cast to string, so the field must hold a string.
            if (typeof(T).GetField(constName) != null) {
                valueConst = (string)typeof(T).GetField(constName).GetValue(null) ;
            }

            return valueConst;
        }

    }
}
