/*
 * Converts objects to and from JSON text with two engines: DataContractJsonSerializer for the
 * plain pair and Newtonsoft.Json for the Newtonsoft pair. Each call builds its own serializer, so
 * the methods share no state.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;

namespace RALTENOR.Utils
{
    public class JsonSerializer
    {
        /// <summary>
        /// Serializa a JSon
        /// </summary>
        /// <typeparam name="T">Tipo genérico del objeto</typeparam>
        /// <param name="obj">Objeto a serializar</param>
        /// <returns>Cadena JSon</returns>
        public static string SerializeObject<T>(T obj)
        {
            StringBuilder sb = new StringBuilder();
            using (MemoryStream stream = new MemoryStream())
            {
                // The serializer is built for the runtime type of obj, not T, so members of
                // derived types are written; a null obj throws here.
                DataContractJsonSerializer ser = new DataContractJsonSerializer(obj.GetType());
                ser.WriteObject(stream, obj);
                
                // GetBuffer returns the whole backing array, which can be longer than the data, so
                // only Length bytes are decoded.
                sb.Append(Encoding.UTF8.GetString(stream.GetBuffer(), 0, Convert.ToInt32(stream.Length)));
            }
            return sb.ToString();
        }


        /// <summary>
        /// recupera un objeto de  a partir de un JSon
        /// </summary>
        /// <typeparam name="T">Tipo usado para desserializar</typeparam>
        public static T DeserializeObject<T>(String objectSerialized)
        {
            // T needs a public parameterless constructor; this instance only supplies its type and
            // is then replaced by the result of ReadObject.
            T deserializedObject = Activator.CreateInstance<T>();
            // The text is handed over as UTF-16 bytes, while SerializeObject decoded its output
            // from UTF-8.
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(objectSerialized)))
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(deserializedObject.GetType());
                deserializedObject = (T) ser.ReadObject(stream);
            }
            
            return deserializedObject;
        }

        public static string SerializeObjectNewtonsoft<T>(T obj)
        {
            string sb = null;
            var ser = new Newtonsoft.Json.JsonSerializer();
            // With Objects, a $type property holding the .NET type name is written on each JSON
            // object.
            ser.TypeNameHandling = TypeNameHandling.Objects;
            using (var w = new StringWriter())
            {

                ser.Serialize(w, obj);
                sb =  w.ToString();
            }

            return sb;
        }

        public static T DeserializeObjectNewtonsoft<T>(String objectSerialized)
        {
            var ser = new Newtonsoft.Json.JsonSerializer();
            // The target type comes from typeof(T).
            ser.TypeNameHandling = TypeNameHandling.None;
            using (var sr = new StringReader(objectSerialized))
            using (var reader = new JsonTextReader(sr))
                return (T) ser.Deserialize(reader, typeof(T));
        }
    }
}
