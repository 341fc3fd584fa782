using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DSLCommon
{
    /// <summary>One file of a multipart/form-data body: its name, content type and bytes.</summary>
    public class MyContent
    {
        public string Name { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Data { get; set; }

        /// <summary>The bytes read as UTF-8 text.</summary>
        public string StringData
        {
            get { return Data == null ? null : Encoding.UTF8.GetString(Data); }
        }
    }

    /// <summary>
    /// Reads a multipart/form-data body (the boundary is its first line): one MyContent per part that carries a
    /// file name. Success is false when the body holds no such part.
    /// </summary>
    public class MultipartParser
    {
        public bool Success { get; private set; }
        public List<MyContent> MyContents { get; private set; }

        public MultipartParser(Stream stream)
        {
            MyContents = new List<MyContent>();
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                body = ms.ToArray();
            }
            // Latin-1 keeps one char per byte, so offsets in the text are offsets in the bytes.
            Encoding latin = Encoding.GetEncoding("ISO-8859-1");
            string text = latin.GetString(body);
            int lineEnd = text.IndexOf("\r\n", StringComparison.Ordinal);
            if (lineEnd <= 0 || !text.StartsWith("--", StringComparison.Ordinal))
            {
                return;
            }
            string boundary = "\r\n" + text.Substring(0, lineEnd);
            int position = lineEnd + 2;
            while (position < text.Length)
            {
                int headersEnd = text.IndexOf("\r\n\r\n", position, StringComparison.Ordinal);
                int partEnd = text.IndexOf(boundary, position, StringComparison.Ordinal);
                if (headersEnd < 0 || partEnd < 0 || headersEnd > partEnd)
                {
                    break;
                }
                string headers = text.Substring(position, headersEnd - position);
                Match fileName = Regex.Match(headers, "filename=\"(?<v>[^\"]*)\"", RegexOptions.IgnoreCase);
                if (fileName.Success)
                {
                    int start = headersEnd + 4;
                    byte[] data = new byte[partEnd - start];
                    Array.Copy(body, start, data, 0, data.Length);
                    Match name = Regex.Match(headers, "[^e]name=\"(?<v>[^\"]*)\"", RegexOptions.IgnoreCase);
                    Match type = Regex.Match(headers, "Content-Type:\\s*(?<v>[^\\r\\n]+)", RegexOptions.IgnoreCase);
                    MyContents.Add(new MyContent
                    {
                        Name = name.Success ? name.Groups["v"].Value : null,
                        FileName = Path.GetFileName(fileName.Groups["v"].Value),
                        ContentType = type.Success ? type.Groups["v"].Value.Trim() : null,
                        Data = data
                    });
                }
                position = partEnd + boundary.Length;
                if (text.Length >= position + 2 && text.Substring(position, 2) == "--")
                {
                    break;
                }
                position += 2;
            }
            Success = MyContents.Count > 0;
        }
    }
}
