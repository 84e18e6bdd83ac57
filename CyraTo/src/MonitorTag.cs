/*
 * Maps device names from screen definitions to embedded bitmap resources and places them on
 * WinForms controls, and holds a fixed 48-entry color palette. SetPicImage is the entry point: it
 * trims and upper-cases the name, then sends ANI_ names to SetAniImage, TRIP_ names to
 * SetTripImage and all others to SetNormalImage. Each lookup resolves the name through its own
 * switch and assigns the image only when a resource matched. The image goes to the control by
 * exact runtime type: a MyPictureBox through _Image, a Label through Image, and any other control
 * cast to PictureBox. A name that matches nothing leaves the control as it was, so an unknown name
 * never clears an image. The palette is shared static state that InitColor fills, and InitColor
 * must run before _COLOR is read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PMSDataGridView;
using PMSCurture;
using PMSCtrl;
using CyraTo.Properties;

namespace CyraTo
{
    /// <summary>
    /// 画面形式のタグです
    /// 型定義、クラスの定義
    /// </summary>
    public class MonitorTag
    {
        /// <summary>
        /// 色テーブル
        /// </summary>
        public static Color[] _COLOR = new Color[48];

        /// <summary>
        ///色の初期化
        /// </summary>
        public static void InitColor()
        {
            // Until InitColor runs, the array created with the type holds 48 default Color values,
            // so reading _COLOR before this call gives no palette color at any index.
            for (int i = 0; i < 48; i++)
            {
                _COLOR[i] = new Color();
            }


            // The palette is six rows of eight, with index = row * 8 + column. Column 0 is a
            // neutral that runs white, light gray, Silver, Gray, dark gray, Black from row 0 to
            // row 5. Columns 1 to 7 run roughly red, orange, yellow, green, cyan, blue, magenta,
            // and each row is darker than the one before. Example: 19 = 2 * 8 + 3 is row 2, column
            // 3, Color.Yellow; 38 = 4 * 8 + 6 is row 4, column 6, Navy.
            _COLOR[0] = Color.White;
            // Row 0 pastels: the hue's own channels are 255 and the rest are 192, or 224 for the
            // orange mix.
            _COLOR[1] = Color.FromArgb(255, 192, 192);
            _COLOR[2] = Color.FromArgb(255, 224, 192);
            _COLOR[3] = Color.FromArgb(255, 255, 192);
            _COLOR[4] = Color.FromArgb(192, 255, 192);
            _COLOR[5] = Color.FromArgb(192, 255, 255);
            _COLOR[6] = Color.FromArgb(192, 192, 255);
            _COLOR[7] = Color.FromArgb(255, 192, 255);
            _COLOR[8] = Color.FromArgb(224, 224, 224);
            // Row 1 is the same hue order with the other channels at 128, so each tint is stronger
            // than the one eight slots earlier.
            _COLOR[9] = Color.FromArgb(255, 128, 128);
            _COLOR[10] = Color.FromArgb(255, 192, 128);
            _COLOR[11] = Color.FromArgb(255, 255, 128);
            _COLOR[12] = Color.FromArgb(128, 255, 128);
            _COLOR[13] = Color.FromArgb(128, 255, 255);
            _COLOR[14] = Color.FromArgb(128, 128, 255);
            _COLOR[15] = Color.FromArgb(255, 128, 255);
            _COLOR[16] = Color.Silver;
            // Row 2 uses the full-strength named colors plus a 255/128/0 orange, the purest hues
            // in the table.
            _COLOR[17] = Color.Red;
            _COLOR[18] = Color.FromArgb(255, 128, 0);
            _COLOR[19] = Color.Yellow;
            _COLOR[20] = Color.Lime;
            _COLOR[21] = Color.Cyan;
            _COLOR[22] = Color.Blue;
            _COLOR[23] = Color.Fuchsia;
            _COLOR[24] = Color.Gray;
            // Row 3 repeats the hue pattern with each lit channel at 192 instead of 255.
            _COLOR[25] = Color.FromArgb(192, 0, 0);
            _COLOR[26] = Color.FromArgb(192, 64, 0);
            _COLOR[27] = Color.FromArgb(192, 192, 0);
            _COLOR[28] = Color.FromArgb(0, 192, 0);
            _COLOR[29] = Color.FromArgb(0, 192, 192);
            _COLOR[30] = Color.FromArgb(0, 0, 192);
            _COLOR[31] = Color.FromArgb(192, 0, 192);
            _COLOR[32] = Color.FromArgb(64, 64, 64);
            // Row 4 uses the named 128-level dark colors, with a 128/64/0 orange to keep the
            // column order.
            _COLOR[33] = Color.Maroon;
            _COLOR[34] = Color.FromArgb(128, 64, 0);
            _COLOR[35] = Color.Olive;
            _COLOR[36] = Color.Green;
            _COLOR[37] = Color.Teal;
            _COLOR[38] = Color.Navy;
            _COLOR[39] = Color.Purple;
            _COLOR[40] = Color.Black;
            // Row 5 is the darkest, mostly at channel level 64, after Black in column 0.
            _COLOR[41] = Color.FromArgb(64, 0, 0);
            _COLOR[42] = Color.FromArgb(128, 64, 64);
            _COLOR[43] = Color.FromArgb(64, 64, 0);
            _COLOR[44] = Color.FromArgb(0, 64, 0);
            _COLOR[45] = Color.FromArgb(0, 64, 64);
            _COLOR[46] = Color.FromArgb(0, 0, 64);
            _COLOR[47] = Color.FromArgb(64, 0, 64);
        }

        /// <summary>
        /// 画像設定
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="strImage"></param>
        public static void SetPicImage(Control ctrl, string strImage)
        {
            // strImage must not be null, because Length and Trim would throw
            // NullReferenceException. The length test uses the untrimmed string, but the prefix
            // test uses the trimmed, upper-cased copy, so case and surrounding spaces do not
            // matter: "ani_Btn " becomes "ANI_BTN" and goes to SetAniImage. A bare "ANI_" is not
            // longer than 4, so it goes on to SetNormalImage, where no case matches and the
            // control is left unchanged.
            if (strImage.Length > 4 && strImage.Trim().ToUpper().StartsWith("ANI_", StringComparison.Ordinal))
            {
                SetAniImage(ctrl, strImage);
                // Returning here keeps an ANI_ name from also reaching the TRIP_ test and the
                // plain lookup.
                return;
            }

            // This test runs only after ANI_ has been ruled out. A bare "TRIP_" (length 5) fails
            // the length test, falls through to SetNormalImage and changes nothing.
            if (strImage.Length > 5 && strImage.Trim().ToUpper().StartsWith("TRIP_", StringComparison.Ordinal))
            {
                SetTripImage(ctrl, strImage);
                return;
            }

            // Names with neither prefix go to the plain lookup, and so does an empty string. An
            // empty or unknown name matches no case there, so the control keeps its current image.
            SetNormalImage(ctrl, strImage);

        }

        /// <summary>
        /// 画像設定
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="strImage"></param>
        public static void SetNormalImage(Control ctrl, string strImage)
        {
            // imgArea stays null unless a case below matches. A null result means the control is
            // not touched at all, so an unknown name keeps the control's existing image instead of
            // clearing it.
            Image imgArea = null;

            // Matching uses the trimmed upper-case name, so "lamp1", " Lamp1 " and "LAMP1" all
            // select Resources.Lamp1. Names with an ANI_ or TRIP_ prefix have no case here and
            // resolve only in the other two methods.
            switch (strImage.Trim().ToUpper())
            {
                // Each case maps one name to one image from the generated Resources class. A new
                // device image needs a resource and a case here, plus cases in SetAniImage and
                // SetTripImage if it has animated or trip variants.
                case ("OPKEY"): imgArea = Resources.OPKey; break;
                case ("BTN"): imgArea = Resources.Btn; break;
                case ("BTN1"): imgArea = Resources.Btn1; break;
                case ("BTN2"): imgArea = Resources.Btn2; break;
                case ("LAMP0"): imgArea = Resources.Lamp0; break;
                case ("LAMP1"): imgArea = Resources.Lamp1; break;
                case ("LAMP2"): imgArea = Resources.Lamp2; break;
                case ("MIXER2"): imgArea = Resources.Mixer2; break;
                case ("LMIXMOTOR"): imgArea = Resources.LMixMotor; break;
                case ("RMIXMOTOR"): imgArea = Resources.RMixMotor; break;
                case ("LMIXER"): imgArea = Resources.LMixer; break;
                case ("RMIXER"): imgArea = Resources.RMixer; break;
                case ("BE"): imgArea = Resources.BE; break;
                case ("BE10"): imgArea = Resources.BE10; break;
                case ("BE11"): imgArea = Resources.BE11; break;
                case ("BLOWER"): imgArea = Resources.Blower; break;
                case ("BLOWER10"): imgArea = Resources.Blower10; break;
                case ("DUSTCOL"): imgArea = Resources.DustCol; break;
                case ("GATE"): imgArea = Resources.Gate; break;
                case ("HORIZONTAL"): imgArea = Resources.Horizontal; break;
                case ("HORIZONTAL1"): imgArea = Resources.Horizontal1; break;
                case ("HORIZONTAL2"): imgArea = Resources.Horizontal2; break;
                case ("HORIZONTAL3"): imgArea = Resources.Horizontal3; break;
                case ("HORIZONTAL4"): imgArea = Resources.Horizontal4; break;
                case ("HORIZONTAL5"): imgArea = Resources.Horizontal5; break;
                case ("MOTOR2"): imgArea = Resources.Motor2; break;
                case ("SC"): imgArea = Resources.SC; break;
                case ("SC2"): imgArea = Resources.SC2; break;
                case ("SC1_LMOVE"): imgArea = Resources.SC1_LMove; break;
                case ("SC2_LMOVE"): imgArea = Resources.SC2_LMove; break;
                case ("SC3_LMOVE"): imgArea = Resources.SC3_LMove; break;
                case ("SC1_RMOVE"): imgArea = Resources.SC1_RMove; break;
                case ("SC2_RMOVE"): imgArea = Resources.SC2_RMove; break;
                case ("SC3_RMOVE"): imgArea = Resources.SC3_RMove; break;
                case ("SLANT"): imgArea = Resources.Slant; break;
                case ("SLANT1"): imgArea = Resources.Slant1; break;
                case ("SLANT2"): imgArea = Resources.Slant2; break;
                case ("SLANT3"): imgArea = Resources.Slant3; break;
                case ("SLANT4"): imgArea = Resources.Slant4; break;
                case ("SLANT10"): imgArea = Resources.Slant10; break;
                case ("SLANT11"): imgArea = Resources.Slant11; break;
                case ("SLANT12"): imgArea = Resources.Slant12; break;
                case ("SLANT13"): imgArea = Resources.Slant13; break;
                case ("SLANT14"): imgArea = Resources.Slant14; break;
                case ("SLANT15"): imgArea = Resources.Slant15; break;
                case ("SLANT16"): imgArea = Resources.Slant16; break;
                case ("SLANT17"): imgArea = Resources.Slant17; break;
                case ("SLANT18"): imgArea = Resources.Slant18; break;
                case ("SLANT19"): imgArea = Resources.Slant19; break;
                case ("SLANT20"): imgArea = Resources.Slant20; break;
                case ("TOGGLE"): imgArea = Resources.Toggle; break;
                case ("VIBSCREEN1"): imgArea = Resources.VIbScreen1; break;
                case ("VALVE"): imgArea = Resources.Valve; break;
                case ("VALVE1"): imgArea = Resources.Valve1; break;
                case ("VALVE10"): imgArea = Resources.Valve10; break;
                case ("ALARM10"): imgArea = Resources.Alarm10; break;
                case ("TROLLEY"): imgArea = Resources.Trolley; break;
                case ("BTNDISC"): imgArea = Resources.BtnDisc; break;
                case ("BTNDISC1"): imgArea = Resources.BtnDisc1; break;
                case ("PUMP1_L"): imgArea = Resources.Pump1_L; break;
                case ("PUMP1_R"): imgArea = Resources.Pump1_R; break;
                case ("PUMP2_L"): imgArea = Resources.Pump2_L; break;
                case ("PUMP2_R"): imgArea = Resources.Pump2_R; break;
                case ("PUMP3_L"): imgArea = Resources.Pump3_L; break;
                case ("PUMP3_R"): imgArea = Resources.Pump3_R; break;
                case ("PUMP4_L"): imgArea = Resources.Pump4_L; break;
                case ("PUMP4_R"): imgArea = Resources.Pump4_R; break;
                case ("GPUMP3_L"): imgArea = Resources.GPump3_L; break;
                case ("GPUMP3_R"): imgArea = Resources.GPump3_R; break;
                case ("GPUMP4_L"): imgArea = Resources.GPump4_L; break;
                case ("GPUMP4_R"): imgArea = Resources.GPump4_R; break;
                case ("COMP1"): imgArea = Resources.Comp1; break;
                case ("COMP2"): imgArea = Resources.Comp2; break;
                case ("COMP3"): imgArea = Resources.Comp3; break;
                case ("DRYER"): imgArea = Resources.Dryer; break;
                case ("BINDISC"): imgArea = Resources.BinDisc; break;
                case ("BINDISC1"): imgArea = Resources.BinDisc1; break;
                case ("BIN90DISC"): imgArea = Resources.Bin90Disc; break;
                case ("BIN100DISC"): imgArea = Resources.Bin100Disc; break;
                case ("SWITCH001"): imgArea = Resources.SWITCH001; break;
                case ("LSVV_D"): imgArea = Resources.LsVV_D; break;
                case ("LSVV_L"): imgArea = Resources.LsVV_L; break;
                case ("LSVV_R"): imgArea = Resources.LsVV_R; break;
                case ("LSVV_U"): imgArea = Resources.LsVV_U; break;
                case ("A_LSVV_D"): imgArea = Resources.A_LsVV_D; break;
                case ("A_LSVV_L"): imgArea = Resources.A_LsVV_L; break;
                case ("A_LSVV_R"): imgArea = Resources.A_LsVV_R; break;
                case ("A_LSVV_U"): imgArea = Resources.A_LsVV_U; break;
                case ("AUTO"): imgArea = Resources.Auto; break;
                case ("AGITATOR"): imgArea = Resources.Agitator; break;
                case ("CHECKED"): imgArea = Resources.Checked; break;
                case ("ROTARY"): imgArea = Resources.Rotary; break;
                case ("TGATELVB"): imgArea = Resources.TGateLVB; break;
                case ("TGATERVB"): imgArea = Resources.TGateRVB; break;
                case ("TGATEDISC"): imgArea = Resources.TGateDisc; break;
                case ("TGATE"): imgArea = Resources.TGate; break;
                case ("WASH"): imgArea = Resources.Wash; break;
                case ("WASH_L"): imgArea = Resources.Wash_L; break;
                case ("WASH_R"): imgArea = Resources.Wash_R; break;
                case ("WASH_U"): imgArea = Resources.Wash_U; break;

                // These six names are matched but set no image, so they behave like unknown names
                // and the control keeps its current picture. Only their ANI_ forms have images, in
                // SetAniImage.
                case ("LEFT"): break;
                case ("RIGHT"): break;
                case ("UP1"): break;
                case ("DOWN1"): break;
                case ("FW"): break;
                case ("RV"): break;

                case ("HEATER"): imgArea = Resources.Heater; break;
                case ("HEATER1"): imgArea = Resources.Heater1; break;
                case ("HEATER2"): imgArea = Resources.Heater2; break;
                case ("HEATER3"): imgArea = Resources.Heater3; break;
                case ("HEATER4"): imgArea = Resources.Heater4; break;
                case ("TEST"): imgArea = Resources.test; break;
                case ("POWERDAMPER2"): imgArea = Resources.PowerDamper2; break;
                case ("POWERDAMPER3"): imgArea = Resources.PowerDamper3; break;
                case ("AD_TANK"): imgArea = Resources.AD_Tank; break;


            }

            // ctrl is used only inside this block. A null ctrl therefore passes silently for
            // unknown names, but throws NullReferenceException once a name has matched.
            if (imgArea != null)
            {
                // A TGATEDISC name clears the picture instead of showing the TGateDisc image
                // loaded above. The test uses the untrimmed upper-case name, so " TGATEDISC" with
                // spaces falls through and shows the image. An exact Label is cleared as well; any
                // other control is cast to PictureBox, which throws InvalidCastException if it is not one.
                if (strImage.ToUpper() == "TGATEDISC")
                {
                    // The Label test comes first, and this branch has no MyPictureBox test, so a
                    // MyPictureBox here goes to the PictureBox cast rather than to _Image.
                    if (((ctrl.GetType()) == (typeof(Label))))
                    {
                        ((Label)ctrl).Image = null;
                        return;
                    }
                    ((PictureBox)ctrl).Image = null;
                    return;
                }

                // GetType() == typeof(...) is an exact type match, not an "is" test. A subclass of
                // MyPictureBox or Label fails these tests and reaches the PictureBox cast at the
                // end. MyPictureBox is checked first and takes the image through its own _Image
                // member, not Image.
                if (((ctrl.GetType()) == (typeof(MyPictureBox))))
                {
                    ((MyPictureBox)ctrl)._Image = imgArea;
                    return;
                }
                if (((ctrl.GetType()) == (typeof(Label))))
                {
                    ((Label)ctrl).Image = imgArea;
                    return;
                }

                ((PictureBox)ctrl).Image = imgArea;

            }
        }

        /// <summary>
        /// 画像設定
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="strImage"></param>
        public static void SetAniImage(Control ctrl, string strImage)
        {
            // Same shape as SetNormalImage: imgArea is null until a case matches, and an unmatched
            // name leaves the control unchanged. There is no TGATEDISC clearing step here, so
            // ANI_TGATEDISC is shown like any other matched name.
            Image imgArea = null;

            // Each case is a plain name with ANI_ in front, mostly mapped to the ANI_ resource of
            // the same name. The list includes LEFT, RIGHT, UP1, DOWN1, FW and RV, which get no
            // image in SetNormalImage. Calling this method directly with an unprefixed name
            // matches nothing.
            switch (strImage.Trim().ToUpper())
            {
                case ("ANI_OPKEY"): imgArea = Resources.ANI_OPKey; break;
                case ("ANI_BTN"): imgArea = Resources.ANI_Btn; break;
                case ("ANI_BTN1"): imgArea = Resources.ANI_Btn1; break;
                case ("ANI_BTN2"): imgArea = Resources.ANI_Btn2; break;
                case ("ANI_LAMP0"): imgArea = Resources.ANI_Lamp0; break;
                case ("ANI_LAMP1"): imgArea = Resources.ANI_Lamp1; break;
                case ("ANI_LAMP2"): imgArea = Resources.ANI_Lamp2; break;
                case ("ANI_MIXER2"): imgArea = Resources.ANI_Mixer2; break;
                case ("ANI_LMIXMOTOR"): imgArea = Resources.ANI_LMixMotor; break;
                case ("ANI_RMIXMOTOR"): imgArea = Resources.ANI_RMixMotor; break;
                case ("ANI_LMIXER"): imgArea = Resources.ANI_LMixer; break;
                case ("ANI_RMIXER"): imgArea = Resources.ANI_RMixer; break;
                case ("ANI_BE"): imgArea = Resources.ANI_BE; break;
                case ("ANI_BE10"): imgArea = Resources.ANI_BE10; break;
                case ("ANI_BE11"): imgArea = Resources.ANI_BE11; break;
                case ("ANI_BLOWER"): imgArea = Resources.ANI_Blower; break;
                case ("ANI_BLOWER10"): imgArea = Resources.ANI_Blower10; break;
                case ("ANI_DUSTCOL"): imgArea = Resources.ANI_DustCol; break;
                case ("ANI_GATE"): imgArea = Resources.ANI_Gate; break;
                case ("ANI_HORIZONTAL"): imgArea = Resources.ANI_Horizontal; break;
                case ("ANI_HORIZONTAL1"): imgArea = Resources.ANI_Horizontal1; break;
                case ("ANI_HORIZONTAL2"): imgArea = Resources.ANI_Horizontal2; break;
                case ("ANI_HORIZONTAL3"): imgArea = Resources.ANI_Horizontal3; break;
                case ("ANI_HORIZONTAL4"): imgArea = Resources.ANI_Horizontal4; break;
                case ("ANI_HORIZONTAL5"): imgArea = Resources.ANI_Horizontal5; break;
                case ("ANI_MOTOR2"): imgArea = Resources.ANI_Motor2; break;
                case ("ANI_SC"): imgArea = Resources.ANI_SC; break;
                case ("ANI_SC2"): imgArea = Resources.ANI_SC2; break;
                case ("ANI_SC1_LMOVE"): imgArea = Resources.ANI_SC1_LMove; break;
                case ("ANI_SC2_LMOVE"): imgArea = Resources.ANI_SC2_LMove; break;
                case ("ANI_SC3_LMOVE"): imgArea = Resources.ANI_SC3_LMove; break;
                case ("ANI_SC1_RMOVE"): imgArea = Resources.ANI_SC1_RMove; break;
                case ("ANI_SC2_RMOVE"): imgArea = Resources.ANI_SC2_RMove; break;
                case ("ANI_SC3_RMOVE"): imgArea = Resources.ANI_SC3_RMove; break;
                case ("ANI_SLANT"): imgArea = Resources.ANI_Slant; break;
                case ("ANI_SLANT1"): imgArea = Resources.ANI_Slant1; break;
                case ("ANI_SLANT2"): imgArea = Resources.ANI_Slant2; break;
                case ("ANI_SLANT3"): imgArea = Resources.ANI_Slant3; break;
                case ("ANI_SLANT4"): imgArea = Resources.ANI_Slant4; break;
                case ("ANI_SLANT10"): imgArea = Resources.ANI_Slant10; break;
                case ("ANI_SLANT11"): imgArea = Resources.ANI_Slant11; break;
                case ("ANI_SLANT12"): imgArea = Resources.ANI_Slant12; break;
                case ("ANI_SLANT13"): imgArea = Resources.ANI_Slant13; break;
                case ("ANI_SLANT14"): imgArea = Resources.ANI_Slant14; break;
                case ("ANI_SLANT15"): imgArea = Resources.ANI_Slant15; break;
                case ("ANI_SLANT16"): imgArea = Resources.ANI_Slant16; break;
                case ("ANI_SLANT17"): imgArea = Resources.ANI_Slant17; break;
                case ("ANI_SLANT18"): imgArea = Resources.ANI_Slant18; break;
                case ("ANI_SLANT19"): imgArea = Resources.ANI_Slant19; break;
                case ("ANI_SLANT20"): imgArea = Resources.ANI_Slant20; break;
                case ("ANI_TOGGLE"): imgArea = Resources.ANI_Toggle; break;
                case ("ANI_VIBSCREEN1"): imgArea = Resources.ANI_VIbScreen1; break;
                case ("ANI_VALVE"): imgArea = Resources.ANI_Valve; break;
                case ("ANI_VALVE1"): imgArea = Resources.ANI_Valve1; break;
                case ("ANI_VALVE10"): imgArea = Resources.ANI_Valve10; break;
                case ("ANI_ALARM10"): imgArea = Resources.ANI_Alarm10; break;
                case ("ANI_TROLLEY"): imgArea = Resources.ANI_Trolley; break;
                case ("ANI_BTNDISC"): imgArea = Resources.ANI_BtnDisc; break;
                case ("ANI_BTNDISC1"): imgArea = Resources.ANI_BtnDisc1; break;
                case ("ANI_PUMP1_L"): imgArea = Resources.ANI_Pump1_L; break;
                case ("ANI_PUMP1_R"): imgArea = Resources.ANI_Pump1_R; break;
                case ("ANI_PUMP2_L"): imgArea = Resources.ANI_Pump2_L; break;
                case ("ANI_PUMP2_R"): imgArea = Resources.ANI_Pump2_R; break;
                case ("ANI_PUMP3_L"): imgArea = Resources.ANI_Pump3_L; break;
                case ("ANI_PUMP3_R"): imgArea = Resources.ANI_Pump3_R; break;
                case ("ANI_PUMP4_L"): imgArea = Resources.ANI_Pump4_L; break;
                case ("ANI_PUMP4_R"): imgArea = Resources.ANI_Pump4_R; break;
                case ("ANI_GPUMP3_L"): imgArea = Resources.ANI_GPump3_L; break;
                case ("ANI_GPUMP3_R"): imgArea = Resources.ANI_GPump3_R; break;
                case ("ANI_GPUMP4_L"): imgArea = Resources.ANI_GPump4_L; break;
                case ("ANI_GPUMP4_R"): imgArea = Resources.ANI_GPump4_R; break;
                case ("ANI_COMP1"): imgArea = Resources.ANI_Comp1; break;
                case ("ANI_COMP2"): imgArea = Resources.ANI_Comp2; break;
                case ("ANI_COMP3"): imgArea = Resources.ANI_Comp3; break;
                case ("ANI_DRYER"): imgArea = Resources.ANI_Dryer; break;
                case ("ANI_BINDISC"): imgArea = Resources.ANI_BinDisc; break;
                case ("ANI_BINDISC1"): imgArea = Resources.ANI_BinDisc1; break;
                case ("ANI_BIN90DISC"): imgArea = Resources.ANI_Bin90Disc; break;
                case ("ANI_BIN100DISC"): imgArea = Resources.ANI_Bin100Disc; break;
                case ("ANI_SWITCH001"): imgArea = Resources.ANI_SWITCH001; break;
                case ("ANI_LSVV_D"): imgArea = Resources.ANI_LsVV_D; break;
                case ("ANI_LSVV_L"): imgArea = Resources.ANI_LsVV_L; break;
                case ("ANI_LSVV_R"): imgArea = Resources.ANI_LsVV_R; break;
                case ("ANI_LSVV_U"): imgArea = Resources.ANI_LsVV_U; break;
                case ("ANI_A_LSVV_D"): imgArea = Resources.ANI_A_LsVV_D; break;
                case ("ANI_A_LSVV_L"): imgArea = Resources.ANI_A_LsVV_L; break;
                case ("ANI_A_LSVV_R"): imgArea = Resources.ANI_A_LsVV_R; break;
                case ("ANI_A_LSVV_U"): imgArea = Resources.ANI_A_LsVV_U; break;
                case ("ANI_AUTO"): imgArea = Resources.ANI_Auto; break;
                case ("ANI_AGITATOR"): imgArea = Resources.ANI_Agitator; break;
                case ("ANI_CHECKED"): imgArea = Resources.ANI_Checked; break;
                case ("ANI_ROTARY"): imgArea = Resources.ANI_Rotary; break;
                case ("ANI_TGATELVB"): imgArea = Resources.ANI_TGateLVB; break;
                case ("ANI_TGATERVB"): imgArea = Resources.ANI_TGateRVB; break;
                case ("ANI_TGATEDISC"): imgArea = Resources.ANI_TGateDisc; break;
                case ("ANI_TGATE"): imgArea = Resources.ANI_TGate; break;
                case ("ANI_WASH"): imgArea = Resources.ANI_Wash; break;
                case ("ANI_WASH_L"): imgArea = Resources.ANI_Wash_L; break;
                case ("ANI_WASH_R"): imgArea = Resources.ANI_Wash_R; break;
                case ("ANI_WASH_U"): imgArea = Resources.ANI_Wash_U; break;
                case ("ANI_LEFT"): imgArea = Resources.ANI_Left; break;
                case ("ANI_RIGHT"): imgArea = Resources.ANI_Right; break;
                case ("ANI_UP1"): imgArea = Resources.ANI_Up1; break;
                case ("ANI_DOWN1"): imgArea = Resources.ANI_Down1; break;
                // ANI_FW and ANI_RV take the resources named FW and RV, without the ANI_ prefix
                // that the other cases use.
                case ("ANI_FW"): imgArea = Resources.FW; break;
                case ("ANI_RV"): imgArea = Resources.RV; break;



                case ("ANI_HEATER"): imgArea = Resources.ANI_Heater; break;
                case ("ANI_HEATER1"): imgArea = Resources.ANI_Heater1; break;
                case ("ANI_HEATER2"): imgArea = Resources.ANI_Heater2; break;
                case ("ANI_HEATER3"): imgArea = Resources.ANI_Heater3; break;
                case ("ANI_HEATER4"): imgArea = Resources.ANI_Heater4; break;
                case ("ANI_POWERDAMPER2"): imgArea = Resources.ANI_PowerDamper2; break;
                case ("ANI_POWERDAMPER3"): imgArea = Resources.ANI_PowerDamper3; break;
                case ("ANI_AD_TANK"): imgArea = Resources.ANI_AD_Tank; break;

            }

            // Same exact-type dispatch as SetNormalImage: MyPictureBox through _Image, an exact
            // Label through Image, and any other control cast to PictureBox. That cast throws
            // InvalidCastException for a control that is not a PictureBox.
            if (imgArea != null)
            {
                if (((ctrl.GetType()) == (typeof(MyPictureBox))))
                {
                    ((MyPictureBox)ctrl)._Image = imgArea;
                    return;
                }
                if (((ctrl.GetType()) == (typeof(Label))))
                {
                    ((Label)ctrl).Image = imgArea;
                    return;
                }

                ((PictureBox)ctrl).Image = imgArea;

            }
        }


        /// <summary>
        /// 画像設定
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="strImage"></param>
        public static void SetTripImage(Control ctrl, string strImage)
        {
            // TRIP_ covers a smaller set than the other two lookups, with no buttons, valves,
            // gates, heaters or wash images. A TRIP_ name outside the cases below, such as
            // TRIP_BTN, leaves imgArea null and the control unchanged.
            Image imgArea = null;

            // The same trim and upper-casing as the other lookups, so a TRIP_ name called here
            // directly with any case or padding resolves the same way as through SetPicImage.
            switch (strImage.Trim().ToUpper())
            {
                case ("TRIP_LAMP0"): imgArea = Resources.TRIP_Lamp0; break;
                case ("TRIP_LAMP1"): imgArea = Resources.TRIP_Lamp1; break;
                case ("TRIP_LAMP2"): imgArea = Resources.TRIP_Lamp2; break;
                case ("TRIP_LMIXMOTOR"): imgArea = Resources.TRIP_LMixMotor; break;
                case ("TRIP_RMIXMOTOR"): imgArea = Resources.TRIP_RMixMotor; break;
                case ("TRIP_BE"): imgArea = Resources.TRIP_BE; break;
                case ("TRIP_BE10"): imgArea = Resources.TRIP_BE10; break;
                case ("TRIP_BLOWER"): imgArea = Resources.TRIP_Blower; break;
                case ("TRIP_BLOWER10"): imgArea = Resources.TRIP_Blower10; break;
                case ("TRIP_HORIZONTAL"): imgArea = Resources.TRIP_Horizontal; break;
                case ("TRIP_HORIZONTAL1"): imgArea = Resources.TRIP_Horizontal1; break;
                case ("TRIP_HORIZONTAL2"): imgArea = Resources.TRIP_Horizontal2; break;
                case ("TRIP_MOTOR2"): imgArea = Resources.TRIP_Motor2; break;
                case ("TRIP_SC"): imgArea = Resources.TRIP_SC; break;
                case ("TRIP_SC2"): imgArea = Resources.TRIP_SC2; break;
                case ("TRIP_SC1_LMOVE"): imgArea = Resources.TRIP_SC1_LMove; break;
                case ("TRIP_SC2_LMOVE"): imgArea = Resources.TRIP_SC2_LMove; break;
                case ("TRIP_SC1_RMOVE"): imgArea = Resources.TRIP_SC1_RMove; break;
                case ("TRIP_SC2_RMOVE"): imgArea = Resources.TRIP_SC2_RMove; break;
                case ("TRIP_SLANT"): imgArea = Resources.TRIP_Slant; break;
                case ("TRIP_SLANT1"): imgArea = Resources.TRIP_Slant1; break;
                case ("TRIP_SLANT2"): imgArea = Resources.TRIP_Slant2; break;
                case ("TRIP_SLANT3"): imgArea = Resources.TRIP_Slant3; break;
                case ("TRIP_SLANT4"): imgArea = Resources.TRIP_Slant4; break;
                case ("TRIP_SLANT10"): imgArea = Resources.TRIP_Slant10; break;
                case ("TRIP_VIBSCREEN1"): imgArea = Resources.TRIP_VIbScreen1; break;
                case ("TRIP_PUMP1_L"): imgArea = Resources.TRIP_Pump1_L; break;
                case ("TRIP_PUMP1_R"): imgArea = Resources.TRIP_Pump1_R; break;
                case ("TRIP_PUMP2_L"): imgArea = Resources.TRIP_Pump2_L; break;
                case ("TRIP_PUMP2_R"): imgArea = Resources.TRIP_Pump2_R; break;
                case ("TRIP_PUMP3_L"): imgArea = Resources.TRIP_Pump3_L; break;
                case ("TRIP_PUMP3_R"): imgArea = Resources.TRIP_Pump3_R; break;
                case ("TRIP_PUMP4_L"): imgArea = Resources.TRIP_Pump4_L; break;
                case ("TRIP_PUMP4_R"): imgArea = Resources.TRIP_Pump4_R; break;
                case ("TRIP_GPUMP3_L"): imgArea = Resources.TRIP_GPump3_L; break;
                case ("TRIP_GPUMP3_R"): imgArea = Resources.TRIP_GPump3_R; break;
                case ("TRIP_GPUMP4_L"): imgArea = Resources.TRIP_GPump4_L; break;
                case ("TRIP_GPUMP4_R"): imgArea = Resources.TRIP_GPump4_R; break;
                case ("TRIP_COMP1"): imgArea = Resources.TRIP_Comp1; break;
                case ("TRIP_COMP2"): imgArea = Resources.TRIP_Comp2; break;
                case ("TRIP_COMP3"): imgArea = Resources.TRIP_Comp3; break;
                case ("TRIP_AGITATOR"): imgArea = Resources.TRIP_Agitator; break;
                case ("TRIP_ROTARY"): imgArea = Resources.TRIP_Rotary; break;
                // TURNHEAD and TURNHEAD5 appear only in this lookup; neither the plain switch nor
                // the ANI_ switch has a case for them.
                case ("TRIP_TURNHEAD"): imgArea = Resources.TRIP_TurnHead; break;
                case ("TRIP_TURNHEAD5"): imgArea = Resources.TRIP_TurnHead5; break;


            }

            // The image is applied only when a case matched, through the same exact-type dispatch
            // as the other two methods. A null ctrl is therefore reached only for a known TRIP_
            // name.
            if (imgArea != null)
            {
                if (((ctrl.GetType()) == (typeof(MyPictureBox))))
                {
                    ((MyPictureBox)ctrl)._Image = imgArea;
                    return;
                }
                if (((ctrl.GetType()) == (typeof(Label))))
                {
                    ((Label)ctrl).Image = imgArea;
                    return;
                }
                ((PictureBox)ctrl).Image = imgArea;

            }
        }
    }
}
