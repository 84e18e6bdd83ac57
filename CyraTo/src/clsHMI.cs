using System;
using System.Drawing;
using System.Resources;

using System.Windows.Forms;
using System.IO;
using System.Xml;
using PMSSkin;
using GALDEVEL;
using PMSLogMessage;




namespace CyraTo
{
    /// <summary>
    /// Static holder for the operator screen. It keeps file paths, the controller objects and
    /// per-control settings, and it routes every read and write to the main, external or extra
    /// controller. All state is process-wide, so the settings of the last control loaded overwrite
    /// those of the one before.
    /// </summary>
    public class clsHMI
    {

       /// <summary>
       ///  SystemCheck
       /// </summary>
        public const string _sSystemCheck = "KX0000";  //KX0000
        
      /// <summary>
      /// 프로그램 명
      /// </summary>
        public const string _cAppName = "MH3500/MH4000 자동화 시스템";

        #region LOG, TREND, INI, IMAGE, REG PATH..

        /// <summary>
        /// APP LOG PATH
        /// </summary>s
        public const string _sAppLogPath = @"..\LOG\APP\";

        /// <summary>
        /// SQL LOG PATH
        /// </summary>
        public const string _sSqlLogPath = @"..\LOG\SQL\";

        /// <summary>
        /// CNET LOG PATH
        /// </summary>
        public const string _sCNetLogPath = @"..\LOG\CNET\";

        /// <summary>
        /// ENET LOG PATH
        /// </summary>
        public const string _sENetLogPath = @"..\LOG\ENET\";

        /// <summary>
        /// EXTERNAL ENET LOG PATH
        /// </summary>
        public const string _sExternalENetLogPath = @"..\LOG\EXTERNALENET\";

        /// <summary>
        /// INVOICE LOG PATH
        /// </summary>
        public const string _sInvoiceLogPath = @"..\LOG\INVOICE\";

        /// <summary>
        /// SLUMP LOG PATH
        /// </summary>
        public const string _sSlumpLogPath = @"..\LOG\SLUMP\";

        /// <summary>
        /// TREND PATH
        /// </summary>
        public const string _sTrendPath = @"..\TREND\";

        /// <summary>
        /// INI PATH
        /// </summary>
        public const string _sIniPath = @"..\INI\";

        /// <summary>
        /// IMAGE PATH
        /// </summary>
        public const string _sImagePath = @"..\Image\";

        /// <summary>
        /// REG PATH
        /// </summary>
        public const string _sRegPath = "MH3500/MH4000 자동화 시스템";

        #endregion

        #region Form Polygon Load File Path

        /// <summary>
        /// Data Form Polygon Load File Path
        /// </summary>
        public const string _sFormDgnPath = @"..\INI\";

        #endregion

        #region INI, INVOICE, TAGADDRESS, USERPROPERTY, REVISIONMETHOD, DATALOG

        /// <summary>
        /// APP INI FILE NAME
        /// </summary>
        public const string _sAppIniFile = "IniApp.ini";

        /// <summary>
        /// CNET INI FILE NAME
        /// </summary>
        public const string _sCNetIniFile = "IniCnet.ini";

        /// <summary>
        /// ENET INI FILE NAME
        /// </summary>
        public const string _sENetIniFile = "IniEnet.ini";

        /// <summary>
        /// EXTERNAL ENET INI FILE NAME
        /// </summary>
        public const string _sExternalENetIniFile = "IniExternalEnet.ini";

        /// <summary>
        /// EXTRA ENET INI FILE NAME
        /// </summary>
        public const string _sExtraENetIniFile = "IniExtraEnet.ini";

        /// <summary>
        /// ETC INI FILE NAME
        /// </summary>
        public const string _sETCIniFile = "IniETC.ini";

        /// <summary>
        /// ADDETC INI FILE NAME
        /// </summary>
        public const string _sADDETCIniFile = "IniADDETC.ini";

        /// <summary>
        /// FormDgn INI FILE NAME
        /// </summary>
        public const string _sFormDgnFile = "FormDgn.src";

        /// <summary>
        /// DataSet INI FILE NAME
        /// </summary>
        public const string _sDataSetIniFile = "IniDataSet.ini";

        /// <summary>
        /// INVOICE PRINT FILE NAME
        /// </summary>
        public const string _sInvoiceFile = "Invoice.xml";

        /// <summary>
        /// TAG ADDRESS FILE NAME
        /// </summary>
        public const string _sTagAddrFile = "TagAddress.xml";

        /// <summary>
        /// USER PROPERTY FILE NAME
        /// </summary>
        public const string _sUserPropertyFile = "UserProperty.xml";

        /// <summary>
        /// REVISION METHOD FILE NAME
        /// </summary>
        public const string _sRevisionMethodFile = "RevisionMethod.xml";

        /// <summary>
        /// SLUMP INI FILE NAME
        /// </summary>
        public const string _sSlumpIniFile = "IniSlump.xml";

        /// <summary>
        /// SLUMP DATADISPLAY XML NAME
        /// </summary>
        public const string _sSlumpDataFile = "SlumpData.xml";

        /// <summary>
        /// ANIMATION IMAGE FILE 
        /// </summary>
        public const string _sAniImageFile = "AniImageName.xml";
        #endregion

        #region SYSTEM VALUE

        /// <summary>
        /// XGT ENET OBJECT
        /// </summary>
        public static ENet _clsENet = null;

        /// <summary>
        /// XGT ExternalENET OBJECT
        /// </summary>
        public static ENet _clsExternalENet = null;

        /// <summary>
        /// XGT ExtraENET OBJECT
        /// </summary>
        public static ExtraENet _clsExtraENet = null;

        /// <summary>
        /// LS CNET OBJECT
        /// </summary>
        public static CNet _clsCNet = null;

        /// <summary>
        /// SKIN DIALOG OBJECT
        /// </summary>
        public static Dlg _clsDlgBox = null;

        /// <summary>
        /// 로그 메세지 OBJECT
        /// </summary>
        public static LogMessage _clsLogMess = null;

        /// <summary>
        /// 로그인 GRADE
        /// </summary>
        public static string _sLoginGrade = "";

        /// <summary>
        /// SetDesign OBJECT
        /// </summary>
        public static SetDesign _clsSetDesign = null;

        /// <summary>
        /// ANIMATION IMAGE XML OBJECT
        /// </summary>
        public static PMSXml.Xml _clsAniImageXml = null;

        /// <summary>
        /// SET TEXT CONTROL
        /// </summary>
        public static Control _ctrlSetTextCtrl;

        /// <summary>
        /// STATUS BAR HEIGHT
        /// </summary>
        public static int _iStatusBar_Height = 20;

        #region CheckSet
        /// <summary>
        /// Admin PassWord CheckSet Flag
        /// </summary>
        public static bool _blnAdmin = false;
        #endregion

        #region EXTRA PLC
        /// <summary>
        /// EXTRA PLC 사용유무
        /// </summary>
        public static bool _bExtraEPLC = false;
        #endregion
        #endregion

        #region 각 CONTROL 별 TAG

        #region AMETER
       /// <summary>
       /// AMETER EXTERNAL PLC
       /// </summary>
        public static bool _bAMeterExternalPLC;

        /// <summary>
        /// AMETER ON OFF TIME 사용유무
        /// </summary>
        public static bool _blnAMeterOnOffTime = false;

