namespace PMSSkin
{
    partial class Dlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PMSCtrl.Button btnNo;
        private PMSCtrl.Button btnYes;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Label lblMessage;
        private PMSCtrl.Button btnOk;

        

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
            frmThisForm = null;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOk = new PMSCtrl.Button();
            this.btnNo = new PMSCtrl.Button();
            this.btnYes = new PMSCtrl.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.Size = new System.Drawing.Size(20, 131);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.Size = new System.Drawing.Size(61, 13);
            this.lblTitle.Text = "MH3500";
            // 
            // pBottom
            // 
            this.pBottom.Location = new System.Drawing.Point(0, 131);
            this.pBottom.Size = new System.Drawing.Size(276, 25);
            // 
            // pRight
            // 
            this.pRight.Location = new System.Drawing.Point(256, 0);
            this.pRight.Size = new System.Drawing.Size(20, 131);
            // 
            // pTop
            // 
            this.pTop.Size = new System.Drawing.Size(236, 51);
            // 
            // pbReSize
            // 
            this.pbReSize.BackgroundImage = null;
            // 
            // lblIcon
            // 
            this.lblIcon.Font = new System.Drawing.Font("굴림", 9F);
            this.lblIcon.Image = global::PMSSkin.Properties.Resources.INFO;
            this.lblIcon.Location = new System.Drawing.Point(20, 51);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(44, 41);
            this.lblIcon.TabIndex = 22;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("굴림", 9F);
            this.lblMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMessage.Location = new System.Drawing.Point(68, 51);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(184, 41);
            this.lblMessage.TabIndex = 21;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOk.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnOk.Location = new System.Drawing.Point(95, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Pulse = true;
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "확인";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnNo
            // 
            this.btnNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNo.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnNo.Location = new System.Drawing.Point(136, 100);
            this.btnNo.Name = "btnNo";
            this.btnNo.Pulse = true;
            this.btnNo.Size = new System.Drawing.Size(80, 30);
            this.btnNo.TabIndex = 24;
            this.btnNo.Text = "아니오";
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYes.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnYes.ForeColor = System.Drawing.Color.DarkGreen;
            this.btnYes.Location = new System.Drawing.Point(56, 100);
            this.btnYes.Name = "btnYes";
            this.btnYes.Pulse = true;
            this.btnYes.Size = new System.Drawing.Size(80, 30);
            this.btnYes.TabIndex = 23;
            this.btnYes.Text = "예";
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // Dlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(276, 156);
            this.Controls.Add(this.lblIcon);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Name = "Dlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dlg";
            this.Load += new System.EventHandler(this.Dlg_Load);
            this.Controls.SetChildIndex(this.btnYes, 0);
            this.Controls.SetChildIndex(this.btnNo, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.pBottom, 0);
            this.Controls.SetChildIndex(this.pRight, 0);
            this.Controls.SetChildIndex(this.btnFormCancel, 0);
            this.Controls.SetChildIndex(this.pLeft, 0);
            this.Controls.SetChildIndex(this.pTop, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.lblIcon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
