/*
 * Checks settings round trips through Settings.ini and IniFile. The first test saves values typed
 * into the settings tab, then starts a new GenForm over the same folder to see them reloaded. The
 * second edits an ini file directly and reads it back, covering case, sections, added keys, length
 * and lines that must survive.
 */
using System.IO;
using System.Windows.Forms;
using GUI_for_Compiler;
using Xunit;
using static Helpers;

public class SettingsTests
{
	[Fact]
	public void SaveSettings_WritesFoldersAndOptimization_ShownAfterRestart()
	{
		string dir = NewDir();
		var form = Start(dir);
		Assert.Equal("", Get<TextBox>(form, "tb_editor").Text);
		Assert.True(Get<RadioButton>(form, "rb_onone").Checked);

		foreach (string box in new[] { "tb_projectsdir", "tb_editor", "tb_adsdir", "tb_sdkdir", "tb_libdir" })
			Get<TextBox>(form, box).Text = "/p/" + box;
		Get<RadioButton>(form, "rb_ospace").Checked = true;
		Click(form, "SaveSetting");
		string ini = File.ReadAllText(Path.Combine(dir, "Settings.ini"));
		Assert.Contains("optimization=-Ospace", ini);
		// The compiler and linker command lines are written along with the typed values; the
		// double space is part of the expected text.
		Assert.Contains("other=-I%sdk_dir% -c -bigend -apcs  /interwork %options% %input%", ini);
		Assert.Contains("other=-32 -bi -apcs /interwork", ini);

		form = Start(dir);
		foreach (string box in new[] { "tb_projectsdir", "tb_editor", "tb_adsdir", "tb_sdkdir", "tb_libdir" })
			Assert.Equal("/p/" + box, Get<TextBox>(form, box).Text);
		Assert.True(Get<RadioButton>(form, "rb_ospace").Checked);
	}

	[Fact]
	public void IniFile_ReplacesOrAddsKeysInTheirSection_KeepsOtherLines_DefaultsWhenMissing()
	{
		string dir = NewDir();
		// Reaches the same Settings.ini through sub and back; the reads and writes below must land
		// on that file.
		string path = dir + @"\sub\..\Settings.ini";
		Directory.CreateDirectory(Path.Combine(dir, "sub"));
		File.WriteAllText(Path.Combine(dir, "Settings.ini"), "; note\r\n[General]\r\nADSDIR = /old\r\nkeep=1\r\n\r\n[Other]\r\nx=2");
		var ini = new IniFile(path);
		// Sections and keys match regardless of case, and spaces around = are dropped.
		Assert.Equal("/old", ini.IniReadValue("general", "adsdir"));
		// A key is found only in its own section; a missing key or section reads as empty.
		Assert.Equal("", ini.IniReadValue("General", "x"));
		Assert.Equal("", ini.IniReadValue("Missing", "keep"));

		ini.IniWriteValue("General", "adsdir", "/new");
		ini.IniWriteValue("General", "libdir", "/lib");
		// The Compiler C section is new and gets created, while libdir is added inside General,
		// before [Other].
		ini.IniWriteValue("Compiler C", "optimization", "-O1");
		ini.IniWriteValue("Other", "y", new string('a', 300));
		Assert.Equal("/new", ini.IniReadValue("General", "adsdir"));
		Assert.Equal("/lib", ini.IniReadValue("General", "libdir"));
		Assert.Equal("-O1", ini.IniReadValue("Compiler C", "optimization"));
		Assert.Equal("1", ini.IniReadValue("General", "keep"));
		Assert.Equal("2", ini.IniReadValue("Other", "x"));
		// A 300-character value reads back as 254 characters.
		Assert.Equal(254, ini.IniReadValue("Other", "y").Length);
		string[] lines = File.ReadAllLines(Path.Combine(dir, "Settings.ini"));
		Assert.Equal("; note", lines[0]);
		Assert.True(System.Array.IndexOf(lines, "libdir=/lib") < System.Array.IndexOf(lines, "[Other]"));
		// A missing file reads as empty.
		Assert.Equal("", new IniFile(dir + @"\none.ini").IniReadValue("General", "adsdir"));
	}
}
