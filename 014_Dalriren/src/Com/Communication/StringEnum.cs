/*
 * Attaches an alternative text to enum members and converts in both directions. StringValue
 * returns a member's attribute text, or its name when the member has none. ToEnum looks for the
 * member whose attribute text equals the input and falls back to parsing the name.
 */
using System;

namespace Dalriren.Com.Communication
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
        public static string StringValue(this Enum value)
        {
            StringValueAttribute[] attribs = (StringValueAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValueAttribute), false);
            return attribs.Length > 0 ? attribs[0].Value : value.ToString();
        }

        /// <summary>
        /// Parse a string value to a enum
        /// </summary>
        /// <param name="str">Text</param>
        /// <returns>Enum</returns>
        public static T ToEnum<T>(this string str)
        {
            foreach(T value in Enum.GetValues(typeof(T))) 
            {
                StringValueAttribute[] attribs = (StringValueAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValueAttribute), false);
                string text=attribs.Length > 0 ? attribs[0].Value : null;
                // Attribute text is compared case-sensitively. Otherwise Enum.Parse matches names
                // ignoring case, so "webhttp" parses to a member named WebHttp, and text matching
                // no name throws ArgumentException.
                if(text != null && attribs[0].Value.Equals(str)) 
                    return value;
            }
            return (T)Enum.Parse(typeof(T), str, true);
        }

    }
}
