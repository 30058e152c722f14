using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 配置文件 Avatar.ini 读写（[Section] 与 key=value，纯托管代码）
    /// </summary>
    public static class IniHelper
    {
        /// <summary>
        /// The ini file beside the database.
        /// </summary>
        static string IniFile
        {
            get { return Path.Combine(DBHelper.DataFolder, "Avatar.ini"); }
        }

        #region 读

        /// <summary>
        /// 读取整数，文件或键不存在、值不是整数时返回默认值
        /// </summary>
        public static int GetInt(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(ReadValue(section, key), out value) ? value : defaultValue;
        }

        /// <summary>
        /// 读取布尔值（True/False），文件或键不存在、值无法识别时返回默认值
        /// </summary>
        public static bool GetBoolean(string section, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(ReadValue(section, key), out value) ? value : defaultValue;
        }

        /// <summary>
        /// The value text of the key in the section, or null when the file, section or key is missing.
        /// </summary>
        static string ReadValue(string section, string key)
        {
            if (!File.Exists(IniFile)) return null;
            string currSection = null;
            foreach (string raw in File.ReadAllLines(IniFile, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    currSection = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                if (!string.Equals(currSection, section, StringComparison.OrdinalIgnoreCase)) continue;
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                if (string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return null;
        }

        #endregion

        #region 写

        /// <summary>
        /// 写入整数
        /// </summary>
        public static void WriteInt(string section, string key, int value)
        {
            WriteValue(section, key, value.ToString());
        }

        /// <summary>
        /// 写入布尔值（True/False）
        /// </summary>
        public static void WriteBoolean(string section, string key, bool value)
        {
            WriteValue(section, key, value.ToString());
        }

        /// <summary>
        /// Sets key=value in the section: replaces the key's line, or adds the key at the end of
        /// its section, or adds the section at the end of the file. Other lines stay as they are.
        /// </summary>
        static void WriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(IniFile) ? new List<string>(File.ReadAllLines(IniFile, Encoding.UTF8)) : new List<string>();
            string newLine = key + "=" + value;
            int sectionLine = -1;   // line of [section]
            int lastKeyLine = -1;   // last key line inside the section
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (sectionLine >= 0) break; // the next section starts
                    if (string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase)) sectionLine = i;
                    continue;
                }
                if (sectionLine < 0) continue;
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                if (string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = newLine;
                    Save(lines);
                    return;
                }
                lastKeyLine = i;
            }
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(newLine);
            }
            else
            {
                lines.Insert((lastKeyLine >= 0 ? lastKeyLine : sectionLine) + 1, newLine);
            }
            Save(lines);
        }

        /// <summary>
        /// Writes the lines back (UTF-8), creating the folder when needed.
        /// </summary>
        static void Save(List<string> lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(IniFile));
            File.WriteAllLines(IniFile, lines.ToArray(), new UTF8Encoding(false));
        }

        #endregion
    }
}
