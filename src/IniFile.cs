/*
 * Reads and writes single key values in INI files through the Windows profile-string functions in
 * kernel32. Callers fill an IniStruct with section, key and path, plus a buffer size for reads or
 * the data for writes, and pass it to ReadIniData or WriteIniData. When the file does not exist,
 * both skip the native call and return an empty string or false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace eX_Mars_Cube

{
    internal class IniFile
    {
        #region IniStruct struct definition
        /// <summary>
        /// Size is the character capacity of the read buffer and the most GetPrivateProfileString
        /// may copy; Data is used only by writes.
        /// </summary>
        public struct IniStruct
        {
            public string Section;
            public string Key;
            public string Data;
            public int Size;
            public string Path;
        }
        #endregion

        #region DllImport
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileInt")]
        private static extern int GetPrivateProfileInt(string section, string key, int def, string filePath);

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        #endregion

        private static string ConvertUTF8(string s)
        {
            Byte[] sjis = new Byte[s.Length];
            string str = string.Empty;
            for (int ix = 0; ix < sjis.Length; ix++)
            {
                sjis[ix] = (byte)s[ix];
            }
            return str;
        }

        #region Read, Write ini file
        public static string ReadIniData(IniStruct iniStruct)
        {
            if (File.Exists(iniStruct.Path))
            {
                StringBuilder stringBuilder = new StringBuilder(iniStruct.Size);
                // A missing key yields the empty default, and a value longer than Size is cut to
                // fit the buffer.
                GetPrivateProfileString(iniStruct.Section, iniStruct.Key, string.Empty, 
                    stringBuilder, iniStruct.Size, iniStruct.Path);

                // A stored value of exactly Empty is treated as no value; this comparison happens
                // before trimming.
                if (stringBuilder.ToString() == "Empty")
                {
                    return string.Empty;
                }
                return stringBuilder.ToString().Trim();
            }
            return string.Empty;
        }

        public static bool WriteIniData(IniStruct iniStruct)
        {
            bool boolRet = false;

            if (File.Exists(iniStruct.Path))
            {
                // A zero return from WritePrivateProfileString means the write failed.
                if (WritePrivateProfileString(iniStruct.Section, iniStruct.Key, iniStruct.Data, iniStruct.Path) == 0)
                {
                    boolRet = false;
                }
                else
                {
                    boolRet = true;
                }
            }
            else
            {
                boolRet = false;
            }
            return boolRet;
        }

        #endregion
    }
}
