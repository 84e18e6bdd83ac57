/*
 * Image picker that lists every image resource name plus the names in the first table of the
 * AniImageName data set, each name once and sorted. Selecting a name previews the resource of that
 * name. Instance(name) reuses one cached form and preselects the given name. OK needs a selection
 * and returns it in _ImageName, while Cancel leaves it unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CyraTo.Properties;

namespace CyraTo
{
    /// <summary>
    /// Image picker of the tag editor: the image names of CyraTo's resources and of
    /// AniImageName.xml, with a preview. OK returns the chosen name in _ImageName.
    /// </summary>
    public class frmGetObjImage : PMSSkin.SkinForm
    {
        private static frmGetObjImage frmThisForm;
        private ListBox lstImage;
        private PictureBox picPreview;
        private Button btnOK;
        private Button btnCancel;

        public string _ImageName = "";

        public static frmGetObjImage Instance()
        {
            return Instance("");
        }

        public static frmGetObjImage Instance(string sImageName)
        {
            if (frmThisForm == null)
            {
                frmThisForm = new frmGetObjImage();
            }
            frmThisForm._ImageName = sImageName;
            // Preselecting the name also triggers the preview through SelectedIndexChanged when
            // the selection changes.
            frmThisForm.lstImage.SelectedItem = sImageName;
            return frmThisForm;
        }

        public frmGetObjImage()
        {
            InitializeComponent();
            PMSCurture.CurtureXml.SetXmlCultureText(this);
            this.pbMin.Visible = false;
            this.pbReSize.Visible = false;

            List<string> names = new List<string>();
            // Resources are read once at construction, in the invariant culture; only entries
            // whose value is an Image are listed.
            foreach (DictionaryEntry de in Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
            {
                if (de.Value is Image) names.Add((string)de.Key);
            }
            // The XML names are skipped when the data set has not been loaded or lacks the table.
            if (AniImageNameXml._DS != null && AniImageNameXml._DS.Tables.Contains(AniImageNameXml._cStartElement))
            {
                foreach (DataRow dr in AniImageNameXml._DS.Tables[AniImageNameXml._cStartElement].Rows)
                {
                    // Column 1 holds the name; names already taken from the resources are not
                    // added again.
                    if (!names.Contains(dr[1].ToString())) names.Add(dr[1].ToString());
                }
            }
            names.Sort();
            lstImage.Items.AddRange(names.ToArray());
        }

        private void lstImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A name found only in the XML has no resource of that name, so the preview shows
            // nothing.
            picPreview.Image = lstImage.SelectedItem == null ? null : (Image)Resources.ResourceManager.GetObject((string)lstImage.SelectedItem);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected OK does nothing and the form stays open.
            if (lstImage.SelectedItem == null) return;
            _ImageName = (string)lstImage.SelectedItem;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Clears the cache without checking which instance is being disposed.
            frmThisForm = null;
        }

        private void InitializeComponent()
        {
            this.lstImage = new ListBox();
            this.picPreview = new PictureBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstImage.Location = new Point(20, 51);
            this.lstImage.Name = "lstImage";
            this.lstImage.Size = new Size(180, 260);
            this.lstImage.SelectedIndexChanged += new EventHandler(this.lstImage_SelectedIndexChanged);
            this.picPreview.BorderStyle = BorderStyle.FixedSingle;
            this.picPreview.Location = new Point(210, 51);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new Size(120, 120);
            this.picPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnOK.Location = new Point(210, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(58, 28);
            this.btnOK.Text = "확인";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(272, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(58, 28);
            this.btnCancel.Text = "취소";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(350, 340);
            this.Controls.Add(this.lstImage);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmGetObjImage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