        /// <summary>
        /// AMETER SET 사용유무
        /// </summary>
        public static bool _blnAMeterSet = false;

       /// <summary>
       /// AMETER TITLE
       /// </summary>
        public static string _sAMeterTitle;

       /// <summary>
       /// AMETER PLC NO
       /// </summary>
        public static int _iAMeterPlcNo;

       /// <summary>
       /// AMETER ACT TAG
       /// </summary>
        public static string _sAMeterActAddr;

       /// <summary>
       /// AMETER SET TAG
       /// </summary>
        public static string _sAMeterSetAddr;

       /// <summary>
       /// AMETER LOWER SET TAG
       /// </summary>
        public static string _sAMeterLowSetAddr;

       /// <summary>
       /// AMETER HIGHER DETECT TAG
       /// </summary>
        public static string _sAMeterHighAddr;

       /// <summary>
       /// AMETER LOWER DETECT TAG
       /// </summary>
        public static string _sAMeterLowAddr;

       /// <summary>
       /// AMETER FORMAT
       /// </summary>
        public static string _sAMeterFormat;

        /// <summary>
        /// AMETER ON TIME
        /// </summary>
        public static string _sAMeterOnAddr;

       /// <summary>
       /// AMETER OFF TIME
       /// </summary>
        public static string _sAMeterOffAddr;
        #endregion

        #region DAMPER
       /// <summary>
       /// DamperEctraPLC 사용유무
       /// </summary>
        public static bool _bDamperExtraPLC;

        /// <summary>
        /// DamperExternalPLC 사용유무
        /// </summary>
        public static bool _bDamperExternalPLC;

       /// <summary>
       /// DAMPER CLICK WINDOW TYPE
       /// </summary>
        public static bool _bSelectWin;

       /// <summary>
       /// DAMPER BATCHER PLANT USE
       /// </summary>
        public static bool _bDamperBatcher;

       /// <summary>
       /// DAMPER TITLE
       /// </summary>
        public static string _sDamperTitle;

       /// <summary>
       /// DAMPER BIN 1 TITLE
       /// </summary>
        public static string _sACmdTitle;

       /// <summary>
       /// DAMPER BIN 2 TITLE
       /// </summary>
        public static string _sBCmdTitle;

       /// <summary>
       /// DAMPER PLC NO
       /// </summary>
        public static int _iDamperPlcNo;

       /// <summary>
       /// DAMPER AUTO TAG
       /// </summary>
        public static string _sDamperAutoAddr;

       /// <summary>
       /// DAMPER BIN TAG
       /// </summary>
        public static string _sDamperBinAddr;

       /// <summary>
       /// DAMPER SILO TAG
       /// </summary>
        public static string _sDamperSiloAddr;

       /// <summary>
       /// DAMPER BIN STATUS TAG
       /// </summary>
        public static string _sDamperBinStatusAddr;

       /// <summary>
       /// DAMPER SILO STATUS TAG
       /// </summary>
        public static string _sDamperSiloStatusAddr;

       /// <summary>
       /// DAMPER TYPE
       /// </summary>
        public static int _iDamperType;
        #endregion

        #region MA ON OFF
       /// <summary>
       /// MA ON OFF ExtraPLC 사용유무
       /// </summary>
        public static bool _bMAOnOffExtraPLC;

        /// <summary>
        /// MA ON OFF ExternalPLC 사용유무
        /// </summary>
        public static bool _bMAOnOffExternalPLC;

       /// <summary>
       /// MA ON OFF C 설정 유무
       /// </summary>
        public static bool _bMAOnOffPush;

       /// <summary>
       /// MA ON OFF O 설정 유무
       /// </summary>
        public static bool _bMAOnOffOpen;

       /// <summary>
       /// MA ON OFF TITLE
       /// </summary>
        public static string _sMAOnOffTitle;

       /// <summary>
       /// MA ON OFF ON 글자 디스플레이
       /// </summary>
        public static string _sMAOnOffOnText;

       /// <summary>
       /// MA ON OFF OFF 글자 디스플레이
       /// </summary>
        public static string _sMAOnOffOffText;

       /// <summary>
       /// MA ON OFF PLC NO
       /// </summary>
        public static int _iMAOnOffPlcNo;

       /// <summary>
       /// MA ON OFF AUTO TAG
       /// </summary>
        public static string _sMAOnOffAutoAddr;

       /// <summary>
       /// MA ON OFF ON TAG
       /// </summary>
        public static string _sMAOnOffOnAddr;

       /// <summary>
       /// MA ON OFF OFF TAG
       /// </summary>
        public static string _sMAOnOffOffAddr;

       /// <summary>
       /// MA ON OFF STATUS TAG
       /// </summary>
        public static string _sMAOnOffStatusAddr;
        #endregion

        #region M ON OFF
       /// <summary>
       /// M ON OFF ExtraPLC 사용유무
       /// </summary>
        public static bool _bMOnOffExtraPLC;

        /// <summary>
        /// M ON OFF ExternalPLC 사용유무
        /// </summary>
        public static bool _bMOnOffExternalPLC;

       /// <summary>
       /// M ON OFF C 설정 유무
       /// </summary>
        public static bool _bMOnOffPush;

       /// <summary>
       /// M ON OFF O 설정 유무
       /// </summary>
        public static bool _bMOnOffOpen;

       /// <summary>
       /// M ON OFF TITLE
       /// </summary>
        public static string _sMOnOffTitle;

       /// <summary>
       /// M ON OFF ON 글자 디스플레이
       /// </summary>
        public static string _sMOnOffOnText;

       /// <summary>
       /// M ON OFF OFF 글자 디스플레이
       /// </summary>
        public static string _sMOnOffOffText;

       /// <summary>
       /// M ON OFF PLC NO
       /// </summary>
        public static int _iMOnOffPlcNo;

       /// <summary>
       /// M ON OFF ON TAG
       /// </summary>
        public static string _sMOnOffOnAddr;

       /// <summary>
       /// M ON OFF OFF TAG
       /// </summary>
        public static string _sMOnOffOffAddr;

       /// <summary>
       /// M ON OFF STATUS TAG
       /// </summary>
        public static string _sMOnOffStatusAddr;
        #endregion

        #region MIX ON OFF
       /// <summary>
       /// MIX ON OFF TITLE
       /// </summary>
        public static string _sMixTitle;

       /// <summary>
       /// MIX ON OFF PLC NO
       /// </summary>
        public static int _iMixPlcNo;

       /// <summary>
       /// MIX ON OFF KEY SWITCH TAG
       /// </summary>
        public static string _sMixKeyAddr;

       /// <summary>
       /// MIX ON OFF ON TAG
       /// </summary>
        public static string _sMixOnAddr;

       /// <summary>
       /// MIX ON OFF OFF TAG
       /// </summary>
        public static string _sMixOffAddr;

       /// <summary>
       /// MIX ON OFF STATUS TAG
       /// </summary>
        public static string _sMixStatusAddr;
        #endregion

        #region TURN HEAD
        /// <summary>
        /// TURN HEAD EXTRA PLC
        /// </summary>
        public static bool _bTurnHeadExtraPLC;

        /// <summary>
        /// TURN HEAD EXTERNAL PLC
        /// </summary>
        public static bool _bTurnHeadExternalPLC;

