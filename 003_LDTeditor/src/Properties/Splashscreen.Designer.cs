namespace LDTeditor.Properties {

    public class Splashscreen : global::System.Windows.Forms.Form {

        private global::System.ComponentModel.IContainer components = null;

        public Splashscreen() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.Lime;
            this.BackgroundImage = Resources.Splashscreen;
            this.ClientSize = new global::System.Drawing.Size(798, 286);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splashscreen";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splashscreen";
            this.TopMost = true;
            this.TransparencyKey = global::System.Drawing.Color.Lime;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);
        }
    }
}
