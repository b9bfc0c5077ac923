/*
 * Runs a desktop front end for building projects. The first tab holds a project of named profiles,
 * each with sources, output, library, options and an elf path, and shows them as a tree. The
 * second tab edits an archive of object files through Armar, and the third edits the tool paths
 * and the C optimization level and saves them. Compile actions expand %name% placeholders through
 * Repl, call Project.Build and write its text in colour to Screen. Tree selection, compile, edit
 * and send actions all share the current profile index kept inside proobj.
 */
using System;

using System.Diagnostics;

using System.Drawing;

using System.Windows.Forms;

using System.IO;



using GUI_for_Compiler.Properties;



namespace GUI_for_Compiler

{

    public partial class GenForm : Form

    {

        /// <summary>
        /// Holds the tool paths and compiler options; they are read into the controls by
        /// ReadSetting and written back by SaveSetting_Click.
        /// </summary>
        Settings settobj;

        /// <summary>
        /// Holds the open project and its current profile index, which most handlers read through
        /// the getCur and setCur methods.
        /// </summary>
        Project proobj;

        /// <summary>
        /// Stays null until an archive is created or opened; ArmarEnabled checks for that before it
        /// touches the buttons.
        /// </summary>
        Armar arobj;

        /// <summary>
        /// Set from the executable path in Form1_Load. Handlers reset the working directory to it
        /// after file dialogs.
        /// </summary>
        string program_dir;





        // Элементы GUI (конструктор)

        public GenForm()

        {

            // Must run first, because ReadSetting writes into the text boxes and radio buttons
            // created here.
            InitializeComponent();





            // The settings file sits next to the executable, so it does not depend on the current
            // working directory.
            settobj = new Settings(Path.GetDirectoryName(Application.ExecutablePath) + @"\Settings.ini");

            // The project receives projectsdir as it stands before ReadSetting calls settobj.Read.
            proobj = new Project(settobj.setts.projectsdir);



            ReadSetting();



        }



        // Инициализация (загрузка формы)

        private void Form1_Load(object sender, EventArgs e)

        {

            try

            {

                // Element 0 is the program path and element 1 is an optional project file to open
                // at startup.
                string[] args = System.Environment.GetCommandLineArgs();

                // Set before args[1] is read, so program_dir is known even when no project
                // argument is given.
                program_dir = Path.GetDirectoryName(args[0]);

                Environment.CurrentDirectory = program_dir;

                // With no argument this throws, and the empty catch leaves the form open with no
                // project loaded.
                proobj.Open(args[1]);



                l_fileName.Text = proobj.project_file;

                OpenEnabled();

                UpdateTreeView();

            }

            catch { }

        }



        // Вывод сообщения

        private void Log(String str, Color c)

        {



            Screen.Focus();

            // Remembers where the new text starts, so only the appended span gets coloured. For
            // example, with 10 characters already shown, idx1 is 10 and idx2 is the appended
            // length.
            int idx1 = Screen.Text.Length;

            Screen.AppendText(str + Environment.NewLine);

            int idx2 = Screen.Text.Length - idx1;

            

            // Guards Select against a negative length.
            if (idx2 < 0) idx2 = 0;



            Screen.Select(idx1, idx2);

            this.Screen.SelectionColor = c;

            // Collapses the caret to the end and resets the colour to black, so text added later
            // does not take the colour of this message.
            Screen.Select(Screen.Text.Length - 1, 0);

            this.Screen.SelectionColor = Color.Black;

            Screen.DeselectAll();

            Screen.ScrollToCaret();

        }



        // Вывод даты и времени

        private void LogDateTime()

        {

            // Builds a separator line: 49 dashes and a space, the current date and time, then two
            // spaces and 48 dashes, with a blank line before it.
            Log("\n" + " ".PadLeft(50, '-') + DateTime.Now + "  ".PadRight(50, '-'), Color.Black);

        }



        // Обновление дерева

        private void UpdateTreeView()

