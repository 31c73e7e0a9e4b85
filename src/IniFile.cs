using System;
using System.Text;
using System.IO;
using System.Collections.Specialized;

namespace SCU
{
    class IniFile
    {
        public string iniFilePath;

        public IniFile(string INIPath)
        {
            iniFilePath = INIPath;
        }
        public string ReadIniData(string Section,string Key)
        {
            if(File.Exists(iniFilePath))
            {
                //Section = Name of the section to read, 
                //Key = Nmae of the data key from a section
                StringBuilder s = new StringBuilder(1024);
                // A missing key gives the empty default, and longer values are cut to fit the
                // 1024-char buffer.
                UnsafeNativeMethods.GetPrivateProfileString(Section, Key, string.Empty, s, 1024,iniFilePath);
                return s.ToString();
            }
            else
            {
                return String.Empty;
            }
        }
        private void GetStringsFromBuffer(byte[] Buffer, int bufLen, StringCollection Strings)
        {
            Strings.Clear();
            if(bufLen!=0)
            {
                int start=0;
                for (int i=0;i<bufLen;i++)
                {
                    if ((Buffer[i]==0) && ((i-start)>0))
                    {
                        // Code page 0 is the system default ANSI code page, so the raw bytes are
                        // decoded as ANSI text.
                        String s=Encoding.GetEncoding(0).GetString(Buffer,start,i-start);
                        Strings.Add(s);
                        start = i + 1;
                    }
                }
            }
        }
        public StringCollection ReadIniData(string Section)
        {
            StringCollection sc = new StringCollection();

            if (File.Exists(iniFilePath))
            {
            	//Section = Name of the section to read, 
            	//Return = all key names from the specified section.
                byte[] Buffer = new byte[1024];
                int bufLen = 0;
                // A null key asks for every key name in the section, each ending in a zero byte.
                // Passing the upper bound (1023) rather than the length keeps one byte spare.
                bufLen = UnsafeNativeMethods.GetPrivateProfileString(Section, null, string.Empty,Buffer,Buffer.GetUpperBound(0),iniFilePath);
                GetStringsFromBuffer(Buffer, bufLen, sc);
            }
            return sc;
        }
        public bool WriteIniData(string Section, string Key, string Value)
        {
            // A missing file is never created here; the write is reported as failed.
            if(File.Exists(iniFilePath))
            {
            	//Section = Name of the section to write, 
            	//Key = Nmae of the data key from a section
                //Value = Value to key
                long result = UnsafeNativeMethods.WritePrivateProfileString(Section, Key, Value, iniFilePath);
                // Zero from the native call means the write failed.
                if(result==0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
                return false;
        }
    }
}
