using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GUI_for_Compiler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
	public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
	public static readonly string Ads = Path.GetFullPath(Path.Combine(Bin, "../../../../stubs/ads"));
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

	public static string NewDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "gfc-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

	/// <summary>
	/// The main window as the program builds it, its settings read from dir\Settings.ini and dir
	/// standing for the program folder (the test host's own folder and arguments are not ours).
	/// </summary>
	public static GenForm Start(string dir)
	{
		var form = new GenForm();
		form.Show();
		typeof(GenForm).GetField("program_dir", Any).SetValue(form, dir);
		typeof(GenForm).GetField("settobj", Any).SetValue(form, new Settings(dir + @"\Settings.ini"));
		Environment.CurrentDirectory = dir;
		form.ReadSetting();
		return form;
	}

	/// <summary>A project demo made in dir as Create makes it, with main.c, util.cpp and start.asm in its src folder.</summary>
	public static string NewProject(string dir)
	{
		string pfa = Path.Combine(dir, "demo", "demo.pfa"), src = Path.Combine(dir, "demo", "src");
		new Project(null).Create(pfa);
		File.WriteAllText(Path.Combine(src, "main.c"), "int lib_value(void);\nint main_value(void) { return lib_value() + 1; }\n");
		File.WriteAllText(Path.Combine(src, "util.cpp"), "extern \"C\" int util_next(int n) { return n + 1; }\n");
		File.WriteAllText(Path.Combine(src, "start.asm"), "\t.text\n\t.global start_entry\nstart_entry:\n\tbx lr\n");
		return pfa;
	}

	/// <summary>
	/// The main window with the project open as Form1_Load opens it, with these profiles over the
	/// sources that the Add-profile dialog finds in src.
	/// </summary>
	public static GenForm OpenWith(string dir, string pfa, params string[] profiles)
	{
		string sources = new AddProfile(pfa, null).tb_fileProf.Text;
		File.WriteAllLines(pfa, new[] { "v2" }.Concat(profiles.SelectMany(n => new[] {
			n, sources,
			@"%project_dir%\bin\elf\" + n + ".elf", @"%lib_dir%\Lib.o", n == "debug_L7e" ? "-DDEBUG -DL7e" : "", @"Elf\demo\demo.elf" })));
		var form = Start(dir);
		Get<Project>(form, "proobj").Open(pfa);
		Invoke(form, "OpenEnabled");
		Invoke(form, "UpdateTreeView");
		return form;
	}

	/// <summary>Writes dir\Settings.ini through the program's Settings, as the settings tab does.</summary>
	public static void WriteSettings(string dir, Action<Settings> set)
	{
		var s = new Settings(dir + @"\Settings.ini");
		s.Read();
		set(s);
		s.Save();
	}

	/// <summary>Clicks a button of the main window as a user does, its tab brought forward first.</summary>
	public static void Click(GenForm form, string button)
	{
		var b = Get<Button>(form, button);
		Get<TabControl>(form, "tabProject").SelectedTab = (TabPage)b.Parent;
		b.PerformClick();
	}

	public static void Invoke(GenForm form, string method, params object[] args)
	{
		typeof(GenForm).GetMethod(method, Any).Invoke(form, args);
	}

	/// <summary>
	/// Answers the next dialog of type T that opens: fill sets its fields, then its OK button is
	/// clicked. Dispose stops waiting.
	/// </summary>
	public static IDisposable OnDialog<T>(Action<T> fill) where T : Form
	{
		var timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f is T dialog && dialog.Visible)
				{
					timer.Stop();
					fill(dialog);
					dialog.AcceptButton.PerformClick();
					return;
				}
		};
		timer.Start();
		return timer;
	}

	/// <summary>Runs a program in dir and returns what it printed once it has ended.</summary>
	public static string Exec(string dir, string program, string args)
	{
		var info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = dir };
		using (var p = Process.Start(info))
		{
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}
}
