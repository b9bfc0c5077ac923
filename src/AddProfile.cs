/*
 * Dialog for entering a build profile: a name, source files, output path, libraries, compiler
 * options and an elf path, held in public text boxes for the caller to read after OK. Without a
 * title, the constructor fills in defaults from the project file's folder. ParseStr sets the check
 * boxes and radio buttons from existing text. After Load, toggling the debug, armlib or target
 * controls runs ChangeOptions, which rebuilds four of the text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace GUI_for_Compiler
{
    public class AddProfile : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label l_nameProf;
        private System.Windows.Forms.Label l_fileProf;
        private System.Windows.Forms.Label l_outProf;
        private System.Windows.Forms.Button b_Ok;
        public System.Windows.Forms.TextBox tb_nameProf;
        public System.Windows.Forms.TextBox tb_fileProf;
        public System.Windows.Forms.TextBox tb_outProf;
        private System.Windows.Forms.Label l_libProf;
        public System.Windows.Forms.TextBox tb_libProf;
        private System.Windows.Forms.Label l_optionsProf;
        public System.Windows.Forms.TextBox tb_optionsProf;
        public System.Windows.Forms.TextBox tb_elfProf;
        private System.Windows.Forms.Label l_elfProf;
        public System.Windows.Forms.CheckBox cb_debug;
        public System.Windows.Forms.RadioButton rb_LTE;
        public System.Windows.Forms.RadioButton rb_L7e;
        public System.Windows.Forms.RadioButton rb_L9;
        public System.Windows.Forms.CheckBox cb_armlib;
        /// <summary>
        /// Project file name without folder or extension, e.g. "demo" for C:\p\demo.prj; it is
        /// appended to every generated output path.
        /// </summary>
        String project_name;
        /// <summary>
        /// Stays false until Load, so check changes made before the dialog is shown, such as those
        /// from ParseStr, leave the text boxes alone.
        /// </summary>
        bool bLoad = false;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProfile));
            this.tb_nameProf = new System.Windows.Forms.TextBox();
            this.l_nameProf = new System.Windows.Forms.Label();
            this.tb_fileProf = new System.Windows.Forms.TextBox();
            this.l_fileProf = new System.Windows.Forms.Label();
            this.tb_outProf = new System.Windows.Forms.TextBox();
            this.l_outProf = new System.Windows.Forms.Label();
            this.b_Ok = new System.Windows.Forms.Button();
            this.l_libProf = new System.Windows.Forms.Label();
            this.tb_libProf = new System.Windows.Forms.TextBox();
            this.l_optionsProf = new System.Windows.Forms.Label();
            this.tb_optionsProf = new System.Windows.Forms.TextBox();
            this.cb_debug = new System.Windows.Forms.CheckBox();
            this.rb_LTE = new System.Windows.Forms.RadioButton();
            this.rb_L7e = new System.Windows.Forms.RadioButton();
            this.rb_L9 = new System.Windows.Forms.RadioButton();
            this.cb_armlib = new System.Windows.Forms.CheckBox();
            this.tb_elfProf = new System.Windows.Forms.TextBox();
            this.l_elfProf = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tb_nameProf
            // 
            this.tb_nameProf.AccessibleDescription = null;
            this.tb_nameProf.AccessibleName = null;
            resources.ApplyResources(this.tb_nameProf, "tb_nameProf");
            this.tb_nameProf.BackgroundImage = null;
            this.tb_nameProf.Font = null;
            this.tb_nameProf.Name = "tb_nameProf";
            // 
            // l_nameProf
            // 
            this.l_nameProf.AccessibleDescription = null;
            this.l_nameProf.AccessibleName = null;
            resources.ApplyResources(this.l_nameProf, "l_nameProf");
            this.l_nameProf.Font = null;
            this.l_nameProf.Name = "l_nameProf";
            // 
            // tb_fileProf
            // 
            this.tb_fileProf.AccessibleDescription = null;
            this.tb_fileProf.AccessibleName = null;
            resources.ApplyResources(this.tb_fileProf, "tb_fileProf");
            this.tb_fileProf.BackgroundImage = null;
            this.tb_fileProf.Font = null;
            this.tb_fileProf.Name = "tb_fileProf";
            // 
            // l_fileProf
            // 
            this.l_fileProf.AccessibleDescription = null;
            this.l_fileProf.AccessibleName = null;
            resources.ApplyResources(this.l_fileProf, "l_fileProf");
            this.l_fileProf.Font = null;
            this.l_fileProf.Name = "l_fileProf";
            // 
            // tb_outProf
            // 
            this.tb_outProf.AccessibleDescription = null;
            this.tb_outProf.AccessibleName = null;
            resources.ApplyResources(this.tb_outProf, "tb_outProf");
            this.tb_outProf.BackgroundImage = null;
            this.tb_outProf.Font = null;
            this.tb_outProf.Name = "tb_outProf";
            // 
            // l_outProf
            // 
            this.l_outProf.AccessibleDescription = null;
            this.l_outProf.AccessibleName = null;
            resources.ApplyResources(this.l_outProf, "l_outProf");
            this.l_outProf.Font = null;
            this.l_outProf.Name = "l_outProf";
            // 
            // b_Ok
            // 
            this.b_Ok.AccessibleDescription = null;
            this.b_Ok.AccessibleName = null;
            resources.ApplyResources(this.b_Ok, "b_Ok");
            this.b_Ok.BackgroundImage = null;
            this.b_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_Ok.Font = null;
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.UseVisualStyleBackColor = true;
            // 
            // l_libProf
            // 
            this.l_libProf.AccessibleDescription = null;
            this.l_libProf.AccessibleName = null;
            resources.ApplyResources(this.l_libProf, "l_libProf");
            this.l_libProf.Font = null;
            this.l_libProf.Name = "l_libProf";
            // 
            // tb_libProf
            // 
            this.tb_libProf.AccessibleDescription = null;
            this.tb_libProf.AccessibleName = null;
            resources.ApplyResources(this.tb_libProf, "tb_libProf");
            this.tb_libProf.BackgroundImage = null;
            this.tb_libProf.Font = null;
            this.tb_libProf.Name = "tb_libProf";
            // 
            // l_optionsProf
            // 
            this.l_optionsProf.AccessibleDescription = null;
            this.l_optionsProf.AccessibleName = null;
            resources.ApplyResources(this.l_optionsProf, "l_optionsProf");
            this.l_optionsProf.Font = null;
            this.l_optionsProf.Name = "l_optionsProf";
            // 
            // tb_optionsProf
            // 
            this.tb_optionsProf.AccessibleDescription = null;
            this.tb_optionsProf.AccessibleName = null;
            resources.ApplyResources(this.tb_optionsProf, "tb_optionsProf");
            this.tb_optionsProf.BackgroundImage = null;
            this.tb_optionsProf.Font = null;
            this.tb_optionsProf.Name = "tb_optionsProf";
            // 
            // cb_debug
            // 
            this.cb_debug.AccessibleDescription = null;
            this.cb_debug.AccessibleName = null;
            resources.ApplyResources(this.cb_debug, "cb_debug");
            this.cb_debug.BackgroundImage = null;
            this.cb_debug.Font = null;
            this.cb_debug.Name = "cb_debug";
            this.cb_debug.UseVisualStyleBackColor = true;
            this.cb_debug.CheckedChanged += new System.EventHandler(this.ev_CheckedChanged);
            // 
            // rb_LTE
            // 
            this.rb_LTE.AccessibleDescription = null;
            this.rb_LTE.AccessibleName = null;
            resources.ApplyResources(this.rb_LTE, "rb_LTE");
            this.rb_LTE.BackgroundImage = null;
            this.rb_LTE.Checked = true;
            this.rb_LTE.Font = null;
            this.rb_LTE.Name = "rb_LTE";
            this.rb_LTE.TabStop = true;
            this.rb_LTE.UseVisualStyleBackColor = true;
            this.rb_LTE.CheckedChanged += new System.EventHandler(this.ev_CheckedChanged);
            // 
            // rb_L7e
            // 
            this.rb_L7e.AccessibleDescription = null;
            this.rb_L7e.AccessibleName = null;
            resources.ApplyResources(this.rb_L7e, "rb_L7e");
            this.rb_L7e.BackgroundImage = null;
            this.rb_L7e.Font = null;
            this.rb_L7e.Name = "rb_L7e";
            this.rb_L7e.UseVisualStyleBackColor = true;
            this.rb_L7e.CheckedChanged += new System.EventHandler(this.ev_CheckedChanged);
            // 
            // rb_L9
            // 
            this.rb_L9.AccessibleDescription = null;
            this.rb_L9.AccessibleName = null;
            resources.ApplyResources(this.rb_L9, "rb_L9");
            this.rb_L9.BackgroundImage = null;
            this.rb_L9.Font = null;
            this.rb_L9.Name = "rb_L9";
            this.rb_L9.UseVisualStyleBackColor = true;
            this.rb_L9.CheckedChanged += new System.EventHandler(this.ev_CheckedChanged);
            // 
            // cb_armlib
            // 
            this.cb_armlib.AccessibleDescription = null;
            this.cb_armlib.AccessibleName = null;
            resources.ApplyResources(this.cb_armlib, "cb_armlib");
            this.cb_armlib.BackgroundImage = null;
            this.cb_armlib.Font = null;
            this.cb_armlib.Name = "cb_armlib";
            this.cb_armlib.UseVisualStyleBackColor = true;
            this.cb_armlib.CheckedChanged += new System.EventHandler(this.ev_CheckedChanged);
            // 
            // tb_elfProf
            // 
            this.tb_elfProf.AccessibleDescription = null;
            this.tb_elfProf.AccessibleName = null;
            resources.ApplyResources(this.tb_elfProf, "tb_elfProf");
            this.tb_elfProf.BackgroundImage = null;
            this.tb_elfProf.Font = null;
            this.tb_elfProf.Name = "tb_elfProf";
            // 
            // l_elfProf
            // 
            this.l_elfProf.AccessibleDescription = null;
            this.l_elfProf.AccessibleName = null;
            resources.ApplyResources(this.l_elfProf, "l_elfProf");
            this.l_elfProf.Font = null;
            this.l_elfProf.Name = "l_elfProf";
            // 
            // AddProfile
            // 
            this.AcceptButton = this.b_Ok;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.l_elfProf);
            this.Controls.Add(this.tb_elfProf);
            this.Controls.Add(this.cb_armlib);
            this.Controls.Add(this.rb_L9);
            this.Controls.Add(this.rb_L7e);
            this.Controls.Add(this.rb_LTE);
            this.Controls.Add(this.cb_debug);
            this.Controls.Add(this.l_optionsProf);
            this.Controls.Add(this.tb_optionsProf);
            this.Controls.Add(this.l_libProf);
            this.Controls.Add(this.tb_libProf);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.l_outProf);
            this.Controls.Add(this.tb_outProf);
            this.Controls.Add(this.l_fileProf);
            this.Controls.Add(this.tb_fileProf);
            this.Controls.Add(this.l_nameProf);
            this.Controls.Add(this.tb_nameProf);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProfile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.AddProfile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AddProfile(String project_file, String title)
        {
            InitializeComponent();
            project_name = Path.GetFileNameWithoutExtension(project_file);
            // When a title is given, the dialog is used to edit an existing profile, so none of
            // the defaults are filled in.
            if (title != null)
            {
                Text = title;
                return;
            }
            // From here the project folder must contain a src subfolder, or Directory.GetFiles
            // throws.
            String project_dir = Path.GetDirectoryName(project_file);
            tb_outProf.Text = @"%project_dir%\bin\elf\" + project_name + ".elf";
            tb_fileProf.Text += String.Join(" ", Directory.GetFiles(project_dir + @"\src\", "*.c"));
            tb_fileProf.Text += " " + String.Join(" ", Directory.GetFiles(project_dir + @"\src\", "*.cpp"));
            tb_fileProf.Text += " " + String.Join(" ", Directory.GetFiles(project_dir + @"\src\", "*.asm"));
            // Trim removes the spaces left by empty searches: with only main.c, the text is
            // "...\src\main.c  " before this line and "...\src\main.c" after it.
            tb_fileProf.Text = tb_fileProf.Text.Trim();
            tb_elfProf.Text = @"Elf\" + project_name + @"\" + project_name + ".elf";
        }

        public void ParseStr()
        {
            // These are case-sensitive substring tests, so "-ddebug" would not tick debug.
            cb_armlib.Checked = tb_libProf.Text.IndexOf(@"armlib", 0) != -1;
            cb_debug.Checked = tb_optionsProf.Text.IndexOf(@"DEBUG", 0) != -1;
            // All three are cleared first so exactly one ends up checked. L7e wins over L9, and
            // LTE is the fallback: "-DDEBUG -DL9" ticks debug and L9.
            rb_L7e.Checked = rb_L9.Checked = rb_LTE.Checked = false;
            if (tb_optionsProf.Text.IndexOf(@"L7e", 0) != -1)
                rb_L7e.Checked = true;
            else if (tb_optionsProf.Text.IndexOf(@"L9", 0) != -1)
                rb_L9.Checked = true;
            else
                rb_LTE.Checked = true;
        }

        /// <summary>
        /// Rebuilds name, options, libraries and output from scratch, discarding manual edits to
        /// those boxes. Because nothing carries over, running it twice gives the same result, and a
        /// radio change fires the handler for both buttons. Debug, armlib and L7e give "debug_L7e",
        /// "-DDEBUG -DL7e", Lib.o dbg.o armlib.o, and %project_dir%\bin\elf\debug\L7e\demo.elf.
        /// </summary>
        private void ChangeOptions()
        {
           if (cb_debug.Checked)
           {
               tb_nameProf.Text = "debug_";
               tb_optionsProf.Text = @"-DDEBUG ";
               tb_libProf.Text = @"%lib_dir%\Lib.o %lib_dir%\dbg\dbg.o";
               tb_outProf.Text = @"%project_dir%\bin\elf\debug\";
           }
           else
           {
               tb_nameProf.Text = "";
               tb_optionsProf.Text = "";
               tb_libProf.Text = @"%lib_dir%\Lib.o";
               tb_outProf.Text = @"%project_dir%\bin\elf\";
           }

           if (cb_armlib.Checked)
               tb_libProf.Text += @" %lib_dir%\armlib\armlib.o";

           // LTE adds no define and no subfolder, so a non-debug LTE profile has empty options and
           // writes %project_dir%\bin\elf\demo.elf.
           if (rb_LTE.Checked)
               tb_nameProf.Text += "normal";
           else if (rb_L7e.Checked)
           {
               tb_nameProf.Text += "L7e";
               tb_optionsProf.Text += "-DL7e";
               tb_outProf.Text += @"L7e\";
           }
           else if (rb_L9.Checked)
           {
               tb_nameProf.Text += "L9";
               tb_optionsProf.Text += "-DL9";
               tb_outProf.Text += @"L9\";
           }

            tb_outProf.Text += project_name + ".elf";
        }

        private void ev_CheckedChanged(object sender, EventArgs e)
        {
            if(bLoad)
                ChangeOptions();
        }

        private void AddProfile_Load(object sender, EventArgs e)
        {
            bLoad = true;
        }
    }
}