       /// <summary>
       /// TURN HEAD PLC NO
       /// </summary>
        public static int _iTurnHeadPlcNo;

       /// <summary>
       /// TURN HEAD AUTO INTERLOCK TAG
       /// </summary>
        public static string _sTurnHeadAutoAddr;

       /// <summary>
       /// TURN HEAD OFF INTERLOCK TAG
       /// </summary>
        public static string _sTurnHeadOffAddr;

       /// <summary>
       /// TURN HEAD G1 ON TAG
       /// </summary>
        public static string _sTurnHeadG1OnAddr;

       /// <summary>
       /// TURN HEAD G2 ON TAG
       /// </summary>
        public static string _sTurnHeadG2OnAddr;

       /// <summary>
       /// TURN HEAD G3 ON TAG
       /// </summary>
        public static string _sTurnHeadG3OnAddr;

       /// <summary>
       /// TURN HEAD S1 ON TAG
       /// </summary>
        public static string _sTurnHeadS1OnAddr;

       /// <summary>
       /// TURN HEAD S2 ON TAG
       /// </summary>
        public static string _sTurnHeadS2OnAddr;

       /// <summary>
       /// TURN HEAD S3 ON TAG
       /// </summary>
        public static string _sTurnHeadS3OnAddr;

       /// <summary>
       /// TURN HEAD G1 STATUS TAG
       /// </summary>
        public static string _sTurnHeadG1StatusAddr;

       /// <summary>
       /// TURN HEAD G2 STATUS TAG
       /// </summary>
        public static string _sTurnHeadG2StatusAddr;

       /// <summary>
       /// TURN HEAD G3 STATUS TAG
       /// </summary>
        public static string _sTurnHeadG3StatusAddr;

       /// <summary>
       /// TURN HEAD S1 STATUS TAG
       /// </summary>
        public static string _sTurnHeadS1StatusAddr;

       /// <summary>
       /// TURN HEAD S2 STATUS TAG
       /// </summary>
        public static string _sTurnHeadS2StatusAddr;

       /// <summary>
       /// TURN HEAD S3 STATUS TAG
       /// </summary>
        public static string _sTurnHeadS3StatusAddr;

       /// <summary>
       /// TURN HEAD FORWARD SET TAG
       /// </summary>
        public static string _sTurnHeadFWSetAddr;

       /// <summary>
       /// TURN HEAD REVERSE SET TAG
       /// </summary>
        public static string _sTurnHeadRWSetAddr;

       /// <summary>
       /// TURN HEAD G1 밸브 제목
       /// </summary>
        public static string _sTurnHeadG1Text;

       /// <summary>
       /// TURN HEAD G2 밸브 제목
       /// </summary>
        public static string _sTurnHeadG2Text;

       /// <summary>
       /// TURN HEAD G3 밸브 제목
       /// </summary>
        public static string _sTurnHeadG3Text;

       /// <summary>
       /// TURN HEAD S1 밸브 제목
       /// </summary>
        public static string _sTurnHeadS1Text;

       /// <summary>
       /// TURN HEAD S2 밸브 제목
       /// </summary>
        public static string _sTurnHeadS2Text;

       /// <summary>
       /// TURN HEAD S3 밸브 제목
       /// </summary>
        public static string _sTurnHeadS3Text;

        #endregion

        #region TURN GATE
        /// <summary>
        /// TURN GATE EXTRA PLC
        /// </summary>
        public static bool _bTurnGateExtraPLC;

        /// <summary>
        /// TURN GATE EXTERNAL PLC
        /// </summary>
        public static bool _bTurnGateExternalPLC;

       /// <summary>
       /// TURN GATE 1,2
       /// </summary>
        public static int _iTurnGateTwo;

       /// <summary>
       /// TURN GATE TITLE
       /// </summary>
        public static string _sTurnGateTitle;

       /// <summary>
       /// TURN GATE TITLE 1
       /// </summary>
        public static string _sTurnGate1Title;

       /// <summary>
       /// TURN GATE TITLE 2
       /// </summary>
        public static string _sTurnGate2Title;

       /// <summary>
       /// TURN GATE TITLE 3
       /// </summary>
        public static string _sTurnGate3Title;

       /// <summary>
       /// TURN GATE PLC NO
       /// </summary>
        public static int _iTurnGatePlcNo;

       /// <summary>
       /// TURN GATE AUTO TAG
       /// </summary>
        public static string _sTurnGateAutoAddr;

       /// <summary>
       /// TURN GATE ON TAG
       /// </summary>
        public static string _sTurnGateOnAddr;

       /// <summary>
       /// TURN GATE STATUS TAG
       /// </summary>
        public static string _sTurnGateStatusAddr;

       /// <summary>
       /// TURN GAT2 AUTO TAG 
       /// </summary>
        public static string _sTurnGate2AutoAddr;

       /// <summary>
       /// TURN GAT2 ON TAG 
       /// </summary>
        public static string _sTurnGate2OnAddr;

       /// <summary>
       /// TURN GAT2 STATUS TAG 
       /// </summary>
        public static string _sTurnGate2StatusAddr;

       /// <summary>
       /// TURN GAT3 AUTO TAG 
       /// </summary>
        public static string _sTurnGate3AutoAddr;

       /// <summary>
       /// TURN GAT3 ON TAG 
       /// </summary>
        public static string _sTurnGate3OnAddr;

       /// <summary>
       /// TURN GAT3 STATUS TAG 
       /// </summary>
        public static string _sTurnGate3StatusAddr;

       /// <summary>
       /// TURN GAT4 AUTO TAG 
       /// </summary>
        public static string _sTurnGate4AutoAddr;

       /// <summary>
       /// TURN GAT4 ON TAG 
       /// </summary>
        public static string _sTurnGate4OnAddr;

       /// <summary>
       /// TURN GAT4 STATUS TAG 
       /// </summary>
        public static string _sTurnGate4StatusAddr;
        #endregion

        #region FW RV
        /// <summary>
        /// FW RV EXTRA PLC
        /// </summary>
        public static bool _bFwRvExtraPLC;

        /// <summary>
        /// FW RV EXTERNAL PLC
        /// </summary>
        public static bool _bFwRvExternalPLC;

       /// <summary>
       /// FW RV TITLE
       /// </summary>
        public static string _sFwRvTitle;

       /// <summary>
       /// FW RV PLC NO
       /// </summary>
        public static int _iFwRvPlcNo;

       /// <summary>
       /// FW RV AUTO TAG
       /// </summary>
        public static string _sFwRvAutoAddr;

       /// <summary>
       /// FW RV 보이는 방향
       /// </summary>
        public static bool _bFwRvUpStatus;

       /// <summary>
       /// FW RV FW SET TAG
       /// </summary>
        public static string _sFwRvFwAddr;

       /// <summary>
       /// FW RV RV SET TAG
       /// </summary>
        public static string _sFwRvRvAddr;

       /// <summary>
       /// FW RV STOP TAG
       /// </summary>
        public static string _sFwRvStopAddr;

       /// <summary>
       /// FW RV FW STATUS TAG
       /// </summary>
        public static string _sFwRvFwStatusAddr;

       /// <summary>
       /// FW RV RV STATUS TAG
       /// </summary>
        public static string _sFwRvRvStatusAddr;
        #endregion

        #endregion

