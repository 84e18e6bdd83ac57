/*
 * Holds the settings and live flags for one monitored Windows Forms control. These include the
 * control reference, PLC number and address strings, long value ranges, int and Color colour
 * pairs, image and sound names, motion coordinates, group settings and trend values. Each public
 * property is a plain get/set over one backing field, with no check, conversion or side effect.
 * The constructor runs Clear, and callers can run Clear again to reuse an instance. Nothing here
 * ties one field to another, so keeping related values consistent is left to the code that fills
 * the object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CyraTo
{
    /// <summary>
    /// A reference type with mutable fields, so every holder of the same instance sees a change
    /// made through any one of them.
    /// </summary>
    public class clsMonCtrl
    {
        /// <summary>
        /// Only a reference is kept here. Clear drops it by setting null; it does not dispose the
        /// control or unhook anything from it.
        /// </summary>
        private Control _CTRL;
        private bool _EXTERNAL_PLC;
        private bool _SEND_EXTERNAL;
        private bool _RCV_EXTERNAL;
        private bool _ACT_STATUS;
        private bool _WARNING_CHK;
        private bool _TRIP_STATUS;
        private bool _TRIP_DISP;
        private bool _AMETER;
        private bool _IMG_ACTION;
        private bool _RANDOM;
        private bool _TEMPERATURE;
        
        /// <summary>
        /// Trend fields are all reset by Clear. The time field is the exception to "zero or empty":
        /// it takes the clock time of the Clear call, not a fixed value.
        /// </summary>
        private bool _TREND;
        private string _TREND_ACTADDR;
        private DateTime _TREND_TM;
        private bool _TREND_AVR;
        private bool _TREND_ACTTIME;
        private bool _TREND_AVRSET;
        private bool _TREND_ONSET;
        private double _TREND_MAXD;
        private double _TREND_MIND;
        private double _TREND_AVRD;

        /// <summary>
        /// Int colour fields use -1 as their reset value. They are separate from the Color fields
        /// further down, and nothing in this class converts one form into the other.
        /// </summary>
        private int _ON_BACK_COLOR;
        private int _OFF_BACK_COLOR;
        private int _ON_FORE_COLOR;
        private int _OFF_FORE_COLOR;

        /// <summary>
        /// These six layout fields are not touched by Clear. On a new instance they hold the
        /// runtime defaults 0 and false. After reuse through Clear, they keep whatever was last
        /// assigned.
        /// </summary>
        private int _VSIZE;
        private int _TOP;
        private int _HSIZE;
        private int _LEFT;
        private bool _VSIZE_DISP;
        private bool _HSIZE_LEFT_DISP;

        private bool _VISIBLE;
        private bool _USIGN_TAG;
        private bool _MOVE_ACTION;

        private Color _ON_BACK_COLOR_1;
        private Color _OFF_BACK_COLOR_1;
        private Color _ON_FORE_COLOR_1;
        private Color _OFF_FORE_COLOR_1;

        /// <summary>
        /// Range and offset fields are all 0 after Clear. That makes each min/max pair equal, so a
        /// span worked out from a pair (max minus min) is 0 until both ends are set.
        /// </summary>
        private long _MEM_MIN;
        private long _MEM_MAX;
        private long _PLC_MIN;
        private long _PLC_MAX;
        private long _HIGH_EMC;
        private long _LOW_EMC;
        private long _OFFSET;

        /// <summary>
        /// String fields are reset to empty strings rather than null. A caller reading them
        /// straight after Clear can use string methods without a null check, unless null was
        /// assigned since.
        /// </summary>
        private int _PLC_NO;
        private string _PLC_ADDR;
        private string _PLC_ADDR1;
        private string _PLC_ADDR2;
        private string _PLC_QTY;
        private string _CMD_TYPE;
        private string _ON_STRING;
        private string _OFF_STRING;
        private string _CTRL_TEXT;

        private string _TRIP_ADDR;
        private string _TRIP_NAME;
        private string _MOVE_ADDR;
        private int _MOVEPLC_NO1;
        private string _TAG_NAME;

        private string _ANI_IMAGE;
        private string _ANI_DEFAULT;
        private string _ANI_IMAGE1;
        private string _ANI_IMAGE2;

        private string _SOUND_FILE;
        private string _TREND_TEXT;


        /// <summary>
        /// Coordinate, range and number fields all start at 0 after Clear. No relation between
        /// start and end points is kept here.
        /// </summary>
        private int _START_X;
        private int _START_Y;
        private int _END_X;
        private int _END_Y;
        private int _MOVE_RANGE;
        private int _RND_NO;

        /// <summary>
        /// Each of the four enums puts None first, which gives it the value 0. An uninitialised
        /// field of these types therefore already reads as None, matching what Clear assigns.
        /// </summary>
        public enum G_Action { None, Group_On, Radio
        }

        public enum G_Master { None, Master, Slave
        }

        public enum G_Input { None, On, Off
        }

        public enum G_Output { None, Set, Reset
        }
        /// <summary>
        /// Group fields: a name, two flags and one value of each enum above. All are reset to
        /// empty, false or None by Clear.
        /// </summary>
        private string _GROUP_NAME;
        private bool _GROUP_STATUS;
        private bool _GROUP_ENABLE;
        private G_Action _GROUP_ACTION;
        private G_Master _GROUP_MASTER;
        private G_Input _GROUP_INPUT;
        private G_Output _GROUP_OUTPUT;

        /// <summary>
        /// Running Clear here makes a new object match a cleared one in every field Clear touches.
        /// The layout fields are left to the runtime defaults.
        /// </summary>
        public clsMonCtrl()
        {
            this.Clear();
        }
        /// <summary>
        /// Each assignment stands alone, so the order of the steps does not matter. The only value
        /// that differs between two calls is the trend time, which is read from the clock on each
        /// call.
        /// </summary>
        public void Clear()
        {
            _CTRL = null;
            _TREND = false;
            _TREND_ACTADDR = "";
            // DateTime.Now gives local time at the moment of the call. Two objects built a moment
            // apart therefore get different TREND_TIME values.
            _TREND_TM = DateTime.Now;
            _TREND_AVR = false;
            _TREND_ACTTIME = false;
            _TREND_AVRSET = false;
            _TREND_ONSET = false;
            _TREND_MAXD = 0;
            _TREND_MIND = 0;
            _TREND_AVRD = 0;
            _EXTERNAL_PLC = false;
            _SEND_EXTERNAL = false;
            _RCV_EXTERNAL = false;
            _ACT_STATUS = false;
            _WARNING_CHK = false;
            _TRIP_STATUS = false;
            _TRIP_DISP = false;
            _AMETER = false;
            _IMG_ACTION = false;
            _RANDOM = false;
            _TEMPERATURE = false;
            _VISIBLE = false;
            _USIGN_TAG = false;
            _MOVE_ACTION = false;

            // A reader of these ints sees -1 until a caller stores a colour. Code that tests for
            // "no colour set" can compare against -1.
            _ON_BACK_COLOR = -1;
            _OFF_BACK_COLOR = -1;
            _ON_FORE_COLOR = -1;
            _OFF_FORE_COLOR = -1;

            // All four Color fields, the two fore colours included, start at
            // Control.DefaultBackColor. A fore colour left unset therefore equals the default back
            // colour.
            _ON_BACK_COLOR_1 = System.Windows.Forms.Control.DefaultBackColor;
            _OFF_BACK_COLOR_1 = System.Windows.Forms.Control.DefaultBackColor;
            _ON_FORE_COLOR_1 = System.Windows.Forms.Control.DefaultBackColor;
            _OFF_FORE_COLOR_1 = System.Windows.Forms.Control.DefaultBackColor;

            _MEM_MIN = 0;
            _MEM_MAX = 0;
            _PLC_MIN = 0;
            _PLC_MAX = 0;
            _OFFSET = 0;
            _HIGH_EMC = 0;
            _LOW_EMC = 0;

            _START_X = 0;
            _START_Y = 0;
            _END_X = 0;
            _END_Y = 0;
            _MOVE_RANGE = 0;
            _RND_NO = 0;

            _PLC_NO = 0;
            _MOVEPLC_NO1 = 0;
            _PLC_ADDR = "";
            _PLC_ADDR1 = "";
            _PLC_ADDR2 = "";
            _PLC_QTY = "";

            _CMD_TYPE = "";
            _ON_STRING = "";
            _OFF_STRING = "";
            _CTRL_TEXT = "";

            _ANI_IMAGE = "";
            _ANI_DEFAULT = "";
            _ANI_IMAGE1 = "";
            _ANI_IMAGE2 = "";

            _TRIP_ADDR = "";
            _TRIP_NAME = "";
            _MOVE_ADDR = "";
            _TAG_NAME = "";
            _SOUND_FILE = "";
            _TREND_TEXT = "";

            _GROUP_NAME = "";
            _GROUP_STATUS = false;
            _GROUP_ENABLE = false;
            _GROUP_ACTION = G_Action.None;
            _GROUP_MASTER = G_Master.None;
            _GROUP_INPUT = G_Input.None;
            _GROUP_OUTPUT = G_Output.None;
        }
        /// <summary>
        /// Setting this only stores the reference. Nothing else in the object changes, and no event
        /// on the control is subscribed.
        /// </summary>
        public Control CTRL
        {
            get { return _CTRL; }
            set { _CTRL = value; }
        }


        public bool EXTERNAL_PLC
        {
            get { return _EXTERNAL_PLC; }
            set { _EXTERNAL_PLC = value; }
        }
        public bool SEND_EXTERNAL
        {
            get { return _SEND_EXTERNAL; }
            set { _SEND_EXTERNAL = value; }
        }
        public bool RCV_EXTERNAL
        {
            get { return _RCV_EXTERNAL; }
            set { _RCV_EXTERNAL = value; }
        }


        public bool ACT_STATUS
        {
            get { return _ACT_STATUS; }
            set { _ACT_STATUS = value; }
        }


        public bool WARNING_CHK
        {
            get { return _WARNING_CHK; }
            set { _WARNING_CHK = value; }
        }


        public bool TRIP_STATUS
        {
            get { return _TRIP_STATUS; }
            set { _TRIP_STATUS = value; }
        }
        public bool TRIP_DISP
        {
            get { return _TRIP_DISP; }
            set { _TRIP_DISP = value; }
        }

        public bool AMETER
        {
            get { return _AMETER; }
            set { _AMETER = value; }
        }
        public bool IMG_ACTION
        {
            get { return _IMG_ACTION; }
            set { _IMG_ACTION = value; }
        }
        public bool RANDOM
        {
            get { return _RANDOM; }
            set { _RANDOM = value; }
        }
        /// <summary>
        /// The property is named TEMP but reads and writes _TEMPERATURE. Search for both names when
        /// tracing it.
        /// </summary>
        public bool TEMP
        {
            get { return _TEMPERATURE; }
            set { _TEMPERATURE = value; }
        }



        /// <summary>
        /// Any int is accepted, -1 included. No range check is made, so the value reaches readers
        /// unchanged.
        /// </summary>
        public int ON_BACK_COLOR
        {
            get { return _ON_BACK_COLOR; }
            set { _ON_BACK_COLOR = value; }
        }

        public int OFF_BACK_COLOR
        {
            get { return _OFF_BACK_COLOR; }
            set { _OFF_BACK_COLOR = value; }
        }



        public int ON_FORE_COLOR
        {
            get { return _ON_FORE_COLOR; }
            set { _ON_FORE_COLOR = value; }
        }

        public Color ON_BACK_COLOR_1
        {
            get { return _ON_BACK_COLOR_1; }
            set { _ON_BACK_COLOR_1 = value; }
        }

        public Color OFF_BACK_COLOR_1
        {
            get { return _OFF_BACK_COLOR_1; }
            set { _OFF_BACK_COLOR_1 = value; }
        }



        public Color ON_FORE_COLOR_1
        {
            get { return _ON_FORE_COLOR_1; }
            set { _ON_FORE_COLOR_1 = value; }
        }

        public int OFF_FORE_COLOR
        {
            get { return _OFF_FORE_COLOR; }
            set { _OFF_FORE_COLOR = value; }
        }
        public Color OFF_FORE_COLOR_1
        {
            get { return _OFF_FORE_COLOR_1; }
            set { _OFF_FORE_COLOR_1 = value; }
        }



        /// <summary>
        /// MIN and MAX are stored independently. A MIN above MAX, or a negative value, is accepted
        /// as given.
        /// </summary>
        public long MEM_MIN
        {
            get { return _MEM_MIN; }
            set { _MEM_MIN = value; }
        }

        public long MEM_MAX
        {
            get { return _MEM_MAX; }
            set { _MEM_MAX = value; }
        }

        public long PLC_MIN
        {
            get { return _PLC_MIN; }
            set { _PLC_MIN = value; }
        }

        public long PLC_MAX
        {
            get { return _PLC_MAX; }
            set { _PLC_MAX = value; }
        }

        public long OFFSET
        {
            get { return _OFFSET; }
            set { _OFFSET = value; }
        }


        /// <summary>
        /// HIGH_EMC and LOW_EMC are plain longs with no ordering enforced between them. Both read 0
        /// after Clear.
        /// </summary>
        public long HIGH_EMC
        {
            get { return _HIGH_EMC; }
            set { _HIGH_EMC = value; }
        }

        public long LOW_EMC
        {
            get { return _LOW_EMC; }
            set { _LOW_EMC = value; }
        }

        public int PLC_NO
        {
            get { return _PLC_NO; }
            set { _PLC_NO = value; }
        }

        public int MOVEPLC_NO1
        {
            get { return _MOVEPLC_NO1; }
            set { _MOVEPLC_NO1 = value; }
        }

        /// <summary>
        /// The string setters accept null. Once null is stored, the getter returns null rather than
        /// the empty string Clear left there.
        /// </summary>
        public string PLC_ADDR
        {
            get { return _PLC_ADDR; }
            set { _PLC_ADDR = value; }
        }

        public string PLC_ADDR1
        {
            get { return _PLC_ADDR1; }
            set { _PLC_ADDR1 = value; }
        }
        public string PLC_ADDR2
        {
            get { return _PLC_ADDR2; }
            set { _PLC_ADDR2 = value; }
        }

        public string PLC_QTY
        {
            get { return _PLC_QTY; }
            set { _PLC_QTY = value; }
        }


        public string CMD_TYPE
        {
            get { return _CMD_TYPE; }
            set { _CMD_TYPE = value; }
        }

        public string ON_STRING
        {
            get { return _ON_STRING; }
            set { _ON_STRING = value; }
        }

        public string OFF_STRING
        {
            get { return _OFF_STRING; }
            set { _OFF_STRING = value; }
        }

        public string CTRL_TEXT
        {
            get { return _CTRL_TEXT; }
            set { _CTRL_TEXT = value; }
        }

        public string ANI_IMAGE
        {
            get { return _ANI_IMAGE; }
            set { _ANI_IMAGE = value; }
        }

        public string ANI_DEFAULT
        {
            get { return _ANI_DEFAULT; }
            set { _ANI_DEFAULT = value; }
        }

        public string ANI_IMAGE1
        {
            get { return _ANI_IMAGE1; }
            set { _ANI_IMAGE1 = value; }
        }

        public string ANI_IMAGE2
        {
            get { return _ANI_IMAGE2; }
            set { _ANI_IMAGE2 = value; }
        }


        /// <summary>
        /// Trip and move address strings are stored as given. No parsing or format check happens
        /// here.
        /// </summary>
        public string TRIP_ADDR
        {
            get { return _TRIP_ADDR; }
            set { _TRIP_ADDR = value; }
        }


        public string TRIP_NAME
        {
            get { return _TRIP_NAME; }
            set { _TRIP_NAME = value; }
        }

        public string MOVE_ADDR
        {
            get { return _MOVE_ADDR; }
            set { _MOVE_ADDR = value; }
        }

        public string TAG_NAME
        {
            get { return _TAG_NAME; }
            set { _TAG_NAME = value; }
        }

        public int START_X
        {
            get { return _START_X; }
            set { _START_X = value; }
        }
        public int START_Y
        {
            get { return _START_Y; }
            set { _START_Y = value; }
        }
        public int END_X
        {
            get { return _END_X; }
            set { _END_X = value; }
        }
        public int END_Y
        {
            get { return _END_Y; }
            set { _END_Y = value; }
        }
        public int MOVE_RANGE
        {
            get { return _MOVE_RANGE; }
            set { _MOVE_RANGE = value; }
        }
        public int RND_NO
        {
            get { return _RND_NO; }
            set { _RND_NO = value; }
        }


        /// <summary>
        /// VSIZE, TOP, HSIZE and LEFT are outside Clear's reset list. Reassign them when an
        /// instance is reused for another control.
        /// </summary>
        public int VSIZE
        {
            get { return _VSIZE; }
            set { _VSIZE = value; }
        }

        public int TOP
        {
            get { return _TOP; }
            set { _TOP = value; }
        }
        public int HSIZE
        {
            get { return _HSIZE; }
            set { _HSIZE = value; }
        }

        public int LEFT
        {
            get { return _LEFT; }
            set { _LEFT = value; }
        }

        public bool VSIZE_DISP
        {
            get { return _VSIZE_DISP; }
            set { _VSIZE_DISP = value; }
        }
        public bool HSIZE_LEFT_DISP
        {
            get { return _HSIZE_LEFT_DISP; }
            set { _HSIZE_LEFT_DISP = value; }
        }


        /// <summary>
        /// The property is named VISIBLE_STS but wraps _VISIBLE. It touches only that field, not
        /// the Visible property of CTRL, so the two can disagree until a caller syncs them.
        /// </summary>
        public bool VISIBLE_STS
        {
            get { return _VISIBLE; }
            set { _VISIBLE = value; }
        }

        public bool USIGN_TAG
        {
            get { return _USIGN_TAG; }
            set { _USIGN_TAG = value; }
        }
        public bool MOVE_ACTION
        {
            get { return _MOVE_ACTION; }
            set { _MOVE_ACTION = value; }
        }

        /// <summary>
        /// Sound and trend text names are kept as strings only. Nothing here checks that a named
        /// file exists.
        /// </summary>
        public string SOUND_FILE
        {
            get { return _SOUND_FILE; }
            set { _SOUND_FILE = value; }
        }

        public string TREND_TEXT
        {
            get { return _TREND_TEXT; }
            set { _TREND_TEXT = value; }
        }

        public string GROUP_NAME
        {
            get { return _GROUP_NAME; }
            set { _GROUP_NAME = value; }
        }
        public bool GROUP_STATUS
        {
            get { return _GROUP_STATUS; }
            set { _GROUP_STATUS = value; }
        }
        public bool GROUP_ENABLE
        {
            get { return _GROUP_ENABLE; }
            set { _GROUP_ENABLE = value; }
        }


        /// <summary>
        /// C# does not range-check enum values, so an int cast to G_Action, or to any enum here,
        /// outside its listed members is stored without error.
        /// </summary>
        public G_Action GROUP_ACTION
        {
            get { return _GROUP_ACTION; }
            set { _GROUP_ACTION = value; }
        }
        public G_Master GROUP_MASTER
        {
            get { return _GROUP_MASTER; }
            set { _GROUP_MASTER = value; }
        }

        public G_Input GROUP_INPUT
        {
            get { return _GROUP_INPUT; }
            set { _GROUP_INPUT = value; }
        }
        public G_Output GROUP_OUTPUT
        {
            get { return _GROUP_OUTPUT; }
            set { _GROUP_OUTPUT = value; }
        }

        //Trend 
        public bool TREND
        {
            get { return _TREND; }
            set { _TREND = value; }
        }
        /// <summary>
        /// Trend flags are independent booleans. Setting one does not clear or set any other.
        /// </summary>
        public bool TREND_AVR
        {
            get { return _TREND_AVR; }
            set { _TREND_AVR = value; }
        }
        public bool TREND_ACTTIME
        {
            get { return _TREND_ACTTIME; }
            set { _TREND_ACTTIME = value; }
        }
        public bool TREND_AVRSET
        {
            get { return _TREND_AVRSET; }
            set { _TREND_AVRSET = value; }
        }
        public bool TREND_ONSET
        {
            get { return _TREND_ONSET; }
            set { _TREND_ONSET = value; }
        }

        /// <summary>
        /// The property is named TREND_TIME but wraps _TREND_TM. It holds the last Clear time until
        /// a caller assigns a new value.
        /// </summary>
        public DateTime TREND_TIME
        {
            get { return _TREND_TM; }
            set { _TREND_TM = value; }
        }
        public string TREND_ACTADDR
        {
            get { return _TREND_ACTADDR; }
            set { _TREND_ACTADDR = value; }
        }
        /// <summary>
        /// The three trend doubles start at 0. Nothing in this class updates them from each other
        /// or from other fields, so each must be set by the caller.
        /// </summary>
        public double TREND_MAXD
        {
            get { return _TREND_MAXD; }
            set { _TREND_MAXD = value; }
        }
        public double TREND_MIND
        {
            get { return _TREND_MIND; }
            set { _TREND_MIND = value; }
        }
        /// <summary>
        /// A stored average is not computed from TREND_MAXD and TREND_MIND. For example, with max
        /// 10 and min 2, this still reads whatever was last assigned, not 6.
        /// </summary>
        public double TREND_AVRD
        {
            get { return _TREND_AVRD; }
            set { _TREND_AVRD = value; }
        }
    }
}
