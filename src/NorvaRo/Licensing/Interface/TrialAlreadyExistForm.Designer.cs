namespace NorvaRo.Licensing.Interface {
    partial class TrialAlreadyExistForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialAlreadyExistForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbFirstLine = new System.Windows.Forms.Label();
            this.lbSecondLine = new System.Windows.Forms.Label();
            this.lbThirdLine = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbFourth = new System.Windows.Forms.Label();
            this.llMail = new System.Windows.Forms.LinkLabel();
            this.lbMailSubject = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.bOk);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.BackColor = System.Drawing.SystemColors.Window;
            this.flowLayoutPanel3.Controls.Add(this.lbFirstLine);
            this.flowLayoutPanel3.Controls.Add(this.lbSecondLine);
            this.flowLayoutPanel3.Controls.Add(this.lbThirdLine);
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel3.Controls.Add(this.lbMailSubject);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // lbFirstLine
            // 
            resources.ApplyResources(this.lbFirstLine, "lbFirstLine");
            this.lbFirstLine.Name = "lbFirstLine";
            // 
            // lbSecondLine
            // 
            resources.ApplyResources(this.lbSecondLine, "lbSecondLine");
            this.lbSecondLine.Name = "lbSecondLine";
            // 
            // lbThirdLine
            // 
            resources.ApplyResources(this.lbThirdLine, "lbThirdLine");
            this.lbThirdLine.Name = "lbThirdLine";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.lbFourth);
            this.flowLayoutPanel2.Controls.Add(this.llMail);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // lbFourth
            // 
            resources.ApplyResources(this.lbFourth, "lbFourth");
            this.lbFourth.Name = "lbFourth";
            // 
            // llMail
            // 
            resources.ApplyResources(this.llMail, "llMail");
            this.llMail.Name = "llMail";
            this.llMail.TabStop = true;
            this.llMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMail_LinkClicked);
            // 
            // lbMailSubject
            // 
            resources.ApplyResources(this.lbMailSubject, "lbMailSubject");
            this.lbMailSubject.Name = "lbMailSubject";
            // 
            // bOk
            // 
            resources.ApplyResources(this.bOk, "bOk");
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Name = "bOk";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // TrialAlreadyExistForm
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.bOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialAlreadyExistForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label lbFirstLine;
        private System.Windows.Forms.Label lbSecondLine;
        private System.Windows.Forms.Label lbThirdLine;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lbFourth;
        private System.Windows.Forms.LinkLabel llMail;
        private System.Windows.Forms.Label lbMailSubject;
    }
}
