namespace KMotionCNCScreenEditor
{
    partial class KMotionCNCScreenEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TreeView ScreenTree;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ScreenTree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // ScreenTree
            // 
            this.ScreenTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScreenTree.Location = new System.Drawing.Point(0, 0);
            this.ScreenTree.Name = "ScreenTree";
            this.ScreenTree.Size = new System.Drawing.Size(584, 461);
            this.ScreenTree.TabIndex = 0;
            this.ScreenTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ScreenTree_NodeMouseDoubleClick);
            // 
            // KMotionCNCScreenEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.ScreenTree);
            this.Name = "KMotionCNCScreenEditor";
            this.Text = "KMotionCNC Screen Editor";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
