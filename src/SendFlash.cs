/*
 * Dialog that asks for a firmware path and exposes it through the public tb_path text box. The OK
 * button, which is also the Enter key's target, closes it with DialogResult.OK when shown modally.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace GUI_for_Compiler {
    /// <summary>
    /// Окно отправки прошивки.
    /// </summary>
    public class SendFlash : Form {
        private IContainer components;
        private Button b_ok;

        public TextBox tb_path;

        public SendFlash() => InitializeComponent();

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control layout and captions are loaded from resources under each control's name key.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendFlash));
            this.tb_path = new TextBox();
            this.b_ok = new Button();
            this.SuspendLayout();
            // 
            // tb_path
            // 
            resources.ApplyResources(this.tb_path, "tb_path");
            this.tb_path.Name = "tb_path";
            // 
            // b_ok
            // 
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.b_ok, "b_ok");
            this.b_ok.Name = "b_ok";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // SendFlash
            // 
            this.AcceptButton = this.b_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.tb_path);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendFlash";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
