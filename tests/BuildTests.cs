/*
 * Runs whole builds through GenForm over a demo project and checks the produced files, the Screen
 * log and the colour each kind of log line gets. Open first compiles a Lib.o, writes an editor
 * script and writes settings pointing at both, so every build starts from the same state. Builds
 * are started from the Compile and b_compileAll buttons, the tree's menu item and the double-click
 * handler. Direct Project.Build calls check the message for a wrong tool folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GUI_for_Compiler;
using Xunit;
using static Helpers;

public class BuildTests
{
	/// <summary>
	/// The main window over a demo project of the given profiles, the ADS folder set to the
	/// stand-ins and a library folder holding a Lib.o built with the stand-in compiler.
	/// </summary>
	static GenForm Open(out string dir, params string[] profiles)
	{
		dir = NewDir();
		string lib = Path.Combine(dir, "lib");
		Directory.CreateDirectory(lib);
		File.WriteAllText(Path.Combine(lib, "lib.c"), "int lib_value(void) { return 41; }\n");
		// Built with tcc.exe from the ADS folder, then renamed to the Lib.o name the profiles link
		// against.
		Exec(lib, Path.Combine(Ads, "tcc.exe"), "-c -bigend -apcs /interwork lib.c");
		File.Move(Path.Combine(lib, "lib.o"), Path.Combine(lib, "Lib.o"));
		string editor = Path.Combine(dir, "editor");
		// A shell script that writes its first argument to editor.opened beside itself;
		// DoubleClickSource polls for that file.
		File.WriteAllText(editor, "#!/bin/sh\necho \"$1\" > \"$0.opened\"\n");
		Exec(dir, "chmod", "+x editor");
		WriteSettings(dir, s => { s.setts.adsdir = Ads; s.setts.libdir = lib; s.setts.editor = editor; });
		return OpenWith(dir, NewProject(dir), profiles);
	}

	static string Log(GenForm form) => Get<RichTextBox>(form, "Screen").Text;

	static Color ColorOf(GenForm form, string text)
	{
		var screen = Get<RichTextBox>(form, "Screen");
		// LastIndexOf picks the newest occurrence, so the latest write's colour is checked. The
		// text must be in the log, since a start of -1 makes Select throw.
		screen.Select(screen.Text.LastIndexOf(text), text.Length);
		return screen.SelectionColor;
	}

	/// <summary>
	/// Splitting gives one piece more than there are matches, e.g. "a-b-c" on "-" gives 3 pieces,
	/// so the result is 2.
	/// </summary>
	static int Count(string text, string part) => text.Split(new[] { part }, StringSplitOptions.None).Length - 1;

	[Fact]
	public void Compile_FromButtonMenuAndDoubleClick_LinksBigEndianRelocatableElf()
	{
		var form = Open(out string dir, "normal");
		string elf = Path.Combine(dir, "demo", "bin", "elf", "normal.elf");
		Click(form, "Compile");
		Assert.True(File.Exists(elf), Log(form));
		Assert.Equal(Color.Blue, ColorOf(form, ">> normal"));
		Assert.Equal(Color.Green, ColorOf(form, "скомпилирован"));
		// PadLeft(50, '-') on a single space gives 49 dashes then the space, so this is the
		// separator line that follows a newline.
		Assert.Contains("\n" + " ".PadLeft(50, '-'), Log(form));
		foreach (string obj in new[] { "main.o", "util.o", "start.o" })
			Assert.True(File.Exists(Path.Combine(dir, "demo", "obj", obj)), obj);

		byte[] bytes = File.ReadAllBytes(elf);
		Assert.Equal("\x7f" + "ELF", Encoding.ASCII.GetString(bytes, 0, 4));
		// Byte 5 is the ELF data encoding, 2 for big-endian. Bytes 16 and 17 hold e_type in that
		// order, and 1 is a relocatable file.
		Assert.Equal(2, bytes[5]);
		Assert.Equal(1, bytes[16] << 8 | bytes[17]);
		// Symbol names sit in the string table as ASCII, so a substring check shows each source
		// and the library were linked.
		string text = Encoding.ASCII.GetString(bytes);
		foreach (string symbol in new[] { "main_value", "util_next", "start_entry", "lib_value" })
			Assert.Contains(symbol, text);

		var tree = Get<TreeView>(form, "treeView1");
		tree.SelectedNode = tree.Nodes[0];
		Get<ToolStripMenuItem>(form, "toolStripMenuItem1").PerformClick();
		Invoke(form, "treeView1_NodeMouseDoubleClick", null, null);
		// The button, the menu item and the double-click each compile once, giving three success
		// lines.
		Assert.Equal(3, Count(Log(form), "скомпилирован"));
	}

	[Fact]
	public void Compile_SyntaxErrorInFirstSource_LoggedInRedNothingLinked()
	{
		var form = Open(out string dir, "normal");
		File.WriteAllText(Path.Combine(dir, "demo", "src", "main.c"), "int main_value(void) { return }\n");
		Click(form, "Compile");
		Assert.Contains("main.c", Log(form));
		Assert.Equal(Color.Red, ColorOf(form, "error"));
		Assert.DoesNotContain("скомпилирован", Log(form));
		Assert.False(File.Exists(Path.Combine(dir, "demo", "bin", "elf", "normal.elf")));
		// The other sources still compile after main.c fails; only the link is skipped.
		foreach (string obj in new[] { "util.o", "start.o" })
			Assert.True(File.Exists(Path.Combine(dir, "demo", "obj", obj)), obj);
	}

	[Fact]
	public void Build_WrongAdsFolder_NamesTheMissingTool()
	{
		string dir = NewDir();
		var project = new Project(dir);
		// The compiler file is checked first, so an empty tcc.exe in the folder moves the message
		// on to the linker.
		Assert.Equal("Не верный путь к компилятору", project.Build(dir, "a.c", "", "", "", ""));
		File.WriteAllText(Path.Combine(dir, "tcc.exe"), "");
		Assert.Equal("Не верный путь к линкеру", project.Build(dir, "a.c", "", "", "", ""));
	}

	[Fact]
	public void CompileAll_BuildsEveryProfile_KeepsSelection()
	{
		var form = Open(out string dir, "normal", "debug_L7e");
		var tree = Get<TreeView>(form, "treeView1");
		tree.SelectedNode = tree.Nodes[1];
		Click(form, "b_compileAll");
		Assert.True(File.Exists(Path.Combine(dir, "demo", "bin", "elf", "normal.elf")), Log(form));
		Assert.True(File.Exists(Path.Combine(dir, "demo", "bin", "elf", "debug_L7e.elf")), Log(form));
		// The current profile ends back at index 1, the one selected before compiling all.
		Assert.Equal(1, Get<Project>(form, "proobj").getCurNum());
	}

	[Fact]
	public void DoubleClickSource_OpensItInTheEditor()
	{
		var form = Open(out string dir, "normal");
		var tree = Get<TreeView>(form, "treeView1");
		// The second child of the first profile is util.cpp.
		tree.SelectedNode = tree.Nodes[0].Nodes[1];
		Invoke(form, "treeView1_NodeMouseDoubleClick", null, null);
		string opened = Path.Combine(dir, "editor.opened");
		// The editor runs as its own process, so this polls up to 100 times at 50 ms, five seconds
		// in all.
		for (int i = 0; i < 100 && !File.Exists(opened); i++)
			Thread.Sleep(50);
		Assert.Equal(Path.Combine(dir, "demo", "src", "util.cpp"), Path.GetFullPath(File.ReadAllText(opened).Trim()));
	}
}
