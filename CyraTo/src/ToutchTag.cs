/*
 * Adapts a WinForms screen at startup from INI files and wires its controls for touch interaction.
 * The constructor first loads the animation-image XML. It then either hands the form to SetDesign
 * and stops, or records the form bounds, configures two tooltips, applies a stored back colour and
 * runs a fixed pipeline. ReadADDETCFile adds, removes, copies or re-images controls. SetChildTag
 * and SetCtrlTag process each top-level control, SetReplacePos moves, resizes, hides or re-layers
 * them, SetParent nests each control inside the visible control that fully encloses it, and
 * SetCtrlPos records positions before SetTimer runs. Each step works on the control tree left by
 * the one before, so their order matters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using PMSDataGridView;
using PMSXml;
using System.Xml;
using PMSIniFile;
using PMSLogMessage;
using System.Threading;
using System.Media;
using PMSCtrl;
using PMSSkin;
using System.Drawing.Drawing2D;
using CyraTo.Properties;
using System.Resources;

namespace CyraTo
{
    public partial class ToutchTag
    {
        private TrendXml _TrendXml;
        /// <summary>
        /// Timers for the periodic update kinds; the constructor calls SetTimer only after every
        /// layout step, so any timer work sees the final control parents and positions.
        /// </summary>
        private System.Windows.Forms.Timer _tmrColor;
        private System.Windows.Forms.Timer _tmrVisible;
        private System.Windows.Forms.Timer _tmrBlink;
        private System.Windows.Forms.Timer _tmrTag;
        private System.Windows.Forms.Timer _tmrFrame;
        private System.Windows.Forms.Timer _tmrTrip;
        private System.Windows.Forms.Timer _tmrTagMove;
        private System.Windows.Forms.Timer _tmrSize;
        private System.Windows.Forms.Timer _tmrGroup;

        #region ### 자동상하좌우 ###
        private Label _lblUp;
        private Label _lblDown;
        private Label _lblLeft;
        private Label _lblRight;
        #endregion

        #region ### EOCR표시 ###
        private Label _lblEOCR;
        private PictureBox _picEOCR;
        #endregion
        // 최초 실행
        private bool _FIRST_ACTION = false;
        private bool _ADMIN = false;
        private bool _RandChk = false;
        /// <summary>
        /// SetCtrlPos walks ALIST_SIZE and ALIST_TAGMOVE with a foreach that casts each element to
        /// clsMonCtrl, so those two lists may hold only clsMonCtrl items or that loop throws.
        /// </summary>
        private ArrayList ALIST_COLOR = new ArrayList();
        private ArrayList ALIST_VISIBLE = new ArrayList();
        private ArrayList ALIST_BLINK = new ArrayList();
        private ArrayList ALIST_TAG = new ArrayList();
        private ArrayList ALIST_FRAME = new ArrayList();
        private ArrayList ALIST_TRIP = new ArrayList();
        private ArrayList ALIST_TRIP_1 = new ArrayList();
        private ArrayList ALIST_TAGMOVE = new ArrayList();
        private ArrayList ALIST_SIZE = new ArrayList();
        private ArrayList ALIST_GROUP = new ArrayList();

        private bool mblnRightButton=false; // Mouse Right Event

        private int miHistoryCnt = 0;
        /// <summary>
        /// Form bounds captured in the constructor. They can be replaced through the _FormLeft,
        /// _FormTop, _FormWidth and _FormHeight properties or either _FormSize overload.
        /// </summary>
        private int miScreenLeft;
        private int miScreenTop;
        private int miScreenWidth;
        private int miScreenHeight;

        private bool _IsSoundPlay_Ding = false;
        private bool _IsSoundPlay_Bell = false;
        private bool _IsSoundPlay_Beep1 = false;
        private bool _IsSoundPlay_Beep2 = false;
        private bool _IsSoundPlay_Beep3 = false;

        private bool mbDispCtrlName = false;

        private bool mbFirstColorTag = true;
        private bool mbFirstVisibleTag = true;
        private bool mbFirstBlinkTag = true;
        private bool mbFirstTagTag = true;
        private bool mbFirstFrameTag = true;
        private bool mbFirstTripTag = true;
        private bool mbFirstTripTag_1 = true;
        private bool mbFirstTagMoveTag = true;
        private bool mbFirstSizeTag = true;

        private bool mbTripChk = false;

        private bool mbSafeAction = false;
        private bool mbSafeTagExternalPlc = false;
        private bool mbSafeTimeChk = false;

        /// <summary>
        /// Two hundred history slots, each reset to an empty string by the constructor. In graphic
        /// design mode the constructor returns before the reset, so the slots stay null.
        /// </summary>
        private string[] msHistory = new string[200];
        private string msSelectHistoryItem = "";

        private System.Media.SoundPlayer _wav1 = new SoundPlayer();
        private System.Media.SoundPlayer _wav2 = new SoundPlayer();
        private System.Media.SoundPlayer _wav3 = new SoundPlayer();
        private System.Media.SoundPlayer _wav4 = new SoundPlayer();
        private System.Media.SoundPlayer _wav5 = new SoundPlayer();

        /// <summary>
        /// mCtrlToolTip follows Admin, while mCtrlNameToolTip is on only when tag names are
        /// displayed and Admin is off. Both are configured and start inactive only outside design
        /// mode.
        /// </summary>
        private ToolTip mCtrlToolTip = new ToolTip();
        private ToolTip mCtrlNameToolTip = new ToolTip();

        #region ### clsGraph history 변수 ###
        /// <summary>
        /// Ten value and time pairs, zeroed and stamped with the current time by the constructor.
        /// In design mode they keep their defaults of 0 and DateTime.MinValue.
        /// </summary>
        public int[] miTempData = new int[10];
        public DateTime[] mdtTempTime = new DateTime[10];
        #endregion

        private string msSafeCtrlTag = "";
        private DateTime mdtSafeTime = DateTime.Now;
        private DateTime mdtSystemCheck = DateTime.Now;


        /// <summary>
        /// Defaults to 1 and is changed only through TempRatio.
        /// </summary>
        private decimal _TempRatio = 1;

        /// <summary>
        /// Every step below walks frm.Controls, so frm must already hold its designer controls when
        /// this runs.
        /// </summary>
        public ToutchTag(Form frm)
        {

            // The animation-image XML is loaded in every mode, including design mode. When the
            // file does not exist, it is first created with defaults.
            clsHMI._clsAniImageXml = new Xml("..\\INI\\", "AniImageName.xml");
            if (!clsHMI._clsAniImageXml.Exists)
            {
                AniImageNameXml.InitXml(); // 초기화
            }
            AniImageNameXml._DataSet();

            IniFile clsIni = new IniFile();
            // A GRAPHIC_DESIGN value of exactly "True" switches to the design tool and returns.
            // None of the later steps run then: no bounds, tooltips, handlers, layout or timers.
            string sData = clsIni.Read("..\\INI\\", "IniApp.ini", "FORM DESIGN", "GRAPHIC_DESIGN");
            if (sData == "True")
            {
                clsHMI._clsSetDesign = new SetDesign(frm);
                return;
            }
            // For an MDI child the left edge comes from the MDI parent, while top, width and
            // height still come from the form itself.
            if (frm.MdiParent == null)
                miScreenLeft = frm.Left;
            else
                miScreenLeft = frm.MdiParent.Left;
            miScreenTop = frm.Top;
            miScreenWidth = frm.Width;
            miScreenHeight = frm.Height;

            for (int i = 0; i < msHistory.Length; i++)
                msHistory[i] = "";

            for (int i = 0; i < miTempData.Length; i++)
            {
                miTempData[i] = 0;
                mdtTempTime[i] = DateTime.Now;
            }

            // Handler on the form itself; handlers on its controls are attached later by
            // SetChildTag, SetParent and SetReplacePos.
            frm.MouseMove += new MouseEventHandler(FORM_MouseMove);
            // 툴팁 적용
            mCtrlToolTip.AutoPopDelay = 3000;
            // Balloon tooltips that appear after 50 ms, hide after 3 s and show even while the
            // form is inactive. Both stay inactive until Admin or _DISP_TAGNAME turns one on.
            mCtrlToolTip.InitialDelay = 50;
            mCtrlToolTip.ReshowDelay = 10;
            mCtrlToolTip.IsBalloon = true;
            mCtrlToolTip.ShowAlways = true;
            mCtrlToolTip.Active = false;
            mCtrlNameToolTip.AutoPopDelay = 3000;
            mCtrlNameToolTip.InitialDelay = 50;
            mCtrlNameToolTip.ReshowDelay = 10;
            mCtrlNameToolTip.IsBalloon = true;
            mCtrlNameToolTip.ShowAlways = true;
            mCtrlNameToolTip.Active = false;

            // The back colour is stored as four '@'-separated numbers and passed to Color.FromArgb
            // as alpha, red, green and blue. For example, "255@240@240@240" gives an opaque light
            // grey. An empty value keeps the designer colour, but a value with fewer than four
            // parts throws here, outside any try.
            sData = clsIni.Read("..\\INI\\", "IniETC.ini", frm.Name + "-" + "BACKCOLOR", "COLOR");
            if (sData != "")
                frm.BackColor = Color.FromArgb(clsHMI.ToInt(sData.Split('@')[0]), clsHMI.ToInt(sData.Split('@')[1]), clsHMI.ToInt(sData.Split('@')[2]), clsHMI.ToInt(sData.Split('@')[3]));

            // Runs before tagging, so controls added or copied from IniADDETC.ini are processed
            // like designer controls and removed ones are skipped.
            ReadADDETCFile(frm);

            // Containers go through SetChildTag, which also attaches the mouse-move handler and
            // visits their direct children; other controls are processed directly.
            foreach (Control ctrl in frm.Controls)
            {
                if(ctrl.HasChildren)
                    SetChildTag(ctrl);
                else
                    SetCtrlTag(ctrl);
            }
            // Positions from IniETC.ini are applied first so the containment test in SetParent
            // uses them. SetCtrlPos runs after reparenting, so it records coordinates relative to
            // each new parent.
            SetReplacePos(frm);
            SetParent(frm);
            SetCtrlPos();
            SetTimer();
            // Only _lblUp is checked. The other three direction labels are used without their own
            // check, so they must be set whenever _lblUp is.
            if (_lblUp != null)
            {
                _lblUp.BringToFront();
                _lblDown.BringToFront();
                _lblLeft.BringToFront();
                _lblRight.BringToFront();
            }
        }

        /// <summary>
        /// Form 설정한 Size
        /// </summary>
        public int _FormLeft
        {
            get { return miScreenLeft; }
            set { miScreenLeft = value; }
        }
        /// <summary>
        /// Form 설정한 Size
        /// </summary>
        public int _FormWidth
        {
            get { return miScreenWidth; }
            set { miScreenWidth = value; }
        }
        /// <summary>
        /// Form 설정한 Size
        /// </summary>
        public int _FormTop
        {
            get { return miScreenTop; }
            set { miScreenTop = value; }
        }
        /// <summary>
        /// Form 설정한 Size
        /// </summary>
        public int _FormHeight
        {
            get { return miScreenHeight; }
            set { miScreenHeight = value; }
        }
        /// <summary>
        /// Replaces all four stored bounds in one call; nothing on the form itself is moved or
        /// resized.
        /// </summary>
        public void _FormSize(int iLeft, int iTop, int iWidth, int iHeight)
        {
            miScreenLeft = iLeft;
            miScreenTop = iTop;
            miScreenWidth = iWidth;
            miScreenHeight = iHeight;
        }
        /// <summary>
        /// Same as the four-integer overload, taking the location and size as structs.
        /// </summary>
        public void _FormSize(Point pLoc, Size sSize)
        {
            miScreenLeft = pLoc.X;
            miScreenTop = pLoc.Y;
            miScreenWidth = sSize.Width;
            miScreenHeight = sSize.Height;
        }
        /// <summary>
        /// 최초 실행이면 true, 설정 끝나면 false
        /// </summary>
        public bool FirstAction
        {
            get { return _FIRST_ACTION; }
            set { _FIRST_ACTION = value; }
        }
        /// <summary>
        /// Admin인지
        /// </summary>
        public bool Admin
        {
            get { return _ADMIN; }
            // Admin switches the control tooltip. When tag names are displayed, the name tooltip
            // takes the opposite state, so at most one of the two is active.
            set
            {
                _ADMIN = value;
                mCtrlToolTip.Active = _ADMIN;
                if (_DISP_TAGNAME == true)
                    mCtrlNameToolTip.Active = !_ADMIN;
            }
        }
        /// <summary>
        /// 가상Data변화
        /// </summary>
        public bool RandChk
        {
            get { return _RandChk; }
            set { _RandChk = value; }
        }
        /// <summary>
        /// Object 하단에 TagName 표시
        /// </summary>
        public bool _DISP_TAGNAME
        {
            get { return mbDispCtrlName; }
            set
            {
                mbDispCtrlName = value;

                // Turning display off always disables the name tooltip. Turning it on enables it
                // only outside Admin mode, which keeps it exclusive with the control tooltip.
                if (mbDispCtrlName == false)
                {
                    mCtrlNameToolTip.Active = false;
                }
                else
                {
                    if (_ADMIN == false)
                        mCtrlNameToolTip.Active = true;
                }
            }
        }

        /// <summary>
        /// EOCR반영시 보정값
        /// </summary>
        public decimal TempRatio
        {
            get { return _TempRatio; }
            set { _TempRatio = value; }
        }

        /// <summary>
        /// IniADDETC에 설정된 Object를 추가/삭제/변경
        /// </summary>
        private void ReadADDETCFile(Form frm)
        {
            // Any exception not caught inside ends the whole pass silently and leaves the entries
            // after that point unapplied. Examples are a missing file or a NAME line without '='.
            try
            {
                using (StreamReader sr = new StreamReader("..\\INI\\IniADDETC.ini"))
                {
                    IniFile clsIni = new IniFile();
                    String line, sName, sData;
                    int iLeft, iTop;
                    Control objCopy;
                    PictureBox picImage;
                    Image imgImage;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Only lines starting with "NAME" (case-sensitive) name an entry. The text
                        // between the first and second '=' is the control name, so "NAME=abc"
                        // gives "abc". That entry's settings live in the section named form name +
                        // "-" + that name.
                        if (line.StartsWith("NAME", StringComparison.Ordinal))
                        {
                            sName = line.Split('=')[1];
                            if (sName != "")
                            {
                                sData = clsIni.Read("..\\INI\\", "IniADDETC.ini", frm.Name + "-" + sName, "VISIBLE");
                                // A VISIBLE value of exactly "False" removes the direct child of
                                // frm with that name. A missing control is ignored, and no other
                                // key is read for the entry.
                                if (sData == "False")
                                {
                                    try
                                    {
                                        frm.Controls.Remove(frm.Controls.Find(sName, false)[0]);
                                    }
                                    catch
                                    {
                                    }
                                    continue;
                                }

                                // LEFT and TOP give the location used by COPY and NEW_IMAGE; they
                                // are read even when neither of those applies.
                                sData = clsIni.Read("..\\INI\\", "IniADDETC.ini", frm.Name + "-" + sName, "LEFT");
                                iLeft = clsHMI.ToInt(sData);
                                sData = clsIni.Read("..\\INI\\", "IniADDETC.ini", frm.Name + "-" + sName, "TOP");
                                iTop = clsHMI.ToInt(sData);

                                // COPY names an existing direct child of frm to clone. The clone
                                // gets the entry name, the LEFT/TOP location and the TAG value as
                                // its Tag, and is placed on top. The entry ends here, so NEW_IMAGE
                                // and IMAGE are not read, and a failed copy adds nothing.
                                sData = clsIni.Read("..\\INI\\", "IniADDETC.ini", frm.Name + "-" + sName, "COPY");
                                if (sData != "")
                                {
                                    try
                                    {
                                        objCopy = ControlFactory.CopyControl(frm.Controls.Find(sData, false)[0]);
                                        objCopy.Name = sName;
                                        objCopy.Location = new Point(iLeft, iTop);
                                        sData = clsIni.Read("..\\INI\\", "IniADDETC.ini", frm.Name + "-" + sName, "TAG");
                                        objCopy.Tag = sData;
                                        frm.Controls.Add(objCopy);
                                        objCopy.BringToFront();
                                    }
                                    catch
                                    {
                                    }
                                    continue;
                                }

                                // NEW_IMAGE names a resource image, and a transparent PictureBox
                                // sized to that image is added. If the resource is not found,
                                // reading its size fails before Add, so no box is added.
                                sData = clsIni.Read("..\\INI\\", "IniADDETC.ini", frm.Name + "-" + sName, "NEW_IMAGE");
                                if (sData != "")
                                {
                                    try
                                    {
                                        picImage = new PictureBox();
                                        imgImage = (Image)Resources.ResourceManager.GetObject(sData);
                                        picImage.BackColor = Color.Transparent;
                                        picImage.Image = imgImage;
                                        picImage.Location = new Point(iLeft, iTop);
                                        picImage.Name = sName;
                                        picImage.Size = imgImage.Size;
                                        frm.Controls.Add(picImage);
                                        picImage.BringToFront();
                                    }
                                    catch
                                    {
                                    }
                                }

                                // There is no continue before this, so IMAGE also applies to a box
                                // just made by NEW_IMAGE; it replaces the image of the direct
                                // child with the entry name. Types are matched exactly, so other
                                // PictureBox subclasses are left alone, and nothing is resized
                                // here.
                                sData = clsIni.Read("..\\INI\\", "IniADDETC.ini", frm.Name + "-" + sName, "IMAGE");
                                if (sData != "")
                                {
                                    try
                                    {
                                        objCopy = frm.Controls.Find(sName, false)[0];
                                        if (objCopy.GetType() == typeof(PictureBox))
                                        {
                                            picImage = (PictureBox)objCopy;
                                            picImage.Image = (Image)Resources.ResourceManager.GetObject(sData);
                                        }
                                        else if (objCopy.GetType() == typeof(MyPictureBox))
                                        {
                                            MyPictureBox piImage = (MyPictureBox)objCopy;
                                            piImage._Image = (Image)Resources.ResourceManager.GetObject(sData);
                                        }
                                    }
                                    catch
                                    {
                                    }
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
        /// 부모Control하위 Child들의 Tag를 Setting
        /// </summary>
        private void SetChildTag(Control ctrl)
        {
            // Removing the handler before adding it keeps a single handler even if the same
            // control passes through here more than once.
            ctrl.MouseMove -= new MouseEventHandler(TOUTCH_TAG_MouseMove);
            ctrl.MouseMove += new MouseEventHandler(TOUTCH_TAG_MouseMove);
            // The container itself is processed first, then only its direct children; deeper
            // descendants are not visited here.
            SetCtrlTag(ctrl);
            foreach (Control subctrl in ctrl.Controls)
            {
                SetCtrlTag(subctrl);
            }
        }


        private void SetCtrlPos()
        {
            // Stores each entry's current Left and Top. Because the constructor calls this after
            // SetParent, the values are relative to the new parent: a control at (110,60) moved
            // into a parent at (100,50) is stored as (10,10).
            foreach (clsMonCtrl mon in ALIST_SIZE)
            {
                mon.LEFT = mon.CTRL.Left;
                mon.TOP = mon.CTRL.Top;
            }
            foreach (clsMonCtrl mon in ALIST_TAGMOVE)
            {
                mon.LEFT = mon.CTRL.Left;
                mon.TOP = mon.CTRL.Top;
            }
        }
        /// <summary>
        /// Control 이 포함되는 상위 Control을 Control에 Add
        /// </summary>
        /// <param name="frm"></param>
        private void SetParent(Form frm)
        {
            // Walks frm.Controls from last to first because each match is moved out of this
            // collection. Going backwards keeps the indices of the controls not yet visited valid.
            for (int i = frm.Controls.Count; i > 0; i--)
            {
                Control ctrl = frm.Controls[i - 1];
                // Hidden controls are neither moved nor used as parents.
                if (ctrl.Visible == false) continue;

                int iLeft = ctrl.Left;
                int iTop = ctrl.Top;
                int iWidth = ctrl.Width;
                int iHeight = ctrl.Height;
                // The first visible candidate in collection order that fully encloses ctrl becomes
                // its parent, and a MyPictureBox never serves as one. The break right after the
                // move ends this enumeration, which the Add has just changed.
                foreach (Control parentCtrl in frm.Controls)
                {
                    if (parentCtrl.Visible == false) continue;
                    if (ctrl.Name == parentCtrl.Name) continue;
                    // MyPictureBox는 상위 control에 추가하지 않는다
                    if (parentCtrl.GetType() == typeof(MyPictureBox)) continue;
                    // Full containment with inclusive edges. A 30x40 control at (10,20) fits a
                    // 100x100 parent at (0,0) because 10>=0, 40<=100, 20>=0 and 60<=100.
                    if (iLeft >= parentCtrl.Left && iLeft + iWidth <= parentCtrl.Left + parentCtrl.Width &&
                        iTop >= parentCtrl.Top && iTop + iHeight <= parentCtrl.Top + parentCtrl.Height)
                    {
                        // Add takes ctrl out of frm.Controls, which is why the outer loop runs
                        // backwards.
                        parentCtrl.Controls.Add(ctrl);
                        // Unless its Tag contains NOT_TRANSPARENT, the moved control gets a
                        // transparent back colour so the parent shows through.
                        if (ctrl.Tag != null && ctrl.Tag.ToString().IndexOf("NOT_TRANSPARENT") >= 0)
                        {
                            ctrl.BackColor = ctrl.BackColor;
                        }
                        else
                        {
                            ctrl.BackColor = Color.Transparent;
                        }
                        // Converts form coordinates into parent-relative ones: a control at
                        // (110,60) in a parent at (100,50) ends at (10,10).
                        ctrl.Top = ctrl.Top - parentCtrl.Top;
                        ctrl.Left = ctrl.Left - parentCtrl.Left;
                        // A control with a non-empty Tag is raised to the top of its new parent's
                        // z-order.
                        if (ctrl.Tag != null && ctrl.Tag.ToString() != "")
                            ctrl.BringToFront();
                        // Toutch, Group, Window, Select, HighLow
                        if (parentCtrl.Tag != null)
                        {
                            // A non-null parent Tag is cast to string, so a Tag of any other type
                            // throws here. If that Tag contains one of these words
                            // (case-insensitive), the child gets the same click and mouse
                            // handlers, so a click on the child reaches them too. The meter-type
                            // tests also run only when the parent has a Tag.
                            if ((((string)parentCtrl.Tag).ToUpper().IndexOf("TOUTCH") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("GROUP_TOUTCH") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("TOUTCH_D") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("CMD_WIN") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("CMD_TURN") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("CMD_SELECT_WIN") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("CMD_DAMPER") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("HIGHLOW_SET") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("AMETER_SET") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("AMETER_SET") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("MAXMIN_SET") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("INPUT_TAG") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("INPUT_TEMPTAG") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("HISTORY") >= 0) ||
                                (((string)parentCtrl.Tag).ToUpper().IndexOf("ETC_CTRL") >= 0) ||
                                (parentCtrl.GetType() == typeof(AMeter3)) ||
                                (parentCtrl.GetType() == typeof(AMeter4)) ||
                                (parentCtrl.GetType() == typeof(AMeter5)))
                            {
                                // add ClickEvent
                                ctrl.Click -= new EventHandler(TOUTCH_TAG_Click);
                                // Each handler is removed before being added, so repeated runs
                                // never attach it twice.
                                ctrl.Click += new EventHandler(TOUTCH_TAG_Click);
                                ctrl.MouseDown -= new MouseEventHandler(TOUTCH_TAG_MouseDown);
                                ctrl.MouseDown += new MouseEventHandler(TOUTCH_TAG_MouseDown);
                                ctrl.MouseUp -= new MouseEventHandler(TOUTCH_TAG_MouseUp);
                                ctrl.MouseUp += new MouseEventHandler(TOUTCH_TAG_MouseUp);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Control 이 포함되는 상위 Control을 Control에 Add
        /// </summary>
        /// <param name="parentctrl"></param>
        private void SetParent(Control parentctrl)
        {
            // Same nesting pass as the Form overload, but among parentctrl's own children, so a
            // control enclosed by a sibling under one container is nested one level deeper.
            for (int i = parentctrl.Controls.Count; i > 0; i--)
            {
                Control ctrl = parentctrl.Controls[i - 1];
                if (ctrl.Visible == false) continue;

                int iLeft = ctrl.Left;
                int iTop = ctrl.Top;
                int iWidth = ctrl.Width;
                int iHeight = ctrl.Height;
                foreach (Control subparentCtrl in parentctrl.Controls)
                {
                    if (subparentCtrl.Visible == false) continue;
                    if (ctrl.Name == subparentCtrl.Name) continue;
                    // MyPictureBox는 상위 control에 추가하지 않는다
                    if (subparentCtrl.GetType() == typeof(MyPictureBox)) continue;
                    // All coordinates here are relative to parentctrl, so the containment test and
                    // the subtraction below work just as they do on the form.
                    if (iLeft >= subparentCtrl.Left && iLeft + iWidth <= subparentCtrl.Left + subparentCtrl.Width &&
                        iTop >= subparentCtrl.Top && iTop + iHeight <= subparentCtrl.Top + subparentCtrl.Height)
                    {
                        subparentCtrl.Controls.Add(ctrl);
                        if (ctrl.Tag != null && ctrl.Tag.ToString().IndexOf("NOT_TRANSPARENT") >= 0)
                        {
                            ctrl.BackColor = ctrl.BackColor;
                        }
                        else
                        {
                            ctrl.BackColor = Color.Transparent;
                        }
                        ctrl.Top = ctrl.Top - subparentCtrl.Top;
                        ctrl.Left = ctrl.Left - subparentCtrl.Left;
                        if (ctrl.Tag != null && ctrl.Tag.ToString() != "")
                            ctrl.BringToFront();
                        // Toutch, Group, Window, Select, HighLow
                        if (subparentCtrl.Tag != null)
                        {
                            if ((((string)subparentCtrl.Tag).ToUpper().IndexOf("TOUTCH") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("GROUP_TOUTCH") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("TOUTCH_D") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("CMD_WIN") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("CMD_TURN") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("CMD_SELECT_WIN") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("CMD_DAMPER") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("HIGHLOW_SET") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("AMETER_SET") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("AMETER_SET") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("MAXMIN_SET") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("INPUT_TAG") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("INPUT_TEMPTAG") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("HISTORY") >= 0) ||
                                (((string)subparentCtrl.Tag).ToUpper().IndexOf("ETC_CTRL") >= 0) ||
                                (subparentCtrl.GetType() == typeof(AMeter3)) ||
                                (subparentCtrl.GetType() == typeof(AMeter4)) ||
                                (subparentCtrl.GetType() == typeof(AMeter5)))
                            {
                                // add ClickEvent
                                ctrl.Click -= new EventHandler(TOUTCH_TAG_Click);
                                ctrl.Click += new EventHandler(TOUTCH_TAG_Click);
                                ctrl.MouseDown -= new MouseEventHandler(TOUTCH_TAG_MouseDown);
                                ctrl.MouseDown += new MouseEventHandler(TOUTCH_TAG_MouseDown);
                                ctrl.MouseUp -= new MouseEventHandler(TOUTCH_TAG_MouseUp);
                                ctrl.MouseUp += new MouseEventHandler(TOUTCH_TAG_MouseUp);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// IniETC에 설정된 Object의 설정을 변경
        /// </summary>
        /// <param name="frm"></param>
        private void SetReplacePos(Form frm)
        {
            string sData;
            IniFile io = new IniFile();
            // Iterates over a copy of frm.Controls so that removing a control for VISIBLE=False
            // does not disturb the enumeration.
            foreach (Control ctrl in new ArrayList(frm.Controls))
            {
                // Only these exact types are handled. Subclasses and other control types keep
                // their designer settings and get no double-click handler.
                if (ctrl.GetType() == typeof(Label) ||
                    ctrl.GetType() == typeof(PictureBox) ||
                    ctrl.GetType() == typeof(CheckBox) ||
                    ctrl.GetType() == typeof(MyPictureBox) ||
                    ctrl.GetType() == typeof(AMeter3) ||
                    ctrl.GetType() == typeof(AMeter4) ||
                    ctrl.GetType() == typeof(AMeter5))
                {
                    // Keys come from the section named form name + "-" + control name in
                    // IniETC.ini. A VISIBLE value of exactly "False" removes the control and skips
                    // everything else for it.
                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "VISIBLE");
                    if (sData == "False")
                    {
                        try
                        {
                            frm.Controls.Remove(frm.Controls.Find(ctrl.Name, false)[0]);
                        }
                        catch
                        {
                        }
                        continue;
                    }

                    if (ctrl.GetType() == typeof(PictureBox) ||
                        ctrl.GetType() == typeof(MyPictureBox))
                    {
                        // IMAGE loads a resource image and sizes the control to it. The size is
                        // set before the Width and Height steps below, so those can still override
                        // it.
                        sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "IMAGE");
                        if (sData != "")
                        {
                            try
                            {
                                Image img = (Image)Resources.ResourceManager.GetObject(sData);
                                if (ctrl.GetType() == typeof(PictureBox))
                                    ((PictureBox)ctrl).Image = img;
                                else if (ctrl.GetType() == typeof(MyPictureBox))
                                    ((MyPictureBox)ctrl)._Image = img;
                                ctrl.Size = img.Size;
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Left and Top are applied only when present and different. They are relative
                    // to the control's current parent, which is the form here because SetParent
                    // has not run yet.
                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Left");
                    if (sData != "" && ctrl.Left != clsHMI.ToInt(sData))
                        ctrl.Left = clsHMI.ToInt(sData);
                    
                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Top");
                    if (sData != "" && ctrl.Top != clsHMI.ToInt(sData))
                        ctrl.Top = clsHMI.ToInt(sData);
                    
                    // Width and Height apply only to Label and PictureBox. A PictureBox is
                    // switched to StretchImage first so its image scales: a 64x32 image with Width
                    // 128 is drawn at 128x32 unless Height is also set.
                    if (ctrl.GetType() == typeof(Label) ||
                        ctrl.GetType() == typeof(PictureBox))
                    {
                        sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Width");
                        if (sData != "" && ctrl.Width != clsHMI.ToInt(sData))
                        {
                            if (ctrl.GetType() == typeof(PictureBox))
                            {
                                PictureBox pic = (PictureBox)ctrl;
                                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                            }
                            ctrl.Width = clsHMI.ToInt(sData);
                        }
                        sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Height");
                        if (sData != "" && ctrl.Height != clsHMI.ToInt(sData))
                        {
                            if (ctrl.GetType() == typeof(PictureBox))
                            {
                                PictureBox pic = (PictureBox)ctrl;
                                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                            }
                            ctrl.Height = clsHMI.ToInt(sData);
                        }
                    }

                    // A FRONT_BACK value of "FRONT" or "BACK" changes the z-order among the form's
                    // direct children, since this runs before SetParent nests anything.
                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "FRONT_BACK");
                    if (sData == "FRONT")
                        ctrl.BringToFront();
                    else if (sData == "BACK")
                        ctrl.SendToBack();

                    //add ClickEvent
                    ctrl.DoubleClick -= new EventHandler(TOUTCH_TAG_DoubleClick);
                    // Each handled control that was not removed gets the double-click handler
                    // exactly once, thanks to the removal just before.
                    ctrl.DoubleClick += new EventHandler(TOUTCH_TAG_DoubleClick);
                }
            }
        }

        /// <summary>
        /// IniETC에 설정된 Object의 설정을 변경
        /// </summary>
        /// <param name="parentctrl"></param>
        private void SetReplacePos(Control parentctrl)
        {
            // Same INI pass for parentctrl's children. The section still uses FindForm().Name, so
            // the form's name, not the container's, prefixes each key. A container that is not on
            // a form fails at FindForm's null result.
            string sData;
            IniFile io = new IniFile();
            foreach (Control ctrl in new ArrayList(parentctrl.Controls))
            {
                if (ctrl.GetType() == typeof(Label) ||
                    ctrl.GetType() == typeof(PictureBox) ||
                    ctrl.GetType() == typeof(CheckBox) ||
                    ctrl.GetType() == typeof(MyPictureBox) ||
                    ctrl.GetType() == typeof(AMeter3) ||
                    ctrl.GetType() == typeof(AMeter4) ||
                    ctrl.GetType() == typeof(AMeter5))
                {
                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "VISIBLE");
                    if (sData == "False")
                    {
                        try
                        {
                            // Removal acts only on parentctrl's direct children.
                            parentctrl.Controls.Remove(parentctrl.Controls.Find(ctrl.Name, false)[0]);
                        }
                        catch
                        {
                        }
                        continue;
                    }

                    if (ctrl.GetType() == typeof(PictureBox) ||
                        ctrl.GetType() == typeof(MyPictureBox))
                    {
                        sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "IMAGE");
                        if (sData != "")
                        {
                            try
                            {
                                Image img = (Image)Resources.ResourceManager.GetObject(sData);
                                if (ctrl.GetType() == typeof(PictureBox))
                                    ((PictureBox)ctrl).Image = img;
                                else if (ctrl.GetType() == typeof(MyPictureBox))
                                    ((MyPictureBox)ctrl)._Image = img;
                                ctrl.Size = img.Size;
                            }
                            catch
                            {
                            }
                        }
                    }
                    

                    // Left and Top here are relative to parentctrl, not to the form.
                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Left");
                    if (sData != "" && ctrl.Left != clsHMI.ToInt(sData))
                        ctrl.Left = clsHMI.ToInt(sData);

                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Top");
                    if (sData != "" && ctrl.Top != clsHMI.ToInt(sData))
                        ctrl.Top = clsHMI.ToInt(sData);

                    if (ctrl.GetType() == typeof(Label) ||
                        ctrl.GetType() == typeof(PictureBox))
                    {
                        sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Width");
                        if (sData != "" && ctrl.Width != clsHMI.ToInt(sData))
                        {
                            if (ctrl.GetType() == typeof(PictureBox))
                            {
                                PictureBox pic = (PictureBox)ctrl;
                                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                            }
                            ctrl.Width = clsHMI.ToInt(sData);
                        }
                        sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "Height");
                        if (sData != "" && ctrl.Height != clsHMI.ToInt(sData))
                        {
                            if (ctrl.GetType() == typeof(PictureBox))
                            {
                                PictureBox pic = (PictureBox)ctrl;
                                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                            }
                            ctrl.Height = clsHMI.ToInt(sData);
                        }
                    }

                    sData = io.Read("..\\INI\\", "IniETC.ini", ctrl.FindForm().Name + "-" + ctrl.Name, "FRONT_BACK");
                    if (sData == "FRONT")
                        ctrl.BringToFront();
                    else if (sData == "BACK")
                        ctrl.SendToBack();

                    //add ClickEvent
                    ctrl.DoubleClick -= new EventHandler(TOUTCH_TAG_DoubleClick);
                    ctrl.DoubleClick += new EventHandler(TOUTCH_TAG_DoubleClick);
                }
            }
        }
    }
}