        #region CREATE EVENT

        #region XGT TAG ADDR RESET
        /// <summary>
       /// XGT PLC TAG ADDRESS RESET
       /// </summary>
       public delegate void dgResetTagAddr();
       /// <summary>
       /// Raised through ResetTagAddr so handlers can reload tag addresses. Because it is static,
       /// forms that subscribe must unsubscribe when they close.
       /// </summary>
       public static event dgResetTagAddr ResetTagAddr_EVENT;

       /// <summary>
       /// XGT PLC TAG ADDRESS RESET
       /// </summary>
       public static void ResetTagAddr()
       {
           // Raising the event when nobody has subscribed would throw, so the null check is
           // needed. It reads the static field twice, so a handler removed in between on another
           // thread could still cause a failure.
           if (ResetTagAddr_EVENT != null)
           {
               // Handlers run one after another on the caller's thread.
               ResetTagAddr_EVENT();
           }
       }
        #endregion

       #region TRIP MESSAGE
       /// <summary>
       /// TripMess_EVENT
       /// </summary>
       /// <param name="sMess"></param>
       public delegate void dgTripMess(string sMess);
       /// <summary>
       /// Static event: subscribers stay referenced for the life of the process unless they
       /// unsubscribe.
       /// </summary>
       public static event dgTripMess TripMess_EVENT;

       /// <summary>
       /// TripMess_EVENT_1
       /// </summary>
       /// <param name="sMess"></param>
       public delegate void dgTripMess_1(string sMess);
       /// <summary>
       /// A second, separate trip-message channel with the same signature. Raising one does not
       /// raise the other.
       /// </summary>
       public static event dgTripMess_1 TripMess_EVENT_1;

       /// <summary>
       /// TRIP MESSAGE
       /// </summary>
       /// <param name="sMess"></param>
       public static void TripMessage(string sMess)
       {
           // Without subscribers the message is dropped without notice.
           if (TripMess_EVENT != null)
           {
               TripMess_EVENT(sMess);
           }
       }

       /// <summary>
       /// TRIP MESSAGE
       /// </summary>
       /// <param name="sMess"></param>
       public static void TripMessage_1(string sMess)
       {
           // Without subscribers the message is dropped without notice.
           if (TripMess_EVENT_1 != null)
           {
               TripMess_EVENT_1(sMess);
           }
       }

       #endregion

        #endregion

        #region 각 CONTROL 별 FUNCTION

        #region CONVERTING FUNCTION

       /// <summary>
       /// Int Convert
       /// </summary>
       /// <param name="objData">Convert 객체</param>
       /// <returns>Convert Int</returns>
        public static int ToInt(object objData)
        {
            // For a string, empty or whitespace-only text becomes 0 instead of a FormatException.
            // Other text goes to Convert, which throws on non-numeric input or on values outside
            // the int range.
            if (objData != null && objData.GetType() == typeof(string))
            {
                // The null test in this inner branch can never be true, because the outer
                // condition already excludes null.
                if (objData == null || ((string)objData).Trim() == "")
                    return 0;
                else
                    return Convert.ToInt32(objData);
            }
            else
            {
                // A null object gives 0. Non-string values go to Convert, which throws if the type
                // is not convertible or the value is out of range.
                if (objData == null)
                    return 0;
                else
                    return Convert.ToInt32(objData);
            }
        }

       /// <summary>
       /// Int Convert
       /// </summary>
       /// <param name="objData">Convert 객체</param>
       /// <returns>Convert Int</returns>
        public static int ToInt32(object objData)
        {
            // Same rules as ToInt: blank strings and null give 0, and anything else goes through
            // Convert.ToInt32.
            if (objData != null && objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                    return 0;
                else
                    return Convert.ToInt32(objData);
            }
            else
            {
                if (objData == null)
                    return 0;
                else
                    return Convert.ToInt32(objData);
            }
        }

       /// <summary>
       /// Int16 Convert
       /// </summary>
       /// <param name="objData">Convert 객체</param>
       /// <returns>Convert Int16</returns>
        public static int ToInt16(object objData)
        {
            // Blank or null input gives 0. Conversion uses the 16-bit range, so values outside
            // -32768..32767 throw before they are widened to the int return.
            if (objData != null && objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                    return 0;
                else
                    return Convert.ToInt16(objData);
            }
            else
            {
                if (objData == null)
                    return 0;
                else
                    return Convert.ToInt16(objData);
            }
        }

       /// <summary>
       /// Single Convert
       /// </summary>
       /// <param name="objData">Convert 객체</param>
       /// <returns>Convert Single</returns>
        public static float ToSingle(object objData)
        {
            // Blank or null input gives 0. Parsing follows the current culture's number format.
            if (objData != null && objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                    return 0;
                else
                    return Convert.ToSingle(objData);
            }
            else
            {
                if (objData == null)
                    return 0;
                else
                    return Convert.ToSingle(objData);
            }
        }

       /// <summary>
       /// Double Convert
       /// </summary>
       /// <param name="objData">Convert 객체</param>
       /// <returns>Convert Double</returns>
        public static double ToDouble(object objData)
        {
            // Blank or null input gives 0. Strings are parsed with the current culture, so the
            // decimal separator depends on the machine locale.
            if (objData != null && objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                    return 0;
                else
                    return Convert.ToDouble(objData);
            }
            else
            {
                if (objData == null)
                    return 0;
                else
                    return Convert.ToDouble(objData);
            }
        }

       /// <summary>
       /// Decimal Convert
       /// </summary>
       /// <param name="objData">Convert 객체</param>
       /// <returns>Convert Decimsal</returns>
        public static decimal ToDecimal(object objData)
        {
            // Blank or null input gives 0. Decimal keeps exact base-10 digits; larger magnitudes
            // outside its range throw.
            if (objData != null && objData.GetType() == typeof(string))
            {
                if (objData == null || ((string)objData).Trim() == "")
                    return 0;
                else
                    return Convert.ToDecimal(objData);
            }
            else
            {
                if (objData == null)
                    return 0;
                else
                    return Convert.ToDecimal(objData);
            }
        }
        #endregion

       /// <summary>
       /// 소수점
       /// </summary>
       /// <param name="iX">실수</param>
       /// <param name="iY">지수</param>
       /// <returns></returns>
        public static decimal MyPow(int iX, int iY)
        {
            // Any base raised to the power 0 gives 1, and this check runs before the zero-base
            // check, so MyPow(0, 0) returns 1.
            if (iY == 0)
                return 1;
            if (iX == 0)
                return 0;

            // Repeated multiplication in decimal. Example: MyPow(10, 3) is 10*10*10 = 1000. A
            // result beyond the decimal range throws OverflowException.
            decimal fValue = iX;

            // The loop starts at 1 because fValue already holds one factor, so it runs iY - 1
            // times.
            for (int i = 1; i < iY; i++)
            {
                fValue *= iX;
            }
            return fValue;
        }

