/*
 * Hosts the main HMI window: the constructor applies culture text, and Load reads monitor settings
 * from IniApp.ini, moves and maximizes the window on the chosen screen, lays out the title-bar
 * buttons from the maximized width, and copies shared SQL, log and link objects from Program into
 * clsCommon and clsHMI. Other code reports through StatusMessage, which writes status-bar panel 6,
 * and StatusProgress, which drives a progress bar that the Resize handler keeps inside that panel.
 * The status bar works in two steps. A single click records which panel was hit in one of four
 * flags, and the following double-click reads those flags to open the system monitor, the IO view,
 * or, after a password dialog, the ENet station or caption form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PMSIniFile;
using PMSCommon;
using PMSCurture;

namespace HMI
{
	public partial class frmHMI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Armed by a click on the matching status bar panel and consumed by the next double-click.
		/// </summary>
		private bool				mblnEnetBlock     = false;
		/// <summary>
		/// Like mblnEnetBlock, this is cleared by every panel click and set again only when the
		/// Cnet panel is the one clicked. statusBar1_DoubleClick tests it first, so a Cnet arm
		/// opens the system monitor with no password prompt.
		/// </summary>
		private bool				mblnCnetBlock     = false;
		/// <summary>
		/// Set by a click on the IO panel. The following double-click then opens the IO view as a
		/// modal dialog, also without a password.
		/// </summary>
		private bool				mblnIOMon         = false;
		/// <summary>
		/// Set by a click on the Caption panel. With mblnEnetBlock it is one of the two flags that
		/// make the double-click ask for a password before opening anything.
		/// </summary>
		private bool				mblnCaption       = false;

        /// <summary>
        /// Set when a new status message is shown. miMsgCnt restarts at zero with each new message.
        /// </summary>
        private bool                mblnMsgChk        = false;
        private int                 miMsgCnt          = 0;

        /// <summary>
        /// True only between PROGRESS_START and PROGRESS_END.
        /// </summary>
        private bool mbProgressChk = false;
        /// <summary>
        /// Starts at the time the form object is built, so it holds a real time even before any
        /// progress run has begun.
        /// </summary>
        private DateTime mdtProgress = DateTime.Now;

        private bool mbReadPlcChk = false;
        private DateTime mdtReadPlc = DateTime.Now;

        /// <summary>
        /// Created in frmHMI_Load, so it is null until the form has loaded.
        /// </summary>
        private CyraTo.ToutchTag tTag;

        /// <summary>
        /// Required designer variable.
        /// </summary>

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the status bar
        /// directly. Load also hands this bar's Graphics and panel widths to Program.
        /// </summary>
        public System.Windows.Forms.StatusBar		statusBar1;
        /// <summary>
        /// statusBar1_PanelClick tells panels apart by comparing their Name property with fixed
        /// strings such as EnetStatus, CnetStatus, IO, Caption and CompanyPone, so a panel's Name
        /// must match one of those strings for its click to arm anything.
        /// </summary>
        private System.Windows.Forms.StatusBarPanel Company;
        private System.Windows.Forms.StatusBarPanel CompanyPone;
        private System.Windows.Forms.StatusBarPanel CurDate;
        private System.Windows.Forms.StatusBarPanel CurTime;
        /// <summary>
        /// StatusMessage and frmHMI_Resize reach the message text through Panels[6] by index rather
        /// than through this field, so they follow the panel's position, not this reference.
        /// </summary>
        private System.Windows.Forms.StatusBarPanel Message;
        /// <summary>
        /// The Enet and Cnet icon offsets computed in Load are sums of panel widths taken by index
        /// (panels 0 to 7, then panel 8), not read from these fields.
        /// </summary>
        private System.Windows.Forms.StatusBarPanel EnetStatus;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// The four lblShape labels are raised in Load with BringToFront, so they are drawn above
        /// the controls they overlap.
        /// </summary>
        private System.Windows.Forms.Label lblShapeUp;
        private System.Windows.Forms.Label lblShapeLeft;
        private System.Windows.Forms.Label lblShapeRight;
        private System.Windows.Forms.Label lblShapeDown;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.Label label257;
        private System.Windows.Forms.Label label273;
        private System.Windows.Forms.Label label281;
        private System.Windows.Forms.Label label282;
        private System.Windows.Forms.Label label295;
        private System.Windows.Forms.Label label298;
        private System.Windows.Forms.Label label299;
        private System.Windows.Forms.Label label303;
        private System.Windows.Forms.Label label305;
        private System.Windows.Forms.Label label306;
        private System.Windows.Forms.Label label309;
        private System.Windows.Forms.Label label312;
        private System.Windows.Forms.Label label314;
        private System.Windows.Forms.Label label317;
        private System.Windows.Forms.Button btnDataSet;
        private System.Windows.Forms.Label label330;
        private System.Windows.Forms.Label label342;
        private System.Windows.Forms.Label label343;
        private System.Windows.Forms.Label label356;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label376;
        private System.Windows.Forms.Label label378;
        private System.Windows.Forms.Label label384;
        private System.Windows.Forms.Label label386;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.Label lblTgl2_1;
        private System.Windows.Forms.Label lblTgl2_2;
        private System.Windows.Forms.Label lblTgl2_3;
        private System.Windows.Forms.Label lblTgl2_5;
        private System.Windows.Forms.Label lblTgl2_6;
        private System.Windows.Forms.StatusBarPanel Caption;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Label label395;
        private System.Windows.Forms.Label lblTgl2_7;
        private System.Windows.Forms.PictureBox pictureBox59;
        private System.Windows.Forms.StatusBarPanel PanelHogi;
        /// <summary>
        /// button1, btnRSup, picMinimize and picClose get their Left from the maximized form width
        /// in Load, so their x positions from InitializeComponent are replaced at run time.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnC4SiloCtrlData;
        private System.Windows.Forms.Button btnC3SiloCtrlData;
        private System.Windows.Forms.Button btnC2SiloCtrlData;
        private System.Windows.Forms.Button btnC1SiloCtrlData;
        private System.Windows.Forms.StatusBarPanel CnetStatus;
        private System.Windows.Forms.Button btnTurnHeader;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.StatusBarPanel IO;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.Label label229;
        private System.Windows.Forms.Label label230;
        private System.Windows.Forms.Label label235;
        private System.Windows.Forms.Label label238;
        private System.Windows.Forms.Label label397;
        private System.Windows.Forms.Label label345;
        private System.Windows.Forms.PictureBox pictureBox152;
        private System.Windows.Forms.PictureBox pictureBox151;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox148;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label389;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.Label label224;
        private System.Windows.Forms.Label label225;
        private System.Windows.Forms.Label label226;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.Label label234;
        private System.Windows.Forms.Label label236;
        private System.Windows.Forms.Label label237;
        private System.Windows.Forms.Label label240;
        private System.Windows.Forms.Label label241;
        private System.Windows.Forms.Label label253;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label251;
        private System.Windows.Forms.Label label269;
        private System.Windows.Forms.Label label287;
        private System.Windows.Forms.Label label359;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label361;
        private System.Windows.Forms.Label label362;
        private System.Windows.Forms.Label label366;
        private System.Windows.Forms.Label label375;
        private System.Windows.Forms.Label label377;
        private System.Windows.Forms.Label label379;
        private System.Windows.Forms.Label label381;
        private System.Windows.Forms.Label label383;
        private System.Windows.Forms.Label label400;
        private System.Windows.Forms.Button btnTrend;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lblTgl2_4;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label lblTgl2_8;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.Label label382;
        private System.Windows.Forms.Label label393;
        private System.Windows.Forms.Label label394;
        private System.Windows.Forms.Label label424;
        private System.Windows.Forms.Label label425;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label label231;
        private System.Windows.Forms.Label label233;
        private System.Windows.Forms.Label label239;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label266;
        private System.Windows.Forms.PictureBox pictureBox54;
        private System.Windows.Forms.PictureBox pictureBox74;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.PictureBox pictureBox51;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.PictureBox pictureBox57;
        private System.Windows.Forms.PictureBox pictureBox69;
        private System.Windows.Forms.Label label323;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.Label label242;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.PictureBox picMinimize;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox pictureBox55;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.PictureBox pictureBox64;
        private System.Windows.Forms.PictureBox pictureBox81;
        private System.Windows.Forms.PictureBox pictureBox73;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.PictureBox pictureBox88;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.PictureBox pictureBox90;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.Label label255;
        private System.Windows.Forms.Label label222;
        private System.Windows.Forms.Label label221;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.Label label218;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.Label label494;
        private System.Windows.Forms.PictureBox pictureBox189;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Label label324;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label310;
        private System.Windows.Forms.Label label307;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.PictureBox pictureBox117;
        private System.Windows.Forms.PictureBox pictureBox116;
        private System.Windows.Forms.PictureBox pictureBox115;
        private System.Windows.Forms.PictureBox pictureBox136;
        private System.Windows.Forms.PictureBox pictureBox135;
        private System.Windows.Forms.Label label243;
        private System.Windows.Forms.Label label268;
        private System.Windows.Forms.PictureBox pictureBox48;
        private System.Windows.Forms.Label label325;
        private System.Windows.Forms.Label label322;
        private System.Windows.Forms.Label label321;
        private System.Windows.Forms.Label label319;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.PictureBox pictureBox127;
        private System.Windows.Forms.PictureBox pictureBox126;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.PictureBox picAlarm;
        private System.Windows.Forms.PictureBox pictureBox118;
        private System.Windows.Forms.PictureBox pictureBox158;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.PictureBox pictureBox83;
        private System.Windows.Forms.Label label483;
        private System.Windows.Forms.Label label493;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label label244;
        private System.Windows.Forms.PictureBox pictureBox63;
        private System.Windows.Forms.PictureBox pictureBox72;
        private System.Windows.Forms.PictureBox pictureBox76;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.PictureBox pictureBox79;
        private System.Windows.Forms.Label label278;
        private System.Windows.Forms.Label label396;
        private System.Windows.Forms.PictureBox pictureBox84;
        private System.Windows.Forms.Button btnRSup;
        /// <summary>
        /// Shown only by a right-click on the CompanyPone panel. Its admin and meter-set items are
        /// re-checked just before each showing, from the current clsHMI flags.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem cmnusLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmnusSetComm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cmnusAMeterSet;
        private System.Windows.Forms.ToolStripMenuItem cmnusAdmin;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.Label label316;
        private System.Windows.Forms.Label label333;
        private System.Windows.Forms.PictureBox pictureBox111;
        private System.Windows.Forms.PictureBox pictureBox112;
        private System.Windows.Forms.Label label461;
        private System.Windows.Forms.Label label463;
        private System.Windows.Forms.Label label464;
        private System.Windows.Forms.Label label465;
        private System.Windows.Forms.Label label466;
        private System.Windows.Forms.Label label348;
        private System.Windows.Forms.Label label354;
        private System.Windows.Forms.Label label401;
        private System.Windows.Forms.Label label410;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.PictureBox pictureBox50;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label228;
        private System.Windows.Forms.Label label232;
        private System.Windows.Forms.Label label245;
        private System.Windows.Forms.Label label246;
        private System.Windows.Forms.Label label247;
        private System.Windows.Forms.Label label250;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label350;
        private System.Windows.Forms.Label label351;
        private System.Windows.Forms.Label label352;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label335;
        private System.Windows.Forms.Label label336;
        private System.Windows.Forms.Label label337;
        private System.Windows.Forms.Label label346;
        private PMSCtrl.AMeter3 aMeter32;
        private PMSCtrl.AMeter3 aMeter31;
        private System.Windows.Forms.PictureBox pictureBox68;
        private System.Windows.Forms.PictureBox pictureBox71;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.PictureBox pictureBox42;
        private PMSCtrl.AMeter3 aMeter116;
        private PMSCtrl.AMeter3 aMeter115;
        private PMSCtrl.AMeter3 aMeter114;
        private PMSCtrl.AMeter3 aMeter112;
        private PMSCtrl.AMeter3 aMeter111;
        private PMSCtrl.AMeter3 aMeter110;
        private PMSCtrl.AMeter3 aMeter19;
        private PMSCtrl.AMeter3 aMeter18;
        private PMSCtrl.AMeter3 aMeter17;
        private PMSCtrl.AMeter3 aMeter16;
        private PMSCtrl.AMeter3 aMeter15;
        private PMSCtrl.AMeter3 aMeter14;
        private PMSCtrl.AMeter3 aMeter13;
        private PMSCtrl.AMeter3 aMeter12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.PictureBox pictureBox77;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label38;
        private PMSCtrl.MyPictureBox myPictureBox1;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.PictureBox pictureBox102;
        private System.Windows.Forms.PictureBox pictureBox101;
        private System.Windows.Forms.PictureBox pictureBox100;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.Label label223;
        private System.Windows.Forms.Label label248;
        private System.Windows.Forms.Label label249;
        private System.Windows.Forms.Label label252;
        private System.Windows.Forms.Label label256;
        private System.Windows.Forms.PictureBox pictureBox52;
        private System.Windows.Forms.Label label258;
        private System.Windows.Forms.Label label254;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pictureBox56;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.ToolStripMenuItem cmnusLogView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label415;
        private System.Windows.Forms.Label label416;
        private System.Windows.Forms.Label label418;
        private System.Windows.Forms.Label label419;
        private System.Windows.Forms.Label label420;
        private System.Windows.Forms.Label label421;
        private System.Windows.Forms.Label label422;
        private System.Windows.Forms.PictureBox pictureBox175;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.ToolStripMenuItem cmnusReadPlcData;
        /// <summary>
        /// Shown and hidden by StatusProgress, and moved on every Resize so it sits inside the
        /// right end of the message panel.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem cmnusWritePlcData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox105;
        private System.Windows.Forms.PictureBox pictureBox103;
        private System.Windows.Forms.PictureBox pictureBox104;
        private System.Windows.Forms.PictureBox pictureBox179;
        private System.Windows.Forms.PictureBox pictureBox191;
        private System.Windows.Forms.PictureBox pictureBox92;
        private System.Windows.Forms.PictureBox pictureBox93;
        private System.Windows.Forms.Label label374;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.PictureBox pictureBox45;
        #region Constructor, Destructor, Initialization, Dispose
		/// <summary>
		/// The two ini reads come between InitializeComponent and SetXmlCultureText. Any FALSE or K
		/// setting is therefore already stored in CurtureXml._USE_CURTURE when the culture pass
		/// runs over the newly created controls.
		/// </summary>
		public frmHMI()
		{			
			InitializeComponent();

            // One IniFile serves both reads. Each call names the folder, the file, the FORM DESIGN
            // section and the key.
            IniFile iniApp = new IniFile();
            string strTemp = iniApp.Read("..\\INI\\", "IniApp.ini", "FORM DESIGN", "USE_CURTURE");
            // Only the exact text FALSE, in any letter case, turns culture text off. Any other
            // value leaves CurtureXml._USE_CURTURE as it was.
            if (strTemp.ToUpper() == "FALSE")
            {
                CurtureXml._USE_CURTURE = false;
            }

            // For example, USE_CURTURE=TRUE together with USE_CUR_CURTURE=k still ends with
            // culture text off, because k upper-cases to K and matches the second check.
            strTemp = iniApp.Read("..\\INI\\", "IniApp.ini", "FORM DESIGN", "USE_CUR_CURTURE");
            // A USE_CUR_CURTURE value of K also turns culture text off. Both checks run and
            // neither turns it back on, so either one alone is enough to disable it.
            if (strTemp.ToUpper() == "K")
            {
                CurtureXml._USE_CURTURE = false;
            }

            // Must run after InitializeComponent, because it works on the controls that
            // InitializeComponent creates.
            CurtureXml.SetXmlCultureText(this);
        }

        #endregion

        /// <summary>
        /// Runs when the form first loads, after the constructor has finished. The order inside is
        /// deliberate: the window is moved before it is maximized, the title-bar layout needs the
        /// maximized Width, and the icon offsets need the panel widths that InitializeComponent
        /// set.
        /// </summary>
        private void frmHMI_Load(object sender, System.EventArgs e)
		{
			PMSIniFile.IniFile	iniIP = new PMSIniFile.IniFile();

            //모니터 화면 표시 설정
            Screen[] sc;
            // The number of monitors alone decides between keeping the current position (one
            // screen) and choosing a screen (two or more).
            sc = Screen.AllScreens;
            // rc only holds the first screen's bounds for the comparison in the fallback branch.
            System.Drawing.Rectangle rc = new System.Drawing.Rectangle();
            // An empty HMI_SCR_NO fails the first test below and sends the choice to the fallback
            // branch.
            string strNo = iniIP.Read("..\\INI\\", "IniApp.ini", "FORM DESIGN", "HMI_SCR_NO");
            // With a single monitor the window keeps its designer position and is only maximized
            // there.
            if (sc.Length > 1)
            {
                // HMI_SCR_NO is 1-based. For example, "2" selects sc[1], and 0 or anything above
                // the screen count falls back to the branch below.
                if (strNo != "" && clsCommon.ToInt(strNo) >= 1 && clsCommon.ToInt(strNo) <= sc.Length)
                {
                    // Only Left and Top are moved, onto the chosen screen's top-left corner, and
                    // the size comes from the maximize that follows. For example, HMI_SCR_NO=2
                    // with a second monitor at Left 1920, Top 0 puts the form at (1920, 0).
                    this.Left = sc[Convert.ToInt16(strNo) - 1].Bounds.Left;
                    // Top is taken from the same screen as Left, so the form's corner lands
                    // exactly on that screen's corner.
                    this.Top = sc[Convert.ToInt16(strNo) - 1].Bounds.Top;
                }
                else
                {
                    // The fallback compares only the first and last screens and takes whichever
                    // lies further right. For example, with the first screen at Left 0 and the
                    // last at Left -1920, the window stays on the first screen.
                    rc = sc[0].Bounds;
                    if (rc.Left > sc[sc.Length - 1].Bounds.Left)
                    {
                        this.Left = sc[0].Bounds.Left;
                        this.Top = sc[0].Bounds.Top;
                    }
                    else
                    {
                        // Ties also land here. If the first and last screens share the same Left,
                        // the strict > test fails and the last screen is used.
                        this.Left = sc[sc.Length - 1].Bounds.Left;
                        this.Top = sc[sc.Length - 1].Bounds.Top;
                    }
                }
            }

            // Maximizing after Left and Top are set makes the window fill the monitor it was moved
            // onto.
            this.WindowState = FormWindowState.Maximized;
            // OptimizedDoubleBuffer makes the form paint through an off-screen buffer, which
            // reduces flicker when it redraws.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Must follow the maximize, since it uses the maximized Width. button1 sits at
            // Width-180, btnRSup and picMinimize at Width-64, and picClose at Width-35.
            button1.Left = this.Width - 180;
            // For example, a maximized Width of 1936 puts button1 at 1756, both btnRSup and
            // picMinimize at 1872, and picClose at 1901. btnRSup and picMinimize always share one
            // x position.
            btnRSup.Left = picMinimize.Left = button1.Left + 116;
            picClose.Left = picMinimize.Left + 29;
            // This runs after the constructor's culture pass, so this fixed text replaces whatever
            // text that pass gave lblTitle.
            lblTitle.Text = "한빛레미콘(중앙)";
            // Each BringToFront moves its control to the top of the z-order. After these four
            // calls lblShapeRight is frontmost and lblShapeUp lowest of the four, though all four
            // sit above the other controls of their parent.
            lblShapeUp.BringToFront();
			lblShapeLeft.BringToFront();
			lblShapeDown.BringToFront();
            lblShapeRight.BringToFront();

			int		w;
			int		iCnt;

			w = 0;
			// The first eight panel widths add up to the x offset where the Enet icon is drawn.
			// This assumes the status bar has at least nine panels, because panel 8 is read below.
			for(iCnt = 0; iCnt < 8 ; iCnt++)
			{
				// For example, if panels 0 to 7 are each 100 px wide, w ends at 800 and the Enet
				// icon is placed at x 800. Indexing past the last panel would throw
				// ArgumentOutOfRangeException.
				w +=  statusBar1.Panels[iCnt].Width;
            }


            // This Graphics is kept for the life of the form. Anything drawn through it is not
            // redrawn when the bar repaints.
            Program._STSBAR = statusBar1.CreateGraphics();
            Program._iENETICON_POS = w;
            // The Cnet icon sits one panel further right. With w at 800 and panel 8 at 60 px wide,
            // this offset is 860.
            Program._iCNETICON_POS = w + statusBar1.Panels[8].Width;


            CyraTo.MonitorTag.InitColor();

            // The touch tag is built with this form as its argument. statusBar1_DoubleClick later
            // writes its Admin property, so that path relies on Load having run.
            tTag = new CyraTo.ToutchTag(this);

			// These static hand-offs copy objects already set on Program into the shared HMI and
			// common classes. Forms opened later depend on them being set here.
			PMSCommon.clsCommon._SQL		  = Program._SQL;
            // A chained assignment, so the same Program._LOG_MESS reference goes to both
            // clsHMI._clsLogMess and clsCommon._LOG_MESS, and the two classes log through one
            // object.
            CyraTo.clsHMI._clsLogMess     = PMSCommon.clsCommon._LOG_MESS    = Program._LOG_MESS;
			// clsHMI receives the same ENet link that statusBar1_PanelClick checks for null before
			// arming the Enet panel.
			CyraTo.clsHMI._clsENet        = Program._ENet;
            // The height passed on is the one recorded on Program, not one measured from
            // statusBar1 here.
            CyraTo.clsHMI._iStatusBar_Height = Program._STSBAR_HEIGHT;
            // The external ENet link is passed on only when an external PLC is configured.
            // Otherwise clsHMI._clsExternalENet keeps whatever value it had.
            if (Program._bExternalPLC)
            {
                CyraTo.clsHMI._clsExternalENet = Program._ExternalENet;
            }
        }

        /// <summary>
        /// Recomputes the progress bar's position from the current panel widths each time the form
        /// size changes, so the bar follows the message panel.
        /// </summary>
        private void frmHMI_Resize(object sender, EventArgs e)
        {
            int w = 0;
            // Summing panels 0 to 6 gives the right edge of panel 6, the message panel. The
            // progress bar is right-aligned 10 px inside that edge.
            for (int iCnt = 0; iCnt < 7; iCnt++)
            {
                w += statusBar1.Panels[iCnt].Width;
            }
            // For example, panels 0 to 6 adding up to 1200 px with a 200 px wide bar give Left =
            // 1200 - 200 - 10 = 990.
            progressBar1.Left = w - progressBar1.Width - 10;
            // The bar sits 6 px below the status bar's top edge, in the form's coordinates.
            progressBar1.Top = statusBar1.Top + 6;
        }

        /// <summary>
        /// START sets Maximum and shows the bar. POS values must stay between Minimum and Maximum,
        /// or ProgressBar.Value throws ArgumentOutOfRangeException. END hides the bar. mdtProgress
        /// is stamped at both START and END.
        /// </summary>
        public void StatusProgress(PMSLogMessage.LogMessage.ProgressType pType, int iValue)
        {
            // A ProgressType value other than these three cases leaves the bar and both fields
            // unchanged.
            switch (pType)
            {
                case PMSLogMessage.LogMessage.ProgressType.Show:
                    // Value is not reset here, so a new run starts from wherever the last POS left
                    // it, clamped to the new Maximum only if the caller sends POS again.
                    this.progressBar1.Maximum = iValue;
                    progressBar1.Visible = true;
                    // BringToFront keeps the bar drawn above the status bar it overlaps at the
                    // position set by frmHMI_Resize.
                    progressBar1.BringToFront();
                    // mbProgressChk and mdtProgress are written here and again at End, so together
                    // they tell whether a run is in progress and when it last changed state.
                    mbProgressChk = true;
                    mdtProgress = DateTime.Now;
                    break;

                case PMSLogMessage.LogMessage.ProgressType.Value:
                    progressBar1.Value = iValue;
                    break;

                case PMSLogMessage.LogMessage.ProgressType.End:
                    // Hiding the bar leaves Value and Maximum as they were, and the next Show sets
                    // only Maximum.
                    progressBar1.Visible = false;
                    mbProgressChk = false;
                    mdtProgress = DateTime.Now;
                    break;
            }
        }

        /// <summary>
        /// For example, sending "Ready" twice sets the flags once. Sending "Ready", then "Busy",
        /// then "Ready" sets them three times, because each text differs from the one shown at that
        /// moment.
        /// </summary>
        public void StatusMessage(string strMess)
        {
            // Empty text and a repeat of the message already shown are ignored. A repeat therefore
            // does not restart miMsgCnt or set mblnMsgChk again.
            if (strMess != "" && this.statusBar1.Panels[6].Text != strMess)
            {
                this.statusBar1.Panels[6].Text = strMess;
                mblnMsgChk = true;
                miMsgCnt = 0;
            }
        }
        
		/// <summary>
		/// All four flags are cleared on every click, so a double-click acts only on the panel
		/// clicked last. A click on any other panel leaves none armed.
		/// </summary>
		private void statusBar1_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
		{
			mblnEnetBlock   = false;
			mblnCnetBlock   = false;
			mblnIOMon       = false;
			mblnCaption     = false;

            // The Enet panel is armed only when Program._ENet exists, so the station form is never
            // opened with no link.
            if (e.StatusBarPanel.Name == "EnetStatus" && Program._ENet != null)
			{   mblnEnetBlock = true;   return;}

            // Unlike Enet, Cnet is armed without checking that any link object exists.
            if (e.StatusBarPanel.Name == "CnetStatus")
			{	mblnCnetBlock = true;   return;}

			// The early returns skip the remaining Name tests. A right-click on these four panels
			// arms them just like a left-click, since e.Button is tested only for CompanyPone.
			if(e.StatusBarPanel.Name == "IO")
			{	mblnIOMon = true;		return;}

			if(e.StatusBarPanel.Name == "Caption")
			{	mblnCaption = true;		return;}

            //우측 버튼 메뉴 활성/비활성 체크
            if (e.StatusBarPanel.Name == "CompanyPone" && e.Button == MouseButtons.Right)
            {
                // Both items are cleared first, so when neither mode is on, the menu shows both
                // unchecked.
                cmnusAdmin.Checked = false;
                cmnusAMeterSet.Checked = false;
                // Admin wins when both modes are on. With _blnAdmin and _blnAMeterSet both true,
                // only cmnusAdmin ends up checked.
                if (CyraTo.clsHMI._blnAdmin)
                {
                    cmnusAdmin.Checked = true;
                    cmnusAMeterSet.Checked = false;
                }
                else if (CyraTo.clsHMI._blnAMeterSet)
                {
                    cmnusAMeterSet.Checked = true;
                    cmnusAdmin.Checked = false;
                }
                // The menu is shown at the top edge of the status bar, level with the clicked x
                // position.
                contextMenuStrip2.Show(this, e.X, statusBar1.Top);
            }
        }

		/// <summary>
		/// This depends on the flags set by the PanelClick that precedes the double-click. The Cnet
		/// and IO monitors open without a password, while Enet and Caption require one.
		/// </summary>
		private void statusBar1_DoubleClick(object sender, EventArgs e)
		{
            // The Cnet check comes first and returns at once, so the system monitor never goes
            // through the password path.
            if (mblnCnetBlock)
			{
                // The system monitor is modeless and not disposed here. Every double-click on the
                // Cnet panel opens another instance.
                System.Windows.Forms.Form frmSys = new CyraTo.frmSysMon();
                frmSys.ShowInTaskbar = false;
                frmSys.Show();
				return;
			}

			if(mblnIOMon)
			{
				// The IO view is modal, so this handler waits until it closes. It is disposed
				// explicitly because a form shown with ShowDialog is not disposed when it closes.
				System.Windows.Forms.Form	frmIOView = new CyraTo.frmIO();
				frmIOView.ShowInTaskbar = false;
				frmIOView.ShowDialog();
                frmIOView.Dispose();
				return;
			}

			// When no protected panel is armed, no password prompt is shown.
			if(!mblnEnetBlock && !mblnCaption)
				return;
			
			// The password form is modal, and its result alone decides whether either protected
			// form opens.
			System.Windows.Forms.Form	frmIOW = new PMSCommon.frmInputPW(true);

			// Any other result, such as Cancel from closing the dialog, ends the handler here
			// without opening either form.
			if(frmIOW.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;
			
			// Only one flag can be set after a click, so at most one of the two protected forms
			// opens.
			if(mblnEnetBlock)
			{
                // Program._ENet was non-null when the Enet flag was armed in
                // statusBar1_PanelClick. It is read again here and passed to the station form.
                System.Windows.Forms.Form frmEnetView = new CyraTo.frmENetStation(Program._ENet);
				frmEnetView.ShowInTaskbar = false;
				frmEnetView.ShowDialog();
                frmEnetView.Dispose();
			}

			if(mblnCaption)
			{
                // Modal and disposed on return, like the other dialogs opened here.
                PMSCommon.frmETCCaption frmCaption = new PMSCommon.frmETCCaption();
                frmCaption.ShowDialog();
                frmCaption.Dispose();

                // The caption dialog can change the admin or meter-set mode, so the touch tag and
                // the panel letter are refreshed afterwards. The letter is A for admin, M for
                // meter-set, and empty otherwise.
                tTag.Admin = CyraTo.clsHMI._blnAdmin;
                if (CyraTo.clsHMI._blnAdmin)
                {
                    Caption.Text = "A";
                }
                else if (CyraTo.clsHMI._blnAMeterSet)
                {
                    Caption.Text = "M";
                }
                else
                {
                    Caption.Text = "";
                }
			}
		}
    }
}
