/*
 * Builds the updater's manifest in one static call. The root element carries the client version
 * and the server settings from AppConfig. Every file under the base directory is visited in order
 * of full path, and the two download folders and the manifest itself are passed over. Each
 * remaining file adds one element with its relative name, file version and local write time, and
 * the finished document replaces UpdateList.xml in that folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;

namespace EldeNia
{
    /// <summary>
    /// Writes UpdateList.xml beside the program for the updater (AutoUpdate.exe): the till's
    /// version, where its service runs, and every file of the program folder (but the download
    /// folders) with its file version and last change.
    /// </summary>
    public static class BuildUpdateList
    {
        private static readonly string[] SkippedFolders = { "tempUpgrade", "tempWX" };

        public static void BuildUpdateListXml()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement list = doc.CreateElement("updatelist");
            list.SetAttribute("version", PosClient.ClientVersion);
            list.SetAttribute("isserver", AppConfig.IsServer.ToString());
            list.SetAttribute("serverip", AppConfig.ServerIP);
            list.SetAttribute("serverport", AppConfig.ServerPort);
            doc.AppendChild(list);
            foreach (string path in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(p => p))
            {
                // Relative name: root C:\Pos\ and file C:\Pos\Plugins\a.dll give Plugins\a.dll;
                // the trim also covers a root given without a trailing separator.
                string name = path.Substring(root.Length).TrimStart('\\', '/');
                // Both separators are tried without regard to case, so tempWX\x and TEMPWX/x are
                // skipped, while a top-level file named tempWX.dll is kept.
                if (SkippedFolders.Any(f => name.StartsWith(f + "\\", StringComparison.OrdinalIgnoreCase) || name.StartsWith(f + "/", StringComparison.OrdinalIgnoreCase))
                    || name.Equals("UpdateList.xml", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                XmlElement file = doc.CreateElement("file");
                file.SetAttribute("name", name);
                // Files with no version resource, such as XML or config files, get an empty
                // version attribute rather than none.
                file.SetAttribute("version", FileVersionInfo.GetVersionInfo(path).FileVersion ?? "");
                // Local time to the second, with no time zone.
                file.SetAttribute("lastmodify", File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm:ss"));
                list.AppendChild(file);
            }
            // Save overwrites the old manifest; the skip above keeps it from listing itself.
            doc.Save(Path.Combine(root, "UpdateList.xml"));
        }
    }
}
