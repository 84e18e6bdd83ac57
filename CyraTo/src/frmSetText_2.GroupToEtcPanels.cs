/*
 * Lets the user edit the group, size, external-link, group-touch and free-text settings of the
 * currently selected HMI control, and saves them all as one semicolon-separated tag string. Each
 * section has a Set method that splits the stored tag on '@' and fills its tab page, and a Get
 * method that checks the inputs and appends its part to a shared string. The KeyDown handlers move
 * focus between fields on Enter and check addresses along the way. GetTagItem calls every Get
 * method in a fixed order and stops at the first failure. It writes the result to an INI file and
 * back to the control's Tag only when the text differs from the current Tag.
 */
using System;
using PMSIniFile;
using System.Windows.Forms;

namespace CyraTo
{
    public partial class frmSetText_2 : PMSSkin.SkinForm
    {
        #region 그룹 설정

        /// <summary>
        /// 그룹 설정값 보여주기
        /// </summary>
        void SetGroup(string sTag)
        {
            // With seven or more '@' fields, the address is taken from field 4 and the mode is
            // forced to Master. For example, "GROUP@A@x@y@KW100@z@w" shows name A and address
            // KW100.
            if (sTag.Split('@').Length >= 7)
            {
                EnableTagItem(9, true);
                chk09.Checked = true;
                txt09_01.Text = sTag.Split('@')[1].Trim();
                txt09_02.Text = sTag.Split('@')[4].Trim();
                cmb09_03.Text = "Master";
            }
            else if (sTag.Split('@').Length >= 3)
            {
                // With three to six fields, the name and address come from fields 1 and 2. For
                // example, "GROUP@A@KW100" fills A and KW100 and leaves the combo untouched.
                EnableTagItem(9, true);
                chk09.Checked = true;
                txt09_01.Text = sTag.Split('@')[1].Trim();
                txt09_02.Text = sTag.Split('@')[2].Trim();
                // The mode combo is set only when there are exactly four fields, which is the
                // shape GetGroup writes when Master is chosen. With five or six fields, the combo
                // keeps its previous text.
                if (sTag.Split('@').Length == 4)
                {
                    cmb09_03.Text = sTag.Split('@')[3].Trim();
                }
            }
            else
            {
                // Fewer than three fields means the tag has no group data, so tab 9 is disabled.
                EnableTagItem(9, false);
            }
        }

        /// <summary>
        /// 그룹 주소값 가져오기
        /// </summary>
        bool GetGroup(ref string sRtn)
        {
            // An unchecked section is not an error: it returns true and appends nothing, so
            // GetTagItem goes on to the next section.
            if (chk09.Checked == false)
            {
                return true;
            }

            if (txt09_01.Text == "")
            {
                ShowMessage("그룹 명칭을 확인 하십시요.", 8, txt09_01);
                return false;
            }

            // The length check must come first so that Substring(0, 2) cannot go out of range. An
            // address needs at least four characters and must start with "KW" or "KX". For
            // example, "KW10" passes and "KW1" fails. The comparison is case-sensitive, and only
            // the Enter handler uppercases the text.
            if (txt09_02.Text.Length > 3 && (txt09_02.Text.Substring(0, 2) == "KW" || txt09_02.Text.Substring(0, 2) == "KX"))
            {

            }
            else
            {
                ShowMessage("주소값을 확인 하십시요.", 8, txt09_02);
                return false;
            }

            // The output has the form "GROUP@name@address", plus "@Master" only when that mode is
            // chosen, then ";". For example, "GROUP@A@KW100@Master;". Any other combo text is
            // dropped.
            sRtn += "GROUP@" + txt09_01.Text + "@" + txt09_02.Text;

            if (cmb09_03.Text == "Master")
            {
                sRtn += "@" + cmb09_03.Text;
            }

            sRtn += ";";
            return true;
        }

