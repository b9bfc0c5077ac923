/*
 * Starts the program as a separate mono process and checks its startup state from printed lines.
 * The test assembly is that process: Main hooks Report to Application.Idle and runs GenForm's
 * entry point. Report prints the tabs, the file label, the profiles, the button states and two
 * settings, then closes the window so the process ends. Run splits the captured output into lines
 * for the tests to search.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUI_for_Compiler;
using Xunit;
using static Helpers;

public class StartTests
{
	/// <summary>
	/// This test assembly, started as a program: the program's own Main runs with these
	/// arguments, so Settings.ini beside this file is read; once the window is idle its state is
	/// printed and it closes.
	/// </summary>
	static void Main(string[] args)
	{
		Application.Idle += Report;
		typeof(GenForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
	}

	static void Report(object sender, EventArgs e)
	{
		// Idle fires every time the message queue empties, so the handler removes itself to print
		// only once.
		Application.Idle -= Report;
		var form = (GenForm)Application.OpenForms[0];
		Console.WriteLine("tabs: " + string.Join("|", Get<TabControl>(form, "tabProject").TabPages.Cast<TabPage>().Select(t => t.Text)));
		Console.WriteLine("file: " + Get<Label>(form, "l_fileName").Text);
		// Any leading '/' is trimmed from each source node, so a profile prints as bare file
		// names.
		foreach (TreeNode n in Get<TreeView>(form, "treeView1").Nodes)
			Console.WriteLine("profile: " + n.Text + ": " + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(c => c.Text.TrimStart('/'))));
		foreach (string b in new[] { "SaveProject", "addProf", "editProf", "delProf", "Compile", "b_compileAll" })
			Console.WriteLine(b + ": " + Get<Button>(form, b).Enabled);
		Console.WriteLine("projects: " + Get<TextBox>(form, "tb_projectsdir").Text);
		Console.WriteLine("O2: " + Get<RadioButton>(form, "rb_o2").Checked);
		form.Close();
	}

	static string[] Run(string args) =>
		Exec(Bin, "mono", "GUI_for_Compiler.Tests.exe " + args).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

	[Fact]
	public void StartsWithTabsAndSettings_NoProjectOpen()
	{
		// Deleted before and after, so the process reads only what this test writes.
		File.Delete(Bin + "Settings.ini");
		WriteSettings(Bin, s => { s.setts.projectsdir = "/p/projects"; s.setts.compiler_c_optimization = "-O2"; });
		try
		{
			var lines = Run("");
			Assert.Contains("tabs: Проект|Архив|Настройки", lines);
			// With no project open the file label is empty.
			Assert.Contains("file: ", lines);
			Assert.Contains("SaveProject: False", lines);
			Assert.Contains("addProf: False", lines);
			Assert.Contains("projects: /p/projects", lines);
			Assert.Contains("O2: True", lines);
		}
		finally { File.Delete(Bin + "Settings.ini"); }
	}

	[Fact]
	public void StartsWithProjectArgument_OpensItAndListsProfiles()
	{
		string pfa = Path.Combine(NewDir(), "demo.pfa");
		// A v2 file: the header, then six lines per profile, the last being the elf path.
		File.WriteAllLines(pfa, new[] { "v2",
			"normal", @"%project_dir%\src\main.c %project_dir%\src\start.asm", @"%project_dir%\bin\elf\demo.elf", @"%lib_dir%\Lib.o", "", @"Elf\demo\demo.elf",
			"debug_L9", @"%project_dir%\src\main.c", @"%project_dir%\bin\elf\debug\L9\demo.elf", @"%lib_dir%\Lib.o", "-DDEBUG -DL9", @"Elf\demo\demo.elf" });
		// Passing the .pfa path as the argument makes the program open it at start.
		var lines = Run(pfa);
		Assert.Contains("file: " + pfa, lines);
		Assert.Contains("profile: normal: main.c start.asm", lines);
		Assert.Contains("profile: debug_L9: main.c", lines);
		Assert.Contains("SaveProject: True", lines);
		Assert.Contains("Compile: True", lines);
		Assert.Contains("delProf: True", lines);
	}
}
