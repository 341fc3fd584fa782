/*
 * Lets enum members carry a text label. ToEnum returns the first member whose StringValueAttribute
 * equals the string, and otherwise parses the string as a member name.
 */
using System;

namespace SSCi.Extras.Com.Communication
{
    public class StringValueAttribute : System.Attribute
    {
        private string _value;

        public StringValueAttribute(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }

    }

    public static class StringValueExtension
    {
        public static T ToEnum<T>(this string str)
        {
            var enumType = typeof(T);
            foreach (var name in Enum.GetValues(enumType))
            {
                var memInfo = enumType.GetField(name.ToString());
                var attributes = (StringValueAttribute[])memInfo.GetCustomAttributes(typeof(StringValueAttribute), false);
                // The comparison is ordinal and case-sensitive, and only the first attribute of
                // each member is checked.
                if (attributes != null && attributes.Length > 0 && attributes[0].Value.Equals(str))
                    return (T)name;
            }
            // Enum.Parse throws for null or unknown names.
            return (T)Enum.Parse(typeof(T), str);
        }
    }
}
