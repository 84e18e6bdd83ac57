/*
 * Turns an existing Windows Forms form into an in-place layout editor and saves every change to
 * INI files under ..\INI\. The constructor first restores the saved layout: the back color, then
 * the controls added earlier from IniADDETC.ini, then each control's visibility, image, position,
 * size, text, tag and z-order from IniETC.ini. Only after that does it hook mouse events on each
 * control and add four hidden handle labels that mark the selection. A left press selects a
 * control, moving more than 3 pixels starts a drag, and the release moves the control; arrow keys
 * arriving through KeyHookManager nudge the selection by one pixel. Right clicks open one menu for
 * a control and another for the form background, and every edit is written at once so the next
 * construction reproduces it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PMSIniFile;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using PMSCtrl;

namespace CyraTo
{
    /// <summary>
    /// Editing state for one form: the selected control, the press point, the drag flag, and the
    /// menus, handles and tooltip it owns.
    /// </summary>
    public class SetDesign
    {
        /// <summary>
        /// One INI accessor serves both IniETC.ini, which holds edits to the form's own controls
        /// and its back color, and IniADDETC.ini, which holds controls added by copy or image
        /// insert. Every entry is keyed by the form name, a dash, and either the control name or
        /// BACKCOLOR.
        /// </summary>
        private IniFile mIniETC = new IniFile();

        /// <summary>
        /// contextMenuStrip1 acts on the control under a right click and contextMenuStrip2 on the
        /// form background. Neither is assigned to any control's ContextMenuStrip property; both
        /// are shown by hand from the MouseUp handlers.
        /// </summary>
        System.Windows.Forms.ContextMenuStrip contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
        System.Windows.Forms.ContextMenuStrip contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip();
        System.Windows.Forms.ToolStripMenuItem cmnusCopy = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripMenuItem cmnusDelete = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        System.Windows.Forms.ToolStripMenuItem cmnusBringToFront = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripMenuItem cmnusSendToBack = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripMenuItem cmnusObjInsert = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        System.Windows.Forms.ToolStripMenuItem cmnusBackColor = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripMenuItem cmnusInitBackColor = new System.Windows.Forms.ToolStripMenuItem();
        System.Windows.Forms.ToolStripSeparator toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        System.Windows.Forms.ToolStripMenuItem cmnusInitForm = new System.Windows.Forms.ToolStripMenuItem();

        System.Windows.Forms.Form mForm;
        /// <summary>
        /// Four corner handles that VisibleSelector places around the selected control. They are
        /// children of the form, not of the control, so their positions are in form coordinates.
        /// </summary>
        System.Windows.Forms.Label lblLeftTop = new Label();
        System.Windows.Forms.Label lblLeftBottom = new Label();
        System.Windows.Forms.Label lblRightTop = new Label();
        System.Windows.Forms.Label lblRightBottom = new Label();
        /// <summary>
        /// One tooltip instance is shared by all edited controls; AddToolTip replaces the text for
        /// one control at a time.
        /// </summary>
        System.Windows.Forms.ToolTip mCtrlToolTip = new ToolTip();

        /// <summary>
        /// Set by Ctrl_MouseMove once the pointer has moved more than 3 pixels with the left button
        /// down. Ctrl_MouseUp moves the control only while this is true, then clears it.
        /// </summary>
        bool mbSelectedCtrl;
        /// <summary>
        /// Target of the arrow-key nudge and of every contextMenuStrip1 command. A left press or a
        /// right release on a control sets it, and clicks on the form or deactivation clear it.
        /// </summary>
        System.Windows.Forms.Control mctrlSelect;

        /// <summary>
        /// Point of the last left press, in the pressed control's own client coordinates. It serves
        /// as the drag origin and as the offset of the outline drawn by OutlineCursor.
        /// </summary>
        int miMoveFormX;
        int miMoveFormY;

        /// <summary>
        /// True while the frmSetText_2 dialog is open, so the key hook ignores arrows and
        /// Deactivate keeps the selection.
        /// </summary>
        bool mbSetDlg;

        /// <summary>
        /// Form bounds captured once in the constructor and used only to keep the text dialog on
        /// screen; later moves or resizes of the form are not reflected here.
        /// </summary>
        int miScreenLeft;
        int miScreenTop;
        int miScreenWidth;
        int miScreenHeight;

        /// <summary>
        /// Last outline cursor built, kept so the next call can dispose it before replacing it.
        /// </summary>
        System.Windows.Forms.Cursor mOutlineCursor = null;

        public SetDesign(System.Windows.Forms.Form frm)
        {
            mForm = frm;
            // KeyPreview lets the form see key events before the focused control does.
            mForm.KeyPreview = true;

            // For an MDI child, the left bound is taken from the MDI parent; top, width and height
            // always come from the form itself.
            if (frm.MdiParent == null)
            {
                miScreenLeft = frm.Left;
            }
            else
            {
                miScreenLeft = frm.MdiParent.Left;
            }
            miScreenTop = frm.Top;
            miScreenWidth = frm.Width;
            miScreenHeight = frm.Height;

            // The form-level handlers clear the selection when the user clicks on empty form area
            // or switches away.
            frm.Deactivate += FORM_Deactivate;
            frm.MouseDown += FORM_MouseDown;
            frm.MouseUp += FORM_MouseUp;
            
            // Arrow keys come through KeyHookManager, not through the form's KeyDown event; the
            // handler itself filters them down to a selected control.
            KeyHookManager.KeyDown += KeyHookManager_KeyDown;

            // Tooltips appear after 50 ms, stay for 10 seconds, and show even while the form is
            // not the active window.
            mCtrlToolTip.AutoPopDelay = 10000;
            mCtrlToolTip.InitialDelay = 50;
            mCtrlToolTip.ReshowDelay = 10;
            mCtrlToolTip.IsBalloon = true;
            mCtrlToolTip.ShowAlways = true;
            mCtrlToolTip.Active = true;
            
            // The back color is stored as A@R@G@B, for example 255@70@130@180, and split in that
            // order into FromArgb. An empty entry, which the reset command writes, keeps the
            // designer color.
            string sGetColor = mIniETC.Read("..\\INI\\", "IniETC.ini", frm.Name + "-" + "BACKCOLOR", "COLOR");
            if (sGetColor != "")
            {
                frm.BackColor = System.Drawing.Color.FromArgb(clsHMI.ToInt(sGetColor.Split('@')[0]), clsHMI.ToInt(sGetColor.Split('@')[1]), clsHMI.ToInt(sGetColor.Split('@')[2]), clsHMI.ToInt(sGetColor.Split('@')[3]));
            }

            // Added controls are created first, so the loop below also hooks, positions and
            // tooltips them along with the original controls.
            ReadADDETCFile();

            // Iterates over a copy because MovePosition may remove a hidden control from
            // frm.Controls during the loop, which would break enumeration of the live collection.
            foreach (System.Windows.Forms.Control ctrl in new System.Collections.ArrayList(frm.Controls))
            {
                // Panels, StatusBars and MenuStrips are not made editable, and neither are their
                // children. For any other container, only its direct children are hooked, not
                // deeper levels.
                if (ctrl.GetType() != typeof(System.Windows.Forms.Panel)
                    && ctrl.GetType() != typeof(System.Windows.Forms.StatusBar)
                    && ctrl.GetType() != typeof(System.Windows.Forms.MenuStrip))
                {
                    AddEvent(ctrl);
                    MovePosition(ctrl);
                    AddToolTip(ctrl);
                    if (ctrl.HasChildren)
                    {
                        // Copied again because MovePosition can remove a hidden child from
                        // ctrl.Controls.
                        foreach (System.Windows.Forms.Control cCtrl in new System.Collections.ArrayList(ctrl.Controls))
                        {
                            AddEvent(cCtrl);
                            MovePosition(cCtrl);
                            AddToolTip(cCtrl);
                        }
                    }
                }
            }
            
            // The handles are added after the loop, so they never receive the editing handlers and
            // cannot be selected or dragged.
            SetSubMenu();
            SetSelector(frm);
        }

        /// <summary>
        /// Builds a snapshot of the bounds, for example "X:100, Y:50, W:80, H:20", followed by the
        /// Tag with each ';' turned into a line break, so a Tag of "A;B" adds two lines. Dragging
        /// or nudging does not refresh it; only a later call does, such as after a copy or after
        /// the text dialog.
        /// </summary>
        private void AddToolTip(System.Windows.Forms.Control ctrl)
        {
            string sToolTipString = "X:" + ctrl.Left + ", Y:" + ctrl.Top + ", W:" + ctrl.Width + ", H:" + ctrl.Height;

            if (ctrl.Tag != null)
            {
                if (ctrl.Tag.ToString() != "")
                {
                    sToolTipString = sToolTipString + "\n" + ctrl.Tag.ToString().Replace(';', '\n');
                }
            }
            mCtrlToolTip.SetToolTip(ctrl, sToolTipString);
        }

        /// <summary>
        /// Every item shares cmenuStripItem_Click, which dispatches on the item's Name converted to
        /// upper case. The Name values set here must therefore stay in step with the case labels
        /// there.
        /// </summary>
        private void SetSubMenu()
        {
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnusCopy,
            this.cmnusDelete,
            this.toolStripSeparator1,
            this.cmnusBringToFront,
            this.cmnusSendToBack});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 104);
            // 
            // cmnusCopy
            // 
            this.cmnusCopy.Name = "cmnusCopy";
            this.cmnusCopy.Size = new System.Drawing.Size(152, 22);
            this.cmnusCopy.Text = "복사";
            this.cmnusCopy.Click += new System.EventHandler(this.cmenuStripItem_Click);
            // 
            // cmnusDelete
            // 
            this.cmnusDelete.Name = "cmnusDelete";
            this.cmnusDelete.Size = new System.Drawing.Size(152, 22);
            this.cmnusDelete.Text = "삭제";
            this.cmnusDelete.Click += new System.EventHandler(this.cmenuStripItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // cmnusBringToFront
            // 
            this.cmnusBringToFront.Name = "cmnusBringToFront";
            this.cmnusBringToFront.Size = new System.Drawing.Size(152, 22);
            this.cmnusBringToFront.Text = "맨 앞으로 가져오기";
            this.cmnusBringToFront.Click += new System.EventHandler(this.cmenuStripItem_Click);
            // 
            // cmnusSendToBack
            // 
            this.cmnusSendToBack.Name = "cmnusSendToBack";
            this.cmnusSendToBack.Size = new System.Drawing.Size(152, 22);
            this.cmnusSendToBack.Text = "맨 뒤로 보내기";
            this.cmnusSendToBack.Click += new System.EventHandler(this.cmenuStripItem_Click);

            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnusObjInsert,
            this.toolStripSeparator2,
            this.cmnusBackColor,
            this.cmnusInitBackColor,
            this.toolStripSeparator3,
            this.cmnusInitForm});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(153, 104);
            // 
            // cmnusObjInsert
            // 
            this.cmnusObjInsert.Name = "cmnusObjInsert";
            this.cmnusObjInsert.Size = new System.Drawing.Size(152, 22);
            this.cmnusObjInsert.Text = "그림 추가";
            this.cmnusObjInsert.Click += new System.EventHandler(this.cmenuStripItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // cmnusBackColor
            // 
            this.cmnusBackColor.Name = "cmnusBackColor";
            this.cmnusBackColor.Size = new System.Drawing.Size(152, 22);
            this.cmnusBackColor.Text = "배경색 변경";
            this.cmnusBackColor.Click += new System.EventHandler(this.cmenuStripItem_Click);
            // 
            // cmnusInitBackColor
            // 
            this.cmnusInitBackColor.Name = "cmnusInitBackColor";
            this.cmnusInitBackColor.Size = new System.Drawing.Size(152, 22);
            this.cmnusInitBackColor.Text = "기본 배경색";
            this.cmnusInitBackColor.Click += new System.EventHandler(this.cmenuStripItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // cmnusInitForm
            // 
            this.cmnusInitForm.Name = "cmnusInitForm";
            this.cmnusInitForm.Size = new System.Drawing.Size(152, 22);
            this.cmnusInitForm.Text = "초기화...";
            this.cmnusInitForm.Click += new System.EventHandler(this.cmenuStripItem_Click);
        }

        /// <summary>
        /// Any exception, including one from a null mctrlSelect when a menu command runs without a
        /// selection, is swallowed by the outer catch, so a failed command simply does nothing.
        /// </summary>
        private void cmenuStripItem_Click(object sender, EventArgs e)
        {
            try
            {
                switch (((System.Windows.Forms.ToolStripMenuItem)sender).Name.ToUpper())
                {
                    case "CMNUSCOPY":                       /*선택된 Control 복사*/
                        // The clone is added to the source's parent, 30 pixels right of and below
                        // the source. Its name is the source name plus the current time to the
                        // second, and that name is also its INI key.
                        System.Windows.Forms.Control ctrl = ControlFactory.CopyControl(mctrlSelect);
                        ctrl.Name = mctrlSelect.Name + DateTime.Now.ToString("_yyyyMMddHHmmss");
                        mctrlSelect.Parent.Controls.Add(ctrl);
                        ctrl.Location = new Point(mctrlSelect.Left + 30, mctrlSelect.Top + 30);
                        if (mctrlSelect.Tag != null)
                        {
                            ctrl.Tag = mctrlSelect.Tag;
                        }

                        AddToolTip(ctrl);

                        // AddEvent is needed because the clone does not share the source's event
                        // subscriptions.
                        ctrl.BringToFront();
                        AddEvent(ctrl);

                        // The copy is recorded in IniADDETC.ini. On the next construction,
                        // ReadADDETCFile uses COPY to clone the source again by name, and LEFT,
                        // TOP and TAG to place and tag the clone.
                        mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "NAME", ctrl.Name);
                        mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "TYPE", ctrl.GetType().Name);
                        mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "TOP", ctrl.Top.ToString());
                        mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "LEFT", ctrl.Left.ToString());
                        mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "WIDTH", ctrl.Width.ToString());
                        mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "HEIGHT", ctrl.Height.ToString());
                        // TEXT is written only when the source is exactly a Label.
                        if (mctrlSelect.GetType() == typeof(System.Windows.Forms.Label))
                        {
                            mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "TEXT", ctrl.Text);
                        }
                        if (ctrl.Tag != null)
                        {
                            mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "TAG", ctrl.Tag.ToString());
                        }
                        mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + ctrl.Name, "COPY", mctrlSelect.Name);

                        break;
                    // Delete only hides the control and clears its Tag. The VISIBLE entry, written
                    // as "False", is what makes MovePosition remove the control on the next
                    // construction.
                    case "CMNUSDELETE":
                        mctrlSelect.Visible = false;
                        mctrlSelect.Tag = null;
                        mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + mctrlSelect.Name, "VISIBLE", mctrlSelect.Visible.ToString());
                        break;
                    // FRONT_BACK is replayed by MovePosition, which applies it after position and
                    // size.
                    case "CMNUSBRINGTOFRONT":
                        mctrlSelect.BringToFront();
                        mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + mctrlSelect.Name, "FRONT_BACK", "FRONT");
                        break;
                    case "CMNUSSENDTOBACK":
                        mctrlSelect.SendToBack();
                        mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + mctrlSelect.Name, "FRONT_BACK", "BACK");
                        break;
                    case "CMNUSOBJINSERT":
                        // frmGetObjImage is reached through its Instance accessor. On OK, its
                        // _ImageName is handed to FormInsertItem; a cancel leaves the form
                        // unchanged.
                        System.Windows.Forms.Form frm = frmGetObjImage.Instance();
                        if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            break;
                        }
                        FormInsertItem(((frmGetObjImage)frm)._ImageName);
                        break;
                    case "CMNUSBACKCOLOR":
                        // The dialog opens with the custom color panel expanded and preset to the
                        // current back color.
                        ColorDialog cDlg = new ColorDialog();
                        cDlg.FullOpen = true;
                        cDlg.Color = mForm.BackColor;
                        if (cDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            break;
                        }
                        mForm.BackColor = cDlg.Color;
                        // Written in the same A@R@G@B order that the constructor splits.
                        mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + "BACKCOLOR", "COLOR", cDlg.Color.A.ToString() + "@" + cDlg.Color.R.ToString() + "@" + cDlg.Color.G.ToString() + "@" + cDlg.Color.B.ToString());
                        break;
                    case "CMNUSINITBACKCOLOR":
                        // Resets to SteelBlue now and writes an empty entry, which the constructor
                        // treats as no saved color.
                        mForm.BackColor = System.Drawing.Color.SteelBlue;
                        mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + "BACKCOLOR", "COLOR", "");
                        break;
                    case "CMNUSINITFORM":
                        // Only an explicit OK in the warning box lets the layout files be removed.
                        if (
                            System.Windows.Forms.MessageBox.Show(
                            "설정된 디자인 및 테그값이 모드 지워집니다!!! \n\n 삭제 하시겠습니까?",
                            "디자인 변경",
                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                            System.Windows.Forms.MessageBoxIcon.Warning
                            )
                            != System.Windows.Forms.DialogResult.OK
                            )
                        {
                            break;
                        }
                        // Each file is deleted in its own try, so a failure on the first file
                        // still lets the second be removed. Nothing on screen changes here; the
                        // defaults apply only when the forms are built again, hence the restart
                        // message.
                        try
                        {
                            FileInfo fi = new FileInfo("..\\INI\\IniETC.ini");
                            if (fi.Exists)
                            {
                                fi.Delete();
                            }
                        }
                        catch { }
                        try
                        {
                            FileInfo fi = new FileInfo("..\\INI\\IniADDETC.ini");
                            if (fi.Exists)
                            {
                                fi.Delete();
                            }
                        }
                        catch { }
                        System.Windows.Forms.MessageBox.Show(
                            "디자인 및 테그값이 초기값으로 변경되었습니다. \n\n 프로그램을 다시 시작하십시요.",
                            "디자인 변경",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning
                            );
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Styles the four 7x7 handles as white boxes with a single border and adds them to the
        /// form hidden. This runs once, from the constructor.
        /// </summary>
        private void SetSelector(System.Windows.Forms.Form frm)
        {
            lblLeftTop.BackColor = System.Drawing.Color.White;
            lblLeftTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblLeftTop.Size = new Size(7,7);
            lblLeftTop.Visible = false;
            lblLeftBottom.BackColor = System.Drawing.Color.White;
            lblLeftBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblLeftBottom.Size = new Size(7, 7);
            lblLeftBottom.Visible = false;
            lblRightTop.BackColor = System.Drawing.Color.White;
            lblRightTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRightTop.Size = new Size(7, 7);
            lblRightTop.Visible = false;
            lblRightBottom.BackColor = System.Drawing.Color.White;
            lblRightBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRightBottom.Size = new Size(7, 7);
            lblRightBottom.Visible = false;

            frm.Controls.Add(lblLeftTop);
            frm.Controls.Add(lblLeftBottom);
            frm.Controls.Add(lblRightTop);
            frm.Controls.Add(lblRightBottom);
        }
        
        /// <summary>
        /// With bVisible true, each handle is centered roughly on a corner, overlapping the control
        /// by 2 pixels. A control at Left 100, Top 50, Width 80, Height 20 gets handles at (95,45),
        /// (95,68), (178,45) and (178,68). With false, or with a null control, the handles are only
        /// hidden and their positions are not touched.
        /// </summary>
        private void VisibleSelector(bool bVisible, System.Windows.Forms.Control ctrl)
        {
            lblLeftTop.Visible = bVisible ;
            lblLeftBottom.Visible = bVisible ;
            lblRightTop.Visible = bVisible;
            lblRightBottom.Visible = bVisible;

            if (bVisible && ctrl != null)
            {
                lblLeftTop.Location = new Point(ctrl.Left - 5, ctrl.Top - 5);
                lblLeftBottom.Location = new Point(ctrl.Left - 5, ctrl.Top + ctrl.Height - 2);
                lblRightTop.Location = new Point(ctrl.Left + ctrl.Width - 2, ctrl.Top - 5);
                lblRightBottom.Location = new Point(ctrl.Left + ctrl.Width - 2, ctrl.Top + ctrl.Height - 2);
                // BringToFront keeps the handles above the selected control and any sibling that
                // was brought forward after them.
                lblLeftTop.BringToFront();
                lblLeftBottom.BringToFront();
                lblRightTop.BringToFront();
                lblRightBottom.BringToFront();
            }
        }

        /// <summary>
        /// Subscribes without checking for earlier subscriptions, so each control must pass through
        /// here exactly once, or its handlers run twice. It also sets the Hand cursor as the idle
        /// cursor for editable controls.
        /// </summary>
        private void AddEvent(object sender)
        {
            ((System.Windows.Forms.Control)sender).Leave += Ctrl_Leave;
            ((System.Windows.Forms.Control)sender).MouseDown += Ctrl_MouseDown;
            ((System.Windows.Forms.Control)sender).MouseUp += Ctrl_MouseUp;
            ((System.Windows.Forms.Control)sender).MouseMove += Ctrl_MouseMove;
            ((System.Windows.Forms.Control)sender).DoubleClick += Ctrl_DoubleClick;
            ((System.Windows.Forms.Control)sender).Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void KeyHookManager_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are ignored when nothing is selected and while the text dialog is open.
            if (mctrlSelect == null)
            {
                return;
            }
            if (mbSetDlg == true)
            {
                return;
            }
            // Each arrow moves the selection by one pixel, so holding a key repeats the move
            // through key auto-repeat.
            bool bControlChange = false;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    mctrlSelect.Top = mctrlSelect.Top - 1;
                    bControlChange = true;
                    break;
                case Keys.Down:
                    mctrlSelect.Top = mctrlSelect.Top + 1;
                    bControlChange = true;
                    break;
                case Keys.Left:
                    mctrlSelect.Left = mctrlSelect.Left - 1;
                    bControlChange = true;
                    break;
                case Keys.Right:
                    mctrlSelect.Left = mctrlSelect.Left + 1;
                    bControlChange = true;
                    break;
            }
            // After a nudge, the handles follow the control and the new TOP and LEFT go to
            // IniETC.ini. Only then is the key press suppressed; every other key still reaches the
            // focused control.
            if (bControlChange == true)
            {
                VisibleSelector(true, mctrlSelect);

                mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + mctrlSelect.Name, "TOP", mctrlSelect.Top.ToString());
                mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + mctrlSelect.Name, "LEFT", mctrlSelect.Left.ToString());
                e.SuppressKeyPress = true;
            }
            else
            {
                e.SuppressKeyPress = false;
            }
        }

        private void FORM_Deactivate(object sender, EventArgs e)
        {
            // Opening the modal text dialog deactivates this form; mbSetDlg keeps the selection
            // alive across that dialog.
            if (mbSetDlg == false)
            {
                mbSelectedCtrl = false;
                mctrlSelect = null;
                VisibleSelector(false, null);
            }
        }

        private void FORM_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on empty form area drops the selection and hides the handles.
            mbSelectedCtrl = false;
            mctrlSelect = null;
            VisibleSelector(false, null);
        }

        private void FORM_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears the selection before showing the form menu, so no control-level command can
            // target an old selection from here.
            mbSelectedCtrl = false;
            mctrlSelect = null;
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip2.Show((System.Windows.Forms.Control)sender, e.X, e.Y);
            }
        }

        private void Ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button selects. A right press leaves the selection alone; Ctrl_MouseUp
            // handles the right button.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The press point is stored in the control's own coordinates; the drag delta and the
            // outline offset are both measured from it.
            miMoveFormX = e.X;
            miMoveFormY = e.Y;
            mctrlSelect = (System.Windows.Forms.Control)sender;
            VisibleSelector(true, (System.Windows.Forms.Control)sender);
        }

        private void Ctrl_Leave(object sender, EventArgs e)
        {
            // Hides the handles when focus leaves the control but keeps mctrlSelect, so arrow keys
            // still move it.
            VisibleSelector(false, null);
        }

        private void Ctrl_MouseUp(object sender, MouseEventArgs e)
        {
            // A right release selects the control and opens contextMenuStrip1 at the pointer, so
            // the menu commands act on this control.
            if (e.Button == MouseButtons.Right)
            {
                mctrlSelect = (System.Windows.Forms.Control)sender;
                this.contextMenuStrip1.Show((System.Windows.Forms.Control)sender, e.X, e.Y);
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Only a release that ends a real drag moves the control. If it was pressed at (10,5)
            // and released at (40,25), both in the control's coordinates, Left grows by 30 and Top
            // by 20.
            if (mbSelectedCtrl != true)
            {
                return;
            }

            ((System.Windows.Forms.Control)sender).Left = ((System.Windows.Forms.Control)sender).Left + (e.X - miMoveFormX);
            ((System.Windows.Forms.Control)sender).Top = ((System.Windows.Forms.Control)sender).Top + (e.Y - miMoveFormY);
            VisibleSelector(true, (System.Windows.Forms.Control)sender);

            // The new position is saved to IniETC.ini under the form name and the control name;
            // size is not written here.
            mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + ((System.Windows.Forms.Control)sender).Name, "TOP", ((System.Windows.Forms.Control)sender).Top.ToString());
            mIniETC.Write("..\\INI\\", "IniETC.ini", mForm.Name + "-" + ((System.Windows.Forms.Control)sender).Name, "LEFT", ((System.Windows.Forms.Control)sender).Left.ToString());
            ((System.Windows.Forms.Control)sender).Refresh();
            ((System.Windows.Forms.Control)sender).Cursor = System.Windows.Forms.Cursors.Hand;
            // Clearing the flag makes the next plain click only select, without moving.
            mbSelectedCtrl = false;
        }

        private void Ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            // The pointer is converted to screen coordinates so IsCursorOutside can test it
            // against the parent's area.
            Point point = ((System.Windows.Forms.Control)sender).PointToScreen(new Point(e.X, e.Y));
            // Once the pointer leaves the parent's area, the drag flag is dropped and a
            // drag-and-drop operation starts with this SetDesign object as its data. Because of
            // this, the control cannot be dropped outside its parent through the move logic.
            if (IsCursorOutside((System.Windows.Forms.Control)sender, point) == true)
            {
                mbSelectedCtrl = false;

                ((System.Windows.Forms.Control)sender).Cursor = System.Windows.Forms.Cursors.Hand;
                 ((System.Windows.Forms.Control)sender).DoDragDrop(this, DragDropEffects.Move);
                 return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // A drag starts only after the pointer moves more than 3 pixels from the press point
            // on either axis. With a press at X 10, X 14 starts it, but X 13 does not.
            if (e.X > miMoveFormX + 3 ||
             e.X < miMoveFormX - 3 ||
             e.Y > miMoveFormY + 3 ||
             e.Y < miMoveFormY - 3)
            {
                mbSelectedCtrl = true;
                ((System.Windows.Forms.Control)sender).Cursor = OutlineCursor((System.Windows.Forms.Control)sender);
                VisibleSelector(false, null);
            }
        }

        private void Ctrl_DoubleClick(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)sender).Cursor = System.Windows.Forms.Cursors.Hand;
            ((System.Windows.Forms.Control)sender).DoDragDrop(this, DragDropEffects.Move);

            // The text dialog opens only for these exact types; subclasses of them do not match,
            // because the check compares the type with ==.
            if (((System.Windows.Forms.Control)sender).GetType() == typeof(System.Windows.Forms.Label) ||
                ((System.Windows.Forms.Control)sender).GetType() == typeof(System.Windows.Forms.PictureBox)||
                ((System.Windows.Forms.Control)sender).GetType() == typeof(System.Windows.Forms.CheckBox)||
                ((System.Windows.Forms.Control)sender).GetType() == typeof(PMSCtrl.AMeter3) ||
                ((System.Windows.Forms.Control)sender).GetType() == typeof(PMSCtrl.AMeter4) ||
                ((System.Windows.Forms.Control)sender).GetType() == typeof(PMSCtrl.AMeter5) ||
                ((System.Windows.Forms.Control)sender).GetType() == typeof(PMSCtrl.MyPictureBox)
                )
            {
                // The dialog finds its target through the shared clsHMI._ctrlSetTextCtrl field, so
                // the field must be set before ShowDialog.
                clsHMI._ctrlSetTextCtrl = (System.Windows.Forms.Control)sender;
                System.Windows.Forms.Form frm = null;
                frm = frmSetText_2.Instance();
                frm.Left = System.Windows.Forms.Cursor.Position.X;
                frm.Top = System.Windows.Forms.Cursor.Position.Y;
                // Keeps the dialog inside the captured bounds. With a screen left of 0, a width of
                // 1024, a dialog 300 wide and the cursor at X 900, the right edge would be 1200,
                // so Left becomes 724.
                if (frm.Left + frm.Width > miScreenLeft + miScreenWidth)
                {
                    frm.Left = miScreenLeft + miScreenWidth - frm.Width;
                }
                // The bottom is checked against the height minus 30, but when it overflows, the
                // dialog is raised to sit above clsHMI._iStatusBar_Height instead. The top clamp
                // runs last, so it wins when the dialog is taller than the available space.
                if (frm.Top + frm.Height > miScreenHeight - 30)
                {
                    frm.Top = miScreenHeight - frm.Height - clsHMI._iStatusBar_Height;
                }
                if (frm.Top < miScreenTop)
                {
                    frm.Top = miScreenTop;
                }
                // The flag brackets the modal dialog so that Deactivate and the key hook leave the
                // selection alone while it is open.
                mbSetDlg = true;
                frm.ShowDialog();
                // The tooltip is rebuilt after the dialog so that it shows any new Tag or text.
                AddToolTip(clsHMI._ctrlSetTextCtrl);
                mbSetDlg = false;

            }
        }

        /// <summary>
        /// Draws the outline on a bitmap of twice the control's size plus 2, offset by the press
        /// point. A control of 80x20 pressed at (10,5) gives a 162x42 image with a rectangle at
        /// (70,15) of size 81x21.
        /// </summary>
        private System.Windows.Forms.Cursor OutlineCursor(System.Windows.Forms.Control ctrl)
        {
            Bitmap b = new Bitmap(ctrl.Width * 2 + 2, ctrl.Height * 2 + 2);
            Graphics g = null;
            g = Graphics.FromImage(b);
            using (Pen pen = new Pen(System.Drawing.Color.Black))
            {
                g.DrawRectangle(pen, ctrl.Width - miMoveFormX, ctrl.Height - miMoveFormY, ctrl.Width + 1, ctrl.Height + 1);
            }
            g.Dispose();

            // GetHicon makes an icon handle from the bitmap, so the bitmap can be disposed as soon
            // as the handle exists.
            IntPtr p = b.GetHicon();
            b.Dispose();
            // The previous outline cursor is disposed before being replaced, because a new one is
            // built on every move that exceeds the threshold.
            if (mOutlineCursor != null)
            {
                mOutlineCursor.Dispose();
            }
            mOutlineCursor = new System.Windows.Forms.Cursor(p);

            return mOutlineCursor;
        }

        /// <summary>
        /// Tests the screen point against the parent's full Width and Height, taken from the
        /// parent's client origin, so the area can include the parent's border and caption space.
        /// </summary>
        private bool IsCursorOutside(System.Windows.Forms.Control ctrl, Point location)
        {
            Rectangle r = new Rectangle(0, 0, ctrl.Parent.Width, ctrl.Parent.Height);

            if (!r.Contains(ctrl.Parent.PointToClient(location)))
                return true;
            return false;
        }

        /// <summary>
        /// Adds a transparent PictureBox showing the named image from the project resources. It
        /// does nothing if no resource has that name, because ResourceManager.GetObject then
        /// returns null.
        /// </summary>
        public void FormInsertItem(string sImgName)
        {
            if (CyraTo.Properties.Resources.ResourceManager.GetObject(sImgName) != null)
            {
                PictureBox pbox = new PictureBox();
                System.Drawing.Image sImage = (System.Drawing.Image)CyraTo.Properties.Resources.ResourceManager.GetObject(sImgName);
                pbox.BackColor = System.Drawing.Color.Transparent;
                pbox.Image = sImage;
                // Centered on the form's outer size: on an 800x600 form, a 200x100 image lands at
                // (300,250).
                pbox.Location = new System.Drawing.Point((mForm.Width - sImage.Width) / 2, (mForm.Height - sImage.Height) / 2);
                // Named "pic" plus the current time to the second; that name is also its INI key.
                pbox.Name = "pic" + DateTime.Now.ToString("yyyyMMddHHmmss");
                pbox.Size = sImage.Size;
                pbox.Visible = true;

                // Handlers are attached before the box joins the form. No tooltip is set here, but
                // the constructor loop gives one to this box on the next construction.
                AddEvent(pbox);
                mForm.Controls.Add(pbox);
                pbox.BringToFront();

                // NEW_IMAGE records the resource name, which ReadADDETCFile uses to rebuild the
                // box at the saved LEFT and TOP.
                mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + pbox.Name, "NAME", pbox.Name);
                mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + pbox.Name, "TYPE", pbox.GetType().Name);
                mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + pbox.Name, "TOP", pbox.Top.ToString());
                mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + pbox.Name, "LEFT", pbox.Left.ToString());
                mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + pbox.Name, "WIDTH", pbox.Width.ToString());
                mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + pbox.Name, "HEIGHT", pbox.Height.ToString());
                mIniETC.Write("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + pbox.Name, "NEW_IMAGE", sImgName);
            }
        }

        /// <summary>
        /// Rebuilds the added controls by scanning IniADDETC.ini line by line for entries that
        /// start with NAME, then reading that control's other entries through mIniETC. If the file
        /// is missing or unreadable, the outer catch leaves the form with only its designer
        /// controls.
        /// </summary>
        private void ReadADDETCFile()
        {
            try
            {
                using (StreamReader reader = new StreamReader("..\\INI\\IniADDETC.ini"))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Takes the text between the first and second '=' on the line as the
                        // control name; a line with nothing after '=' is skipped.
                        if (line.StartsWith("NAME"))
                        {
                            string sName = line.Split('=')[1];
                            if (sName != "")
                            {
                                // A control marked VISIBLE False in this file is removed from the
                                // form if one with that name exists. If none exists, Find returns
                                // an empty array, the indexing throws, and the entry is skipped.
                                string sSave = mIniETC.Read("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + sName, "VISIBLE");
                                if (sSave == "False")
                                {
                                    try
                                    {
                                        mForm.Controls.Remove(mForm.Controls.Find(sName, false)[0]);
                                        continue;
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                }
                                // LEFT and TOP are read before the branch on COPY, so both the
                                // copy and the new-image branches place their control at the saved
                                // position.
                                sSave = mIniETC.Read("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + sName, "LEFT");
                                int iLeft = clsHMI.ToInt(sSave);
                                sSave = mIniETC.Read("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + sName, "TOP");
                                int iTop = clsHMI.ToInt(sSave);
                                // A COPY entry names the source control. The source is found only
                                // among the form's direct children, because Find is called with
                                // searchAllChildren false. If the source is not found, the clone
                                // fails and the entry is skipped.
                                sSave = mIniETC.Read("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + sName, "COPY");
                                if (sSave != "")
                                {
                                    try
                                    {
                                        System.Windows.Forms.Control ctrl = ControlFactory.CopyControl(mForm.Controls.Find(sSave, false)[0]);
                                        ctrl.Name = sName;
                                        ctrl.Location = new Point(iLeft, iTop);
                                        sSave = mIniETC.Read("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + sName, "TAG");
                                        // The TAG value read here is assigned to the clone as-is,
                                        // replacing whatever tag the source carried.
                                        ctrl.Tag = sSave;
                                        mForm.Controls.Add(ctrl);
                                        ctrl.BringToFront();
                                        continue;
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                }
                                // A NEW_IMAGE entry rebuilds an inserted picture. If the resource
                                // is unknown, the image is null, the Size access throws, and the
                                // box is never added.
                                sSave = mIniETC.Read("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + sName, "NEW_IMAGE");
                                if (sSave != "")
                                {
                                    try
                                    {
                                        PictureBox pbox = new PictureBox();
                                        System.Drawing.Image sImage = (System.Drawing.Image)CyraTo.Properties.Resources.ResourceManager.GetObject(sSave);
                                        pbox.BackColor = System.Drawing.Color.Transparent;
                                        pbox.Image = sImage;
                                        pbox.Location = new System.Drawing.Point(iLeft, iTop);
                                        pbox.Name = sName;
                                        pbox.Size = sImage.Size;
                                        mForm.Controls.Add(pbox);
                                        pbox.BringToFront();
                                    }
                                    catch { }
                                }
                                // An IMAGE entry is checked even after a NEW_IMAGE box was built.
                                // It swaps the image of an existing control with the same name and
                                // resizes that control to the image.
                                sSave = mIniETC.Read("..\\INI\\", "IniADDETC.ini", mForm.Name + "-" + sName, "IMAGE");

                                if (sSave != "")
                                {
                                    try
                                    {
                                        System.Drawing.Image sImage = (System.Drawing.Image)CyraTo.Properties.Resources.ResourceManager.GetObject(sSave);
                                        System.Windows.Forms.Control ctrl = mForm.Controls.Find(sName, false)[0];
                                        if (ctrl.GetType() == typeof(System.Windows.Forms.PictureBox))
                                        {
                                            ((System.Windows.Forms.PictureBox)ctrl).Image = sImage;
                                        }
                                        else if (ctrl.GetType() == typeof(PMSCtrl.MyPictureBox))
                                        {
                                            ((PMSCtrl.MyPictureBox)ctrl)._Image = sImage;
                                        }
                                        ctrl.Size = sImage.Size;
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies one control's saved IniETC.ini entries in a fixed order: visibility, then image,
        /// position, size, Label text, tag, and z-order. The key uses FindForm's name, so nested
        /// children share the form's prefix.
        /// </summary>
        private void MovePosition(System.Windows.Forms.Control ctrl)
        {
            string sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "VISIBLE");
            // A control that was deleted in an earlier session is removed from its parent, and
            // none of its other entries are applied.
            if (sSave == "False")
            {
                try
                {
                    ctrl.Parent.Controls.Remove(ctrl);
                }
                catch { }
                return;
            }

            // Only PictureBox and MyPictureBox can take a saved image. If the resource name is
            // unknown, GetObject returns null, the image is cleared, and the Size access throws
            // into the empty catch, leaving the size unchanged.
            if ((ctrl.GetType() == typeof(System.Windows.Forms.PictureBox)) || (ctrl.GetType() == typeof(PMSCtrl.MyPictureBox)))
            {
                sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "IMAGE");
                if (sSave != "")
                {
                    try
                    {
                        System.Drawing.Image sImage = (System.Drawing.Image)CyraTo.Properties.Resources.ResourceManager.GetObject(sSave);
                        if (ctrl.GetType() == typeof(System.Windows.Forms.PictureBox))
                        {
                            ((System.Windows.Forms.PictureBox)ctrl).Image = sImage;
                        }
                        else if (ctrl.GetType() == typeof(PMSCtrl.MyPictureBox))
                        {
                            ((PMSCtrl.MyPictureBox)ctrl)._Image = sImage;
                        }
                        ctrl.Size = sImage.Size;
                    }
                    catch 
                    {}
                }
            }
            // Position and size are applied only when the entry is non-empty and differs from the
            // current value; otherwise the designer value stays.
            sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "LEFT");
            if (sSave != "")
            {
                if (ctrl.Left != clsHMI.ToInt(sSave))
                {
                    ctrl.Left = clsHMI.ToInt(sSave);
                }
            }
            sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "TOP");
            if (sSave != "")
            {
                if (ctrl.Top != clsHMI.ToInt(sSave))
                {
                    ctrl.Top = clsHMI.ToInt(sSave);
                }
            }
            sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "WIDTH");
            if (sSave != "")
            {
                if (ctrl.Width != clsHMI.ToInt(sSave))
                {
                    // A PictureBox whose saved width or height differs from its current size is
                    // switched to StretchImage, so its image scales to the new size.
                    if (ctrl.GetType() == typeof(System.Windows.Forms.PictureBox))
                    {
                        ((System.Windows.Forms.PictureBox)ctrl).SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    ctrl.Width = clsHMI.ToInt(sSave);
                }
            }
            sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "HEIGHT");
            if (sSave != "")
            {
                if (ctrl.Height != clsHMI.ToInt(sSave))
                {
                    if (ctrl.GetType() == typeof(System.Windows.Forms.PictureBox))
                    {
                        ((System.Windows.Forms.PictureBox)ctrl).SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    ctrl.Height = clsHMI.ToInt(sSave);
                }
            }
            // Saved text is applied only to exact Label controls; an empty entry leaves the
            // designer text.
            if (ctrl.GetType() == typeof(System.Windows.Forms.Label))
            {
                sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "TEXT");
                if (sSave != "")
                {
                    ctrl.Text = sSave;
                }
            }

            // A non-empty saved TAG replaces the designer tag, and AddToolTip later shows it split
            // on ';'.
            sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "TAG");
            if (sSave != "")
            {
                ctrl.Tag = sSave;
            }
            // FRONT or BACK is applied last. Because controls are processed in collection order,
            // the z-order of several controls marked FRONT or BACK follows that order.
            sSave = mIniETC.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "FRONT_BACK");
            if (sSave == "FRONT")
            {
                ctrl.BringToFront();
            }
            else if (sSave == "BACK")
            {
                ctrl.SendToBack();
            }

            return;
        }
    }
}
