/*
 * Shows a skinned modal message box with a message, a title, a set of buttons and an icon, and
 * reports which button was pressed through DialogResult. Each constructor builds the designer
 * controls, runs the culture text pass over the whole form, hides the minimize and resize boxes,
 * and then fills the labels. Message and title text is either looked up through CurtureXml or used
 * as given. The static Instance overloads share one cached form through frmThisForm, which Dispose
 * in the designer part clears so that the next call builds a new form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMSSkin
{
    public partial class Dlg : SkinForm
    {
        /// <summary>
        /// Cached form shared by every Instance overload; it stays non-null until Dispose sets it
        /// back to null.
        /// </summary>
        private static Dlg frmThisForm;
        /// <summary>
        /// Chooses which of the three designer buttons are shown and what their captions say.
        /// </summary>
        public enum DlgButton
        {
            OkOnly,
            /// <summary>
            /// Alias with the same value as OkOnly (0), so either name takes the same switch
            /// branch.
            /// </summary>
            OK = OkOnly,
            OkCancel,
            YesNo
        }

        public enum DlgIcon
        {
            Error,
            Question,
            Infomation,
            /// <summary>
            /// Alias with the same value as Infomation, so both spellings select the INFO image.
            /// </summary>
            Information = Infomation
        }

        /// <summary>
        /// Default Instance 얻기
        /// </summary>
        public static Dlg Instance()
        {
            // Builds a form only when none is cached; otherwise it returns the existing form
            // unchanged.
            if (frmThisForm == null)
                frmThisForm = new Dlg();

            return frmThisForm;
        }

        /// <summary>
        /// The arguments are used only when a new form is built. If a form is already cached, it is
        /// returned with its old message and title, and these arguments are ignored.
        /// </summary>
        public static Dlg Instance(string message, string title)
        {
            if (frmThisForm == null)
                frmThisForm = new Dlg(message, title);

            return frmThisForm;
        }

        public static Dlg Instance(string message, string title, bool bCulture)
        {
            if (frmThisForm == null)
                frmThisForm = new Dlg(message, title, bCulture);

            return frmThisForm;
        }

        public static Dlg Instance(string message, string title, DlgButton dlgBtn, DlgIcon dlgIcon)
        {
            if (frmThisForm == null)
                frmThisForm = new Dlg(message, title, dlgBtn, dlgIcon);

            return frmThisForm;
        }

        public static Dlg Instance(string message, string title, DlgButton dlgBtn, DlgIcon dlgIcon, bool bCulture)
        {
            if (frmThisForm == null)
                frmThisForm = new Dlg(message, title, dlgBtn, dlgIcon, bCulture);

            return frmThisForm;
        }

        /// <summary>
        /// Parameterless form with a fixed culture key for the message and a fixed title. The
        /// buttons and icon keep their designer settings.
        /// </summary>
        public Dlg()
        {
            InitializeComponent();

           // 전국 다국어 적용
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            // A message box has no use for minimize or resize. The MINIMIZEBOX and RESIZEBOX
            // properties can show these boxes again.
            pbMin.Visible = false;
            pbReSize.Visible = false;
            lblMessage.Text = PMSCurture.CurtureXml.GetXmlCultureText("무한콘트롤");  // 전국 다국어 적용
            lblTitle.Text = "TelvatiaControl CO., LDT.";
        }

        /// <summary>
        /// Leaves the buttons as the designer set them: btnYes and btnNo are visible and btnOk is
        /// hidden. This form therefore offers two choices and returns Yes or No.
        /// </summary>
        public Dlg(string message, string title)
        {
            InitializeComponent();

            // 전국 다국어 적용
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            pbMin.Visible = false;
            pbReSize.Visible = false;
            lblMessage.Text = PMSCurture.CurtureXml.GetXmlCultureText(message);  // 전국 다국어 적용
            lblTitle.Text = PMSCurture.CurtureXml.GetXmlCultureText(title);   // 전국 다국어 적용
        }

        public Dlg(string message, string title, bool bCulture)
        {
            InitializeComponent();

            // 전국 다국어 적용
            PMSCurture.CurtureXml.SetXmlCultureText(this);
            pbMin.Visible = false;
            pbReSize.Visible = false;
            // When bCulture is true, message and title are treated as lookup keys. When it is
            // false, they are displayed exactly as passed.
            if (bCulture)
            {
                lblMessage.Text = PMSCurture.CurtureXml.GetXmlCultureText(message);  // 전국 다국어 적용
                lblTitle.Text = PMSCurture.CurtureXml.GetXmlCultureText(title);   // 전국 다국어 적용
            }
            else
            {
                lblMessage.Text = message;
                lblTitle.Text = title;
            }
        }

        /// <summary>
        /// Same as the two-argument form, but also picks the visible buttons and the icon. The text
        /// always goes through the culture lookup.
        /// </summary>
        public Dlg(string message, string title, DlgButton dlgBtn, DlgIcon dlgIcon)
        {
            InitializeComponent();
            
            // 전국 다국어 적용
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            pbMin.Visible = false;
            pbReSize.Visible = false;
            lblMessage.Text = PMSCurture.CurtureXml.GetXmlCultureText(message);  // 전국 다국어 적용
            lblTitle.Text = PMSCurture.CurtureXml.GetXmlCultureText(title);   // 전국 다국어 적용

            switch (dlgBtn)
            {
                // btnOk starts hidden in the designer, so this case must make it visible
                // explicitly. It sits centred at x=95, between where btnYes (x=56) and btnNo
                // (x=136) would be.
                case DlgButton.OkOnly:
                    btnYes.Visible = false;
                    btnNo.Visible = false;
                    btnOk.Visible= true;
                    btnOk.Text = PMSCurture.CurtureXml.GetXmlCultureText("확인");
                    break;
                // OK/Cancel reuses the Yes and No buttons with new captions. Their click handlers
                // still set DialogResult.Yes or DialogResult.No, so callers must check for Yes and
                // No, not OK and Cancel.
                case DlgButton.OkCancel:
                    btnYes.Visible = true;
                    btnNo.Visible = true;
                    btnOk.Visible = false;
                    btnYes.Text = PMSCurture.CurtureXml.GetXmlCultureText("확인");
                    btnNo.Text = PMSCurture.CurtureXml.GetXmlCultureText("취소");
                    break;
                case DlgButton.YesNo:
                    btnYes.Visible = true;
                    btnNo.Visible = true;
                    btnOk.Visible= false;
                    btnYes.Text = PMSCurture.CurtureXml.GetXmlCultureText("예");
                    btnNo.Text = PMSCurture.CurtureXml.GetXmlCultureText("아니오");
                    break;
                // Reached only for a value cast outside the enum. It shows btnOk but keeps its
                // designer caption without a culture lookup.
                default:
                    btnYes.Visible = false;
                    btnNo.Visible = false;
                    btnOk.Visible = true;
                    break;
            }

            // The designer already loads INFO. The Information case and the default case set the
            // same image again, so only Error and Question change what is shown.
            switch (dlgIcon)
            {
                case DlgIcon.Error:
                    lblIcon.Image = PMSSkin.Properties.Resources.error;
                    break;

                case DlgIcon.Infomation:
                    lblIcon.Image = PMSSkin.Properties.Resources.INFO;
                    break;

                case DlgIcon.Question:
                    lblIcon.Image = PMSSkin.Properties.Resources.question;
                    break;

                default:
                    lblIcon.Image = PMSSkin.Properties.Resources.INFO;
                    break;
            }
        }
        /// <summary>
        /// Same as the four-argument constructor, except that bCulture decides whether message and
        /// title are looked up. Button captions are looked up in every case.
        /// </summary>
        public Dlg(string message, string title, DlgButton dlgBtn, DlgIcon dlgIcon, bool bCulture)
        {
            InitializeComponent();

            // 전국 다국어 적용
            PMSCurture.CurtureXml.SetXmlCultureText(this);

            pbMin.Visible = false;
            pbReSize.Visible = false;
            if (bCulture)
            {
                lblMessage.Text = PMSCurture.CurtureXml.GetXmlCultureText(message);  // 전국 다국어 적용
                lblTitle.Text = PMSCurture.CurtureXml.GetXmlCultureText(title);   // 전국 다국어 적용
            }
            else
            {
                lblMessage.Text = message;
                lblTitle.Text =  title;
            }
            // Identical to the button switch in the four-argument constructor, so a change to one
            // switch must also be made in the other.
            switch (dlgBtn)
            {
                case DlgButton.OkOnly:
                    btnYes.Visible = false;
                    btnNo.Visible = false;
                    btnOk.Visible = true;
                    btnOk.Text = PMSCurture.CurtureXml.GetXmlCultureText("확인");
                    break;
                case DlgButton.OkCancel:
                    btnYes.Visible = true;
                    btnNo.Visible = true;
                    btnOk.Visible = false;
                    btnYes.Text = PMSCurture.CurtureXml.GetXmlCultureText("확인");
                    btnNo.Text = PMSCurture.CurtureXml.GetXmlCultureText("취소");
                    break;
                case DlgButton.YesNo:
                    btnYes.Visible = true;
                    btnNo.Visible = true;
                    btnOk.Visible = false;
                    btnYes.Text = PMSCurture.CurtureXml.GetXmlCultureText("예");
                    btnNo.Text = PMSCurture.CurtureXml.GetXmlCultureText("아니오");
                    break;
                default:
                    btnYes.Visible = false;
                    btnNo.Visible = false;
                    btnOk.Visible = true;
                    break;
            }

            switch (dlgIcon)
            {
                case DlgIcon.Error:
                    lblIcon.Image = PMSSkin.Properties.Resources.error;
                    break;

                case DlgIcon.Infomation:
                    lblIcon.Image = PMSSkin.Properties.Resources.INFO;
                    break;

                case DlgIcon.Question:
                    lblIcon.Image = PMSSkin.Properties.Resources.question;
                    break;

                default:
                    lblIcon.Image = PMSSkin.Properties.Resources.INFO;
                    break;
            }
        }

        private void Dlg_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns this value to
        /// the caller.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Gives direct access to the visibility of the SkinForm minimize box. This box is hidden
        /// by every constructor, so setting the property to true shows it again.
        /// </summary>
        public bool MINIMIZEBOX
        {
            get
            {
                return pbMin.Visible;
            }
            set
            {
                pbMin.Visible = value;
            }
        }

        /// <summary>
        /// Gives access to the visibility of the close box. No constructor in this class changes
        /// it.
        /// </summary>
        public bool CLOSEBOX
        {
            get
            {
                return pbClose.Visible;
            }
            set
            {
                pbClose.Visible = value;
            }
        }

        /// <summary>
        /// Gives access to the visibility of the resize box. Like the minimize box, it is hidden by
        /// every constructor.
        /// </summary>
        public bool RESIZEBOX
        {
            get
            {
                return pbReSize.Visible;
            }
            set
            {
                pbReSize.Visible = value;
            }
        }

    }
}
