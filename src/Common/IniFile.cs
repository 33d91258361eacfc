using System;
using System.IO;

namespace IxlaVik.Common
{
    /// <summary>
    /// 读取ini配置文件（托管实现，不依赖kernel32）
    /// </summary>
    internal class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取指定节、键的值，找不到时返回空串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string current = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith(";") && current.Equals(section, StringComparison.OrdinalIgnoreCase)
                    && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }
    }
}