        {

            int j = 0;

            int i = 0;

            // Rebuilds the whole tree. Parent node i stands for profile i, and AfterSelect,
            // delProf and the double-click handler depend on that index match.
            treeView1.Nodes.Clear();

            for (i = 0; i < proobj.getCountProfs(); i++)

            {

                TreeNode ParentNode = new TreeNode(proobj.getName(i));

                ParentNode.ContextMenuStrip = cm_TreeView;

                treeView1.Nodes.Add(ParentNode);



                TreeNode ChildNode;

                string src = proobj.getSrc(i);

                // The profile's sources are one space-separated string, and child j is token j, so
                // a child's Index can be used to look up its path.
                String[] lines = src.Split(' ');



                for (j = 0; j < lines.Length; j++)

                {

                    // Keeps only the text after the last backslash. For example, "src\main.c"
                    // becomes "main.c". When there is no backslash, LastIndexOf gives -1, so
                    // nothing is removed.
                    lines[j] =  lines[j].Remove(0,lines[j].LastIndexOf('\\')+1);

                    ChildNode = new TreeNode(lines[j]);

                    ParentNode.Nodes.Add(ChildNode);

                }

            }

        }



        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)

        {

            // Only profile nodes change the current profile; selecting a file node leaves it as it
            // was.
            if (treeView1.SelectedNode.Level != 0) return;

            proobj.setCurNum(treeView1.SelectedNode.Index);

        }



        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)

        {

            switch (treeView1.SelectedNode.Level)

            {

                // A double-click on a profile compiles that profile.
                case 0:

                    proobj.setCurNum(treeView1.SelectedNode.Index);

                    LogDateTime();

                    CompileProf();

                    return;

                case 1:

                    // FullPath joins node texts with the tree's path separator, so "Main\main.c"
                    // gives the parent name "Main".
                    string ParName = treeView1.SelectedNode.FullPath.Remove(treeView1.SelectedNode.FullPath.IndexOf('\\'));

                    for (int i = 0; i < proobj.getCountProfs(); i++)

                    {

                        // Profiles are matched by name, so with duplicate names the first match is
                        // used.
                        if (proobj.getName(i) == ParName)

                        {

                            string src = proobj.getSrc(i);

                            String[] lines = src.Split(' ');

                            proobj.setCurNum(i);

                            // Opens the configured editor on that source file. Placeholders are
                            // expanded and backslashes are turned into the platform separator.
                            Process.Start(Repl(tb_editor.Text), Repl(lines[treeView1.SelectedNode.Index]).Replace('\\', Path.DirectorySeparatorChar));

                            return;

                        }

                    }

                    return;

            }

        }









        // Создание проекта

        private void CreateProject_Click(object sender, EventArgs e)

        {

            AddProject a = new AddProject();



            // A dialog confirmed with an empty name creates nothing.
            if (DialogResult.OK == a.ShowDialog() && a.tb_ProjectName.Text != "")

            {



                // The project gets its own folder under projectsdir. For example, the name "Test"
                // gives <projectsdir>\Test\Test.pfa.
                proobj.Create(settobj.setts.projectsdir + @"\" + a.tb_ProjectName.Text + @"\" +

                    a.tb_ProjectName.Text + ".pfa");



                l_fileName.Text = proobj.project_file;

                OpenEnabled();

                UpdateTreeView();

            }

        }

        // Открытие проекта

        private void OpenProject_Click(object sender, EventArgs e)

        {

            // openFileDialog1 is shared with other handlers, so each one sets its own filter
            // before showing it.
            openFileDialog1.Filter = "Project for ADS|*.pfa";

            openFileDialog1.InitialDirectory = proobj.project_dir;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)

            {

                proobj.Open(openFileDialog1.FileName);

                l_fileName.Text = proobj.project_file;

                OpenEnabled();

                UpdateTreeView();

            }

            // A confirmed file dialog can change the process working directory, so it is set back
            // to the program folder.
            Environment.CurrentDirectory = program_dir;

        }

        // Сохранение проекта

        private void SaveProject_Click(object sender, EventArgs e)

        {

            // Writes the project file; the controls stay enabled as they were.
            proobj.Save();



        }

        // Компиляция текущего профиля

        private void CompileProf()

        {

            // Writes the profile name in blue as a heading for this build's output.
            Log("\n>> " + proobj.getCurName(), Color.Blue);



            //Удаление выходного файла

            if (File.Exists(Repl(proobj.getCurDst())))

                File.Delete(Repl(proobj.getCurDst()));

            //Создание папки вывода

            Directory.CreateDirectory(Path.GetDirectoryName(Repl(proobj.getCurDst())));



            // The build output is logged in red. The C and C++ option strings are the stored
            // optimization flag, a space, then the expanded extra options. The final argument is a
            // linker line whose %output% and %lib% are filled from the current profile.
            Log(proobj.Build(Repl(tb_adsdir.Text), Repl(proobj.getCurSrc()),

                settobj.setts.compiler_c_optimization + " " + Repl(settobj.setts.compiler_c_other),

                settobj.setts.compiler_cpp_optimization + " " + Repl(settobj.setts.compiler_cpp_other),

                Repl(settobj.setts.compiler_asm_other),

                Repl("-nolocals -reloc -first Lib.o(Lib) -o %output% %lib%")),

            Color.Red);



            // The old output was deleted before the build, so an existing file here shows that
            // this build produced it.
            if (File.Exists(Repl(proobj.getCurDst())))

                Log("Файл \"" + Repl(proobj.getCurDst()) + "\" скомпилирован", Color.Green);

        }



        // скомпилирование профиля

        private void Compile_Click(object sender, EventArgs e)

        {

            // A separator line starts each manual compile in the log.
            LogDateTime();

            CompileProf();

        }



        // скомпилирование всех профилей

        private void b_compileAll_Click(object sender, EventArgs e)

        {

            LogDateTime();

            // Each profile is made current in turn, and the saved index is restored afterwards so
            // later single-profile actions still target the user's choice.
            int NumTmp = proobj.getCurNum();

            for (int i = 0; i < proobj.getCountProfs(); i++)

            {

                proobj.setCurNum(i);

                CompileProf();

            }

            proobj.setCurNum(NumTmp);

        }



        /// <summary>
        /// The context menu compiles the profile currently held in proobj, which is the one last
        /// chosen in the tree.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)

        {

            LogDateTime();

            CompileProf();

        }





        /// <summary>
        /// Expands placeholders in a path or option string. Profile placeholders are replaced
        /// first, so directory placeholders inside profile values are expanded too. For example, a
        /// source of "%project_dir%\main.c" becomes the project folder followed by "\main.c".
        /// </summary>
        private String Repl(string str)

        {

            // With no profiles, %input%, %output%, %lib% and %options% are left unchanged in the
            // string.
            if (proobj.getCountProfs() > 0)

            {

                str = str.Replace("%input%", proobj.getCurSrc());

                str = str.Replace("%output%", proobj.getCurDst());

                str = str.Replace("%lib%", proobj.getCurLib());

                str = str.Replace("%options%", proobj.getCurOpt());

            }

            // Directory values come from the text boxes, so unsaved edits on the settings tab take
            // effect at once.
            str = str.Replace("%ads_dir%", tb_adsdir.Text);

            str = str.Replace("%lib_dir%", tb_libdir.Text);

            str = str.Replace("%sdk_dir%", tb_sdkdir.Text);

            str = str.Replace("%project_dir%", proobj.project_dir);

            str = str.Replace("%program_dir%", program_dir);

            return str;

        }

        private void editProf_Click(object sender, EventArgs e)

        {

            // Opens the profile dialog in edit mode; addProf_Click passes null as the second
            // argument instead.
            AddProfile f = new AddProfile(proobj.project_file, Resources.EditProfile);



            f.tb_nameProf.Text = proobj.getCurName();

            f.tb_fileProf.Text = proobj.getCurSrc();

            f.tb_outProf.Text = proobj.getCurDst();

            f.tb_libProf.Text = proobj.getCurLib();

            f.tb_optionsProf.Text = proobj.getCurOpt();

            f.tb_elfProf.Text = proobj.getCurElf();



            // Called after the fields are filled, so it works on the current profile's values.
            f.ParseStr();



            // On Cancel the profile stays unchanged. On OK all six fields are written back and the
            // tree is rebuilt to show any new name or sources.
            if (DialogResult.OK == f.ShowDialog())

            {

                proobj.setCurName(f.tb_nameProf.Text);

                proobj.setCurSrc(f.tb_fileProf.Text);

                proobj.setCurDst(f.tb_outProf.Text);

                proobj.setCurLib(f.tb_libProf.Text);

                proobj.setCurOpt(f.tb_optionsProf.Text);

                proobj.setCurElf(f.tb_elfProf.Text);

                UpdateTreeView();

            }

        }



        private void addProf_Click(object sender, EventArgs e)

        {

            AddProfile f = new AddProfile(proobj.project_file, null);

            if (DialogResult.OK == f.ShowDialog())

            {

                proobj.addProfile(f.tb_nameProf.Text, f.tb_fileProf.Text, f.tb_outProf.Text, f.tb_libProf.Text, f.tb_optionsProf.Text, f.tb_elfProf.Text);

                // Adding the first profile enables the compile, edit and delete buttons.
                OpenEnabled();

                UpdateTreeView();

            }

        }



        private void delProf_Click(object sender, EventArgs e)

        {

            // With no node selected, SelectedNode is null; the exception is swallowed and nothing
            // is deleted.
            try

            {

                // Only profile nodes can be deleted; a selected file node is ignored.
                if (treeView1.SelectedNode.Level == 0)

                    proobj.delProfile(treeView1.SelectedNode.Index);

            }

            catch { }

            // Runs even when nothing was deleted, so the tree and buttons always match the
            // project.
            UpdateTreeView();

            OpenEnabled();

        }



        private void OpenEnabled()

        {

            SaveProject.Enabled = true;

            if (proobj.getCountProfs() > 0)

            {

                Compile.Enabled = true;

                b_compileAll.Enabled = true;

                delProf.Enabled = true;

                editProf.Enabled = true;



                // Sending is offered only when a profile exists and a matching removable drive is
                // present.
                if (getFlashMoto() != null)

                    b_sendflash.Enabled = true;

                else

                    b_sendflash.Enabled = false;

            }

            else

            {

                Compile.Enabled = false;

                b_compileAll.Enabled = false;

                delProf.Enabled = false;

                editProf.Enabled = false;

                b_sendflash.Enabled = false;

            }

            // Adding profiles stays possible once a project exists, even an empty one.
            addProf.Enabled = true;

        }



        private void b_sendflash_Click(object sender, EventArgs e)

        {

            string disk = getFlashMoto();

            if (disk != null)

            {

                SendFlash sendf = new SendFlash();



                // The suggested target is the drive root followed by the profile's elf path, and
                // the user can change it in the dialog.
                string dst_file = disk + proobj.getCurElf();

                sendf.tb_path.Text = dst_file;



                if (sendf.ShowDialog() == DialogResult.OK)

                {

                    dst_file = sendf.tb_path.Text;

                    string src_file = Repl(proobj.getCurDst());



                    // Creates any missing folders on the target path before the copy.
                    Directory.CreateDirectory(Path.GetDirectoryName(dst_file));

                    try

                    {

                        // Overwrites an existing file. Copy errors are written to the log in red
                        // instead of being raised.
                        File.Copy(src_file, dst_file, true);

                        if (File.Exists(dst_file))

                            Log("Файл \"" + src_file + "\" скопирован в \"" + dst_file + "\""

                                , Color.Green);

                    }

                    catch (Exception ex) { Log(ex.Message, Color.Red); }

                }

            }

        }





        private string getFlashMoto()

        {

            DriveInfo[] drives = DriveInfo.GetDrives();

            for (int i = 0; i < drives.Length; i++)

            {

                // A drive qualifies only if it is removable and has a "mobile" folder at its root;
                // the first such drive wins.
                if (drives[i].DriveType == DriveType.Removable && Directory.Exists(drives[i].RootDirectory + @"mobile"))

                {

                    // The root's full name ends with a separator, so it can be joined directly
                    // with a relative elf path.
                    return drives[i].RootDirectory.FullName;

                }

            }

            return null;

        }







        /// <summary>
        /// Device arrival and removal re-check the send button, because a removable drive may have
        /// appeared or gone.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)

        {

            if (m.Msg == 0x0219)        // Устройство подключено/отключено

            {

                int iChangeType = m.WParam.ToInt32();

                switch (iChangeType)

                {

                    case 0x8000:        // Устройство подключено

                        OpenEnabled();

                        break;

                    case 0x8004:        // Устройство отключено

                        OpenEnabled();

                        break;



                    default:

                        break;

                }



            }

            // Always passed on, so the form handles every message normally.
            base.WndProc(ref m);

        }



        /**********************************Armar***********************************/



        private void ArmarEnabled()

        {

            // A dialog cancelled before any archive was opened leaves the buttons as they are.
            if (arobj == null)

                return;

            // Deleting needs at least one entry; adding and unpacking need only an open archive.
            if (arobj.getCountItems() > 0)

            {

                b_delobj.Enabled = true;

            }

            else

                b_delobj.Enabled = false;

            b_unpack.Enabled = true;



            b_addobjs.Enabled = true;

        }



        private void b_createarch_Click(object sender, EventArgs e)

        {

            saveFileDialog1.Filter = "archive (*.a)|*.a|All files|*.*";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)

            {

                l_archName.Text = saveFileDialog1.FileName;

                // The archive tool is looked up as armar.exe inside the expanded ADS directory.
                arobj = new Armar(Repl(tb_adsdir.Text) + @"\armar.exe");

                arobj.Open(saveFileDialog1.FileName);

                // A newly created archive has no entries, so the list is only cleared.
                lb_List.Items.Clear();

            }

            Environment.CurrentDirectory = program_dir;

            // Runs even after Cancel; the null check inside keeps the buttons unchanged if no
            // archive exists yet.
            ArmarEnabled();

        }



        private void b_openarch_Click(object sender, EventArgs e)

        {

            openFileDialog1.Filter = "archive (*.a)|*.a|All files|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)

            {

                arobj = new Armar(Repl(tb_adsdir.Text) + @"\armar.exe");

                l_archName.Text = openFileDialog1.FileName;

                arobj.Open(openFileDialog1.FileName);

                lb_List.Items.Clear();

                // Shows the entries of the opened archive in the order getList returns them.
                lb_List.Items.AddRange(arobj.getList());

            }

            Environment.CurrentDirectory = program_dir;

            ArmarEnabled();

        }



        private void b_delobj_Click(object sender, EventArgs e)

        {

            // The list box is refilled from getList after every change, so its indices line up
            // with the archive's item indices.
            arobj.delItem(lb_List.SelectedIndex);

            lb_List.Items.Clear();

            lb_List.Items.AddRange(arobj.getList());

            ArmarEnabled();

        }


        private void b_addobjs_Click(object sender, EventArgs e)

        {

            openFileDialog1.Filter = "objects (*.o)|*.o|All files|*.*";

            // Multi-select is switched on only for this dialog and switched off again below,
            // because the same dialog is used for single-file choices elsewhere.
            openFileDialog1.Multiselect = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)

            {

                // All chosen object files are added in one call, and the list is then reloaded
                // from the archive.
                arobj.addItems(openFileDialog1.FileNames);

                lb_List.Items.Clear();

                lb_List.Items.AddRange(arobj.getList());

            }

            openFileDialog1.Multiselect = false;

            Environment.CurrentDirectory = program_dir;

            ArmarEnabled();

        }



        private void b_unpack_Click(object sender, EventArgs e)

        {

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)

            {

                // Extracts the archive entries into the chosen folder.
                arobj.unpackItems(folderBrowserDialog1.SelectedPath);

            }

        }



        /**********************************Setting***********************************/



        private void b_browse_projectsdir_Click(object sender, EventArgs e)

        {

            // The browse buttons only fill text boxes; nothing is stored until SaveSetting_Click
            // runs.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)

                tb_projectsdir.Text = folderBrowserDialog1.SelectedPath;

        }



        private void b_browse_editor_Click(object sender, EventArgs e)

        {

            // Limits the editor choice to .exe or .com files.
            openFileDialog1.Filter = "exe|*.exe|com|*.com";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)

                tb_editor.Text = openFileDialog1.FileName;



        }



        private void b_browse_adsdir_Click(object sender, EventArgs e)

        {

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)

                tb_adsdir.Text = folderBrowserDialog1.SelectedPath;

        }



        private void b_browse_sdkdir_Click(object sender, EventArgs e)

        {

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)

                tb_sdkdir.Text = folderBrowserDialog1.SelectedPath;

        }



        private void b_browse_libdir_Click(object sender, EventArgs e)

        {

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)

                tb_libdir.Text = folderBrowserDialog1.SelectedPath;

        }



        private void SaveSetting_Click(object sender, EventArgs e)

        {

            Environment.CurrentDirectory = program_dir;

            settobj.setts.projectsdir = tb_projectsdir.Text;

            settobj.setts.editor = tb_editor.Text;

            settobj.setts.adsdir = tb_adsdir.Text;

            settobj.setts.sdkdir = tb_sdkdir.Text;

            settobj.setts.libdir = tb_libdir.Text;



            // Maps the checked radio button to a compiler flag. "None" stores an empty string, so
            // CompileProf then passes just a leading space before the extra options.
            if (rb_o0.Checked) settobj.setts.compiler_c_optimization = "-O0";

            else if (rb_o1.Checked) settobj.setts.compiler_c_optimization = "-O1";

            else if (rb_o2.Checked) settobj.setts.compiler_c_optimization = "-O2";

            else if (rb_ospace.Checked) settobj.setts.compiler_c_optimization = "-Ospace";

            else if (rb_otime.Checked) settobj.setts.compiler_c_optimization = "-Otime";

            else settobj.setts.compiler_c_optimization = "";



            // A failed save is reported in a message box, and the values shown stay as entered.
            if (!settobj.Save())

                Error(Resources.SettingsNotSave);



        }



        public void ReadSetting()

        {

            // Reloads the settings from disk before the controls are filled from them.
            settobj.Read();

            tb_projectsdir.Text = settobj.setts.projectsdir;

            tb_editor.Text = settobj.setts.editor;

            tb_adsdir.Text = settobj.setts.adsdir;

            tb_sdkdir.Text = settobj.setts.sdkdir;

            tb_libdir.Text = settobj.setts.libdir;



            // This is the inverse of the mapping in SaveSetting_Click. An empty or unrecognised
            // flag selects "none".
            switch (settobj.setts.compiler_c_optimization)

            {

                case "-O0":

                    rb_o0.Checked = true;

                    break;

                case "-O1":

                    rb_o1.Checked = true;

                    break;

                case "-O2":

                    rb_o2.Checked = true;

                    break;

                case "-Ospace":

                    rb_ospace.Checked = true;

                    break;

                case "-Otime":

                    rb_otime.Checked = true;

                    break;

                default:

                    rb_onone.Checked = true;

                    break;

            }

        }

        /// <summary>
        /// Static, so it can be called without a form instance.
        /// </summary>
        static public void Error(String msg)

        {

            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

    }

}