        #region SkinDialog ( Dlg )
       /// <summary>
       /// Skin Meg Box 호출 함수
       /// </summary>
       /// <param name="sMsg">내용</param>
       /// <param name="sTitle">제목</param>
       /// <returns></returns>
        public static DialogResult SkinDialog(string sMsg, string sTitle)
        {

            // The shared _clsDlgBox is replaced for each call and cleared after the dialog closes,
            // so it is non-null only while a dialog is open.
            _clsDlgBox = Dlg.Instance(sMsg, sTitle, Dlg.DlgButton.OK, Dlg.DlgIcon.Information);
            // Turns off the dialog's close box, so the dialog must be dismissed with its buttons.
            _clsDlgBox.CLOSEBOX = false;
            // Modal, so this blocks the calling UI thread until the user answers.
            DialogResult dlgResult = _clsDlgBox.ShowDialog();

            // Dispose runs before returning, so the result is copied out first. The dialog object
            // must not be used after this.
            _clsDlgBox.Dispose();
            _clsDlgBox = null;

            return dlgResult;
        }

       /// <summary>
       /// Skin Meg Box 호출 함수
       /// </summary>
       /// <param name="sMsg">내용</param>
       /// <param name="sTitle">제목</param>
       /// <param name="bCulture">내용, 타이틀의 각국 언어 표시 여부</param>
       /// <returns></returns>
        public static DialogResult SkinDialog(string sMsg, string sTitle, bool bCulture)
        {

            // bCulture is passed on to Dlg and controls whether the message and title are shown
            // per language; otherwise this is the same as the two-argument form.
            _clsDlgBox = Dlg.Instance(sMsg, sTitle, Dlg.DlgButton.OK, Dlg.DlgIcon.Information, bCulture);
            _clsDlgBox.CLOSEBOX = false;
            DialogResult dlgResult = _clsDlgBox.ShowDialog();

            _clsDlgBox.Dispose();
            _clsDlgBox = null;

            return dlgResult;
        }

        /// <summary>
        /// Skin Meg Box 호출 함수
        /// </summary>
        /// <param name="sMsg"></param>
        /// <param name="sTitle"></param>
        /// <param name="dlgBtn"></param>
        /// <param name="dlgIcon"></param>
       /// <returns></returns>
        public static DialogResult SkinDialog(string sMsg, string sTitle, Dlg.DlgButton dlgBtn, Dlg.DlgIcon dlgIcon)
        {

            // The caller chooses the buttons and icon, so the returned DialogResult depends on the
            // button set.
            _clsDlgBox = Dlg.Instance(sMsg, sTitle, dlgBtn, dlgIcon);
            _clsDlgBox.CLOSEBOX = false;
            DialogResult dlgResult = _clsDlgBox.ShowDialog();

            _clsDlgBox.Dispose();
            _clsDlgBox = null;

            return dlgResult;
        }

        /// <summary>
        /// Skin Meg Box 호출 함수
        /// </summary>
        /// <param name="sMsg"></param>
        /// <param name="sTitle"></param>
        /// <param name="dlgBtn"></param>
        /// <param name="dlgIcon"></param>
        /// <param name="bCulture"></param>
        /// <returns></returns>
        public static DialogResult SkinDialog(string sMsg, string sTitle, Dlg.DlgButton dlgBtn, Dlg.DlgIcon dlgIcon, bool bCulture)
        {

            // Full form with caller-chosen buttons, icon and culture display. The same
            // dispose-and-clear order applies.
            _clsDlgBox = Dlg.Instance(sMsg, sTitle, dlgBtn, dlgIcon, bCulture);
            _clsDlgBox.CLOSEBOX = false;
            DialogResult dlgResult = _clsDlgBox.ShowDialog();

            _clsDlgBox.Dispose();
            _clsDlgBox = null;

            return dlgResult;
        }
        #endregion

        #region ENET WRITE & READ FUNCTION
        #region ENET WRITE

        /// <summary>
        /// ENet Write 함수
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="Value">값</param>
       public static void Write(string Addr, byte[] Value)
       {
           Write(Addr, Value, false);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void Write(string Addr, byte[] Value, bool bExternalPlc)
       {
           // External writes are skipped when _clsExternalENet is null, yet the write is still
           // logged below. The log does not prove the value reached a controller.
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, Value);
               }
           }
           else
           {
               // The main controller has no null check, so _clsENet must be set before any
               // non-external write, and _clsLogMess before any logged call.
               _clsENet.Write(Addr, Value);
           }

