// Stand-in for PosCommons' settings readers: OperateIniFile reads INI files, SystemCommon the
// system parameters (section [SystemParam] of pos.ini), isPrintParameter the print settings
// (section [Print]), UserLoginModel the logged-in store and party.
using System;
using System.IO;

namespace PosCommons.OperateIniFile
{
    public class OperateIniFile
    {
        /// <summary>The value of key in [section] of the INI file at path, or def when either is missing.</summary>
        public static string ReadIniData(string section, string key, string def, string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path)) return def;
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                {
                    int eq = line.IndexOf('=');
                    if (string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return def;
        }
    }
}

namespace PosCommons.CommonMethod
{
    public class SystemCommon
    {
        public static string getStringSystemParam(string name)
        {
            return OperateIniFile.OperateIniFile.ReadIniData("SystemParam", name, "", ".\\pos.ini");
        }
    }
}

namespace PosCommons.Model.Temp
{
    public static class isPrintParameter
    {
        public static string printPaperType = OperateIniFile.OperateIniFile.ReadIniData("Print", "printPaperType", "", ".\\pos.ini");
        public static string scPrintName = OperateIniFile.OperateIniFile.ReadIniData("Print", "scPrintName", "", ".\\pos.ini");
        public static string scPrintId = OperateIniFile.OperateIniFile.ReadIniData("Print", "scPrintId", "", ".\\pos.ini");
    }
}

namespace PosCommons.Model.UserModel
{
    public static class UserLoginModel
    {
        public static string PRODUCT_STORE_ID { get; set; }
        public static string PARTY_ID { get; set; }
    }
}
