/*
 * Builds and reads back the tag settings for several sections of a tag editor form: input address,
 * monitor tag, background color, visibility, analog meter and damper command. Each section has a
 * SetX method that splits one '@'-separated tag string into that section's text boxes. It also has
 * a GetX method that validates those boxes and appends the rebuilt tag, ended by ';', to a shared
 * result string passed by ref. Each GetX returns true without adding anything when the section's
 * checkbox is off, and false after ShowMessage when a field is invalid. The txtNN_KeyDown handlers
 * run on Enter, normalize the box just left and move focus to the next box of the same section.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PMSIniFile;

namespace CyraTo
{
    public partial class frmSetText_2 : PMSSkin.SkinForm
    {
        #region 온오프상태 체크
        /// <summary>
        /// Appends "INPUT_TAG@address" to sRtn, plus the four values of txt03_02 to txt03_05 only
        /// when all four are non-empty. With address DW100 and values a, b, c, d, sRtn gains
        /// "INPUT_TAG@DW100@a@b@c@d;". If any one of the four is empty, it gains just
        /// "INPUT_TAG@DW100;". The address needs at least four characters and a KW or DW prefix.
        /// The length test runs first, so Substring(0, 2) never runs on a shorter string. The
        /// second ShowMessage argument is 2, one less than this section's control number 03.
        /// </summary>
        private bool GetInput_Tag(ref string sRtn)
        {
            //체크 안되어 있으면 제외
            if (chk03.Checked == false) return true;

            //정상적인 주소값이 아니면
            if (txt03_01.Text.Length <= 3 ||
                (txt03_01.Text.Substring(0, 2) != "KW" &&
                 txt03_01.Text.Substring(0, 2) != "DW"))
            {
                this.ShowMessage("주소값을 확인 하십시요.", 2, txt03_01);
                return false;
            }

            // Nothing is appended before the address check passes, so a failed section leaves sRtn
            // as the earlier sections built it.
            sRtn += "INPUT_TAG" + "@" + txt03_01.Text;
            if (txt03_02.Text != "" &&
                txt03_03.Text != "" &&
                txt03_04.Text != "" &&
                txt03_05.Text != "" )
            {
                sRtn += "@" + txt03_02.Text + "@" + txt03_03.Text +
                    "@" + txt03_04.Text + "@" + txt03_05.Text;
            }
            sRtn += ";";
            return true;
        }

        /// <summary>
        /// Enter-key navigation for section 03, using the last two characters of the sender's name
        /// as the field index, so "txt03_04" gives 4.
        /// </summary>
        private void txt03_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            //포커싱용
            int nIdx = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));
            TextBox txtTemp = null;

            switch (nIdx)
            {
                // The address box is trimmed and uppercased before the check. Focus stays on it
                // when the check fails and moves to txt03_02 when it passes.
                case 1:
                    txt03_01.Text = txt03_01.Text.Trim().ToUpper();
                    //정상적인 주소값이 아니면
                    if (txt03_01.Text.Length <= 3 ||
                        (txt03_01.Text.Substring(0, 2) != "KW" &&
                        txt03_01.Text.Substring(0, 2) != "DW"))
                    {
                        this.ShowMessage("주소값을 확인 하십시요.");
                        txtTemp = txt03_01;
                    }
                    else txtTemp = txt03_02;

                    break;
                // For fields 2 to 5, the text is replaced by the integer form clsHMI.ToInt gives
                // for it. Focus then goes to the next box by name: field 3 looks up "txt03_04",
                // because (3 + 1).ToString("0#") gives "04". Field 5 wraps back to the address
                // box.
                default:
                    ((TextBox)sender).Text = clsHMI.ToInt(((TextBox)sender).Text).ToString();
                    if (nIdx != 5)
                    {
                        // Find with false searches only the direct children of tabPage03, so the
                        // next box must sit directly on that page. The first match is used.
                        Control[] ctrlTemp = tabPage03.Controls.Find("txt03_" + (nIdx + 1).ToString("0#") , false);
                        if (ctrlTemp != null) txtTemp = (TextBox)ctrlTemp[0];
                    }
                    else txtTemp = txt03_01;
                    break;
            }

            //포커싱해야 하면
            if (txtTemp != null)
            {
                txtTemp.Focus();
                txtTemp.SelectAll();
            }
        }
        #endregion

        #region 감시
        private void SetTag(string sTag)
        {
            if (sTag.Split('@').Length >= 2)
            {
                EnableTagItem(4, true);
                chk04.Checked = true;

                txt04_01.Text = sTag.Split('@')[1].Trim();
                if (sTag.Split('@').Length >= 6)
                {
                    txt04_02.Text = sTag.Split('@')[2].Trim();
                    txt04_03.Text = sTag.Split('@')[3].Trim();
                    txt04_04.Text = sTag.Split('@')[4].Trim();
                    txt04_05.Text = sTag.Split('@')[5].Trim();
                }

                // A KX address switches the value boxes to an ON name and OFF name pair. It hides
                // and clears the third and fourth value boxes, so they cannot leak into the string
                // GetTag builds. Any other prefix restores the minimum and maximum labels and
                // shows all four boxes.
                if (txt04_01.Text.Substring(0, 2) == "KX")
                {
                    label24.Text = "ON 명칭";
                    label23.Text = "OFF 명칭";
                    label21.Visible = false;
                    label20.Visible = false;
                    txt04_04.Text = "";
                    txt04_05.Text = "";
                    txt04_04.Visible = false;
                    txt04_05.Visible = false;
                }
                else
                {
                    label24.Text = "표시 최소 배율";
                    label23.Text = "표시 최대 배율";
                    label21.Visible = true;
                    label20.Visible = true;
                    txt04_04.Visible = true;
                    txt04_05.Visible = true;
                }
            }
            else
            {
                EnableTagItem(4, false);
            }
        }

        /// <summary>
        /// Accepts KX, KW or DW addresses of at least four characters. &amp;&amp; binds tighter
        /// than ||, so the unbracketed condition reads as "too short, or none of the three
        /// prefixes". For KX, both the ON and OFF names are required, and only those two are
        /// written, as in "TAG@KX10@Run@Stop;". For other prefixes, the four values are written
        /// only when all are non-empty, and otherwise only the address is written.
        /// </summary>
        private bool GetTag(ref string sRtn)
        {
            //체크 안되어 있으면 제외
            if (chk04.Checked == false) return true;

            //정상적인 주소값이 아니면
            if (txt04_01.Text.Length <= 3 ||
                txt04_01.Text.Substring(0, 2) != "KX" &&
                txt04_01.Text.Substring(0, 2) != "KW" &&
                txt04_01.Text.Substring(0, 2) != "DW")
            {
                this.ShowMessage("주소값을 확인 하십시요.", 3, txt04_01);
                return false;
            }

            // This check runs after the prefix test, so Substring is only reached on text of four
            // or more characters.
            if (txt04_01.Text.Substring(0, 2) == "KX")
            {
                if( txt04_02.Text == "")
                {
                      this.ShowMessage("On시 표시될 명칭을 확인 하십시요.", 3, txt04_02);
                      return false;
                }
                if( txt04_03.Text == "")
                {
                      this.ShowMessage("Off시 표시될 명칭을 확인 하십시요.", 3, txt04_03);
                      return false;
                }
            }

            sRtn += "TAG" + "@" + txt04_01.Text;
            if (txt04_01.Text.Substring(0, 2) == "KX")
            {
               sRtn += "@" + txt04_02.Text + "@" + txt04_03.Text;
            }
            else if (txt04_02.Text != "" &&
                txt04_03.Text != "" &&
                txt04_04.Text != "" &&
                txt04_05.Text != "")
            {
                sRtn += "@" + txt04_02.Text + "@" + txt04_03.Text +
                    "@" + txt04_04.Text + "@" + txt04_05.Text;
            }
            sRtn += ";";
            return true;
        }

        /// <summary>
        /// Section 04 navigation works like section 03, but validation on the address box also
        /// applies the same KX layout switch as SetTag. The user therefore sees the right labels
        /// before moving to txt04_02.
        /// </summary>
        private void txt04_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            //포커싱용
            int nIdx = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));
            TextBox txtTemp = null;
            Control[] ctrlTemp = null;

            switch (nIdx)
            {
                case 1:
                    txt04_01.Text = txt04_01.Text.Trim().ToUpper();
                    //정상적인 주소값이 아니면
                    if (txt04_01.Text.Length <= 3 ||
                        (txt04_01.Text.Substring(0, 2) != "KX" &&
                        txt04_01.Text.Substring(0, 2) != "KW" &&
                        txt04_01.Text.Substring(0, 2) != "DW"))
                    {
                        this.ShowMessage("주소값을 확인 하십시요.");
                        txtTemp = txt04_01;
                    }
                    else
                    {
                        if (txt04_01.Text.Substring(0, 2) == "KX")
                        {
                            label24.Text = "ON 명칭";
                            label23.Text = "OFF 명칭";
                            label21.Visible = false;
                            label20.Visible = false;
                            txt04_04.Text = "";
                            txt04_05.Text = "";
                            txt04_04.Visible = false;
                            txt04_05.Visible = false;

                        }
                        else
                        {
                            label24.Text = "표시 최소 배율";
                            label23.Text = "표시 최대 배율";
                            label21.Visible = true;
                            label20.Visible = true;
                            txt04_04.Visible = true;
                            txt04_05.Visible = true;
                        }
                        txtTemp = txt04_02;
                    }

                    break;
                // Fields 2 to 5 are converted to integers here even when the address is KX. In
                // that case the ON and OFF name boxes are also replaced by the ToInt result on
                // Enter.
                default:
                    ((TextBox)sender).Text = clsHMI.ToInt(((TextBox)sender).Text).ToString();
                    if (nIdx != 5)
                    {
                        // The next box is looked up among the sender's parent's direct children,
                        // not a named tab page. Field 5 is excluded and wraps to the address box.
                        ctrlTemp = ((TextBox)sender).Parent.Controls.Find("txt04_" + (nIdx + 1).ToString("0#"), false);
                        if (ctrlTemp != null) txtTemp = (TextBox)ctrlTemp[0];
                    }
                    else txtTemp = txt04_01;
                    break;
            }

            //포커싱해야 하면
            if (txtTemp != null)
            {
                txtTemp.Focus();
                txtTemp.SelectAll();
            }
        }
        #endregion

        #region 배경색

        private void SetColor(string sTag)
        {
            if( sTag.Split('@').Length >= 4)
            {
               EnableTagItem( 5, true);
               chk05.Checked = true;

               txt05_01.Text = sTag.Split('@')[1].Trim();
               lbl05_02.Text = sTag.Split('@')[2].Trim();
               // Example: "COLOR@KX5@3@-1" puts "3" and "-1" in the labels. The first swatch takes
               // MonitorTag._COLOR[3], and the second falls back to the control's BackColor
               // because -1 is below 0.
               if (sTag.Split('@')[2].Trim() != "" &&
                   clsHMI.ToInt(sTag.Split('@')[2].Trim()) >= 0 &&
                   clsHMI.ToInt(sTag.Split('@')[2].Trim()) <= 47 )
                   pic05_02.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sTag.Split('@')[2].Trim())];
               else
                   pic05_02.BackColor = clsHMI._ctrlSetTextCtrl.BackColor;

               lbl05_03.Text = sTag.Split('@')[3].Trim();
               if (sTag.Split('@')[3].Trim() != "" &&
                   clsHMI.ToInt(sTag.Split('@')[3].Trim()) >= 0 &&
                   clsHMI.ToInt(sTag.Split('@')[3].Trim()) <= 47 )
                   pic05_03.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sTag.Split('@')[3].Trim())];
               else
                   pic05_03.BackColor = clsHMI._ctrlSetTextCtrl.BackColor;

               // The optional fourth and fifth color values are read only when the string has more
               // than four parts.
               if (sTag.Split('@').Length > 4)
               {
                   lbl05_04.Text = sTag.Split('@')[4].Trim();
                   if (sTag.Split('@')[4].Trim() != "" &&
                       clsHMI.ToInt(sTag.Split('@')[4].Trim()) >= 0 &&
                       clsHMI.ToInt(sTag.Split('@')[4].Trim()) <= 47)
                       pic05_04.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sTag.Split('@')[4].Trim())];
                   else
                       pic05_04.BackColor = clsHMI._ctrlSetTextCtrl.ForeColor;

                   lbl05_05.Text = sTag.Split('@')[5].Trim();
                   if (sTag.Split('@')[5].Trim() != "" &&
                       clsHMI.ToInt(sTag.Split('@')[5].Trim()) >= 0 &&
                       clsHMI.ToInt(sTag.Split('@')[5].Trim()) <= 47)
                       pic05_05.BackColor = MonitorTag._COLOR[clsHMI.ToInt(sTag.Split('@')[5].Trim())];
                   else
                       pic05_05.BackColor = clsHMI._ctrlSetTextCtrl.ForeColor;
               }
               else
               {
                   // Without the optional pair, both labels are set to "-1" with black swatches.
                   // GetColor then still writes them, so a four-part string read in comes back out
                   // as "COLOR@KX5@3@-1@-1@-1;".
                   lbl05_04.Text = "-1";
                   pic05_04.BackColor = Color.Black;
                   lbl05_05.Text = "-1";
                   pic05_05.BackColor = Color.Black;
               }
            }
            else
            {
                EnableTagItem(5, false);
            }

        }

        /// <summary>
        /// Only KX addresses of four or more characters are accepted. The on and off color labels
        /// must be non-empty, and their ShowMessage calls pass null as the control because the
        /// labels are not edited by typing. The fourth and fifth colors are appended only as a
        /// pair, when both labels hold text.
        /// </summary>
        private bool GetColor(ref string sRtn)
        {
            //체크 안되어 있으면 제외
            if (chk05.Checked == false) return true;

            //정상적인 주소값이 아니면
            if (txt05_01.Text.Length <= 3 ||
                txt05_01.Text.Substring(0, 2) != "KX")
            {

                this.ShowMessage("주소값을 확인 하십시요.", 4, txt05_01);
                return false;
            }
            if (lbl05_02.Text == "")
            {
                this.ShowMessage("On시 배경색을 확인 하십시요.", 4, null);
                return false;
            }
            if (lbl05_03.Text == "")
            {
                this.ShowMessage("Off시 배경색을 확인 하십시요.", 4, null);
                return false;
            }

            sRtn += "COLOR" + "@" + txt05_01.Text + "@" + lbl05_02.Text + "@" + lbl05_03.Text;
            if (lbl05_04.Text != "" &&
                lbl05_05.Text != "")
            {
                sRtn += "@" + lbl05_04.Text + "@" + lbl05_05.Text;
            }
            sRtn += ";";
            return true;
        }

        /// <summary>
        /// Only the address box of section 05 reacts to Enter. Enter from any other sender name
        /// leaves txtTemp null and moves nothing.
        /// </summary>
        private void txt05_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            //포커싱용
            int nIdx = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));
            TextBox txtTemp = null;

            switch (nIdx)
            {
                case 1:
                    txt05_01.Text = txt05_01.Text.Trim().ToUpper();
                    //정상적인 주소값이 아니면
                    if (txt05_01.Text.Length <= 3 ||
                        (txt05_01.Text.Substring(0, 2) != "KX"))
                    {
                        this.ShowMessage("주소값을 확인 하십시요.");
                    }
                    // Focus returns to the address box whether or not the check passed, so Enter
                    // never moves past it here.
                    txtTemp = txt05_01;

                    break;
            }

            //포커싱해야 하면
            if (txtTemp != null)
            {
                txtTemp.Focus();
                txtTemp.SelectAll();
            }
        }
        #endregion

        #region 표시
        /// <summary>
        /// Loads "VISIBLE@address" or "IMG_VISIBLE@address@image" into section 06. The image name
        /// is read only when the edited control is a PictureBox or MyPictureBox. It is previewed
        /// only when the name matches a resource in the project's resources, and otherwise the text
        /// is kept without a preview.
        /// </summary>
        private void SetVisible(string sTag)
        {
            if (sTag.Split('@').Length >= 2)
            {
                EnableTagItem(6, true);
                chk06.Checked = true;

                txt06_01.Text = sTag.Split('@')[1].Trim();
                if (sTag.Split('@').Length >= 3 &&  (mbPictureBox || mbMyPictureBox))
                {
                    lbl06_02.Text = sTag.Split('@')[2].Trim();
                    if (CyraTo.Properties.Resources.ResourceManager.GetObject(lbl06_02.Text) != null)
                        DispCurrentImage((Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl06_02.Text));
                }

            }
            else
            {
                EnableTagItem(6, false);
            }
        }

        /// <summary>
        /// Accepts KX or KW addresses, while the Enter handler for this section accepts only KX. A
        /// non-empty image name must match an existing resource, or the method fails with
        /// ShowMessage.
        /// </summary>
        private bool GetVisible(ref string sRtn)
        {
            //체크 안되어 있으면 제외
            if (chk06.Checked == false) return true;

            //정상적인 주소값이 아니면
            if (txt06_01.Text.Length <= 3 ||
                (txt06_01.Text.Substring(0, 2) != "KX" &&
                    txt06_01.Text.Substring(0, 2) != "KW"))
            {

                this.ShowMessage("주소값을 확인 하십시요.", 5, txt06_01);
                return false;
            }
            if (lbl06_02.Text != "")
            {

                if (CyraTo.Properties.Resources.ResourceManager.GetObject(lbl06_02.Text) == null)
                {
                    this.ShowMessage("그림 명칭을 확인 하십시요.", 5, null);
                    return false;
                }
            }

            // The IMG_VISIBLE form is written only for picture-type targets with an image name.
            // Any other combination, including a picture control with an empty name, falls back to
            // "VISIBLE@address".
            if ((mbPictureBox || mbMyPictureBox) && lbl06_02.Text != "" )
            {
                sRtn += "IMG_VISIBLE" + "@" + txt06_01.Text + "@" + lbl06_02.Text;
                // This method also changes the edited control itself, not just sRtn. It sets the
                // control's image from the resource right away, through _Image for MyPictureBox
                // and Image for PictureBox.
                if (mbPictureBox)
                    ((PictureBox)clsHMI._ctrlSetTextCtrl).Image = (Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl06_02.Text);
                else if (mbMyPictureBox)
                    ((PMSCtrl.MyPictureBox)clsHMI._ctrlSetTextCtrl)._Image = (Image)CyraTo.Properties.Resources.ResourceManager.GetObject(lbl06_02.Text);
                // Stores the image name with IniFile.Write into IniETC.ini under the ..\INI\
                // folder, keyed by the host form's name and the control's name joined by '-', plus
                // "IMAGE". FindForm() must return a form here, so the edited control has to be
                // placed on one.
                IniFile ini1 = new IniFile();
                ini1.Write(@"..\INI\", "IniETC.ini",
                       clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" + clsHMI._ctrlSetTextCtrl.Name,
                       "IMAGE", lbl06_02.Text);

            }
            else
            {
                sRtn += "VISIBLE" + "@" + txt06_01.Text;
            }
            sRtn += ";";
            return true;
        }

        /// <summary>
        /// Uppercases and checks the section 06 address for a KX prefix, then keeps focus on that
        /// box whether or not the check passed.
        /// </summary>
        private void txt06_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            //포커싱용
            int nIdx = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));
            TextBox txtTemp = null;

            switch (nIdx)
            {
                case 1:
                    txt06_01.Text = txt06_01.Text.Trim().ToUpper();
                    //정상적인 주소값이 아니면
                    if (txt06_01.Text.Length <= 3 ||
                        (txt06_01.Text.Substring(0, 2) != "KX"))
                    {
                        this.ShowMessage("주소값을 확인 하십시요.");
                    }
                    txtTemp = txt06_01;

                    break;
            }

            //포커싱해야 하면
            if (txtTemp != null)
            {
                txtTemp.Focus();
                txtTemp.SelectAll();
            }
        }
        #endregion

        #region 아날로그 미터 설정
        /// <summary>
        /// Section 07 is used only when mbAMeter is set, and otherwise it is disabled whatever the
        /// string holds. Unlike the other sections, part 0 is not a keyword: it fills the title
        /// box. Parts 1 and 2 are the two addresses. For example "Flow@DW200@KW10" gives the title
        /// "Flow", DW200 and KW10. With two parts, the third box keeps its previous text.
        /// </summary>
        private void SetAMeter_Set(string sTag)
        {
            if (mbAMeter)
            {
                if (sTag.Split('@').Length >= 2)
                {
                    EnableTagItem(7, true);
                    chk07.Checked = true;

                    txt07_01.Text = sTag.Split('@')[0].Trim();
                    txt07_02.Text = sTag.Split('@')[1].Trim();
                    if (sTag.Split('@').Length >= 3)
                        txt07_03.Text = sTag.Split('@')[2].Trim();

                }
                else
                {
                    EnableTagItem(7, false);
                }
            }
            else
            {
                EnableTagItem(7, false);
            }
        }

        /// <summary>
        /// Both addresses are required, the first with a DW prefix and the second with a KW prefix,
        /// each at least four characters.
        /// </summary>
        private bool GetAMeter_Set(ref string sRtn)
        {
            //체크 안되어 있으면 제외
            if (chk07.Checked == false) return true;

            //정상적인 주소값이 아니면
            if (txt07_02.Text.Length <= 3 ||
                txt07_02.Text.Substring(0, 2) != "DW")
            {

                this.ShowMessage("주소값을 확인 하십시요.", 6, txt07_02);
                return false;
            }
            //정상적인 주소값이 아니면
            if (txt07_03.Text.Length <= 3 ||
                txt07_03.Text.Substring(0, 2) != "KW")
            {

                this.ShowMessage("주소값을 확인 하십시요.", 6, txt07_03);
                return false;
            }
            // The string starts with the title instead of a keyword, for example
            // "Flow@DW200@KW10;". The validation above means the third box is never empty at this
            // point.
            sRtn += txt07_01.Text + "@" + txt07_02.Text;
            if (txt07_03.Text != "")
                sRtn += "@" + txt07_03.Text;
            sRtn += ";";
            
            // The title is also copied onto the edited meter. The exact-type comparison with
            // GetType() means only AMeter3 and AMeter4 themselves match, not types derived from
            // them.
            if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter3))
            {
                ((PMSCtrl.AMeter3)clsHMI._ctrlSetTextCtrl)._Title = txt07_01.Text;
            }
            else if (clsHMI._ctrlSetTextCtrl.GetType() == typeof(PMSCtrl.AMeter4))
            {
                ((PMSCtrl.AMeter4)clsHMI._ctrlSetTextCtrl)._Title = txt07_01.Text;
            }
            
            return true;
        }

        /// <summary>
        /// Enter moves from title to first address, then to second address, then back to the title.
        /// The address boxes are uppercased and must pass their prefix check before focus leaves
        /// them.
        /// </summary>
        private void txt07_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            //포커싱용
            int nIdx = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));
            TextBox txtTemp = null;

            switch (nIdx)
            {
                case 1:
                    txtTemp = txt07_02;
                    break;
                case 2:
                    txt07_02.Text = txt07_02.Text.Trim().ToUpper();
                    //정상적인 주소값이 아니면
                    if (txt07_02.Text.Length <= 3 ||
                        (txt07_02.Text.Substring(0, 2) != "DW"))
                    {
                        this.ShowMessage("주소값을 확인 하십시요.");
                        txtTemp = txt07_02;
                    }
                    else txtTemp = txt07_03;
                    break;
                case 3:
                    txt07_03.Text = txt07_03.Text.Trim().ToUpper();
                    //정상적인 주소값이 아니면
                    if (txt07_03.Text.Length <= 3 ||
                        (txt07_03.Text.Substring(0, 2) != "KW"))
                    {
                        this.ShowMessage("주소값을 확인 하십시요.");
                        txtTemp = txt07_03;
                    }
                    else
                        txtTemp = txt07_01;

                    break;
            }

            //포커싱해야 하면
            if (txtTemp != null)
            {
                txtTemp.Focus();
                txtTemp.SelectAll();
            }
        }
        #endregion

        #region 다마 제어
        /// <summary>
        /// Nine or more parts load all eight damper fields in order. Seven or eight parts are read
        /// as a shorter layout: part 1 goes to the first box, the next two boxes get the defaults
        /// "BIN" and "SILO", and parts 2 to 6 fill boxes 04 to 08. An eight-part string therefore
        /// loses its last part. Fewer than seven parts disable the section.
        /// </summary>
        private void SetCmd_Damper(string sTag)
        {
            if (sTag.Split('@').Length >= 9)
            {
                EnableTagItem(8, true);
                chk08.Checked = true;

                txt08_01.Text = sTag.Split('@')[1].Trim();
                txt08_02.Text = sTag.Split('@')[2].Trim();
                txt08_03.Text = sTag.Split('@')[3].Trim();
                txt08_04.Text = sTag.Split('@')[4].Trim();
                txt08_05.Text = sTag.Split('@')[5].Trim();
                txt08_06.Text = sTag.Split('@')[6].Trim();
                txt08_07.Text = sTag.Split('@')[7].Trim();
                txt08_08.Text = sTag.Split('@')[8].Trim();

            }
            else if (sTag.Split('@').Length >= 7)
            {
                EnableTagItem(8, true);
                chk08.Checked = true;

                txt08_01.Text = sTag.Split('@')[1].Trim();
                txt08_02.Text = "BIN";
                txt08_03.Text = "SILO";
                txt08_04.Text = sTag.Split('@')[2].Trim();
                txt08_05.Text = sTag.Split('@')[3].Trim();
                txt08_06.Text = sTag.Split('@')[4].Trim();
                txt08_07.Text = sTag.Split('@')[5].Trim();
                txt08_08.Text = sTag.Split('@')[6].Trim();
            }
            else
            {
                EnableTagItem(8, false);
            }
        }

        /// <summary>
        /// Boxes 01 to 03 are not checked. Box 04 takes a KX address or the literal "----", which
        /// has exactly four characters and so passes the length test. Boxes 05 to 08 must be KX
        /// addresses of at least four characters.
        /// </summary>
        private bool GetCmd_Damper(ref string sRtn)
        {
            //체크 안되어 있으면 제외
            if (chk08.Checked == false) return true;

            //정상적인 주소값이 아니면
            if (txt08_04.Text.Length <= 3 ||
                (txt08_04.Text.Substring(0, 2) != "KX" && txt08_04.Text != "----"  ) )
            {

                this.ShowMessage("주소값을 확인 하십시요.", 7, txt08_04);
                return false;
            }
            if (txt08_05.Text.Length <= 3 ||
                txt08_05.Text.Substring(0, 2) != "KX")
            {

                this.ShowMessage("주소값을 확인 하십시요.", 7, txt08_05);
                return false;
            }
            if (txt08_06.Text.Length <= 3 ||
                txt08_06.Text.Substring(0, 2) != "KX")
            {

                this.ShowMessage("주소값을 확인 하십시요.", 7, txt08_06);
                return false;
            }
            if (txt08_07.Text.Length <= 3 ||
                txt08_07.Text.Substring(0, 2) != "KX")
            {

                this.ShowMessage("주소값을 확인 하십시요.", 7, txt08_07);
                return false;
            }
            if (txt08_08.Text.Length <= 3 ||
                txt08_08.Text.Substring(0, 2) != "KX")
            {

                this.ShowMessage("주소값을 확인 하십시요.", 7, txt08_08);
                return false;
            }


            // The full nine-part form is always written, so a string loaded from the seven-part
            // layout is saved back with "BIN" and "SILO" (or whatever the user typed) in boxes 02
            // and 03.
            sRtn += "CMD_DAMPER" + "@" + txt08_01.Text + "@" + txt08_02.Text + "@" + txt08_03.Text;
            sRtn += "@" + txt08_04.Text + "@" + txt08_05.Text + "@" + txt08_06.Text +
                "@" + txt08_07.Text + "@" + txt08_08.Text;
            sRtn += ";";

            return true;
        }

        /// <summary>
        /// The first three boxes move focus forward with no check. From box 4 on, the text is
        /// trimmed and uppercased, then checked, and focus stays on a box that fails.
        /// </summary>
        private void txt08_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            //포커싱용
            int nIdx = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));
            TextBox txtTemp = null;
            Control[] ctrlTemp = null;

            switch (nIdx)
            {
                case 1:
                    txtTemp = txt08_02;
                    break;
                case 2:
                    txtTemp = txt08_03;
                    break;
                case 3:
                    txtTemp = txt08_04;
                    break;
                default:
                    ((TextBox)sender).Text = ((TextBox)sender).Text.Trim().ToUpper();
                    if (nIdx == 4)
                    {
                        //정상적인 주소값이 아니면
                        if (txt08_04.Text.Length <= 3 ||
                            (txt08_04.Text.Substring(0, 2) != "KX" && txt08_04.Text != "----"))
                        {
                            this.ShowMessage("주소값을 확인 하십시요.");
                            txtTemp = txt08_04;
                        }
                        else  txtTemp = txt08_05;
                    }
                    else
                    {
                        //정상적인 주소값이 아니면
                        if (((TextBox)sender).Text.Length <= 3 ||
                            ((TextBox)sender).Text.Substring(0, 2) != "KX")
                        {
                            this.ShowMessage("주소값을 확인 하십시요.");
                            txtTemp = (TextBox)sender;
                        }
                        else
                        {
                            // From box 8 the lookup asks for "txt08_09". If Find returns no match,
                            // the length check leaves txtTemp null and focus stays where it is
                            // instead of wrapping.
                            ctrlTemp = tabPage08.Controls.Find("txt08_" + (nIdx + 1).ToString("0#"), false);
                            if (ctrlTemp.Length > 0) txtTemp = (TextBox)ctrlTemp[0];
                        }
                    }
                    break;
            }

            //포커싱해야 하면
            if (txtTemp != null)
            {
                txtTemp.Focus();
                txtTemp.SelectAll();
            }
        }

        #endregion
    }
}