        /// <summary>
        /// 그룹 사항 Enter시에 다른 텍스트 박스로 이동
        /// </summary>
        private void txt09_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The field number comes from the last two characters of the sender's name. For
                // example, "txt09_02" gives "02", which becomes 2. This relies on the handler
                // being attached only to boxes named with a two-digit suffix.
                int iIndex = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));

                TextBox txtTemp = null;

                switch (iIndex)
                {
                    case 1:
                        // Enter on an empty name keeps focus there. A filled name moves focus on
                        // to the address.
                        if (txt09_01.Text == "")
                        {
                            ShowMessage("그룹 명칭을 확인 하십시요.");
                            txtTemp = txt09_01;
                        }
                        else
                        {
                            txtTemp = txt09_02;
                        }
                        break;
                    case 2:
                        // The address is trimmed and uppercased before the check, so "kw100 " is
                        // accepted as "KW100". A valid address cycles focus back to the name box.
                        txt09_02.Text = txt09_02.Text.Trim().ToUpper();

                        if (txt09_02.Text.Length > 3 && (txt09_02.Text.Substring(0, 2) == "KW" || txt09_02.Text.Substring(0, 2) == "KX"))
                        {
                            txtTemp = txt09_01;
                        }
                        else
                        {
                            ShowMessage("주소값을 확인 하십시요.");
                            txtTemp = txt09_02;
                        }

                        break;
                }

                // Any other field number leaves txtTemp null, and focus stays where it is.
                if (txtTemp != null)
                {
                    txtTemp.Focus();
                    txtTemp.SelectAll();
                }
            }
        }
        #endregion
        #region 크기 설정

        /// <summary>
        /// 크기 설정값 보여주기
        /// </summary>
        void SetSize(string sTag)
        {
            // Only tags whose first field is VSIZE or HSIZE and that have at least six fields fill
            // the page. Anything else falls through to disabling tab 10.
            if (sTag.Split('@')[0].Trim() == "VSIZE" || sTag.Split('@')[0].Trim() == "HSIZE")
            {
                if (sTag.Split('@').Length >= 6)
                {
                    EnableTagItem(10, true);
                    chk10.Checked = true;

                    // The direction combo is set by position: VSIZE selects item 0 and HSIZE
                    // selects item 1.
                    if (sTag.Split('@')[0].Trim() == "VSIZE")
                    {
                        cmb10_01.SelectedIndex = 0;
                    }
                    else if (sTag.Split('@')[0].Trim() == "HSIZE")
                    {
                        cmb10_01.SelectedIndex = 1;
                    }
                    // Fields 1 to 5 map in order to the address, display min, display max, input
                    // min and input max. For example, "VSIZE@KW200@0@100@0@1000" fills KW200, 0,
                    // 100, 0 and 1000.
                    txt10_02.Text = sTag.Split('@')[1].Trim();
                    txt10_03.Text = sTag.Split('@')[2].Trim();
                    txt10_04.Text = sTag.Split('@')[3].Trim();
                    txt10_05.Text = sTag.Split('@')[4].Trim();
                    txt10_06.Text = sTag.Split('@')[5].Trim();
                    return;
                }
            }

            EnableTagItem(10, false);
        }

        /// <summary>
        /// 크기 주소값 가져오기
        /// </summary>
        bool GetSize(ref string sRtn)
        {
            if (chk10.Checked == false)
            {
                return true;
            }

            if (cmb10_01.SelectedIndex < 0)
            {
                ShowMessage("방향 선택을 확인 하십시요.", 9, cmb10_01);
                return false;
            }

            // Size addresses must start with "KW" or "DW", not "KX" as in the group section. The
            // length check again guards the Substring call.
            if (txt10_02.Text.Length > 3 && (txt10_02.Text.Substring(0, 2) == "KW" || txt10_02.Text.Substring(0, 2) == "DW"))
            {

            }
            else
            {
                ShowMessage("주소값을 확인 하십시요.", 9, txt10_02);
                return false;
            }

            // The four scale fields here are only checked for being non-empty. Their conversion to
            // integers happens in txt10_KeyDown on Enter, not here.
            if (txt10_03.Text == "")
            {
                ShowMessage("표시 최소 배율값을 확인 하십시요.", 9, txt10_03);
                return false;
            }

            if (txt10_04.Text == "")
            {
                ShowMessage("표시 최대 배율을 확인 하십시요.", 9, txt10_04);
                return false;
            }

            if (txt10_05.Text == "")
            {
                ShowMessage("입력 최소값을 확인 하십시요.", 9, txt10_05);
                return false;
            }

            if (txt10_06.Text == "")
            {
                ShowMessage("입력 최대값을 확인 하십시요.", 9, txt10_06);
                return false;
            }

            // The combo's displayed text becomes the leading field, and SetSize expects it to read
            // VSIZE or HSIZE. The result has the form "dir@address@dispMin@dispMax@inMin@inMax;".
            sRtn += cmb10_01.Text + "@" + txt10_02.Text;
            sRtn += "@" + txt10_03.Text;
            sRtn += "@" + txt10_04.Text;
            sRtn += "@" + txt10_05.Text;
            sRtn += "@" + txt10_06.Text;

            sRtn += ";";
            return true;
        }

        /// <summary>
        /// 크기 Enter시에 다른 텍스트 박스로 이동
        /// </summary>
        private void txt10_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int iIndex = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));

                TextBox txtTemp = null;
                Control[] controls = null;

                switch (iIndex)
                {
                    // The address box is trimmed and uppercased, then checked against the KW/DW
                    // rule. A valid address moves focus to the display-minimum box.
                    case 2:
                        ((TextBox)sender).Text = ((TextBox)sender).Text.Trim().ToUpper();
                        if (txt10_02.Text.Length > 3 && (txt10_02.Text.Substring(0, 2) == "KW" || txt10_02.Text.Substring(0, 2) == "DW"))
                        {
                            txtTemp = txt10_03;
                        }
                        else
                        {
                            ShowMessage("주소값을 확인 하십시요.");
                            txtTemp = txt10_02;
                        }
                        break;
                    default:
                        ((TextBox)sender).Text = clsHMI.ToInt(((TextBox)sender).Text).ToString();
                        if (iIndex != 6)
                        {
                            // The next box is found by name among tabPage10's direct children. The
                            // format "0#" pads to two digits, so field 3 looks up "txt10_04".
                            controls = tabPage10.Controls.Find("txt10_" + (iIndex + 1).ToString("0#"), false);
                            if (controls != null)
                            {
                                txtTemp = (TextBox)controls[0];
                            }
                        }
                        else
                        {
                            // Field 6 is the last box, so Enter wraps focus back to the address
                            // box.
                            txtTemp = txt10_02;
                        }
                        break;
                }

                if (txtTemp != null)
                {
                    txtTemp.Focus();
                    txtTemp.SelectAll();
                }

            }
        }
        #endregion
        #region 외부기능설정

        /// <summary>
        /// 외부기능 설정값 보여주기
        /// </summary>
        void SetExternal(string sTag)
        {
            // Tab 11 is enabled before the keyword test. It is disabled again only if none of the
            // three keywords match.
            EnableTagItem(11, true);

            // Keywords are compared after trimming and uppercasing, so "external_plc" also
            // matches. This mode uses no addresses, so both boxes are emptied and disabled.
            if (sTag.Split('@')[0].Trim().ToUpper() == "EXTERNAL_PLC")
            {
                chk11.Checked = true;
                rdbtn11_01.Checked = true;
                txt11_04.Text = "";
                txt11_04.Enabled = false;
                txt11_05.Text = "";
                txt11_05.Enabled = false;
                return;
            }
            else if (sTag.Split('@')[0].Trim().ToUpper() == "RCV_EXTERNAL")
            {
                chk11.Checked = true;
                rdbtn11_03.Checked = true;
                // Field 1 goes to txt11_04 and field 2 to txt11_05 for both directions. Only the
                // label captions differ between them.
                txt11_04.Text = sTag.Split('@')[1].Trim();
                txt11_05.Text = sTag.Split('@')[2].Trim();
                // The two labels swap meaning with direction: RCV puts the own-controller address
                // in label50, SEND puts it in label51. rdBtn_CheckedChanged uses the same mapping.
                label51.Text = "타 PLC 주소";
                label50.Text = "자신 PLC 주소";
                return;
            }
            else if (sTag.Split('@')[0].Trim().ToUpper() == "SEND_EXTERNAL")
            {
                chk11.Checked = true;
                rdbtn11_02.Checked = true;
                txt11_04.Text = sTag.Split('@')[1].Trim();
                txt11_05.Text = sTag.Split('@')[2].Trim();
                label51.Text = "자신 PLC 주소";
                label50.Text = "타 PLC 주소";
                return;
            }

            // The field-0 text matched none of EXTERNAL_PLC, RCV_EXTERNAL or SEND_EXTERNAL, so tab
            // 11 is disabled.
            EnableTagItem(11, false);
        }

        /// <summary>
        /// 외부기능 설정값 가져오기
        /// </summary>
        bool GetExternal(ref string sRtn)
        {
            if (chk11.Checked == false)
            {
                return true;
            }

            // If no radio button is selected, the section counts as empty and is skipped with
            // success.
            if (rdbtn11_01.Checked == false && rdbtn11_02.Checked == false && rdbtn11_03.Checked == false)
            {
                return true;
            }

            if (rdbtn11_01.Checked == true)
            {
                // EXTERNAL_PLC is written as a bare keyword followed only by ";".
                sRtn += "EXTERNAL_PLC";
            }
            else
            {
                // The first address may start with "KX", "KW" or "DW".
                if (txt11_04.Text.Length > 3 && (txt11_04.Text.Substring(0, 2) == "KX" || txt11_04.Text.Substring(0, 2) == "KW" || txt11_04.Text.Substring(0, 2) == "DW"))
                {

                }
                else
                {
                    ShowMessage("주소값을 확인 하십시요.", 10, txt11_04);
                    return false;
                }

                // The second address must be longer than three characters and share its two-letter
                // prefix with the first. For example, KW100 with KW200 passes, but KW100 with
                // DW200 fails. The error still focuses txt11_04.
                if (txt11_05.Text.Length > 3 && txt11_04.Text.Substring(0, 2) == txt11_05.Text.Substring(0, 2))
                {

                }
                else
                {
                    ShowMessage("주소값을 확인 하십시요.", 10, txt11_04);
                    return false;
                }

                if (rdbtn11_02.Checked == true)
                {
                    sRtn += "SEND_EXTERNAL";
                }
                else if (rdbtn11_03.Checked == true)
                {
                    sRtn += "RCV_EXTERNAL";
                }

                // The output has the form "SEND_EXTERNAL@txt11_04@txt11_05;" or the same with
                // RCV_EXTERNAL. This is the field order SetExternal reads back.
                sRtn += "@" + txt11_04.Text;
                sRtn += "@" + txt11_05.Text;
            }

            sRtn += ";";
            return true;
        }

        /// <summary>
        /// 라디오 버튼이 변경되면 텍스트 박스 사용 여부 지정
        /// </summary>
        private void rdBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtn11_01.Checked == true)
            {
                // Picking the no-address mode clears both boxes, so stale addresses are not kept.
                txt11_04.Text = "";
                txt11_05.Text = "";
                txt11_04.Enabled = false;
                txt11_05.Enabled = false;
            }
            else if (rdbtn11_02.Checked == true)
            {
                // The send and receive modes re-enable both boxes and swap which label names the
                // own controller, matching SetExternal.
                label51.Text = "자신 PLC 주소";
                label50.Text = "타 PLC 주소";
                txt11_04.Enabled = true;
                txt11_05.Enabled = true;
            }
            else if (rdbtn11_03.Checked == true)
            {
                label51.Text = "타 PLC 주소";
                label50.Text = "자신 PLC 주소";
                txt11_04.Enabled = true;
                txt11_05.Enabled = true;
            }
        }

        /// <summary>
        /// 외부기능 Enter시에 다른 텍스트 박스로 이동
        /// </summary>
        private void txt11_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int iIndex = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));

                TextBox txtTemp = null;

                switch (iIndex)
                {
                    // Each address box is uppercased and checked on its own against KX/KW/DW. The
                    // rule that both prefixes must match is enforced only in GetExternal.
                    case 4:
                        ((TextBox)sender).Text = ((TextBox)sender).Text.Trim().ToUpper();

                        if (txt11_04.Text.Length > 3 && (txt11_04.Text.Substring(0, 2) == "KX" || txt11_04.Text.Substring(0, 2) == "KW" || txt11_04.Text.Substring(0, 2) == "DW"))
                        {
                            // A valid entry moves focus to the other address box, so Enter
                            // alternates between the two.
                            txtTemp = txt11_05;
                        }
                        else
                        {
                            ShowMessage("주소값을 확인 하십시요.");
                            txtTemp = txt11_04;
                        }
                        break;
                    case 5:
                        ((TextBox)sender).Text = ((TextBox)sender).Text.Trim().ToUpper();

                        if (txt11_05.Text.Length > 3 && (txt11_05.Text.Substring(0, 2) == "KX" || txt11_05.Text.Substring(0, 2) == "KW" || txt11_05.Text.Substring(0, 2) == "DW"))
                        {
                            txtTemp = txt11_04;
                        }
                        else
                        {
                            ShowMessage("주소값을 확인 하십시요.");
                            txtTemp = txt11_05;
                        }
                        break;
                }

                if (txtTemp != null)
                {
                    txtTemp.Focus();
                    txtTemp.SelectAll();
                }

            }
        }
        #endregion
        #region 그룹 설정 Touch

        /// <summary>
        /// 연속터치 설정값 보여주기
        /// </summary>
        void SetGroup_Toutch(string sTag)
        {
            // Five or more fields fill the page from fields 1 to 4. Field 0 is not checked against
            // any keyword here.
            if (sTag.Split('@').Length >= 5)
            {
                EnableTagItem(12, true);
                chk12.Checked = true;
                txt12_01.Text = sTag.Split('@')[1].Trim();
                txt12_02.Text = sTag.Split('@')[2].Trim();
                // Field 3 is assigned as combo text. GetGroup_Toutch later requires a selected
                // index, so text that matches no item fails on save.
                cmb12_03.Text = sTag.Split('@')[3].Trim();
                txt12_04.Text = sTag.Split('@')[4].Trim();
            }
            else
            {
                EnableTagItem(12, false);
            }
        }

        /// <summary>
        /// 연속터치 주소값 가져오기
        /// </summary>
        bool GetGroup_Toutch(ref string sRtn)
        {
            if (chk12.Checked == false)
            {
                return true;
            }

            // txt12_01 is not validated. The address in txt12_02 must start with "KW" or "KX".
            if (txt12_02.Text.Length > 3 && (txt12_02.Text.Substring(0, 2) == "KW" || txt12_02.Text.Substring(0, 2) == "KX"))
            {

            }
            else
            {
                ShowMessage("주소값을 확인 하십시요.", 11, txt12_02);
                return false;
            }

            if (cmb12_03.SelectedIndex < 0)
            {
                ShowMessage("동작 설정을 확인 하십시요.", 11, cmb12_03);
                return false;
            }

            if (txt12_04.Text == "")
            {
                ShowMessage("그룹 명칭을 확인 하십시요.", 11, txt12_04);
                return false;
            }
            // The output has the form "GROUP_TOUTCH@01@02@03@04;", which is the field order
            // SetGroup_Toutch reads.
            sRtn += "GROUP_TOUTCH@" + txt12_01.Text + "@" + txt12_02.Text + "@" + cmb12_03.Text + "@" + txt12_04.Text;

            sRtn += ";";

            return true;
        }

        /// <summary>
        /// 그룹 설정 Enter시에 다른 텍스트 박스로 이동
        /// </summary>
        private void txt12_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int iIndex = clsHMI.ToInt(((TextBox)sender).Name.Substring(((TextBox)sender).Name.Length - 2, 2));

                TextBox txtTemp = null;

                switch (iIndex)
                {
                    // Focus cycles 1 → 2 → 4 → 1. Field 3 is the combo box, not a TextBox, so it
                    // has no case here.
                    case 1:
                        txtTemp = txt12_02;
                        break;

                    case 2:
                        // The address is uppercased before the check. A valid address skips the
                        // combo and jumps to field 4.
                        txt12_02.Text = txt12_02.Text.Trim().ToUpper();

                        if (txt12_02.Text.Length > 3 && (txt12_02.Text.Substring(0, 2) == "KW" || txt12_02.Text.Substring(0, 2) == "KX"))
                        {
                            txtTemp = txt12_04;
                        }
                        else
                        {
                            ShowMessage("주소값을 확인 하십시요.");
                            txtTemp = txt12_02;
                        }
                        break;

                    case 4:
                        // An empty txt12_04 keeps focus in place. Otherwise focus wraps back to
                        // field 1.
                        if (txt12_04.Text == "")
                        {
                            ShowMessage("그룹 명칭을 확인 하십시요.");
                            txtTemp = txt12_04;
                        }
                        else
                        {
                            txtTemp = txt12_01;
                        }

                        break;
                }

                if (txtTemp != null)
                {
                    txtTemp.Focus();
                    txtTemp.SelectAll();
                }
            }
        }
        #endregion

        #region ETC 설정

        /// <summary>
        /// ETC 설정값 보여주기
        /// </summary>
        void SetETC(string sTag)
        {
            // The whole tag is shown unparsed, so free text may contain '@' or anything else.
            EnableTagItem(13, true);
            chk13.Checked = true;
            txt13_01.Text = sTag.Trim();
        }

        /// <summary>
        /// ETC 주소값 가져오기
        /// </summary>
        bool GetETC(ref string sRtn)
        {
            if (chk13.Checked == false)
            {
                return true;
            }

            // An empty box is treated like an unchecked one: success with nothing appended.
            if (txt13_01.Text == "")
            {
                return true;
            }
            // The text is appended exactly as typed, then ";" is added. It is not trimmed or
            // validated.
            sRtn += txt13_01.Text;

            sRtn += ";";

            return true;
        }
        #endregion

        //
        // 검사 및 파일 저장하기
        // 
        void GetTagItem()
        {
            // Every Get method appends to this one string, so the call order below fixes the order
            // of sections in the saved tag.
            string sRtn = "";
            // The flag is cleared first. It is set back to true only at the end, so any failed
            // section leaves it false.
            mbTextChk = false;

            //
            //  명령창
            //
            if (GetCmd_Win(ref sRtn) == false)
            {
                // Each Get method that returns false has already shown its message and moved
                // focus. Returning at once keeps later sections from running and saves nothing.
                return;
            }

            //
            //  연속 터치
            //
            if (GetToutch(ref sRtn) == false)
            {
                return;
            }

            //
            //  입력창
            //
            if (GetInput_Tag(ref sRtn) == false)
            {
                return;
            }

            //
            //  Tag
            //
            if (GetTag(ref sRtn) == false)
            {
                return;
            }

            //
            //  칼라 설정값
            //
            if (GetColor(ref sRtn) == false)
            {
                return;
            }

            //
            //  보여주기 오브젝트
            //
            if (GetVisible(ref sRtn) == false)
            {
                return;
            }

            //
            //  아날로그 미터기
            //
            if (GetAMeter_Set(ref sRtn) == false)
            {
                return;
            }

            //
            //  댐퍼 명령창
            //
            if (GetCmd_Damper(ref sRtn) == false)
            {
                return;
            }

            //
            //  그룹 설정
            //
            if (GetGroup(ref sRtn) == false)
            {
                return;
            }

            //
            //  크기 설정
            //
            if (GetSize(ref sRtn) == false)
            {
                return;
            }

            //
            //  외부기능 설정
            //
            if (GetExternal(ref sRtn) == false)
            {
                return;
            }

            if (GetGroup_Toutch(ref sRtn) == false)
            {
                return;
            }

            if (GetETC(ref sRtn) == false)
            {
                return;
            }

            //
            //  바뀌었으면 저장하기
            //
            if (sRtn != "")
            {
                // The new string counts as unchanged if it equals the current Tag, or the current
                // Tag plus ";". For example, Tag "GROUP@A@KW100" and new "GROUP@A@KW100;" lead to
                // no write.
                if ((string)clsHMI._ctrlSetTextCtrl.Tag != sRtn && ((string)clsHMI._ctrlSetTextCtrl.Tag) + ";" != sRtn)
                {
                    IniFile ini = new IniFile();
                    // The INI key is built from the owning form's name and the control's name,
                    // joined by "-". The value is stored under "Tag" in IniETC.ini in the relative
                    // ..\INI\ folder.
                    ini.Write("..\\INI\\", "IniETC.ini", clsHMI._ctrlSetTextCtrl.FindForm().Name + "-" + clsHMI._ctrlSetTextCtrl.Name, "Tag", sRtn);
                    // Updating Tag after the write keeps the next comparison in line with what was
                    // saved.
                    clsHMI._ctrlSetTextCtrl.Tag = sRtn;
                }
            }
            // This is reached whether or not anything was written, including when every section
            // was unchecked and sRtn stayed empty. In that case nothing is saved, even if Tag held
            // text.
            mbTextChk = true;
        }
    }
}
