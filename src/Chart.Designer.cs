namespace TalmeNo
{
    partial class Chart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Chart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Chart";
            this.Load += new System.EventHandler(this.On_Ctrl_Load);
            this.Click += new System.EventHandler(this.On_Ctrl_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.On_Paint);
            this.MouseLeave += new System.EventHandler(this.On_Mouse_Leave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.On_Mouse_Move);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
