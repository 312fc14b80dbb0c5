namespace KMotionCNCScreenEditor
{
    partial class EnterOffset
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button ScreenScriptFileCancelButton;
        private System.Windows.Forms.Button ScreenScriptFileSetButton;
        public System.Windows.Forms.TextBox SubOffY;
        public System.Windows.Forms.TextBox SubOffX;
        private System.Windows.Forms.Button MoveDownButton;
        public System.Windows.Forms.TextBox ParentNameTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button DeleteEmptyNodeButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.TextBox NewNodeTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button CopyRenameButton;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ScreenScriptFileCancelButton = new System.Windows.Forms.Button();
            this.ScreenScriptFileSetButton = new System.Windows.Forms.Button();
            this.SubOffY = new System.Windows.Forms.TextBox();
            this.SubOffX = new System.Windows.Forms.TextBox();
            this.MoveDownButton = new System.Windows.Forms.Button();
            this.ParentNameTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DeleteEmptyNodeButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.NewNodeTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CopyRenameButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(104, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Y";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(191, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Offset";
            // 
            // ScreenScriptFileCancelButton
            // 
            this.ScreenScriptFileCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ScreenScriptFileCancelButton.Location = new System.Drawing.Point(434, 327);
            this.ScreenScriptFileCancelButton.Name = "ScreenScriptFileCancelButton";
            this.ScreenScriptFileCancelButton.Size = new System.Drawing.Size(71, 23);
            this.ScreenScriptFileCancelButton.TabIndex = 19;
            this.ScreenScriptFileCancelButton.Text = "Cancel";
            this.ScreenScriptFileCancelButton.UseVisualStyleBackColor = true;
            this.ScreenScriptFileCancelButton.Click += new System.EventHandler(this.EnterOffsetCancel_Click);
            // 
            // ScreenScriptFileSetButton
            // 
            this.ScreenScriptFileSetButton.Location = new System.Drawing.Point(74, 79);
            this.ScreenScriptFileSetButton.Name = "ScreenScriptFileSetButton";
            this.ScreenScriptFileSetButton.Size = new System.Drawing.Size(71, 23);
            this.ScreenScriptFileSetButton.TabIndex = 20;
            this.ScreenScriptFileSetButton.Text = "Set Offset";
            this.ScreenScriptFileSetButton.UseVisualStyleBackColor = true;
            this.ScreenScriptFileSetButton.Click += new System.EventHandler(this.EnterOffsetSet_Click);
            // 
            // SubOffY
            // 
            this.SubOffY.Location = new System.Drawing.Point(124, 40);
            this.SubOffY.Name = "SubOffY";
            this.SubOffY.Size = new System.Drawing.Size(61, 20);
            this.SubOffY.TabIndex = 21;
            this.SubOffY.Text = "0";
            // 
            // SubOffX
            // 
            this.SubOffX.Location = new System.Drawing.Point(24, 40);
            this.SubOffX.Name = "SubOffX";
            this.SubOffX.Size = new System.Drawing.Size(61, 20);
            this.SubOffX.TabIndex = 22;
            this.SubOffX.Text = "0";
            // 
            // MoveDownButton
            // 
            this.MoveDownButton.Location = new System.Drawing.Point(23, 73);
            this.MoveDownButton.Name = "MoveDownButton";
            this.MoveDownButton.Size = new System.Drawing.Size(155, 58);
            this.MoveDownButton.TabIndex = 20;
            this.MoveDownButton.Text = "Move Node Down In Hierarchy Insert New Parent";
            this.MoveDownButton.UseVisualStyleBackColor = true;
            this.MoveDownButton.Click += new System.EventHandler(this.MoveDown_Click);
            // 
            // ParentNameTextBox
            // 
            this.ParentNameTextBox.Location = new System.Drawing.Point(23, 43);
            this.ParentNameTextBox.Name = "ParentNameTextBox";
            this.ParentNameTextBox.Size = new System.Drawing.Size(149, 20);
            this.ParentNameTextBox.TabIndex = 22;
            this.ParentNameTextBox.Text = "New.scr";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "New Parent Name";
            // 
            // DeleteEmptyNodeButton
            // 
            this.DeleteEmptyNodeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DeleteEmptyNodeButton.Location = new System.Drawing.Point(70, 192);
            this.DeleteEmptyNodeButton.Name = "DeleteEmptyNodeButton";
            this.DeleteEmptyNodeButton.Size = new System.Drawing.Size(107, 69);
            this.DeleteEmptyNodeButton.TabIndex = 19;
            this.DeleteEmptyNodeButton.Text = "Delete Empty Node and File";
            this.DeleteEmptyNodeButton.UseVisualStyleBackColor = true;
            this.DeleteEmptyNodeButton.Click += new System.EventHandler(this.DeleteEmptyNode_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ScreenScriptFileSetButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.SubOffX);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SubOffY);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 120);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ParentNameTextBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.MoveDownButton);
            this.groupBox2.Location = new System.Drawing.Point(287, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(202, 148);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.NewNodeTextBox);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.CopyRenameButton);
            this.groupBox3.Location = new System.Drawing.Point(287, 166);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(202, 137);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            // 
            // NewNodeTextBox
            // 
            this.NewNodeTextBox.Location = new System.Drawing.Point(23, 51);
            this.NewNodeTextBox.Name = "NewNodeTextBox";
            this.NewNodeTextBox.Size = new System.Drawing.Size(149, 20);
            this.NewNodeTextBox.TabIndex = 22;
            this.NewNodeTextBox.Text = "New.scr";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "New Node Name";
            // 
            // CopyRenameButton
            // 
            this.CopyRenameButton.Location = new System.Drawing.Point(23, 77);
            this.CopyRenameButton.Name = "CopyRenameButton";
            this.CopyRenameButton.Size = new System.Drawing.Size(139, 37);
            this.CopyRenameButton.TabIndex = 20;
            this.CopyRenameButton.Text = "Copy and Rename Node";
            this.CopyRenameButton.UseVisualStyleBackColor = true;
            this.CopyRenameButton.Click += new System.EventHandler(this.CopyRename_Click);
            // 
            // EnterOffset
            // 
            this.AcceptButton = this.ScreenScriptFileSetButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ScreenScriptFileCancelButton;
            this.ClientSize = new System.Drawing.Size(538, 362);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.DeleteEmptyNodeButton);
            this.Controls.Add(this.ScreenScriptFileCancelButton);
            this.Name = "EnterOffset";
            this.Text = "SubScript Modify Node";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
