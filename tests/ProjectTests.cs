/*
 * Covers project files and profile editing. This includes creating a project folder, reading the
 * old .pfa layout and writing v2, the AddProfile defaults and the fields its boxes rebuild, and
 * the add, edit and delete profile buttons. Dialog tests fill the modal dialog in an OnDialog
 * callback before Click returns. They then check the tree, the Project in proobj and which buttons
 * are enabled.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUI_for_Compiler;
using GUI_for_Compiler.Properties;
using Xunit;
using static Helpers;

public class ProjectTests
{
	static string[] Tree(GenForm form) =>
		Get<TreeView>(form, "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

	[Fact]
	public void CreateProject_MakesFoldersAndSaveWritesIt_EmptyNameIgnored()
	{
		string dir = NewDir();
		WriteSettings(dir, s => s.setts.projectsdir = dir);
		var form = Start(dir);
		// An empty name is ignored: no folder is made and saving stays disabled.
		using (OnDialog<AddProject>(d => d.tb_ProjectName.Text = ""))
			Click(form, "CreateProject");
		Assert.Empty(Directory.GetDirectories(dir));
		Assert.False(Get<Button>(form, "SaveProject").Enabled);

		using (OnDialog<AddProject>(d => d.tb_ProjectName.Text = "demo"))
			Click(form, "CreateProject");
		foreach (string sub in new[] { "src", "bin", "obj" })
			Assert.True(Directory.Exists(Path.Combine(dir, "demo", sub)));
		Click(form, "SaveProject");
		// A project with no profiles saves as just the v2 header.
		Assert.Equal(new[] { "v2" }, File.ReadAllLines(Path.Combine(dir, "demo", "demo.pfa")));
		Assert.True(Get<Button>(form, "addProf").Enabled);
	}

	[Fact]
	public void OpenOldLayout_BuildsElfPathFromFileName_SaveWritesV2()
	{
		string pfa = Path.Combine(NewDir(), "old.pfa");
		// Old layout has no header and five lines per profile: name, sources, output, libraries,
		// options, with no elf path.
		File.WriteAllLines(pfa, new[] { "normal", "a.c", "out.elf", "Lib.o", "", "L9", "b.c", "L9.elf", "Lib.o", "-DL9" });
		var project = new Project(null);
		project.Open(pfa);
		Assert.Equal(2, project.getCountProfs());
		Assert.Equal("L9", project.getName(1));
		// With no elf line the path comes from the .pfa name, old.pfa giving Elf\old\old.elf,
		// whatever the profile.
		Assert.Equal(@"Elf\old\old.elf", project.getElf(1));

		project.Save();
		// Saving adds the header and a sixth line per profile, so the first seven lines are the
		// header and the first profile.
		Assert.Equal(new[] { "v2", "normal", "a.c", "out.elf", "Lib.o", "", @"Elf\old\old.elf" },
			File.ReadAllLines(pfa).Take(7));
		project.Open(pfa);
		Assert.Equal("-DL9", project.getOpt(1));
		Assert.Equal(@"Elf\old\old.elf", project.getElf(1));

		// Reading a one-profile file while index 1 is current leaves the first profile current.
		project.setCurNum(1);
		File.WriteAllLines(pfa, new[] { "normal", "a.c", "out.elf", "Lib.o", "" });
		project.Open(pfa);
		Assert.Equal("normal", project.getCurName());
	}

	[Fact]
	public void AddProfile_DefaultsFromSrcAndSwitchesRebuildFields()
	{
		var f = new AddProfile(NewProject(NewDir()), null);
		// Sources default to every file in the demo src folder, and the elf paths take the project
		// name demo.
		Assert.Equal(new[] { "main.c", "util.cpp", "start.asm" }, f.tb_fileProf.Text.Split(' ').Select(Path.GetFileName));
		Assert.Equal(@"%project_dir%\bin\elf\demo.elf", f.tb_outProf.Text);
		Assert.Equal(@"Elf\demo\demo.elf", f.tb_elfProf.Text);
		Assert.Equal("", f.tb_nameProf.Text);

		f.Show();
		// Each box adds its part to the name, options, libraries and output folders: debug then L9
		// give debug_L9 and -DDEBUG -DL9.
		f.cb_debug.Checked = true;
		f.rb_L9.Checked = true;
		f.cb_armlib.Checked = true;
		Assert.Equal("debug_L9", f.tb_nameProf.Text);
		Assert.Equal("-DDEBUG -DL9", f.tb_optionsProf.Text);
		Assert.Equal(@"%lib_dir%\Lib.o %lib_dir%\dbg\dbg.o %lib_dir%\armlib\armlib.o", f.tb_libProf.Text);
		Assert.Equal(@"%project_dir%\bin\elf\debug\L9\demo.elf", f.tb_outProf.Text);
		// Clearing debug drops only its name part and its output folder; L9 stays.
		f.cb_debug.Checked = false;
		Assert.Equal("L9", f.tb_nameProf.Text);
		Assert.Equal(@"%project_dir%\bin\elf\L9\demo.elf", f.tb_outProf.Text);
		f.Close();
	}

	[Fact]
	public void AddProfileButton_AddsTheDialogsProfileToTree()
	{
		string dir = NewDir();
		var form = OpenWith(dir, NewProject(dir));
		Assert.False(Get<Button>(form, "Compile").Enabled);
		// Choosing only L7e names the profile L7e with -DL7e; its sources are the src files,
		// start.asm last.
		using (OnDialog<AddProfile>(d => d.rb_L7e.Checked = true))
			Click(form, "addProf");
		Assert.Equal(new[] { "L7e" }, Tree(form));
		var project = Get<Project>(form, "proobj");
		Assert.Equal("-DL7e", project.getOpt(0));
		Assert.EndsWith("start.asm", project.getSrc(0));
		// Compile is enabled once a profile exists.
		Assert.True(Get<Button>(form, "Compile").Enabled);
	}

	[Fact]
	public void EditProfile_OpensFilledAndParsed_SwitchKeepsProjectNameInOutput()
	{
		string dir = NewDir();
		var form = OpenWith(dir, NewProject(dir), "normal", "debug_L7e");
		var tree = Get<TreeView>(form, "treeView1");
		// Editing debug_L7e opens the dialog titled for editing, with debug and L7e parsed back
		// into the boxes.
		tree.SelectedNode = tree.Nodes[1];
		string title = null;
		bool debug = false, l7e = false;
		using (OnDialog<AddProfile>(d =>
		{
			title = d.Text; debug = d.cb_debug.Checked; l7e = d.rb_L7e.Checked;
			d.cb_debug.Checked = false;
		}))
			Click(form, "editProf");
		Assert.Equal(Resources.EditProfile, title);
		Assert.True(debug && l7e);
		Assert.Equal(new[] { "normal", "L7e" }, Tree(form));
		Assert.Equal("-DL7e", Get<Project>(form, "proobj").getOpt(1));
		// Clearing debug renames the profile and removes the debug folder from the output, which
		// still ends in demo.elf.
		Assert.Equal(@"%project_dir%\bin\elf\L7e\demo.elf", Get<Project>(form, "proobj").getDst(1));
	}

	[Fact]
	public void DeleteProfile_RemovesSelected_NothingWithoutSelection_CompileFollows()
	{
		string dir = NewDir();
		var form = OpenWith(dir, NewProject(dir), "normal", "debug_L7e");
		// Nothing is selected, so nothing is deleted.
		Click(form, "delProf");
		Assert.Equal(new[] { "normal", "debug_L7e" }, Tree(form));
		var tree = Get<TreeView>(form, "treeView1");
		tree.SelectedNode = tree.Nodes[1];
		Click(form, "delProf");
		Assert.Equal(new[] { "normal" }, Tree(form));
		// The remaining profile still compiles after the other is deleted.
		Click(form, "Compile");
		Assert.Contains(">> normal", Get<RichTextBox>(form, "Screen").Text);

		tree.SelectedNode = tree.Nodes[0];
		Click(form, "delProf");
		Assert.Empty(Tree(form));
		// Deleting the last profile disables both compile buttons.
		Assert.False(Get<Button>(form, "Compile").Enabled || Get<Button>(form, "b_compileAll").Enabled);
	}

	[Fact]
	public void SendFlashDialog_ReturnsTheEnteredPathOnOk()
	{
		var dialog = new SendFlash();
		dialog.tb_path.Text = @"E:\Elf\demo\demo.elf";
		// The callback appends x, so OK returns the text as edited in the dialog.
		using (OnDialog<SendFlash>(d => d.tb_path.Text += "x"))
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
		Assert.Equal(@"E:\Elf\demo\demo.elfx", dialog.tb_path.Text);
	}
}
