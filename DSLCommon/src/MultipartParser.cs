using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DSLCommon
{
    /// <summary>One part of a multipart/form-data body: its field name, file name, content type and bytes.</summary>
    public class MyContent
    {
        public string Name { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Data { get; set; }

        /// <summary>The part's bytes as UTF-8 text.</summary>
        public string StringData
        {
            get { return Data == null ? null : Encoding.UTF8.GetString(Data); }
        }
    }

    /// <summary>
    /// Reads a multipart/form-data body (the files the REST services receive). The boundary is the
    /// body's first line; Success tells whether it held at least one part.
    /// </summary>
    public class MultipartParser
    {
        public MultipartParser(Stream stream)
        {
            MyContents = new List<MyContent>();
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                Parse(buffer.ToArray());
            }
            Success = MyContents.Count > 0;
        }

        public bool Success { get; private set; }

        public List<MyContent> MyContents { get; private set; }

        private void Parse(byte[] body)
        {
            int lineEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n"), 0);
            if (lineEnd <= 2)
            {
                return;
            }
            byte[] delimiter = Encoding.ASCII.GetBytes("\r\n" + Encoding.ASCII.GetString(body, 0, lineEnd));
            byte[] headersEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int position = lineEnd;
            while (position + 2 <= body.Length && body[position] == '\r' && body[position + 1] == '\n')
            {
                int dataStart = IndexOf(body, headersEnd, position);
                int next = dataStart < 0 ? -1 : IndexOf(body, delimiter, dataStart + headersEnd.Length);
                if (next < 0)
                {
                    return;
                }
                string headers = Encoding.UTF8.GetString(body, position + 2, dataStart - position - 2);
                byte[] data = new byte[next - dataStart - headersEnd.Length];
                Array.Copy(body, dataStart + headersEnd.Length, data, 0, data.Length);
                MyContents.Add(new MyContent
                {
                    Name = Header(headers, @"\bname=""([^""]*)"""),
                    FileName = Header(headers, @"\bfilename=""([^""]*)"""),
                    ContentType = Header(headers, @"Content-Type:\s*([^\r\n]+)"),
                    Data = data
                });
                position = next + delimiter.Length;
            }
        }

        private static string Header(string headers, string pattern)
        {
            Match match = Regex.Match(headers, pattern, RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value.Trim() : null;
        }

        private static int IndexOf(byte[] source, byte[] value, int start)
        {
            for (int i = start; i <= source.Length - value.Length; i++)
            {
                int j = 0;
                while (j < value.Length && source[i + j] == value[j])
                {
                    j++;
                }
                if (j == value.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
