/*
 * Keeps a project's build profiles and runs the external build tools for one profile. Each profile
 * is six strings (name, sources, destination, library, options, ELF path). They are held at the
 * same index in six parallel lists, and the field num selects the current profile for the getCur
 * and setCur accessors. Open reads a project file, either with a "v2" header and six lines per
 * profile or without a header and five lines per profile. Save writes the v2 form. Build compiles
 * and assembles the given sources, moves their object files into the project's obj folder, links
 * them, and returns the tools' error output.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Collections;

namespace GUI_for_Compiler
{
	public class Project
	{
		public string project_dir;
		public string project_file;
		/// <summary>
		/// Index of the current profile. It must be below getCountProfs() before any getCur or
		/// setCur call, since those index the lists directly.
		/// </summary>
		int num;
		const string DefaultElfDir = "Elf";

		/// <summary>
		/// Entry i of each of these six lists belongs to profile i. Every add, remove and clear
		/// touches all six so that their counts stay equal.
		/// </summary>
		ArrayList name = new ArrayList();
		ArrayList src = new ArrayList();
		ArrayList dst = new ArrayList();
		ArrayList lib = new ArrayList();
		ArrayList opt = new ArrayList();
		ArrayList elf = new ArrayList();
		public Project(string projects_dir)
		{
			project_dir = projects_dir;
		}
		/// <summary>
		/// Clears the profiles and creates the project folder with src, bin and obj inside it. The
		/// project file itself is only written by Save.
		/// </summary>
		public void Create(string path)
		{
			delAllProfs();
			project_file = path;
			project_dir = Path.GetDirectoryName(project_file);
			Directory.CreateDirectory(project_dir);
			Directory.CreateDirectory(project_dir + @"\src\");
			Directory.CreateDirectory(project_dir + @"\bin\");
			Directory.CreateDirectory(project_dir + @"\obj\");
		}
		public void Open(string path)
		{
			project_file = path;
			project_dir = Path.GetDirectoryName(project_file);
			delAllProfs();
			StreamReader sr = new StreamReader(project_file);
			string sv = sr.ReadLine();
			// A first line of "v2" marks the six-line format. Any other first line is taken as the
			// name of the first profile in the older five-line format.
			if (sv == "v2")
			{
				while (sr.Peek() >= 0)
				{
					// Each record is read in the order name, sources, destination, library,
					// options, ELF path.
					addProfile(sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), sr.ReadLine());
				}
			}
			else
			{
				// Older files have no ELF line, so every profile gets a path derived from the file
				// name. For example, C:\p\demo.prj gives Elf\demo\demo.elf.
				string def_elf = DefaultElfDir + "\\" + Path.GetFileNameWithoutExtension(project_file) + @"\" + Path.GetFileNameWithoutExtension(project_file) + ".elf";
				// The first line was already read into sv, so it is passed in as this profile's
				// name.
				addProfile(sv, sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), def_elf);
				while (sr.Peek() >= 0)
				{
					addProfile(sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), sr.ReadLine(), def_elf);
				}
			}
			sr.Close();
		}
		public void Save()
		{
			int i;
			// The false argument overwrites the file rather than appending, so the file holds
			// exactly the current profiles.
			StreamWriter sw = new StreamWriter(project_file, false);
			sw.WriteLine("v2");
			for (i = 0; i < name.Count; i++)
			{
				sw.WriteLine(name[i]);
				sw.WriteLine(src[i]);
				sw.WriteLine(dst[i]);
				sw.WriteLine(lib[i]);
				sw.WriteLine(opt[i]);
				sw.WriteLine(elf[i]);
			}
			sw.Close();
		}


		public int getCurNum()
		{
			return num;
		}
		public void setCurNum(int number)
		{
			num = number;
		}

		public int getCountProfs()
		{
			return name.Count;
		}

		public string getCurName()
		{
			return name[num].ToString();
		}
		public string getCurSrc()
		{
			return src[num].ToString();
		}

		public string getCurDst()
		{
			return dst[num].ToString();
		}

		public string getCurLib()
		{
			return lib[num].ToString();
		}

		public string getCurOpt()
		{
			return opt[num].ToString();
		}

		public string getCurElf()
		{
			return elf[num].ToString();
		}

		public void setCurName(string cur)
		{
			// Removing and then inserting at num replaces the value while leaving every other
			// profile at its position.
			name.RemoveAt(num);
			name.Insert(num, cur);
		}

		public void setCurSrc(string cur)
		{
			src.RemoveAt(num);
			src.Insert(num, cur);
		}

		public void setCurDst(string cur)
		{
			dst.RemoveAt(num);
			dst.Insert(num, cur);
		}

		public void setCurLib(string cur)
		{
			lib.RemoveAt(num);
			lib.Insert(num, cur);
		}

		public void setCurOpt(string cur)
		{
			opt.RemoveAt(num);
			opt.Insert(num, cur);
		}

		public void setCurElf(string cur)
		{
			elf.RemoveAt(num);
			elf.Insert(num, cur);
		}

		public void delAllProfs()
		{
			name.Clear();
			src.Clear();
			dst.Clear();
			lib.Clear();
			opt.Clear();
			elf.Clear();
			num = 0;
		}

		public void delProfile(int cur)
		{
			// An index at or past the count leaves the lists unchanged.
			if(cur >= getCountProfs())
				return;
			name.RemoveAt(cur);
			src.RemoveAt(cur);
			dst.RemoveAt(cur);
			lib.RemoveAt(cur);
			opt.RemoveAt(cur);
			elf.RemoveAt(cur);
			// The current profile steps back when it stood past the new end, so it still exists.
			if(num >= getCountProfs())
				num = Math.Max(getCountProfs() - 1, 0);
		}
		public void addProfile(string _name, string _src, string _dst, string _lib, string _opt, string _elf)
		{
			name.Add(_name);
			src.Add(_src);
			dst.Add(_dst);
			lib.Add(_lib);
			opt.Add(_opt);
			elf.Add(_elf);
		}
		public string getName(int cur)
		{
			// Past the end these getters return null instead of throwing.
			if(cur >= getCountProfs())
				return null;
			return name[cur].ToString();
		}
		public string getSrc(int cur)
		{
			if(cur >= getCountProfs())
				return null;
			return src[cur].ToString();
		}

		public string getDst(int cur)
		{
			if(cur >= getCountProfs())
				return null;
			return dst[cur].ToString();
		}

		public string getLib(int cur)
		{
			if(cur >= getCountProfs())
				return null;
			return lib[cur].ToString();
		}

		public string getOpt(int cur)
		{
			if(cur >= getCountProfs())
				return null;
			return opt[cur].ToString();
		}

		public string getElf(int cur)
		{
			if(cur >= getCountProfs())
				return null;
			return elf[cur].ToString();
		}

//build
		private string Src2Obj(string str)
		{
			// Keeps only the file name and swaps its last extension for "o". For example,
			// src\main.c gives main.c and then main.o. A name with no dot gives just "o".
			str = Path.GetFileName(str.Remove(0, str.LastIndexOf('\\') + 1));
			str = str.Remove(str.LastIndexOf('.') + 1) + "o";//Может может файл иметь 2 расширения
			return str;
		}

		private string ProObj(string cstr)
		{
			int i;
			// The list built by Build starts with a space, so the first piece is empty and is
			// neither copied nor counted as missing.
			string[] sr = cstr.Split(' ');
			string linkObjs = null;
			bool missing = false;
			for(i = 0; i < sr.Length; i++)
			{
				// The tools leave objects in the working directory. Each one found is moved into
				// obj and appended to the link list with a trailing space.
				if (File.Exists(Environment.CurrentDirectory + "\\" + sr[i]))
				{
					File.Copy(Environment.CurrentDirectory + "\\" + sr[i], project_dir + "\\obj\\" + sr[i], true);
					File.Delete(Environment.CurrentDirectory + "\\" + sr[i]);
					linkObjs = linkObjs + project_dir + "\\obj\\" + sr[i] +" ";
				}else if (sr[i] != "")
				{
					// A missing object means its source did not compile, so nothing is linked.
					missing = true;
				}
			}
			// Null both when an object is missing and when there were no objects at all, so either
			// case skips linking.
			return missing ? null : linkObjs;
		}

		public string Build(string adsdir, string src, string param_compiler_c, string param_compiler_cpp, string param_compiler_asm, string param_linker)
		{
			string log = null;
			// Only tcc.exe and armlink.exe are checked here. The paths to the C++ compiler and the
			// assembler are not checked.
			if (!File.Exists(adsdir + "\\tcc.exe"))
			{
				return "Не верный путь к компилятору";
			}
			if (!File.Exists(adsdir + "\\armlink.exe"))
			{
				return "Не верный путь к линкеру";
			}

			StringBuilder cstr = new StringBuilder("");
			StringBuilder cppstr = new StringBuilder("");
			StringBuilder objstr = new StringBuilder("");
			Process proc = new Process();
			proc.StartInfo.UseShellExecute = false;
			proc.StartInfo.RedirectStandardError = true;
			proc.StartInfo.CreateNoWindow = true;
			// Sources are separated by spaces. .c and .cpp files are gathered for one compiler run
			// each, .asm files are assembled one at a time as they are met, and other extensions
			// are skipped.
			string[] sr = src.Split(' ');
			for (int i=0; i < sr.Length; i++)
			{
				switch (Path.GetExtension(sr[i]).ToLower())
				{
					case ".c":
						cstr.Append(" ");
						cstr.Append(sr[i]);
						objstr.Append(" ");
						objstr.Append(Src2Obj(sr[i]));
						break;
					case ".cpp":
						cppstr.Append(" ");
						cppstr.Append(sr[i]);
						objstr.Append(" ");
						objstr.Append(Src2Obj(sr[i]));
						break;
					case ".asm":
						// The assembler gets the source and the object name. Backslashes are
						// converted to the platform separator.
						proc.StartInfo.Arguments = (param_compiler_asm + " " + sr[i] + " " + Src2Obj(sr[i])).Replace('\\', Path.DirectorySeparatorChar);
						proc.StartInfo.FileName = adsdir+"\\armasm";
						proc.Start();
						objstr.Append(" ");
						objstr.Append(Src2Obj(sr[i]));
						// Standard error is read fully before WaitForExit so that a full pipe
						// cannot block the child process.
						log = log + proc.StandardError.ReadToEnd();
						proc.WaitForExit();
						break;
					default:
						break;
				}

			}
			if (!string.IsNullOrEmpty(cstr.ToString()))
			{
				// cstr begins with a space, which separates the options from the first file name.
				proc.StartInfo.Arguments = (param_compiler_c + cstr.ToString()).Replace('\\', Path.DirectorySeparatorChar);
				proc.StartInfo.FileName = adsdir+"\\tcc.exe";
				proc.Start();
				log = log + proc.StandardError.ReadToEnd();
				proc.WaitForExit();
			}
			if (!string.IsNullOrEmpty(cppstr.ToString()))
			{
				proc.StartInfo.Arguments = (param_compiler_cpp + cppstr.ToString()).Replace('\\', Path.DirectorySeparatorChar);
				proc.StartInfo.FileName = adsdir+"\\tcpp.exe";
				proc.Start();
				log = log + proc.StandardError.ReadToEnd();
				proc.WaitForExit();
			}
			// Linking runs only after every expected object has been moved into obj.
			string linkObjs = ProObj(objstr.ToString());
			if (!string.IsNullOrEmpty(linkObjs))
			{
				proc.StartInfo.Arguments = (param_linker + " " + linkObjs).Replace('\\', Path.DirectorySeparatorChar);
				proc.StartInfo.FileName = adsdir+"\\armlink.exe";
				proc.Start();
				log = log + proc.StandardError.ReadToEnd();
				proc.WaitForExit();
			}
			proc.Dispose();
			return log;
		}
	}
}
