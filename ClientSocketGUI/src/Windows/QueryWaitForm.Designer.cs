namespace ClientSocketGUI.Windows
{
    partial class QueryWaitForm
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
            // QueryWaitForm
            // 
            this.Name = "QueryWaitForm";
            this.Text = "Выполнение запроса";
            this.ResumeLayout(false);
        }
    }
}
