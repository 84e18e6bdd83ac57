namespace PMSSkin
{
    partial class SkinForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkinForm));
            this.pLeft = new System.Windows.Forms.Panel();
            this.pLeftMain = new System.Windows.Forms.Panel();
            this.pEdge1 = new System.Windows.Forms.Panel();
            this.btnFormCancel = new System.Windows.Forms.Button();
            this.pBottom = new System.Windows.Forms.Panel();
            this.pBottomMain = new System.Windows.Forms.Panel();
            this.pEdge4 = new System.Windows.Forms.Panel();
            this.pbReSize = new System.Windows.Forms.PictureBox();
            this.pEdge3 = new System.Windows.Forms.Panel();
            this.pRight = new System.Windows.Forms.Panel();
            this.pRightMain = new System.Windows.Forms.Panel();
            this.pEdge2 = new System.Windows.Forms.Panel();
            this.pTopMain = new System.Windows.Forms.Panel();
            this.pTopMainTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pTopLogo = new System.Windows.Forms.Panel();
            this.pButtons = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.ilButton = new System.Windows.Forms.ImageList(this.components);
            this.pTop = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pLeft.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.pEdge4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).BeginInit();
            this.pRight.SuspendLayout();
            this.pTopMain.SuspendLayout();
            this.pTopMainTitle.SuspendLayout();
            this.pButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            this.pTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.Controls.Add(this.pLeftMain);
            this.pLeft.Controls.Add(this.pEdge1);
            this.pLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pLeft.Font = new System.Drawing.Font("굴림", 9F);
            this.pLeft.Location = new System.Drawing.Point(0, 0);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(20, 172);
            this.pLeft.TabIndex = 5;
            // 
            // pLeftMain
            // 
            this.pLeftMain.BackgroundImage = global::PMSSkin.Properties.Resources.Left;
            this.pLeftMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pLeftMain.Font = new System.Drawing.Font("굴림", 9F);
            this.pLeftMain.Location = new System.Drawing.Point(0, 51);
            this.pLeftMain.Name = "pLeftMain";
            this.pLeftMain.Size = new System.Drawing.Size(20, 121);
            this.pLeftMain.TabIndex = 7;
            // 
            // pEdge1
            // 
            this.pEdge1.BackgroundImage = global::PMSSkin.Properties.Resources.Frame01;
            this.pEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pEdge1.Font = new System.Drawing.Font("굴림", 9F);
            this.pEdge1.Location = new System.Drawing.Point(0, 0);
            this.pEdge1.Name = "pEdge1";
            this.pEdge1.Size = new System.Drawing.Size(20, 51);
            this.pEdge1.TabIndex = 6;
            // 
            // btnFormCancel
            // 
            this.btnFormCancel.Font = new System.Drawing.Font("굴림", 9F);
            this.btnFormCancel.Location = new System.Drawing.Point(36, 19);
            this.btnFormCancel.Name = "btnFormCancel";
            this.btnFormCancel.Size = new System.Drawing.Size(0, 0);
            this.btnFormCancel.TabIndex = 7;
            this.btnFormCancel.Click += new System.EventHandler(this.btnFormCancel_Click);
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.pBottomMain);
            this.pBottom.Controls.Add(this.pEdge4);
            this.pBottom.Controls.Add(this.pEdge3);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Font = new System.Drawing.Font("굴림", 9F);
            this.pBottom.Location = new System.Drawing.Point(0, 172);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(242, 25);
            this.pBottom.TabIndex = 6;
            // 
            // pBottomMain
            // 
            this.pBottomMain.BackgroundImage = global::PMSSkin.Properties.Resources.Bottom;
            this.pBottomMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBottomMain.Font = new System.Drawing.Font("굴림", 9F);
            this.pBottomMain.Location = new System.Drawing.Point(20, 0);
            this.pBottomMain.Name = "pBottomMain";
            this.pBottomMain.Size = new System.Drawing.Size(202, 25);
            this.pBottomMain.TabIndex = 0;
            // 
            // pEdge4
            // 
            this.pEdge4.BackgroundImage = global::PMSSkin.Properties.Resources.Frame04;
            this.pEdge4.Controls.Add(this.pbReSize);
            this.pEdge4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pEdge4.Font = new System.Drawing.Font("굴림", 9F);
            this.pEdge4.Location = new System.Drawing.Point(222, 0);
            this.pEdge4.Name = "pEdge4";
            this.pEdge4.Size = new System.Drawing.Size(20, 25);
            this.pEdge4.TabIndex = 0;
            // 
            // pbReSize
            // 
            this.pbReSize.BackColor = System.Drawing.Color.Transparent;
            this.pbReSize.BackgroundImage = global::PMSSkin.Properties.Resources.Resize;
            this.pbReSize.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pbReSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbReSize.Image = ((System.Drawing.Image)(resources.GetObject("pbReSize.Image")));
            this.pbReSize.Location = new System.Drawing.Point(0, 0);
            this.pbReSize.Name = "pbReSize";
            this.pbReSize.Size = new System.Drawing.Size(20, 25);
            this.pbReSize.TabIndex = 0;
            this.pbReSize.TabStop = false;
            this.pbReSize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbReSize_MouseMove);
            this.pbReSize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbReSize_MouseDown);
            this.pbReSize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbReSize_MouseUp);
            // 
            // pEdge3
            // 
            this.pEdge3.BackgroundImage = global::PMSSkin.Properties.Resources.Frame03;
            this.pEdge3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pEdge3.Font = new System.Drawing.Font("굴림", 9F);
            this.pEdge3.Location = new System.Drawing.Point(0, 0);
            this.pEdge3.Name = "pEdge3";
            this.pEdge3.Size = new System.Drawing.Size(20, 25);
            this.pEdge3.TabIndex = 0;
            // 
            // pRight
            // 
            this.pRight.Controls.Add(this.pRightMain);
            this.pRight.Controls.Add(this.pEdge2);
            this.pRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRight.Font = new System.Drawing.Font("굴림", 9F);
            this.pRight.Location = new System.Drawing.Point(222, 0);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(20, 172);
            this.pRight.TabIndex = 3;
            // 
            // pRightMain
            // 
            this.pRightMain.BackgroundImage = global::PMSSkin.Properties.Resources.Right;
            this.pRightMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pRightMain.Font = new System.Drawing.Font("굴림", 9F);
            this.pRightMain.Location = new System.Drawing.Point(0, 51);
            this.pRightMain.Name = "pRightMain";
            this.pRightMain.Size = new System.Drawing.Size(20, 121);
            this.pRightMain.TabIndex = 7;
            // 
            // pEdge2
            // 
            this.pEdge2.BackgroundImage = global::PMSSkin.Properties.Resources.Frame02;
            this.pEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pEdge2.Font = new System.Drawing.Font("굴림", 9F);
            this.pEdge2.Location = new System.Drawing.Point(0, 0);
            this.pEdge2.Name = "pEdge2";
            this.pEdge2.Size = new System.Drawing.Size(20, 51);
            this.pEdge2.TabIndex = 6;
            // 
            // pTopMain
            // 
            this.pTopMain.Controls.Add(this.pTopMainTitle);
            this.pTopMain.Controls.Add(this.pTopLogo);
            this.pTopMain.Controls.Add(this.pButtons);
            this.pTopMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTopMain.Font = new System.Drawing.Font("굴림", 9F);
            this.pTopMain.Location = new System.Drawing.Point(0, 0);
            this.pTopMain.Name = "pTopMain";
            this.pTopMain.Size = new System.Drawing.Size(202, 51);
            this.pTopMain.TabIndex = 4;
            // 
            // pTopMainTitle
            // 
            this.pTopMainTitle.BackgroundImage = global::PMSSkin.Properties.Resources.Title;
            this.pTopMainTitle.Controls.Add(this.lblTitle);
            this.pTopMainTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTopMainTitle.Font = new System.Drawing.Font("굴림", 9F);
            this.pTopMainTitle.Location = new System.Drawing.Point(31, 0);
            this.pTopMainTitle.Name = "pTopMainTitle";
            this.pTopMainTitle.Size = new System.Drawing.Size(121, 51);
            this.pTopMainTitle.TabIndex = 5;
            this.pTopMainTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseMove);
            this.pTopMainTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseDown);
            this.pTopMainTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseUp);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(4, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 13);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseMove);
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseDown);
            this.lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseUp);
            // 
            // pTopLogo
            // 
            this.pTopLogo.BackgroundImage = global::PMSSkin.Properties.Resources.TitleLogo;
            this.pTopLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTopLogo.Font = new System.Drawing.Font("굴림", 9F);
            this.pTopLogo.Location = new System.Drawing.Point(0, 0);
            this.pTopLogo.Name = "pTopLogo";
            this.pTopLogo.Size = new System.Drawing.Size(31, 51);
            this.pTopLogo.TabIndex = 6;
            this.pTopLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseMove);
            this.pTopLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseDown);
            this.pTopLogo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseUp);
            // 
            // pButtons
            // 
            this.pButtons.BackColor = System.Drawing.Color.Transparent;
            this.pButtons.BackgroundImage = global::PMSSkin.Properties.Resources.Titlebar;
            this.pButtons.Controls.Add(this.pbClose);
            this.pButtons.Controls.Add(this.pbMin);
            this.pButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pButtons.Font = new System.Drawing.Font("굴림", 9F);
            this.pButtons.Location = new System.Drawing.Point(152, 0);
            this.pButtons.Name = "pButtons";
            this.pButtons.Size = new System.Drawing.Size(50, 51);
            this.pButtons.TabIndex = 4;
            this.pButtons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseMove);
            this.pButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseDown);
            this.pButtons.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseUp);
            // 
            // pbClose
            // 
            this.pbClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Image = global::PMSSkin.Properties.Resources.BtnClose;
            this.pbClose.Location = new System.Drawing.Point(27, 12);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(16, 14);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 3;
            this.pbClose.TabStop = false;
            this.toolTip1.SetToolTip(this.pbClose, "종료");
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseUp);
            // 
            // pbMin
            // 
            this.pbMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMin.BackColor = System.Drawing.Color.Transparent;
            this.pbMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMin.Image = global::PMSSkin.Properties.Resources.BtnMinimum;
            this.pbMin.Location = new System.Drawing.Point(7, 12);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(16, 14);
            this.pbMin.TabIndex = 2;
            this.pbMin.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMin, "최소화");
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            this.pbMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMin_MouseDown);
            this.pbMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMin_MouseUp);
            // 
            // ilButton
            // 
            this.ilButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButton.ImageStream")));
            this.ilButton.TransparentColor = System.Drawing.Color.Transparent;
            this.ilButton.Images.SetKeyName(0, "");
            this.ilButton.Images.SetKeyName(1, "");
            this.ilButton.Images.SetKeyName(2, "");
            this.ilButton.Images.SetKeyName(3, "");
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.pTopMain);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Font = new System.Drawing.Font("굴림", 9F);
            this.pTop.Location = new System.Drawing.Point(20, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(202, 51);
            this.pTop.TabIndex = 4;
            this.pTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseMove);
            this.pTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseDown);
            this.pTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinForm_MouseUp);
            // 
            // SkinForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(243)))), ((int)(((byte)(239)))));
            this.ClientSize = new System.Drawing.Size(242, 197);
            this.ControlBox = false;
            this.Controls.Add(this.pTop);
            this.Controls.Add(this.pLeft);
            this.Controls.Add(this.btnFormCancel);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.pBottom);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SkinForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "SkinForm";
            this.TransparencyKey = System.Drawing.Color.Navy;
            this.Load += new System.EventHandler(this.SkinForm_Load);
            this.pLeft.ResumeLayout(false);
            this.pBottom.ResumeLayout(false);
            this.pEdge4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbReSize)).EndInit();
            this.pRight.ResumeLayout(false);
            this.pTopMain.ResumeLayout(false);
            this.pTopMainTitle.ResumeLayout(false);
            this.pTopMainTitle.PerformLayout();
            this.pButtons.ResumeLayout(false);
            this.pButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            this.pTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel pLeft;
        private System.Windows.Forms.Panel pLeftMain;
        private System.Windows.Forms.Panel pEdge1;
        private System.Windows.Forms.Panel pTopMainTitle;
        protected System.Windows.Forms.Label lblTitle;
        protected System.Windows.Forms.Button btnFormCancel;
        private System.Windows.Forms.Panel pEdge3;
        public System.Windows.Forms.Panel pBottom;
        protected System.Windows.Forms.Panel pRight;
        private System.Windows.Forms.Panel pRightMain;
        private System.Windows.Forms.Panel pEdge2;
        private System.Windows.Forms.Panel pTopMain;
        private System.Windows.Forms.ImageList ilButton;
        public System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Panel pBottomMain;
        private System.Windows.Forms.Panel pButtons;
        protected System.Windows.Forms.PictureBox pbReSize;
        protected System.Windows.Forms.PictureBox pbMin;
        protected System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pTopLogo;
        private System.Windows.Forms.Panel pEdge4;
    }
}
