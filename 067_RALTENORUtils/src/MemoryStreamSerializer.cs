using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;

namespace RALTENOR.Utils
{

    public class MemoryStreamSerializer
    {
        /// <summary>
        /// Permite serializar un objeto a memoryStream
        /// </summary>
        /// <param name="o">objeto a serializar</param>
        /// <returns>MemoryStream conteniendo el objeto serializado</returns>
        public static MemoryStream SerializeToStream(object o)
        {
            // Serialize leaves the stream positioned at its end. Readers other than
            // DeserializeFromStream must seek to 0 first.
            MemoryStream stream = new MemoryStream();
            IFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, o);
            return stream;
        }

        /// <summary>
        /// Permite deserializar un objeto desde un memoryStream
        /// </summary>
        /// <param name="stream">MemoryStream conteniendo el objeto serializado</param>
        /// <returns>Objeto deserializado</returns>
        public static object DeserializeFromStream(MemoryStream stream)
        {
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // Rewinds so a stream just returned by SerializeToStream can be read directly.
                stream.Seek(0, SeekOrigin.Begin);
                return formatter.Deserialize(stream);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the caller's stream on success and on failure, so the stream cannot be
                // used after this call.
                stream.Close();
            }
        }
    }
}
