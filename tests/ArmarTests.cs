/*
 * Tests Armar, the wrapper around armar.exe from the ADS folder, against a lib.a in its own
 * folder, plus one cancelled-dialog path through GenForm. Each test builds the archive through
 * Open and WithObjects, then acts with addItems, delItem or unpackItems. It checks getList either
 * on the same Armar or on a second one opened over the same file, so both the in-memory list and
 * the file on disk are covered.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUI_for_Compiler;
using Xunit;
using static Helpers;

public class ArmarTests
{
	/// <summary>
	/// xUnit makes a new instance for every test, so each test gets a fresh folder and its own
	/// lib.a.
	/// </summary>
	readonly string dir = NewDir();

	/// <summary>The archiver as GenForm makes it from the ADS folder, over dir\lib.a.</summary>
	Armar Open()
	{
		var armar = new Armar(Ads + @"\armar.exe");
		armar.Open(Path.Combine(dir, "lib.a"));
		return armar;
	}

	/// <summary>Object files in dir, each holding its own name.</summary>
	string[] Files(params string[] names) =>
		names.Select(n => { string p = Path.Combine(dir, n); File.WriteAllText(p, n); return p; }).ToArray();

	Armar WithObjects(params string[] names)
	{
		var armar = Open();
		armar.addItems(Files(names));
		return armar;
	}

	[Fact]
	public void Create_MakesAnEmptyArchive()
	{
		var armar = Open();
		Assert.True(File.Exists(Path.Combine(dir, "lib.a")));
		Assert.Equal(0, armar.getCountItems());
	}

	[Fact]
	public void Open_ListsTheMembers()
	{
		WithObjects("a.o", "b.o");
		// A second Armar over the same file, so the listing is read back from the archive on disk.
		Assert.Equal(new object[] { "a.o", "b.o" }, Open().getList());
	}

	[Fact]
	public void AddItems_AddsSeveralAtOnce()
	{
		var armar = WithObjects("a.o");
		armar.addItems(Files("b.o", "c.o"));
		Assert.Equal(new object[] { "a.o", "b.o", "c.o" }, armar.getList());
	}

	[Fact]
	public void DelItem_RemovesTheSelectedMemberAndRereads()
	{
		var armar = WithObjects("a.o", "b.o", "c.o");
		// Index 1 is the second member, b.o. The reopen below shows the deletion reached the file.
		armar.delItem(1);
		Assert.Equal(new object[] { "a.o", "c.o" }, armar.getList());
		Assert.Equal(new object[] { "a.o", "c.o" }, Open().getList());
	}

	[Fact]
	public void UnpackItems_PutsEveryMemberInTheFolder()
	{
		var armar = WithObjects("a.o", "b.o");
		string target = Path.Combine(dir, "out"), work = Path.Combine(dir, "work");
		Directory.CreateDirectory(target);
		Directory.CreateDirectory(work);
		// An empty working directory lets the last assertion catch any member extracted there
		// instead of into target.
		Environment.CurrentDirectory = work;
		armar.unpackItems(target);
		Assert.Equal("a.o", File.ReadAllText(Path.Combine(target, "a.o")));
		Assert.Equal("b.o", File.ReadAllText(Path.Combine(target, "b.o")));
		Assert.Empty(Directory.GetFiles(work));
	}

	[Fact]
	public void ArchiveDialogsCancelledFirst_NothingOpened()
	{
		var form = Start(NewDir());
		// Each Click blocks while its modal dialog runs. The timer ticks on that dialog's message
		// loop and cancels whichever modal form is visible, so both clicks return.
		using (var timer = new Timer { Interval = 50 })
		{
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f.Visible)
					{
						f.CancelButton.PerformClick();
						return;
					}
			};
			timer.Start();
			Click(form, "b_openarch");
			Click(form, "b_createarch");
		}
		// With both dialogs cancelled no archive is open, so adding objects stays disabled.
		Assert.False(Get<Button>(form, "b_addobjs").Enabled);
	}
}
