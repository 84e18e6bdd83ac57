/*
 * Edits one target control, held in clsHMI._ctrlSetTextCtrl, through a dialog: its caption,
 * position, size and its semicolon-separated Tag string. On load the target's exact runtime type
 * is sorted into the flags mbLabel, mbPictureBox, mbMyPictureBox and mbAMeter, and these flags
 * decide which boxes, check boxes and pickers respond. Each box starts from the control's live
 * value and is replaced by a saved IniETC.ini entry, named by the form name and control name
 * joined with "-", when that entry is not empty. DispTagItem splits the Tag into segments and
 * hands each one to a Set* method that fills its tab page. Apply writes changed values to the ini
 * and the control, then calls GetTagItem, and Get* methods such as GetCmd_Win check a page and
 * append its segment.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyraTo
{
    public partial class frmSetText_2 : PMSSkin.SkinForm
    {
        #region -- The Singleton Pattern . . . . . . . . . . . --

        /// <summary>
        /// Creates the form on the first call and hands back that same object on later calls while
        /// the static reference stays set.
        /// </summary>
        static public frmSetText_2 Instance()
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmSetText_2();
            }
            return frmThisForm;
        }

        #endregion -- The Singleton Pattern . . . . . . . . . . . --

        
        /// <summary>
        /// btnOK_Click closes the dialog only while this is true, so any step of the apply path
        /// that clears it keeps the dialog open for correction.
        /// </summary>
        private bool mbTextChk = true;

        /// <summary>
        /// Loads control texts from the culture XML and hides the skin's minimize, close and resize
        /// buttons, leaving OK and Cancel as the dialog's buttons.
        /// </summary>
        public frmSetText_2()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
            pbMin.Visible = false;
            pbClose.Visible = false;
            pbReSize.Visible = false;
        }     
  
        private void frmSetText_2_Load(object sender, EventArgs e)
        {
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            // With no target control there is nothing to edit, so the form closes before any
            // member of the target is read.
            if (clsHMI._ctrlSetTextCtrl == null)
            {
                this.Close();
                return;
            }

            // These are exact type comparisons, so a class derived from Label or PictureBox does
            // not set these flags; a PMSCtrl.MyPictureBox sets only mbMyPictureBox.
            if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(Label))          
            {
                mbLabel = true;
            }
            else
            {
                mbLabel = false;
            }

            if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PictureBox))          
            {
                mbPictureBox = true;
            }
            else
            {
                mbPictureBox = false;
            }

            if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.MyPictureBox))
            {
                mbMyPictureBox = true;
            }
            else
            {
                mbMyPictureBox = false;
            }

            if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter3)   ||
                clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter4)  ||
                clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter5))          
            {
                mbAMeter = true;
            }
            else
            {
                mbAMeter = false;
            }

            // The preview shows the current image only for the two picture types, and it is
            // cleared for every other type.
            if (mbPictureBox == true)
            {
                DispCurrentImage(((PictureBox)clsHMI._ctrlSetTextCtrl).Image);
            }
            else if (mbMyPictureBox == true)
            {
                DispCurrentImage(((PMSCtrl.MyPictureBox)clsHMI._ctrlSetTextCtrl)._Image);
            }
            else
            {
                DispCurrentImage(null);
            }

            string str = "";
            // Only labels and the three meter types have an editable caption; all other types get
            // an empty, disabled box.
            if (mbLabel == true || mbAMeter == true)
            {
                if (mbLabel == true)
                {
                    textBox1.Text = clsHMI._ctrlSetTextCtrl.Text;
                }
                else if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter3))
                {
                    textBox1.Text = ((PMSCtrl.AMeter3)clsHMI._ctrlSetTextCtrl)._Title;
                }
                else if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter4))
                {
                    textBox1.Text = ((PMSCtrl.AMeter4)clsHMI._ctrlSetTextCtrl)._Title;
                }

                // AMeter5 gets no title here, so its caption box is emptied and disabled even
                // though the mbAMeter branch was taken.
                if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter5))
                {
                    textBox1.Text = "";
                    textBox1.Enabled = false;
                }

                else
                {
                    // A non-empty saved Text entry replaces the live caption. For a label "lblA"
                    // on form "frmHMI" the entry read is named "frmHMI-lblA" with the key "Text".
                    str = ini.Read("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                             clsHMI._ctrlSetTextCtrl.Name, "Text");
                    if (str != "")
                    {
                        textBox1.Text = str;
                    }
                    textBox1.Enabled = true;
                }
            }
            else
            {
                textBox1.Text = "";
                textBox1.Enabled = false;
            }


            // Each geometry box starts with the live value, and a non-empty saved value replaces
            // it. For example, with Left at 10 and a saved Left of "25", the box shows 25.
            textBox2.Text = clsHMI._ctrlSetTextCtrl.Left.ToString();
            str = ini.Read("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                     clsHMI._ctrlSetTextCtrl.Name, "Left");
            if (str != "")
            {
                textBox2.Text = str;
            }

            textBox3.Text = clsHMI._ctrlSetTextCtrl.Top.ToString();
            str = ini.Read("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                     clsHMI._ctrlSetTextCtrl.Name, "Top");
            if (str != "")
            {
                textBox3.Text = str;
            }

            textBox4.Text = clsHMI._ctrlSetTextCtrl.Width.ToString();
            str = ini.Read("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                     clsHMI._ctrlSetTextCtrl.Name, "Width");
            if (str != "")
            {
                textBox4.Text = str;
            }            

            textBox5.Text = clsHMI._ctrlSetTextCtrl.Height.ToString();
            str = ini.Read("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                     clsHMI._ctrlSetTextCtrl.Name, "Height");
            if (str != "")
            {
                textBox5.Text = str;
            }
            
            // Position stays editable for every type, but width and height are editable only for a
            // Label or a plain PictureBox.
            textBox2.Enabled = true;
            textBox3.Enabled = true;

            if (mbLabel == true || mbPictureBox == true)
            {
                textBox4.Enabled = true;
                textBox5.Enabled = true;
            }
            else
            {
                textBox4.Enabled = false;
                textBox5.Enabled = false;
            }
            
            // The tag pages are filled last because DispTagItem and the Set* methods read the type
            // flags set above.
            DispTagItem();


        }

        /// <summary>
        /// OK runs the same path as Apply, passing nulls because the handler does not use its
        /// arguments, and then closes only if mbTextChk allows it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            btnApply_Click(null, null);
            if( mbTextChk)
                 this.Close();
            
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
            // The comparison reads the control's Text property for meters as well, even though the
            // meter's box was filled from _Title.
            if ( mbLabel == true || mbAMeter == true)
            {
                if (clsHMI._ctrlSetTextCtrl.Text != textBox1.Text)
                {

                    // The ini entry is written before the control changes, so the next load of
                    // this dialog replays the new caption.
                    ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                           clsHMI._ctrlSetTextCtrl.Name, "Text", textBox1.Text);
                    if (mbLabel == true)
                    {
                        clsHMI._ctrlSetTextCtrl.Text = textBox1.Text;  
                    }
                    else if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter3))
                    {
                        ((PMSCtrl.AMeter3)clsHMI._ctrlSetTextCtrl)._Title = textBox1.Text;
                    }
                    else if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter4))
                    {
                        ((PMSCtrl.AMeter4)clsHMI._ctrlSetTextCtrl)._Title = textBox1.Text;
                    }
                }
            }
            // Geometry is saved and applied only when the control's direct parent has the type
            // name frmHMI; controls in any other container keep their position and size.
            if (clsHMI._ctrlSetTextCtrl.Parent.GetType().Name == "frmHMI")
            {
                if (clsHMI._ctrlSetTextCtrl.Left != clsHMI.ToInt32(textBox2.Text))
                {
                    ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                           clsHMI._ctrlSetTextCtrl.Name, "Left", textBox2.Text);
                    clsHMI._ctrlSetTextCtrl.Left = clsHMI.ToInt32(textBox2.Text);
                }

                if (clsHMI._ctrlSetTextCtrl.Top != clsHMI.ToInt32(textBox3.Text))
                {
                    ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                           clsHMI._ctrlSetTextCtrl.Name, "Top", textBox3.Text);
                    clsHMI._ctrlSetTextCtrl.Top = clsHMI.ToInt32(textBox3.Text);
                }

                if (clsHMI._ctrlSetTextCtrl.Width != clsHMI.ToInt32(textBox4.Text))
                {
                    ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                           clsHMI._ctrlSetTextCtrl.Name, "Width", textBox4.Text);

                    // A plain PictureBox is switched to StretchImage before resizing, so its image
                    // scales to the new size.
                    if (mbPictureBox == true)
                    {
                        ((PictureBox)clsHMI._ctrlSetTextCtrl).SizeMode = PictureBoxSizeMode.StretchImage; 
                    }
                    clsHMI._ctrlSetTextCtrl.Width = clsHMI.ToInt32(textBox4.Text);
                }
                
                if (clsHMI._ctrlSetTextCtrl.Height != clsHMI.ToInt32(textBox5.Text))
                {
                    ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                           clsHMI._ctrlSetTextCtrl.Name, "Height", textBox5.Text);
                    if (mbPictureBox == true)
                    {
                        ((PictureBox)clsHMI._ctrlSetTextCtrl).SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                    clsHMI._ctrlSetTextCtrl.Height = clsHMI.ToInt32(textBox5.Text);
                }
            }

            // The tag string is rebuilt from the tab pages only after the caption and geometry
            // changes have been applied.
            GetTagItem();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region -- Tag --
        /// <summary>
        /// Clears and disables every tab page.
        /// </summary>
        private void EnableTagItem()
        {
            foreach (TabPage p in tabControl1.TabPages)
            {
                EnableTagItem(p, false);
            }
        }
        /// <summary>
        /// Applies the same enable flag to every tab page, resetting their controls as
        /// EnableTagItem(TabPage, bool) does.
        /// </summary>
        private void EnableTagItem(bool bEnable)
        {
            foreach (TabPage p in tabControl1.TabPages)
            {
                EnableTagItem(p, bEnable);
            }
        }
        /// <summary>
        /// The format "0#" pads to two digits, so panel 3 matches "tabPage03" and the marker label
        /// "lblSelect03". Enabling also selects tab index iPanelNo - 1, which assumes the tab pages
        /// are ordered by number.
        /// </summary>
        private void EnableTagItem(int iPanelNo, bool bEnable)
        {
            Control[] ctrls;
            foreach (TabPage p in tabControl1.TabPages)
            {
                if (p.Name == "tabPage" + iPanelNo.ToString("0#"))
                {
                    EnableTagItem(p, bEnable);

                    // The search passes false, so only the form's direct children are looked at
                    // and labels nested in containers are not found.
                    ctrls = this.Controls.Find("lblSelect" + iPanelNo.ToString("0#"), false);
                    if (ctrls != null)
                    {
                        ctrls[0].Visible = bEnable;
                    }
                    // Disabling leaves the currently selected tab as it is; only enabling brings
                    // the page to the front.
                    if (bEnable == false) break;
                    tabControl1.SelectedIndex = iPanelNo - 1;

                    break;
                }
            }
        }
        /// <summary>
        /// Resets a page's controls by their exact type name, so derived control types fall through
        /// unchanged. Check boxes take the flag. Combos lose their selection. Labels whose name
        /// contains "lbl" are emptied. Text boxes are emptied. Radio buttons are unchecked. Every
        /// type except check boxes and labels has its Enabled state follow the flag.
        /// </summary>
        private void EnableTagItem(TabPage tp, bool bEnable)
        {
            foreach (Control ct in tp.Controls)
            {
                switch (ct.GetType().Name)
                {
                    case "CheckBox":
                        ((CheckBox)ct).Checked = bEnable;
                        break;
                    case "ComboBox":
                        ((ComboBox)ct).SelectedIndex = -1;
                        ct.Enabled = bEnable;
                        break;
                    case "Label":
                        if (ct.Name.IndexOf("lbl") < 0) break;
                        ct.Text = "";
                        break;
                    case "TextBox":
                        ct.Text = "";
                        ct.Enabled = bEnable;
                        break;
                    case "PictureBox":
                        ct.Enabled = bEnable;
                        break;
                    case "RadioButton":
                        ((RadioButton) ct).Checked = false;
                        ct.Enabled = bEnable;
                        break;
                }
            }

            // Page 5's colour swatches are set back to the system colour so no previous colour
            // choice still shows.
            if (bEnable == false && tp.Name == "tabPage05")
            {
                pic05_02.BackColor = SystemColors.Control;
                pic05_03.BackColor = SystemColors.Control;
                pic05_04.BackColor = SystemColors.Control;
                pic05_05.BackColor = SystemColors.Control;
            }

        }
        /// <summary>
        /// Clears all pages, then reads the Tag as segments split on ';' and fields split on '@',
        /// where the first field picks the page. For example, "CMD_WIN@Pump@KW100" has "Pump" as
        /// the second field and "KW100" as the third, so it matches no special case and goes to
        /// SetCmd_Win.
        /// </summary>
        private void DispTagItem()
        {
            EnableTagItem(false);

            // An empty or missing Tag leaves every page disabled.
            if (clsHMI._ctrlSetTextCtrl.Tag == null || (string)clsHMI._ctrlSetTextCtrl.Tag == "")
                return;

            string sTotalTag = (string) clsHMI._ctrlSetTextCtrl.Tag;
            string[] sTag;

            sTag = sTotalTag.Split(new char[] {';'});

            foreach (string str in sTag)
            {
                // Empty segments, such as the one after a trailing ';', are skipped.
                if (str == null || str == "")
                    continue;

                // For meters every segment goes to SetAMeter_Set, whatever its command word is.
                if (mbAMeter)
                {
                    SetAMeter_Set(str);
                    continue;
                }
                // Only the command word is trimmed before the match, and the match is
                // case-sensitive.
                string sCmd = str.Split(new char[] {'@'})[0].Trim();
                switch (sCmd)
                {
                    case "CMD_WIN":
                        // A CMD_WIN segment whose second field contains DAMPER in any case goes to
                        // the damper page. The listed names, or a third field of FR or FR1, go to
                        // SetETC. Because of short-circuiting, the third field is read only when
                        // every name test has failed.
                        if (str.Split(new char[] {'@'})[1].ToUpper().IndexOf("DAMPER") >= 0)
                        {
                            SetCmd_Damper(str);
                        }
                        else if (str.Split(new char[] {'@'})[1].Trim().ToUpper() == "TURNHEAD" ||
                                 str.Split(new char[] {'@'})[1].Trim().ToUpper() == "TURNGATE" ||
                                 str.Split(new char[] {'@'})[1].Trim().ToUpper() == "MIXER" ||
                                 str.Split(new char[] {'@'})[1].Trim().ToUpper() == "믹서"||
                                 str.Split(new char[] {'@'})[2].Trim().ToUpper() == "FR"||
                                 str.Split(new char[] {'@'})[2].Trim().ToUpper() == "FR1")
                        {
                            SetETC(str);
                        }
                        else
                        {
                            SetCmd_Win(str);
                        }
                        break;
                    case "TOUTCH":
                        SetToutch(str);
                        break;
                    case "INPUT_TAG":
                        SetInput_Tag(str);
                        break;
                    case "TAG":
                        SetTag(str);
                        break;
                    case "COLOR":
                        SetColor(str);
                        break;
                    case "VISIBLE":
                    case "IMG_VISIBLE":
                        SetVisible(str);
                        break;
                    case "CMD_DAMPER":
                        SetCmd_Damper(str);
                        break;
                    case "GROUP":
                        SetGroup(str);
                        break;
                    case "GROUP_TOUTCH":
                        SetGroup_Toutch(str);
                        break;
                    case "HSIZE":
                    case "VSIZE":
                        SetSize(str);
                        break;
                    case "EXTERNAL_PLC" :
                    case "RCV_EXTERNAL" :
                    case "SEND_EXTERNAL":
                        SetExternal(str);
                        break;
                }
            }
        }
        /// <summary>
        /// The panel number is the last two characters of the check box name, so chk05 gives 5. A
        /// tick that is not allowed for the target type is undone, and unchecking raises this event
        /// again, which then disables that page. chk07 is for meters only, meters accept only
        /// chk07, chk05 needs a label, and picture types accept only 01, 02, 06, 09 and 11.
        /// </summary>
        private void chkTag_CheckedChanged(object sender, EventArgs e)
        {
            string sPanelNo = ((CheckBox)sender).Name.Substring(((CheckBox)sender).Name.Length - 2, 2);

            if (((CheckBox)sender).Checked == true)
            {
                if (mbAMeter == false && ((CheckBox)sender).Name == "chk07")
                {
                    ((CheckBox)sender).Checked = false;
                    return;
                }

                if (mbAMeter == true && ((CheckBox)sender).Name != "chk07")
                {
                    ((CheckBox)sender).Checked = false;
                    return;
                }

                if (mbLabel == false && ((CheckBox)sender).Name == "chk05")
                {
                    ((CheckBox)sender).Checked = false;
                    return;
                }
                if (mbPictureBox == true || mbMyPictureBox == true)
                {
                    if (((CheckBox)sender).Name != "chk01" && ((CheckBox)sender).Name != "chk02" &&
                        ((CheckBox)sender).Name != "chk06" && ((CheckBox)sender).Name != "chk11" &&
                        ((CheckBox)sender).Name != "chk09")
                    {
                        ((CheckBox)sender).Checked = false;
                        return;
                    }
                }
            }
            // Accepted ticks and every untick end here, enabling or disabling the page that
            // matches the check box.
            EnableTagItem(clsHMI.ToInt(sPanelNo), ((CheckBox)sender).Checked);
        }
        /// <summary>
        /// Image picking works only for the two picture types. Page 2 refuses a picture for a KX
        /// address, and an address shorter than two characters makes Substring throw, which the
        /// catch turns into a silent return.
        /// </summary>
        private void pbImg_Click(object sender, EventArgs e)
        {
            if (mbPictureBox == false && mbMyPictureBox == false)
                return;


            string sPBName = ((Control)sender).Name;
            try
            {
                if (sPBName == "pic02_04" && txt02_02.Text.Substring(0, 2) == "KX")
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            // The current name is taken from the clicked swatch's label and passed to the picker.
            // After OK, the picked name goes back into that same label.
            string sImageName = "";

            switch (sPBName)
            {
                case "pic01_03" :
                       sImageName = lbl01_03.Text;
                       break;
                case "pic02_04":
                       sImageName = lbl02_04.Text;
                    break;
                case "pic06_02":
                    sImageName = lbl06_02.Text;
                    break;
            }

            Form frm = frmGetObjImage.Instance(sImageName);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                sImageName = ((frmGetObjImage)frm)._ImageName;
                switch (sPBName)
                {
                    case "pic01_03":
                        lbl01_03.Text = sImageName;
                        break;
                    case "pic02_04":
                        lbl02_04.Text = sImageName;
                        break;
                    case "pic06_02":
                        lbl06_02.Text = sImageName;
                        break;
                }
                
                // ResourceManager.GetObject returns null for an unknown name, and DispCurrentImage
                // then clears the preview.
                DispCurrentImage((Image)CyraTo.Properties.Resources.ResourceManager.GetObject(sImageName));
            }
        }

        /// <summary>
        /// Colour picking works only for labels. The picker returns a colour number as text. "-1"
        /// shows the control's own BackColor on swatches 02 and 03, or its ForeColor on 04 and 05.
        /// Any other value indexes MonitorTag._COLOR, so "3" shows _COLOR[3].
        /// </summary>
        private void pbColor_Click(object sender, EventArgs e)
        {            
            if (mbLabel == false)
                return;

            string sPBName = ((Control)sender).Name;
            string sColor = "";

            Form frm = frmGetObjColor.Instance();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                sColor = ((frmGetObjColor)frm)._ColorNo;
                switch (sPBName)
                {
                    case "pic05_02":
                        lbl05_02.Text = sColor;
                        if (sColor != "-1")                    
                        {
                            pic05_02.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sColor)];
                        }
                        else
                        {
                            pic05_02.BackColor = clsHMI._ctrlSetTextCtrl.BackColor;
                        }
                        break;
                    case "pic05_03":
                        lbl05_03.Text = sColor;
                        if (sColor != "-1")
                        {
                            pic05_03.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sColor)];
                        }
                        else
                        {
                            pic05_03.BackColor = clsHMI._ctrlSetTextCtrl.BackColor;
                        }
                        break;
                    case "pic05_04":
                        lbl05_04.Text = sColor;
                        if (sColor != "-1")
                        {
                            pic05_04.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sColor)];
                        }
                        else
                        {
                            pic05_04.BackColor = clsHMI._ctrlSetTextCtrl.ForeColor;
                        }
                        break;
                    case "pic05_05":
                        lbl05_05.Text = sColor;
                        if (sColor != "-1")
                        {         
                            pic05_05.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sColor)];
                        }
                        else
                        {
                            pic05_05.BackColor = clsHMI._ctrlSetTextCtrl.ForeColor;
                        }
                        break;

                }
            }        
        }

        /// <summary>
        /// A null image clears the preview. Otherwise a thumbnail sized to the preview box is
        /// shown.
        /// </summary>
        private void DispCurrentImage(Image img)
        {
            if (img == null)
            {
                picImage.Image = null;
                return;
            }

            picImage.Image = CyraTo.clsHMI.GetThumbImage(picImage.Size, img);                     
        }

     
        /// <summary>
        /// Shows a warning box with a fixed caption and nothing else.
        /// </summary>
        private void ShowMessage(string sMess)
        {
            MessageBox.Show(sMess, "테그 설정", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// After the warning, switches to tab index iIdx and focuses the control to be corrected,
        /// selecting a text box's content so it can be retyped. GetToutch passes 1, which is the
        /// second tab.
        /// </summary>
        private void ShowMessage(string sMess, int iIdx, Control ctrl)
        {
            MessageBox.Show(sMess, "테그 설정", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            tabControl1.SelectedIndex = iIdx;
            if (ctrl != null)
            {
                ctrl.Focus();
                if (ctrl.GetType() == typeof(TextBox))
                {
                    ((TextBox)ctrl).SelectAll();
                }
            }
        }
        /// <summary>
        /// Needs at least three fields: the name, then the address, then an optional image name.
        /// For example, "CMD_WIN@Pump@KW100@img" fills the boxes with "Pump" and "KW100" and the
        /// label with "img". The preview changes only when a resource with that name exists.
        /// </summary>
        private void SetCmd_Win(string sTag)
        {
            if (sTag.Split(new char[] {'@'}).Length >= 3)
            {
                // The page is enabled, which also clears it, before the fields are filled, so the
                // reset cannot wipe them.
                EnableTagItem(1, true);
                chk01.Checked = true;
                txt01_01.Text = sTag.Split(new char[] {'@'})[1].Trim();
                txt01_02.Text = sTag.Split(new char[] {'@'})[2].Trim();
                if (sTag.Split(new char[] {'@'}).Length >= 4)
                {
                    lbl01_03.Text = sTag.Split(new char[] {'@'})[3].Trim();

                    if ((Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl01_03.Text) != null)
                    {
                        DispCurrentImage((Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl01_03.Text));                       
                    }
                }
               
            }
            else
            {
                EnableTagItem(1, false);
            }
        }
        private bool GetCmd_Win(ref string sRtn)
        {
            if (chk01.Checked == false)
                return true;

            // Testing the length first means Substring only runs on text of at least four
            // characters.
            if (txt01_02.Text.Length <= 3 || (txt01_02.Text.Substring(0, 2) != "KW" && txt01_02.Text.Substring(0, 2) != "KX"))
            {
                ShowMessage("주소값을 확인 하십시요.", 0, txt01_02);
                return false;
            }

            // For a KW address a non-empty image name must name an existing resource. A KX address
            // drops the image name from the segment.
            if (txt01_02.Text.Substring(0, 2) == "KW" && lbl01_03.Text != "" && (Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl01_03.Text) == null)
            {
                ShowMessage("그림 명칭을 확인 하십시요.", 0, null);
                return false;
            }

            sRtn += "CMD_WIN@" + txt01_01.Text + "@" + txt01_02.Text;
            // Besides building the segment, this sets the target picture's image right away and
            // saves it as the IMAGE entry in the ini.
            if (txt01_02.Text.Substring(0, 2) == "KW" && lbl01_03.Text != "")
            {
                sRtn += "@" + lbl01_03.Text;  
                if (mbPictureBox == true)
                {
                    ((PictureBox)clsHMI._ctrlSetTextCtrl).Image =
                        (Image) CyraTo.Properties.Resources.ResourceManager.GetObject(lbl01_03.Text);
                }
                else if (mbMyPictureBox == true)
                {
                    ((PMSCtrl.MyPictureBox)clsHMI._ctrlSetTextCtrl)._Image =
                        (Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl01_03.Text);
                }

                PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
                ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                       clsHMI._ctrlSetTextCtrl.Name, "IMAGE", lbl01_03.Text);
            }
            sRtn += ";";

            return true;

        }
        /// <summary>
        /// Enter moves focus inside page 1, using the sender's last two name digits. From box 01 it
        /// goes to the address. In the address box the text is trimmed and uppercased, so " kw100"
        /// becomes "KW100", then checked. A bad address stays focused after a warning, and a good
        /// one sends focus back to box 01.
        /// </summary>
        private void txt01_KeyDown(object sender, KeyEventArgs e)
        { 
            if( e.KeyCode != Keys.Return)
                return;
            
            int iPanelNo = clsHMI.ToInt(((Control)sender).Name.Substring(((Control)sender).Name.Length - 2, 2));
            TextBox txt = null;
            switch (iPanelNo)
            {
                case 1:
                    txt = txt01_02;
                    break;
                case 2:
                    txt01_02.Text = txt01_02.Text.Trim().ToUpper();
                    if (txt01_02.Text.Length <= 3 || (txt01_02.Text.Substring(0, 2) != "KW" && txt01_02.Text.Substring(0, 2) != "KX"))
                    {
                        ShowMessage("주소값을 확인 하십시요.");
                        txt = txt01_02;
                    }
                    else
                    {
                        txt = txt01_01;

                    }
                    break;
            }
            if (txt != null)
            {
                txt.Focus();
                txt.SelectAll();
            }
        }
        /// <summary>
        /// Needs at least four fields: the name, the address and the action text for the combo,
        /// with an optional fifth field holding the image name.
        /// </summary>
        private void SetToutch(string sTag)
        {
            if (sTag.Split(new char[] { '@' }).Length >= 4)
            {
                EnableTagItem(2, true);
                chk02.Checked = true;
                txt02_01.Text = sTag.Split(new char[] { '@' })[1].Trim();
                txt02_02.Text = sTag.Split(new char[] { '@' })[2].Trim();
                cmb02_03.Text = sTag.Split(new char[] { '@' })[3].Trim();
                if (sTag.Split(new char[] { '@' }).Length >= 5)
                {
                    lbl02_04.Text = sTag.Split(new char[] { '@' })[4].Trim();
                    if ((Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl02_04.Text) != null)
                    {
                        DispCurrentImage((Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl02_04.Text));                        
                    }
                }
            }
            else
            {
                EnableTagItem(2, false);
            }
        }
        private bool GetToutch(ref string sRtn)
        {           
            if (chk02.Checked == false)
                return true;

            if (txt02_02.Text.Length <= 3 || (txt02_02.Text.Substring(0, 2) != "KW" && txt02_02.Text.Substring(0, 2) != "KX"))
            {
                ShowMessage("주소값을 확인 하십시요.", 1, txt02_02);
                return false;
            }

            if (cmb02_03.SelectedIndex < 0)
            {
                ShowMessage("동작 설정을 확인 하십시요.", 1, cmb02_03);
                return false;
            }
            if (txt02_02.Text.Substring(0, 2) == "KW" && lbl02_04.Text != "" && (Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl02_04.Text) == null)
            {
                ShowMessage("그림 명칭을 확인 하십시요.", 1, null);
                return false;
            }

            sRtn += "TOUTCH@" + txt02_01.Text + "@" + txt02_02.Text+ "@" + cmb02_03.Text ;

            // As on page 1, a KW address with an image sets the target picture at once and writes
            // the IMAGE entry to the ini.
            if (txt02_02.Text.Substring(0, 2) == "KW" && lbl02_04.Text != "" )
            {
                sRtn += "@" + lbl02_04.Text;

                if (mbPictureBox == true)
                {
                    ((PictureBox)clsHMI._ctrlSetTextCtrl).Image =
                        (Image) CyraTo.Properties.Resources.ResourceManager.GetObject(lbl02_04.Text);
                }
                else if (mbMyPictureBox == true)
                {
                    ((PMSCtrl.MyPictureBox)clsHMI._ctrlSetTextCtrl)._Image =
                        (Image) CyraTo.Properties.Resources.ResourceManager.GetObject(lbl02_04.Text);
                }

                PMSIniFile.IniFile ini = new PMSIniFile.IniFile();
                ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" +
                                                       clsHMI._ctrlSetTextCtrl.Name, "IMAGE", lbl02_04.Text);
            } 
            sRtn += ";";
            return true;
        }
        /// <summary>
        /// Enter key handling for page 2, with the same steps and address rules as on page 1.
        /// </summary>
        private void txt02_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            int iPanelNo = clsHMI.ToInt(((Control)sender).Name.Substring(((Control)sender).Name.Length - 2, 2));
            TextBox txt = null;
            switch (iPanelNo)
            {   
                case 1:
                    txt = txt02_02;
                    break;
                case 2:
                    txt02_02.Text = txt02_02.Text.Trim().ToUpper();
                    if (txt02_02.Text.Length <= 3 || (txt02_02.Text.Substring(0, 2) != "KW" && txt02_02.Text.Substring(0, 2) != "KX"))
                    {
                        ShowMessage("주소값을 확인 하십시요.");
                        txt = txt02_02;
                    }
                    else
                    {
                        txt = txt02_01;
                    }
                    break;
            }
            if (txt != null)
            {
                txt.Focus();
                txt.SelectAll();
            }
        }

        /// <summary>
        /// Needs at least two fields to fill the name box. The four extra boxes are filled only
        /// when the segment has six or more fields, so "INPUT_TAG@L@a@b@c@d" fills all five boxes
        /// while a segment with three to five fields fills the name alone.
        /// </summary>
        private void SetInput_Tag(string sTag)
        {
            if (sTag.Split(new char[] { '@' }).Length >= 2)
            {
                EnableTagItem(3, true);
                chk03.Checked = true;
                txt03_01.Text = sTag.Split(new char[] { '@' })[1].Trim();
                if (sTag.Split(new char[] { '@' }).Length >= 6)
                {
                    txt03_02.Text = sTag.Split(new char[] { '@' })[2].Trim();
                    txt03_03.Text = sTag.Split(new char[] { '@' })[3].Trim();
                    txt03_04.Text = sTag.Split(new char[] { '@' })[4].Trim();
                    txt03_05.Text = sTag.Split(new char[] { '@' })[5].Trim();
                }

            }
            else
            {
                EnableTagItem(3, false);
            }
        }


        #endregion -- Tag --
    }
}
