namespace Quavenor.Common
{
    public static class POSUtil
    {
        /// <summary>
        /// The character of an ASCII (0-255) code, e.g. 27 for ESC, to build printer commands in text.
        /// </summary>
        public static string AscIIToString(int code)
        {
            return ((char)code).ToString();
        }
    }
}
