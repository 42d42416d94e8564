/*
 * Reads and writes string values in logininfo.ini, which sits in a JobLogin folder under the
 * application's startup directory, through the Win32 private-profile functions in kernel32.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace ValreVio
{

    public class IniFile
    {
        #region ini 활용
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        /// <summary>
        /// The path is the same for every instance, so all IniFile objects read and write one
        /// shared file.
        /// </summary>
        private string path = System.Windows.Forms.Application.StartupPath + "\\JobLogin\\logininfo.ini";

        public IniFile()
        {
        }

        //쓰기
        public void IniWriteValue(string Section, string Key, string Value)
        {
            //Section : 대분류 / Key : 중분류 / Value : 값
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        //읽기
        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(4096);            
            // A missing file, section or key yields the empty default, which InitForm treats as
            // nothing saved. Values longer than 4095 characters come back cut off.
            int i = GetPrivateProfileString(Section, Key, "", temp, 4096, this.path);
            return temp.ToString();
        }
    }
}
