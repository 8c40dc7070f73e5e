using System;
using System.IO;
using System.Text;

namespace Quavenor.Common
{
    /// <summary>
    /// Text files in fixed columns, as the wireless ordering program reads them: GB2312 text where
    /// a Chinese character takes two columns.
    /// </summary>
    public static class FileHelper
    {
        private static readonly Encoding TextEncoding = Encoding.GetEncoding("GB2312");

        /// <summary>
        /// The program's folder, without the trailing separator.
        /// </summary>
        public static string GetPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Writes (or appends) the text, creating the folder when it is missing.
        /// </summary>
        public static void WriteTxt(string path, string content, bool isAppend)
        {
            string directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            using (var writer = new StreamWriter(path, isAppend, TextEncoding))
            {
                writer.Write(content);
            }
        }

        /// <summary>
        /// Fits the text to a column of the given width: padded with the character on the right
        /// (padRight) or on the left, or cut at the last whole character that fits. Null counts as
        /// empty.
        /// </summary>
        public static string PadString(string text, int width, bool padRight, char padChar)
        {
            text = text ?? string.Empty;
            int length = 0;
            var result = new StringBuilder();
            foreach (char c in text)
            {
                int charLength = TextEncoding.GetByteCount(new[] { c });
                if (length + charLength > width)
                {
                    break;
                }
                result.Append(c);
                length += charLength;
            }
            string padding = new string(padChar, width - length);
            return padRight ? result + padding : padding + result;
        }
    }
}
