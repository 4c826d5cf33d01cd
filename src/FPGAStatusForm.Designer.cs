namespace FlexrRayAnalyzer
{
    partial class FPGAStatusForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPGAStatusForm));
            this.comboBoxFPGASelection = new System.Windows.Forms.ComboBox();
            this.buttonExecuteFPGACommand = new System.Windows.Forms.Button();
            this.comboBoxFPGAActionSelection = new System.Windows.Forms.ComboBox();
            this.labelFPGASelection = new System.Windows.Forms.Label();
            this.labelFPGAAction = new System.Windows.Forms.Label();
            this.labelFPGAControllerStatusConst = new System.Windows.Forms.Label();
            this.labelFPGAControllerStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxFPGASelection
            // 
            this.comboBoxFPGASelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGASelection.FormattingEnabled = true;
            this.comboBoxFPGASelection.Location = new System.Drawing.Point(179, 24);
            this.comboBoxFPGASelection.Name = "comboBoxFPGASelection";
            this.comboBoxFPGASelection.Size = new System.Drawing.Size(170, 21);
            this.comboBoxFPGASelection.TabIndex = 0;
            this.comboBoxFPGASelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxFPGASelection_SelectedIndexChanged);
            // 
            // buttonExecuteFPGACommand
            // 
            this.buttonExecuteFPGACommand.Location = new System.Drawing.Point(355, 61);
            this.buttonExecuteFPGACommand.Name = "buttonExecuteFPGACommand";
            this.buttonExecuteFPGACommand.Size = new System.Drawing.Size(75, 23);
            this.buttonExecuteFPGACommand.TabIndex = 1;
            this.buttonExecuteFPGACommand.Text = "Execute";
            this.buttonExecuteFPGACommand.UseVisualStyleBackColor = true;
            this.buttonExecuteFPGACommand.Click += new System.EventHandler(this.buttonExecuteFPGACommand_Click);
            // 
            // comboBoxFPGAActionSelection
            // 
            this.comboBoxFPGAActionSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGAActionSelection.FormattingEnabled = true;
            this.comboBoxFPGAActionSelection.Location = new System.Drawing.Point(179, 62);
            this.comboBoxFPGAActionSelection.Name = "comboBoxFPGAActionSelection";
            this.comboBoxFPGAActionSelection.Size = new System.Drawing.Size(170, 21);
            this.comboBoxFPGAActionSelection.TabIndex = 4;
            // 
            // labelFPGASelection
            // 
            this.labelFPGASelection.AutoSize = true;
            this.labelFPGASelection.Location = new System.Drawing.Point(34, 27);
            this.labelFPGASelection.Name = "labelFPGASelection";
            this.labelFPGASelection.Size = new System.Drawing.Size(127, 13);
            this.labelFPGASelection.TabIndex = 5;
            this.labelFPGASelection.Text = "Selected FPGA Controller";
            // 
            // labelFPGAAction
            // 
            this.labelFPGAAction.AutoSize = true;
            this.labelFPGAAction.Location = new System.Drawing.Point(34, 65);
            this.labelFPGAAction.Name = "labelFPGAAction";
            this.labelFPGAAction.Size = new System.Drawing.Size(37, 13);
            this.labelFPGAAction.TabIndex = 6;
            this.labelFPGAAction.Text = "Action";
            // 
            // labelFPGAControllerStatusConst
            // 
            this.labelFPGAControllerStatusConst.AutoSize = true;
            this.labelFPGAControllerStatusConst.Location = new System.Drawing.Point(34, 111);
            this.labelFPGAControllerStatusConst.Name = "labelFPGAControllerStatusConst";
            this.labelFPGAControllerStatusConst.Size = new System.Drawing.Size(37, 13);
            this.labelFPGAControllerStatusConst.TabIndex = 7;
            this.labelFPGAControllerStatusConst.Text = "Status";
            // 
            // labelFPGAControllerStatus
            // 
            this.labelFPGAControllerStatus.AutoSize = true;
            this.labelFPGAControllerStatus.BackColor = System.Drawing.SystemColors.Window;
            this.labelFPGAControllerStatus.ForeColor = System.Drawing.Color.Red;
            this.labelFPGAControllerStatus.Location = new System.Drawing.Point(176, 111);
            this.labelFPGAControllerStatus.Name = "labelFPGAControllerStatus";
            this.labelFPGAControllerStatus.Size = new System.Drawing.Size(132, 13);
            this.labelFPGAControllerStatus.TabIndex = 8;
            this.labelFPGAControllerStatus.Text = "Connected - Unconfigured";
            // 
            // FPGAStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 170);
            this.Controls.Add(this.labelFPGAControllerStatus);
            this.Controls.Add(this.labelFPGAControllerStatusConst);
            this.Controls.Add(this.labelFPGAAction);
            this.Controls.Add(this.labelFPGASelection);
            this.Controls.Add(this.comboBoxFPGAActionSelection);
            this.Controls.Add(this.buttonExecuteFPGACommand);
            this.Controls.Add(this.comboBoxFPGASelection);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FPGAStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FPGA Status ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ComboBox comboBoxFPGASelection;
        private System.Windows.Forms.Button buttonExecuteFPGACommand;
        private System.Windows.Forms.ComboBox comboBoxFPGAActionSelection;
        private System.Windows.Forms.Label labelFPGASelection;
        private System.Windows.Forms.Label labelFPGAAction;
        private System.Windows.Forms.Label labelFPGAControllerStatusConst;
        private System.Windows.Forms.Label labelFPGAControllerStatus;
    }
}
