/*
 * Dialog that asks for a project name and exposes it through a public text box. Pressing OK or
 * Enter closes it with DialogResult.OK when it is shown modally.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace GUI_for_Compiler {
    /// <summary>
    /// Окно добавление проекта.
    /// </summary>
	public class AddProject : Form {
		private IContainer components;
		/// <summary>
		/// Public so code outside the form can read the typed name.
		/// </summary>
		public TextBox tb_ProjectName;
		private Button b_Ok;
		private Label l_ProjectName;

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Text, position and size come from the form's resource file through ApplyResources.
		/// </summary>
		private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddProject));
            this.tb_ProjectName = new System.Windows.Forms.TextBox();
            this.b_Ok = new System.Windows.Forms.Button();
            this.l_ProjectName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tb_ProjectName
            // 
            resources.ApplyResources(this.tb_ProjectName, "tb_ProjectName");
            this.tb_ProjectName.Name = "tb_ProjectName";
            // 
            // b_Ok
            // 
            this.b_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.b_Ok, "b_Ok");
            this.b_Ok.Name = "b_Ok";
            this.b_Ok.UseVisualStyleBackColor = true;
            // 
            // l_ProjectName
            // 
            resources.ApplyResources(this.l_ProjectName, "l_ProjectName");
            this.l_ProjectName.Name = "l_ProjectName";
            // 
            // AddProject
            // 
            this.AcceptButton = this.b_Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.l_ProjectName);
            this.Controls.Add(this.b_Ok);
            this.Controls.Add(this.tb_ProjectName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProject";
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		public AddProject() => InitializeComponent();
	}
}
