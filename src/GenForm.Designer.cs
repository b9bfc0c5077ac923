namespace GUI_for_Compiler
{
    partial class GenForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabProject = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.b_sendflash = new System.Windows.Forms.Button();
            this.editProf = new System.Windows.Forms.Button();
            this.l_fileName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.b_compileAll = new System.Windows.Forms.Button();
            this.delProf = new System.Windows.Forms.Button();
            this.addProf = new System.Windows.Forms.Button();
            this.NameProject = new System.Windows.Forms.Label();
            this.SaveProject = new System.Windows.Forms.Button();
            this.CreateProject = new System.Windows.Forms.Button();
            this.Compile = new System.Windows.Forms.Button();
            this.Screen = new System.Windows.Forms.RichTextBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.OpenProject = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.b_createarch = new System.Windows.Forms.Button();
            this.l_archName = new System.Windows.Forms.Label();
            this.b_delobj = new System.Windows.Forms.Button();
            this.b_unpack = new System.Windows.Forms.Button();
            this.b_openarch = new System.Windows.Forms.Button();
            this.b_addobjs = new System.Windows.Forms.Button();
            this.lb_List = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tc_Setting = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.l_projectsdir = new System.Windows.Forms.Label();
            this.l_editor = new System.Windows.Forms.Label();
            this.tb_sdkdir = new System.Windows.Forms.TextBox();
            this.b_browse_editor = new System.Windows.Forms.Button();
            this.tb_libdir = new System.Windows.Forms.TextBox();
            this.tb_editor = new System.Windows.Forms.TextBox();
            this.b_browse_sdkdir = new System.Windows.Forms.Button();
            this.l_adsdir = new System.Windows.Forms.Label();
            this.b_browse_libdir = new System.Windows.Forms.Button();
            this.b_browse_adsdir = new System.Windows.Forms.Button();
            this.l_libdir = new System.Windows.Forms.Label();
            this.tb_adsdir = new System.Windows.Forms.TextBox();
            this.l_sdkdir = new System.Windows.Forms.Label();
            this.tb_projectsdir = new System.Windows.Forms.TextBox();
            this.b_browse_projectsdir = new System.Windows.Forms.Button();
            this.tabTCC = new System.Windows.Forms.TabPage();
            this.gb_optimization = new System.Windows.Forms.GroupBox();
            this.rb_onone = new System.Windows.Forms.RadioButton();
            this.rb_o0 = new System.Windows.Forms.RadioButton();
            this.rb_otime = new System.Windows.Forms.RadioButton();
            this.rb_o1 = new System.Windows.Forms.RadioButton();
            this.rb_ospace = new System.Windows.Forms.RadioButton();
            this.rb_o2 = new System.Windows.Forms.RadioButton();
            this.SaveSetting = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cm_TreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabProject.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tc_Setting.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabTCC.SuspendLayout();
            this.gb_optimization.SuspendLayout();
            this.cm_TreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // tabProject
            // 
            resources.ApplyResources(this.tabProject, "tabProject");
            this.tabProject.Controls.Add(this.tabPage1);
            this.tabProject.Controls.Add(this.tabPage2);
            this.tabProject.Controls.Add(this.tabPage3);
            this.tabProject.Name = "tabProject";
            this.tabProject.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.b_sendflash);
            this.tabPage1.Controls.Add(this.editProf);
            this.tabPage1.Controls.Add(this.l_fileName);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.b_compileAll);
            this.tabPage1.Controls.Add(this.delProf);
            this.tabPage1.Controls.Add(this.addProf);
            this.tabPage1.Controls.Add(this.NameProject);
            this.tabPage1.Controls.Add(this.SaveProject);
            this.tabPage1.Controls.Add(this.CreateProject);
            this.tabPage1.Controls.Add(this.Compile);
            this.tabPage1.Controls.Add(this.Screen);
            this.tabPage1.Controls.Add(this.treeView1);
            this.tabPage1.Controls.Add(this.OpenProject);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // b_sendflash
            // 
            resources.ApplyResources(this.b_sendflash, "b_sendflash");
            this.b_sendflash.Name = "b_sendflash";
            this.b_sendflash.UseVisualStyleBackColor = true;
            this.b_sendflash.Click += new System.EventHandler(this.b_sendflash_Click);
            // 
            // editProf
            // 
            resources.ApplyResources(this.editProf, "editProf");
            this.editProf.Name = "editProf";
            this.editProf.UseVisualStyleBackColor = true;
            this.editProf.Click += new System.EventHandler(this.editProf_Click);
            // 
            // l_fileName
            // 
            resources.ApplyResources(this.l_fileName, "l_fileName");
            this.l_fileName.Name = "l_fileName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // b_compileAll
            // 
            resources.ApplyResources(this.b_compileAll, "b_compileAll");
            this.b_compileAll.Name = "b_compileAll";
            this.b_compileAll.UseVisualStyleBackColor = true;
            this.b_compileAll.Click += new System.EventHandler(this.b_compileAll_Click);
            // 
            // delProf
            // 
            resources.ApplyResources(this.delProf, "delProf");
            this.delProf.Name = "delProf";
            this.delProf.UseVisualStyleBackColor = true;
            this.delProf.Click += new System.EventHandler(this.delProf_Click);
            // 
            // addProf
            // 
            resources.ApplyResources(this.addProf, "addProf");
            this.addProf.Name = "addProf";
            this.addProf.UseVisualStyleBackColor = true;
            this.addProf.Click += new System.EventHandler(this.addProf_Click);
            // 
            // NameProject
            // 
            resources.ApplyResources(this.NameProject, "NameProject");
            this.NameProject.Name = "NameProject";
            // 
            // SaveProject
            // 
            resources.ApplyResources(this.SaveProject, "SaveProject");
            this.SaveProject.Name = "SaveProject";
            this.SaveProject.UseVisualStyleBackColor = true;
            this.SaveProject.Click += new System.EventHandler(this.SaveProject_Click);
            // 
            // CreateProject
            // 
            resources.ApplyResources(this.CreateProject, "CreateProject");
            this.CreateProject.Name = "CreateProject";
            this.CreateProject.UseVisualStyleBackColor = true;
            this.CreateProject.Click += new System.EventHandler(this.CreateProject_Click);
            // 
            // Compile
            // 
            resources.ApplyResources(this.Compile, "Compile");
            this.Compile.Name = "Compile";
            this.Compile.UseVisualStyleBackColor = true;
            this.Compile.Click += new System.EventHandler(this.Compile_Click);
            // 
            // Screen
            // 
            resources.ApplyResources(this.Screen, "Screen");
            this.Screen.AutoWordSelection = true;
            this.Screen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Screen.Name = "Screen";
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // OpenProject
            // 
            resources.ApplyResources(this.OpenProject, "OpenProject");
            this.OpenProject.Name = "OpenProject";
            this.OpenProject.UseVisualStyleBackColor = true;
            this.OpenProject.Click += new System.EventHandler(this.OpenProject_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.b_createarch);
            this.tabPage2.Controls.Add(this.l_archName);
            this.tabPage2.Controls.Add(this.b_delobj);
            this.tabPage2.Controls.Add(this.b_unpack);
            this.tabPage2.Controls.Add(this.b_openarch);
            this.tabPage2.Controls.Add(this.b_addobjs);
            this.tabPage2.Controls.Add(this.lb_List);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // b_createarch
            // 
            resources.ApplyResources(this.b_createarch, "b_createarch");
            this.b_createarch.Name = "b_createarch";
            this.b_createarch.UseVisualStyleBackColor = true;
            this.b_createarch.Click += new System.EventHandler(this.b_createarch_Click);
            // 
            // l_archName
            // 
            resources.ApplyResources(this.l_archName, "l_archName");
            this.l_archName.Name = "l_archName";
            // 
            // b_delobj
            // 
            resources.ApplyResources(this.b_delobj, "b_delobj");
            this.b_delobj.Name = "b_delobj";
            this.b_delobj.UseVisualStyleBackColor = true;
            this.b_delobj.Click += new System.EventHandler(this.b_delobj_Click);
            // 
            // b_unpack
            // 
            resources.ApplyResources(this.b_unpack, "b_unpack");
            this.b_unpack.Name = "b_unpack";
            this.b_unpack.UseVisualStyleBackColor = true;
            this.b_unpack.Click += new System.EventHandler(this.b_unpack_Click);
            // 
            // b_openarch
            // 
            resources.ApplyResources(this.b_openarch, "b_openarch");
            this.b_openarch.Name = "b_openarch";
            this.b_openarch.UseVisualStyleBackColor = true;
            this.b_openarch.Click += new System.EventHandler(this.b_openarch_Click);
            // 
            // b_addobjs
            // 
            resources.ApplyResources(this.b_addobjs, "b_addobjs");
            this.b_addobjs.Name = "b_addobjs";
            this.b_addobjs.UseVisualStyleBackColor = true;
            this.b_addobjs.Click += new System.EventHandler(this.b_addobjs_Click);
            // 
            // lb_List
            // 
            resources.ApplyResources(this.lb_List, "lb_List");
            this.lb_List.FormattingEnabled = true;
            this.lb_List.Name = "lb_List";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tc_Setting);
            this.tabPage3.Controls.Add(this.SaveSetting);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tc_Setting
            // 
            resources.ApplyResources(this.tc_Setting, "tc_Setting");
            this.tc_Setting.Controls.Add(this.tabGeneral);
            this.tc_Setting.Controls.Add(this.tabTCC);
            this.tc_Setting.Multiline = true;
            this.tc_Setting.Name = "tc_Setting";
            this.tc_Setting.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.l_projectsdir);
            this.tabGeneral.Controls.Add(this.l_editor);
            this.tabGeneral.Controls.Add(this.tb_sdkdir);
            this.tabGeneral.Controls.Add(this.b_browse_editor);
            this.tabGeneral.Controls.Add(this.tb_libdir);
            this.tabGeneral.Controls.Add(this.tb_editor);
            this.tabGeneral.Controls.Add(this.b_browse_sdkdir);
            this.tabGeneral.Controls.Add(this.l_adsdir);
            this.tabGeneral.Controls.Add(this.b_browse_libdir);
            this.tabGeneral.Controls.Add(this.b_browse_adsdir);
            this.tabGeneral.Controls.Add(this.l_libdir);
            this.tabGeneral.Controls.Add(this.tb_adsdir);
            this.tabGeneral.Controls.Add(this.l_sdkdir);
            this.tabGeneral.Controls.Add(this.tb_projectsdir);
            this.tabGeneral.Controls.Add(this.b_browse_projectsdir);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // l_projectsdir
            // 
            resources.ApplyResources(this.l_projectsdir, "l_projectsdir");
            this.l_projectsdir.Name = "l_projectsdir";
            // 
            // l_editor
            // 
            resources.ApplyResources(this.l_editor, "l_editor");
            this.l_editor.Name = "l_editor";
            // 
            // tb_sdkdir
            // 
            resources.ApplyResources(this.tb_sdkdir, "tb_sdkdir");
            this.tb_sdkdir.Name = "tb_sdkdir";
            // 
            // b_browse_editor
            // 
            resources.ApplyResources(this.b_browse_editor, "b_browse_editor");
            this.b_browse_editor.Name = "b_browse_editor";
            this.b_browse_editor.UseVisualStyleBackColor = true;
            this.b_browse_editor.Click += new System.EventHandler(this.b_browse_editor_Click);
            // 
            // tb_libdir
            // 
            resources.ApplyResources(this.tb_libdir, "tb_libdir");
            this.tb_libdir.Name = "tb_libdir";
            // 
            // tb_editor
            // 
            resources.ApplyResources(this.tb_editor, "tb_editor");
            this.tb_editor.Name = "tb_editor";
            // 
            // b_browse_sdkdir
            // 
            resources.ApplyResources(this.b_browse_sdkdir, "b_browse_sdkdir");
            this.b_browse_sdkdir.Name = "b_browse_sdkdir";
            this.b_browse_sdkdir.UseVisualStyleBackColor = true;
            this.b_browse_sdkdir.Click += new System.EventHandler(this.b_browse_sdkdir_Click);
            // 
            // l_adsdir
            // 
            resources.ApplyResources(this.l_adsdir, "l_adsdir");
            this.l_adsdir.Name = "l_adsdir";
            // 
            // b_browse_libdir
            // 
            resources.ApplyResources(this.b_browse_libdir, "b_browse_libdir");
            this.b_browse_libdir.Name = "b_browse_libdir";
            this.b_browse_libdir.UseVisualStyleBackColor = true;
            this.b_browse_libdir.Click += new System.EventHandler(this.b_browse_libdir_Click);
            // 
            // b_browse_adsdir
            // 
            resources.ApplyResources(this.b_browse_adsdir, "b_browse_adsdir");
            this.b_browse_adsdir.Name = "b_browse_adsdir";
            this.b_browse_adsdir.UseVisualStyleBackColor = true;
            this.b_browse_adsdir.Click += new System.EventHandler(this.b_browse_adsdir_Click);
            // 
            // l_libdir
            // 
            resources.ApplyResources(this.l_libdir, "l_libdir");
            this.l_libdir.Name = "l_libdir";
            // 
            // tb_adsdir
            // 
            resources.ApplyResources(this.tb_adsdir, "tb_adsdir");
            this.tb_adsdir.Name = "tb_adsdir";
            // 
            // l_sdkdir
            // 
            resources.ApplyResources(this.l_sdkdir, "l_sdkdir");
            this.l_sdkdir.Name = "l_sdkdir";
            // 
            // tb_projectsdir
            // 
            resources.ApplyResources(this.tb_projectsdir, "tb_projectsdir");
            this.tb_projectsdir.Name = "tb_projectsdir";
            // 
            // b_browse_projectsdir
            // 
            resources.ApplyResources(this.b_browse_projectsdir, "b_browse_projectsdir");
            this.b_browse_projectsdir.Name = "b_browse_projectsdir";
            this.b_browse_projectsdir.UseVisualStyleBackColor = true;
            this.b_browse_projectsdir.Click += new System.EventHandler(this.b_browse_projectsdir_Click);
            // 
            // tabTCC
            // 
            this.tabTCC.Controls.Add(this.gb_optimization);
            resources.ApplyResources(this.tabTCC, "tabTCC");
            this.tabTCC.Name = "tabTCC";
            this.tabTCC.UseVisualStyleBackColor = true;
            // 
            // gb_optimization
            // 
            this.gb_optimization.Controls.Add(this.rb_onone);
            this.gb_optimization.Controls.Add(this.rb_o0);
            this.gb_optimization.Controls.Add(this.rb_otime);
            this.gb_optimization.Controls.Add(this.rb_o1);
            this.gb_optimization.Controls.Add(this.rb_ospace);
            this.gb_optimization.Controls.Add(this.rb_o2);
            resources.ApplyResources(this.gb_optimization, "gb_optimization");
            this.gb_optimization.Name = "gb_optimization";
            this.gb_optimization.TabStop = false;
            // 
            // rb_onone
            // 
            resources.ApplyResources(this.rb_onone, "rb_onone");
            this.rb_onone.Checked = true;
            this.rb_onone.Name = "rb_onone";
            this.rb_onone.TabStop = true;
            this.rb_onone.UseVisualStyleBackColor = true;
            // 
            // rb_o0
            // 
            resources.ApplyResources(this.rb_o0, "rb_o0");
            this.rb_o0.Name = "rb_o0";
            this.rb_o0.UseVisualStyleBackColor = true;
            // 
            // rb_otime
            // 
            resources.ApplyResources(this.rb_otime, "rb_otime");
            this.rb_otime.Name = "rb_otime";
            this.rb_otime.UseVisualStyleBackColor = true;
            // 
            // rb_o1
            // 
            resources.ApplyResources(this.rb_o1, "rb_o1");
            this.rb_o1.Name = "rb_o1";
            this.rb_o1.UseVisualStyleBackColor = true;
            // 
            // rb_ospace
            // 
            resources.ApplyResources(this.rb_ospace, "rb_ospace");
            this.rb_ospace.Name = "rb_ospace";
            this.rb_ospace.UseVisualStyleBackColor = true;
            // 
            // rb_o2
            // 
            resources.ApplyResources(this.rb_o2, "rb_o2");
            this.rb_o2.Name = "rb_o2";
            this.rb_o2.UseVisualStyleBackColor = true;
            // 
            // SaveSetting
            // 
            resources.ApplyResources(this.SaveSetting, "SaveSetting");
            this.SaveSetting.Name = "SaveSetting";
            this.SaveSetting.UseVisualStyleBackColor = true;
            this.SaveSetting.Click += new System.EventHandler(this.SaveSetting_Click);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // cm_TreeView
            // 
            this.cm_TreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.cm_TreeView.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cm_TreeView, "cm_TreeView");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // GenForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabProject);
            this.Name = "GenForm";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabProject.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tc_Setting.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabTCC.ResumeLayout(false);
            this.gb_optimization.ResumeLayout(false);
            this.gb_optimization.PerformLayout();
            this.cm_TreeView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabControl tabProject;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox tb_sdkdir;
        private System.Windows.Forms.TextBox tb_libdir;
        private System.Windows.Forms.Button b_browse_libdir;
        private System.Windows.Forms.Button b_browse_sdkdir;
        private System.Windows.Forms.Button SaveSetting;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label l_sdkdir;
        private System.Windows.Forms.Label l_libdir;
        private System.Windows.Forms.Label l_projectsdir;
        private System.Windows.Forms.Button b_browse_projectsdir;
        private System.Windows.Forms.TextBox tb_projectsdir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ContextMenuStrip cm_TreeView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Label l_adsdir;
        private System.Windows.Forms.Button b_browse_adsdir;
        private System.Windows.Forms.TextBox tb_adsdir;
        private System.Windows.Forms.Label l_editor;
        private System.Windows.Forms.Button b_browse_editor;
        private System.Windows.Forms.TextBox tb_editor;
        private System.Windows.Forms.TabControl tc_Setting;
        private System.Windows.Forms.TabPage tabTCC;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListBox lb_List;
        private System.Windows.Forms.Button b_openarch;
        private System.Windows.Forms.Button b_addobjs;
        private System.Windows.Forms.Button b_unpack;
        private System.Windows.Forms.Button b_delobj;
        private System.Windows.Forms.Label l_archName;
        private System.Windows.Forms.Button b_createarch;
        private System.Windows.Forms.GroupBox gb_optimization;
        private System.Windows.Forms.RadioButton rb_o0;
        private System.Windows.Forms.RadioButton rb_otime;
        private System.Windows.Forms.RadioButton rb_o1;
        private System.Windows.Forms.RadioButton rb_ospace;
        private System.Windows.Forms.RadioButton rb_o2;
        private System.Windows.Forms.RadioButton rb_onone;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button b_sendflash;
        private System.Windows.Forms.Button editProf;
        private System.Windows.Forms.Label l_fileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_compileAll;
        private System.Windows.Forms.Button delProf;
        private System.Windows.Forms.Button addProf;
        private System.Windows.Forms.Label NameProject;
        private System.Windows.Forms.Button SaveProject;
        private System.Windows.Forms.Button CreateProject;
        private System.Windows.Forms.Button Compile;
        private System.Windows.Forms.RichTextBox Screen;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button OpenProject;
    }
}
