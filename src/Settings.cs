/*
 * Stores application settings in an INI file through the Windows profile-string functions. IniFile
 * wraps the two kernel32 calls for one file path. Settings maps keys in the General, Compiler C,
 * Compiler Cpp and Compiler Asm sections onto the fields of setts. Read fills setts, supplying
 * default command lines when the "other" keys are empty, and Save writes the fields back.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace GUI_for_Compiler
{

    public class IniFile
    {
        public string path;

        /// <summary>
        /// A nonzero result means the write succeeded; zero makes IniWriteValue throw.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// раздел - Section, имя ключа - Key, значение - Value, путь к файлу настроек - Path.
        public IniFile(string INIPath)
        {
            path = INIPath;
        }
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // A write that fails throws, so Save returns false.
            if (WritePrivateProfileString(Section, Key, Value, path) == 0)
                throw new IOException(path);
        }

        //Читаем ini-файл и возвращаем значение указного ключа из заданной секции.
        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 255 characters, so longer values come back truncated. A missing key
            // or section yields the default "".
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
    }

    public class Settings
    {
        /// <summary>
        /// In-memory values: Read fills them, callers change them, and Save persists them.
        /// </summary>
        public SETTINGS setts;
        IniFile ini;

        public Settings(string fileName)
        {
            ini = new IniFile(fileName);
        }

        public bool Read()
        {
            try
            {
                //============================= General ==============================
                setts.projectsdir = ini.IniReadValue("General", "projectsdir");
                setts.adsdir = ini.IniReadValue("General", "adsdir");
                setts.editor = ini.IniReadValue("General", "editor");
                setts.sdkdir = ini.IniReadValue("General", "sdkdir");
                setts.libdir = ini.IniReadValue("General", "libdir");

                //============================= Compiler =============================
                setts.compiler_c_optimization = ini.IniReadValue("Compiler C", "optimization");
                setts.compiler_c_other = ini.IniReadValue("Compiler C", "other");
                setts.compiler_cpp_optimization = ini.IniReadValue("Compiler Cpp", "optimization");
                setts.compiler_cpp_other = ini.IniReadValue("Compiler Cpp", "other");
                setts.compiler_asm_other = ini.IniReadValue("Compiler Asm", "other");

                // Only the three "other" templates get defaults when missing or blank; the
                // optimization values may stay empty. The %...% tokens are kept as plain text
                // here.
                if (String.IsNullOrEmpty(setts.compiler_c_other))
                    setts.compiler_c_other = @"-I%sdk_dir% -c -bigend -apcs  /interwork %options% %input%";
                if (String.IsNullOrEmpty(setts.compiler_cpp_other))
                    setts.compiler_cpp_other = @"-I%sdk_dir% -c -bigend -apcs  /interwork %options% %input%";
                if (String.IsNullOrEmpty(setts.compiler_asm_other))
                    setts.compiler_asm_other = @"-32 -bi -apcs /interwork";
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool Save()
        {
            try
            {
                //============================= General ==============================
                ini.IniWriteValue("General", "adsdir", setts.adsdir);
                ini.IniWriteValue("General", "projectsdir", setts.projectsdir);
                ini.IniWriteValue("General", "editor", setts.editor);
                ini.IniWriteValue("General", "sdkdir", setts.sdkdir);
                ini.IniWriteValue("General", "libdir", setts.libdir);

                //============================= Compiler =============================
                ini.IniWriteValue("Compiler C", "optimization", setts.compiler_c_optimization);
                ini.IniWriteValue("Compiler C", "other", setts.compiler_c_other);
                ini.IniWriteValue("Compiler Cpp", "optimization", setts.compiler_cpp_optimization);
                ini.IniWriteValue("Compiler Cpp", "other", setts.compiler_cpp_other);
                ini.IniWriteValue("Compiler Asm", "other", setts.compiler_asm_other);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
