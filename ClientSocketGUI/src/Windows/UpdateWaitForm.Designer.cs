namespace ClientSocketGUI.Windows
{
    partial class UpdateWaitForm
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
            this.SuspendLayout();
            // 
            // UpdateWaitForm
            // 
            this.Name = "UpdateWaitForm";
            this.Text = "Обновление программы";
            this.ResumeLayout(false);
        }
    }
}