           // Byte arrays are logged by address only, with no value.
           _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE", false, true);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       public static void Write(string Addr, int Value)
       {
           Write(Addr, Value, false);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void Write(string Addr, int Value, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, Value);
               }
           }
           else
           {
               _clsENet.Write(Addr, Value);
           }

           _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE(" + Value.ToString() + ")", false, true);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="fValue">값</param>
       public static void Write(string Addr, float fValue)
       {
           Write(Addr, fValue, false);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="fValue">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void Write(string Addr, float fValue, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, fValue);
               }
           }
           else
           {
               _clsENet.Write(Addr, fValue);
           }

           _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE(" + fValue.ToString() + ")", false, true);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="fValue">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       /// <param name="bMsgCheck">메세지 로그 표시여부</param>
       public static void Write(string Addr, float fValue, bool bExternalPlc, bool bMsgCheck)
       {
           // This overload lets the caller turn logging off, for example for writes repeated on a
           // timer. The write itself always happens.
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, fValue);
               }
           }
           else
           {
               _clsENet.Write(Addr, fValue);
           }

           // Logging is controlled only by bMsgCheck. There is no system-check address exception
           // here.
           if (bMsgCheck)
               _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE(" + fValue.ToString() + ")", false, true);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       public static void Write(string Addr, int[] Value)
       {
           Write(Addr, Value, false);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void Write(string Addr, int[] Value, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, Value);
               }
           }
           else
           {
               _clsENet.Write(Addr, Value);
           }

           _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE", false, true);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       public static void Write(string Addr, string Value)
       {
           Write(Addr, Value, false);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void Write(string Addr, string Value, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, Value);
               }
           }
           else
           {
               _clsENet.Write(Addr, Value);
           }

           _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE(" + Value + ")", false, true);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       public static void Write(string Addr, string[] Value)
       {
           Write(Addr, Value, false);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void Write(string Addr, string[] Value, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, Value);
               }
           }
           else
           {
               _clsENet.Write(Addr, Value);
           }

           _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE", false, true);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       public static void Write(string[] Addr, int[] Value)
       {
           Write(Addr, Value, false);
       }

       /// <summary>
       /// ENet Write 함수
       /// </summary>
       /// <param name="Addr">변수명</param>
       /// <param name="Value">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void Write(string[] Addr, int[] Value, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.Write(Addr, Value);
               }
           }
           else
           {
               _clsENet.Write(Addr, Value);
           }

           // The address argument is an array, so it is concatenated as an object here, not as a
           // list of its addresses.
           _clsLogMess.Mess("ENet ADDR(" + Addr + ") - WRITE", false, true);
       }
       #endregion
        #region ENET READ

        /// <summary>
        /// ENet Read 함수(BOOL)
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <returns>BOOL</returns>
        public static bool BitRead(string sAddr)
        {
            return BitRead(sAddr, false);
        }

        /// <summary>
        /// ENet Read 함수(BOOL)
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <param name="bExternalPlc">외부PLC 사용유무</param>
        /// <returns>BOOL</returns>
        public static bool BitRead(string sAddr, bool bExternalPlc)
        {
            // A missing external controller reads as false instead of throwing. A caller cannot
            // tell an absent controller from an off bit.
            if (bExternalPlc)
            {
                if (_clsExternalENet != null)
                {
                    return _clsExternalENet.BitRead(sAddr);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // This path throws if _clsENet has not been assigned.
                return _clsENet.BitRead(sAddr);
            }
        }

        /// <summary>
        /// ENet Read 함수(INT)
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <returns>INT</returns>
        public static int WordRead(string sAddr)
        {
            return WordRead(sAddr, false);
        }

        /// <summary>
        /// ENet Read 함수(INT)
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <param name="bExternalPlc">외부PLC 사용유무</param>
        /// <returns>INT</returns>
        public static int WordRead(string sAddr, bool bExternalPlc)
        {
            // A missing external controller reads as 0, which looks the same as a real zero.
            if (bExternalPlc)
            {
                if (_clsExternalENet != null)
                {
                    return _clsExternalENet.WordRead(sAddr);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return _clsENet.WordRead(sAddr);
            }
        }

       /// <summary>
       /// ENet Read 함수(INT)
       /// </summary>
       /// <param name="iAddr">변수명</param>
       /// <returns>INT</returns>
       public static int WordRead(int iAddr)
       {
           return WordRead(iAddr, false);
       }

       /// <summary>
       /// ENet Read 함수(INT)
       /// </summary>
       /// <param name="iAddr">변수명</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       /// <returns>INT</returns>
       public static int WordRead(int iAddr, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   // Integer word addresses are built as "DW" plus the number. Example: 35 reads
                   // "DW35".
                   return _clsExternalENet.WordRead("DW" + iAddr.ToString());
               }
               else
               {
                   return 0;
               }
           }
           else
           {
               return _clsENet.WordRead("DW" + iAddr.ToString());
           }
       }

       /// <summary>
       /// ENet Read 함수(INT UINT Type)
       /// </summary>
       /// <param name="sAddr">변수명</param>
       /// <returns>INT UINT Type</returns>
       public static int Uint_WordRead(string sAddr)
       {
           return Uint_WordRead(sAddr, false);
       }

       /// <summary>
       /// ENet Read 함수(INT UINT Type)
       /// </summary>
       /// <param name="sAddr">변수명</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       /// <returns>INT UINT Type</returns>
       public static int Uint_WordRead(string sAddr, bool bExternalPlc)
       {
           // Same behaviour as WordRead, but through the controller's unsigned word read. A
           // missing external controller still gives 0.
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   return _clsExternalENet.Uint_WordRead(sAddr);
               }
               else
               {
                   return 0;
               }
           }
           else
           {
               return _clsENet.Uint_WordRead(sAddr);
           }
       }

       /// <summary>
       /// ENet Read 함수(INT UINT Type)
       /// </summary>
       /// <param name="iAddr">변수명</param>
       /// <returns>INT UINT Type</returns>
       public static int Uint_WordRead(int iAddr)
       {
           return Uint_WordRead(iAddr, false);
       }

       /// <summary>
       /// ENet Read 함수(INT UINT Type)
       /// </summary>
       /// <param name="iAddr">변수명</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       /// <returns>INT UINT Type</returns>
       public static int Uint_WordRead(int iAddr, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   return _clsExternalENet.Uint_WordRead("DW" + iAddr.ToString());
               }
               else
               {
                   return 0;
               }
           }
           else
           {
               return _clsENet.Uint_WordRead("DW" + iAddr.ToString());
           }
       }

        /// <summary>
        /// ENet Read 함수(LONG)
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <returns>LONG</returns>
        public static long DWordRead(string Addr)
        {
            return DWordRead(Addr, false);
        }

        /// <summary>
        /// ENet Read 함수(LONG)
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="bExternalPlc">외부PLC 사용유무</param>
        /// <returns>LONG</returns>
        public static long DWordRead(string Addr, bool bExternalPlc)
        {
            // A missing external controller returns 0 for a double-word read.
            if (bExternalPlc)
            {
                if (_clsExternalENet != null)
                {
                    return _clsExternalENet.DWordRead(Addr);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return _clsENet.DWordRead(Addr);
            }
        }

        /// <summary>
        /// ENet Read 함수(FLOAT)
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <returns>FLOAT</returns>
        public static float RealRead(string Addr)
        {
            return RealRead(Addr, false);
        }

        /// <summary>
        /// ENet Read 함수(FLOAT)
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="bExternalPlc">외부PLC 사용유무</param>
        /// <returns>FLOAT</returns>
        public static float RealRead(string Addr, bool bExternalPlc)
        {
            // A missing external controller returns 0.0 for a real read.
            if (bExternalPlc)
            {
                if (_clsExternalENet != null)
                {
                    return _clsExternalENet.RealRead(Addr);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return _clsENet.RealRead(Addr);
            }
        }
        #endregion
        #region ENET BIT WRITE

        /// <summary>
        /// ENet Bit Write 함수
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <param name="bValue">값</param>
        public static void BitWrite(string sAddr, bool bValue)
       {
           BitWrite(sAddr, bValue, false);
       }

       /// <summary>
       /// ENet Bit Write 함수
       /// </summary>
       /// <param name="sAddr">변수명</param>
       /// <param name="bValue">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void BitWrite(string sAddr, bool bValue, bool bExternalPlc)
       {
           // The controller API takes an int, so true maps to 1 and false to 0.
           int iValue;

           if (bValue)
               iValue = 1;
           else
               iValue = 0;
           if(bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.BitWrite(sAddr, iValue);
               }
           }
           else
           {
               _clsENet.BitWrite(sAddr, iValue);
           }

           // The system-check address is never logged by this overload. Every other bit write is
           // logged even when the external controller is missing.
           if (sAddr != _sSystemCheck)
           {
               
               _clsLogMess.Mess("ENet ADDR(" + sAddr + ") - Bit Write(" + bValue.ToString() + ")", false, true);
           }
       }

       /// <summary>
       /// ENet Bit Write 함수
       /// </summary>
       /// <param name="sAddr">변수명</param>
       /// <param name="bValue">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       /// <param name="bMsgCheck">메세지 로그 표시여부</param>
       public static void BitWrite(string sAddr, bool bValue, bool bExternalPlc, bool bMsgCheck)
       {
           int iValue;

           if (bValue)
               iValue = 1;
           else
               iValue = 0;
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.BitWrite(sAddr, iValue);
               }
           }
           else
           {
               _clsENet.BitWrite(sAddr, iValue);
           }

           // Both conditions must hold: logging is requested and the address is not the
           // system-check address.
           if (bMsgCheck && sAddr != _sSystemCheck)
           {
               _clsLogMess.Mess("ENet ADDR(" + sAddr + ") - Bit Write(" + bValue.ToString() + ")", false, true);
           }
       }
        #endregion
        #region ENET WORD WRITE

        /// <summary>
        /// ENet Word Write 함수
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <param name="iValue">값</param>
        public static void WordWrite(string sAddr, int iValue)
       {
           WordWrite(sAddr, iValue, false);
       }

       /// <summary>
       /// ENet Word Write 함수
       /// </summary>
       /// <param name="sAddr">변수명</param>
       /// <param name="iValue">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void WordWrite(string sAddr, int iValue, bool bExternalPlc)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.WordWrite(sAddr, iValue);
               }
           }
           else
           {
               _clsENet.WordWrite(sAddr, iValue);
           }

           _clsLogMess.Mess("ENet ADDR(" + sAddr + ") - WRITE(" + iValue.ToString() + ")", false, true);
       }

       /// <summary>
       /// ENet Word Write 함수
       /// </summary>
       /// <param name="sAddr">변수명</param>
       /// <param name="iValue">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       /// <param name="bMsgCheck">메세지 로그 표시여부</param>
       public static void WordWrite(string sAddr, int iValue, bool bExternalPlc, bool bMsgCheck)
       {
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.WordWrite(sAddr, iValue);
               }
           }
           else
           {
               _clsENet.WordWrite(sAddr, iValue);
           }

           // Writes always happen; only the log line depends on bMsgCheck.
           if (bMsgCheck)
               _clsLogMess.Mess("ENet ADDR(" + sAddr + ") - WRITE(" + iValue.ToString() + ")", false, true);
       }

       /// <summary>
       /// ENet Word Write 함수
       /// </summary>
       /// <param name="iAddr">변수명</param>
       /// <param name="iValue">값</param>
       public static void WordWrite(int iAddr, int iValue)
       {
           WordWrite(iAddr, iValue, false);
       }

       /// <summary>
       /// ENet Word Write 함수
       /// </summary>
       /// <param name="iAddr">변수명</param>
       /// <param name="iValue">값</param>
       /// <param name="bExternalPlc">외부PLC 사용유무</param>
       public static void WordWrite(int iAddr, int iValue, bool bExternalPlc)
       {
           // Builds the "DW" address the same way as WordRead(int). The log line shows the built
           // address, for example "ENet ADDR(DW10) - WRITE(5)".
           if (bExternalPlc)
           {
               if (_clsExternalENet != null)
               {
                   _clsExternalENet.WordWrite("DW" + iAddr.ToString(), iValue);
               }
           }
           else
           {
               _clsENet.WordWrite("DW" + iAddr.ToString(), iValue);
           }

           _clsLogMess.Mess("ENet ADDR(DW" + iAddr.ToString() + ") - WRITE(" + iValue.ToString() + ")", false, true);
       }
        #endregion
        #endregion

        #region ENET WRITE & READ FUNCTION


        #region ENET WRITE

        /// <summary>
        /// ExtraENet Write 함수
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="Value">값</param>
        public static void ExtraWrite(string Addr, byte[] Value)
        {
            // Extra writes happen only when the extra controller is enabled by _bExtraEPLC and its
            // object exists; otherwise the call does nothing. Unlike the main and external writes,
            // nothing is logged here.
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    // The same write to the extra controller is sent three times in a row. Any
                    // change to the count must be made in every ExtraWrite, ExtraBitWrite and
                    // ExtraWordWrite overload, which all repeat it.
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                }
            }
        }

        /// <summary>
        /// ExtraENet Write 함수
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="Value">값</param>
        public static void ExtraWrite(string Addr, int Value)
        {
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                }
            }
        }

        /// <summary>
        /// ExtraENet Write 함수
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <param name="fValue">값</param>
        public static void ExtraWrite(string sAddr, float fValue)
        {
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    _clsExtraENet.Write(sAddr, fValue);
                    _clsExtraENet.Write(sAddr, fValue);
                    _clsExtraENet.Write(sAddr, fValue);
                }
            }
        }

        /// <summary>
        /// ExtraENet Write 함수
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="Value">값</param>
        public static void ExtraWrite(string Addr, int[] Value)
        {
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                }
            }
        }

        /// <summary>
        /// ExtraENet Write 함수
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="Value">값</param>
        public static void ExtraWrite(string Addr, string Value)
        {
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                }
            }
        }

        /// <summary>
        /// ExtraENet Write 함수
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="Value">값</param>
        public static void ExtraWrite(string Addr, string[] Value)
        {
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                }
            }
        }

        /// <summary>
        /// ExtraENet Write 함수
        /// </summary>
        /// <param name="Addr">변수명</param>
        /// <param name="Value">값</param>
        public static void ExtraWrite(string[] Addr, int[] Value)
        {
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                    _clsExtraENet.Write(Addr, Value);
                }
            }
        }
        #endregion
        #region ENET BIT WRITE

        /// <summary>
        /// ExtraENet Bit Write 함수
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <param name="bValue">값</param>
        public static void ExtraBitWrite(string sAddr, bool bValue)
        {
            // A disabled or missing extra controller makes this a no-op, with no error and no log.
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    int iValue;

                    if (bValue)
                        iValue = 1;
                    else
                        iValue = 0;

                    // Booleans are sent as 1 or 0, the same way as the main BitWrite.
                    _clsExtraENet.BitWrite(sAddr, iValue);
                    _clsExtraENet.BitWrite(sAddr, iValue);
                    _clsExtraENet.BitWrite(sAddr, iValue);
                }
            }
        }
        #endregion
        #region ENET WORD WRITE

        /// <summary>
        /// ExtraENet Word Write 함수
        /// </summary>
        /// <param name="sAddr">변수명</param>
        /// <param name="iValue">값</param>
        public static void ExtraWordWrite(string sAddr, int iValue)
        {
            // Silently does nothing unless _bExtraEPLC is set and _clsExtraENet is not null.
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    _clsExtraENet.WordWrite(sAddr, iValue);
                    _clsExtraENet.WordWrite(sAddr, iValue);
                    _clsExtraENet.WordWrite(sAddr, iValue);
                }
            }
        }

        /// <summary>
        /// ExtraENet Word Write 함수
        /// </summary>
        /// <param name="iAddr">변수명</param>
        /// <param name="iValue">값</param>
        public static void ExtraWordWrite(int iAddr, int iValue)
        {
            if (_bExtraEPLC)
            {
                if (_clsExtraENet != null)
                {
                    // Integer addresses are turned into word addresses by prefixing "DW". Example:
                    // 120 becomes "DW120".
                    _clsExtraENet.WordWrite("DW" + iAddr.ToString(), iValue);
                    _clsExtraENet.WordWrite("DW" + iAddr.ToString(), iValue);
                    _clsExtraENet.WordWrite("DW" + iAddr.ToString(), iValue);
                }
            }
        }
        #endregion
        #endregion

        #region 각 CONTROL별 CLEAR MEMEMORY

        #region 아날로그함수, 더블클릭, 레벨계전송율그래프
        /// <summary>
        /// AMETER MEM CLEAR
        /// </summary>
        public static void Clear_AMeterMem()
        {
            // Resets the analog-meter settings to false, empty or 0 before a control loads its own
            // values. _blnAMeterSet is not reset here.
            _bAMeterExternalPLC = false;
            _blnAMeterOnOffTime = false;
            _sAMeterTitle = "";
            _iAMeterPlcNo = 0;
            _sAMeterActAddr = "";
            _sAMeterSetAddr = "";
            _sAMeterLowSetAddr = "";
            _sAMeterHighAddr = "";
            _sAMeterLowAddr = "";
            _sAMeterFormat = "";
            _sAMeterOnAddr = "";
            _sAMeterOffAddr = "";
        }
        #endregion
        #region DAMPER
        /// <summary>
        /// DAMPER MEM CLEAR
        /// </summary>
        public static void Clear_DamperMem()
        {
            // Clears the damper settings. _iDamperType is not reset by this method.
            _bDamperExtraPLC = false;
            _bDamperExternalPLC = false;
            _bSelectWin = false;
            _bDamperBatcher = false;
            _sDamperTitle = "";
            _sACmdTitle = "";
            _sBCmdTitle = "";
            _iDamperPlcNo = 0;
            _sDamperAutoAddr = "";
            _sDamperBinAddr = "";
            _sDamperSiloAddr = "";
            _sDamperBinStatusAddr = "";
            _sDamperSiloStatusAddr = "";
        }
        #endregion


        #region MA ON OFF
        /// <summary>
        /// MA ON OFF MEM CLEAR
        /// </summary>
        public static void Clear_MAOnOffMem()
        {
            // Clears all the MA ON OFF settings, including the auto tag.
            _bMAOnOffExtraPLC = false;
            _bMAOnOffExternalPLC = false;
            _bMAOnOffPush = false;
            _bMAOnOffOpen = false;
            _sMAOnOffTitle = "";
            _sMAOnOffOnText = "";
            _sMAOnOffOffText = "";
            _iMAOnOffPlcNo = 0;
            _sMAOnOffAutoAddr = "";
            _sMAOnOffOnAddr = "";
            _sMAOnOffOffAddr = "";
            _sMAOnOffStatusAddr = "";
        }
        #endregion

        #region M ON OFF
        /// <summary>
        /// M ON OFF MEM CLEAR
        /// </summary>
        public static void Clear_MOnOffMem()
        {
            // Same as the MA reset, but this group has no auto tag.
            _bMOnOffExtraPLC = false;
            _bMOnOffExternalPLC = false;
            _bMOnOffPush = false;
            _bMOnOffOpen = false;
            _sMOnOffTitle = "";
            _sMOnOffOnText = "";
            _sMOnOffOffText = "";
            _iMOnOffPlcNo = 0;
            _sMOnOffOnAddr = "";
            _sMOnOffOffAddr = "";
            _sMOnOffStatusAddr = "";
        }
        #endregion

        #region MIX ON OFF
        /// <summary>
        /// MIX ON OFF MEM CLEAR
        /// </summary>
        public static void Clear_MixOnOffMem()
        {
            // The mix group has no controller-selection flags, so only the title, the number and
            // the tags are reset.
            _sMixTitle = "";
            _iMixPlcNo = 0;
            _sMixKeyAddr = "";
            _sMixOnAddr = "";
            _sMixOffAddr = "";
            _sMixStatusAddr = "";
        }
        #endregion

        #region TURN HEAD
        /// <summary>
        /// TURN HEAD MEM CLEAR
        /// </summary>
        public static void Clear_TurnHeadMem()
        {
            // Clears every turn-head flag, number, tag and valve title.
            _bTurnHeadExtraPLC = false;
            _bTurnHeadExternalPLC = false;
            _iTurnHeadPlcNo = 0;
            _sTurnHeadAutoAddr = "";
            _sTurnHeadOffAddr = "";
            _sTurnHeadG1OnAddr = "";
            _sTurnHeadG2OnAddr = "";
            _sTurnHeadG3OnAddr = "";
            _sTurnHeadS1OnAddr = "";
            _sTurnHeadS2OnAddr = "";
            _sTurnHeadS3OnAddr = "";
            _sTurnHeadG1StatusAddr = "";
            _sTurnHeadG2StatusAddr = "";
            _sTurnHeadG3StatusAddr = "";
            _sTurnHeadS1StatusAddr = "";
            _sTurnHeadS2StatusAddr = "";
            _sTurnHeadS3StatusAddr = "";
            _sTurnHeadFWSetAddr = "";
            _sTurnHeadRWSetAddr = "";
            _sTurnHeadG1Text = "";
            _sTurnHeadG2Text = "";
            _sTurnHeadG3Text = "";
            _sTurnHeadS1Text = "";
            _sTurnHeadS2Text = "";
            _sTurnHeadS3Text = "";
        }
        #endregion

        #region TURN GATE
        /// <summary>
        /// TURN GATE MEM CLEAR
        /// </summary>
        public static void Clear_TurnGateMem()
        {
            // Resets only the gate 1 and 2 tags and the main title. The gate 3 and 4 tags and the
            // per-gate titles keep their previous values.
            _bTurnGateExtraPLC = false;
            _bTurnGateExternalPLC = false;
            _iTurnGateTwo = 0;
            _sTurnGateTitle = "";
            _iTurnGatePlcNo = 0;
            _sTurnGateAutoAddr = "";
            _sTurnGateOnAddr = "";
            _sTurnGateStatusAddr = "";
            _sTurnGate2AutoAddr = "";
            _sTurnGate2OnAddr = "";
            _sTurnGate2StatusAddr = "";
        }
        #endregion

        #region FW RV
        /// <summary>
        /// FW RV MEM CLEAR
        /// </summary>
        public static void Clear_FwRvMem()
        {
            // Clears the FW RV settings, including the direction flag _bFwRvUpStatus.
            _bFwRvExtraPLC = false;
            _bFwRvExternalPLC = false;
            _sFwRvTitle = "";
            _iFwRvPlcNo = 0;
            _sFwRvAutoAddr = "";
            _bFwRvUpStatus = false;
            _sFwRvFwAddr = "";
            _sFwRvRvAddr = "";
            _sFwRvStopAddr = "";
            _sFwRvFwStatusAddr = "";
            _sFwRvRvStatusAddr = "";
        }
        #endregion
        #endregion

        #endregion



        #region 유틸리티

        /// <summary>
        /// image의 사이즈 변경
        /// </summary>
        /// <param name="sz">size of image</param>
        /// <param name="sImg">resize image</param>
        /// <returns></returns>
        public static Image GetThumbImage(Size sz, Image sImg)
        {

            // The thumbnail takes the full requested size however small the source is, so callers
            // always get a canvas of exactly sz; pixels outside the drawn rectangle stay
            // transparent.
            Bitmap img = new Bitmap(sz.Width, sz.Height);

            Rectangle Rect = new Rectangle();

            // Only a source smaller than sz in both directions is drawn at its own size. If either
            // side reaches or passes the target, it is scaled down to fit.
            if (sImg.Width < sz.Width && sImg.Height < sz.Height)
            {

                Rect.Width = sImg.Width;
                Rect.Height = sImg.Height;

            }

            else if ((long)sImg.Width * sz.Height >= (long)sImg.Height * sz.Width)
            {

                Rect.Width = sz.Width;
                // Integer arithmetic: the multiply runs before the divide, so the fraction is not
                // lost; the result is rounded down. sImg.Height * sz.Width is an int product and
                // can overflow for very large images.
                Rect.Height = sImg.Height * sz.Width / sImg.Width;


            }

            else

            {
                Rect.Width = sImg.Width * sz.Height / sImg.Height;

                Rect.Height = sz.Height;
            }



            // Centres the drawn rectangle. Example: a 100x50 rectangle in a 100x100 canvas gets X
            // = 0 and Y = 25; an odd leftover rounds down, so the extra pixel falls on the right
            // or bottom.
            Rect.X = (sz.Width - Rect.Width) / 2;

            Rect.Y = (sz.Height - Rect.Height) / 2;



            // The Graphics is disposed here. The returned bitmap is not, and belongs to the
            // caller.
            using (Graphics g = Graphics.FromImage(img))
            {

                g.DrawImage(sImg, Rect);

            }

            return img;

        }

        #endregion
    }
}
