using System;
using System.Drawing;
using System.Windows.Forms;

namespace PMSSkin
{
    public partial class SkinForm : Form
    {
        #region 변수정의
        // 폼 드래그
        bool _DRAG = false;
        int _FRM_X = 0;
        int _FRM_Y = 0;
        int _MOUSE_X = 0;
        int _MOUSE_Y = 0;
        // 폼 사이즈 변경시
        Point _POINT;
        // 크기 저장하는 변수 선언 
        int _FRM_LASTWIDTH = 0;
        int _FRM_LASTHEIGHT = 0;

        private int _FRM_WIDTH = 0;
        private int _FRM_HEIGHT = 0;
        
        // 폼 사이즈 체크
        bool _RESIZING = false;

        private bool _MOVABLE = true;
        #endregion


        private AniShowWindow _ANI = new AniShowWindow();
        Rectangle _FRM_RECT = new Rectangle();
        public SkinForm()
        {
            InitializeComponent();
        }

        private void SkinForm_Load(object sender, EventArgs e)
        {

        }

        public bool _Movable
        {
            get { return _MOVABLE; }
            set { _MOVABLE = value; }
        }

        private void btnFormCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel lets the caller of ShowDialog tell this apart from the No returned by
            // the close button.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            this.Dispose();
        }

        #region 프롬 드래그

        /// <summary>
        /// 폼 드래그시.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkinForm_MouseDown(object sender, MouseEventArgs e)
        {
            this._FRM_X = this.Location.X;
            this._FRM_Y = this.Location.Y;
            this._MOUSE_X = e.X;
            this._MOUSE_Y = e.Y;
            this._DRAG = true;
        }

        /// <summary>
        /// 폼 드래그 중.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkinForm_MouseMove(object sender, MouseEventArgs e)
        {
            // _Movable only blocks moving; a press still sets the drag flag.
            if (this._DRAG && this._MOVABLE)
            {
                // The offset between the form origin and the press point is kept constant, so the
                // form follows the cursor without jumping; e.g. form at 100, press at 30, move to
                // 35 gives 105.
                this._POINT = new Point(this._FRM_X - this._MOUSE_X, this._FRM_Y - this._MOUSE_Y);
                this.Location = new Point(e.X + this._POINT.X, e.Y + this._POINT.Y);
                // The new location becomes the base for the next move event, since e.X is relative
                // to the control that moves with the form.
                this._FRM_X = this.Location.X;
                this._FRM_Y = this.Location.Y;
            }
        }

        /// <summary>
        /// 폼 드래그 끝.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkinForm_MouseUp(object sender, MouseEventArgs e)
        {
            this._DRAG = false;
        }
        #endregion

        #region 폼 사이즈조절
        /// <summary>
        /// 폼 사이즈 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbReSize_MouseDown(object sender, MouseEventArgs e)
        {
            this._FRM_WIDTH = Control.MousePosition.X - this.Location.X;
            this._FRM_HEIGHT = Control.MousePosition.Y - this.Location.Y;

            this._FRM_RECT.Location = new Point(this.Left,this.Top);
            this._FRM_RECT.Size = new Size(this._FRM_WIDTH, this._FRM_HEIGHT);
            // The reversible frame is drawn by XOR, so drawing the same rectangle twice erases it;
            // each draw here must be matched by a later one at the same rectangle.
            ControlPaint.DrawReversibleFrame(this._FRM_RECT, Color.Empty, FrameStyle.Thick);
        }

        /// <summary>
        /// 폼 사이즈변경 버튼 이동시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbReSize_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int iW, iH;
                iW = Control.MousePosition.X - this.Location.X;
                iH = Control.MousePosition.Y - this.Location.Y;

                // Minimum width grows with the title text, e.g. a 5-character title gives 5 * 10 +
                // 80 = 130; minimum height is fixed at 250.
                if (iW < lblTitle.Text.Length * 10 + 80)
                {
                    iW = lblTitle.Text.Length * 10 + 80;
                }
                if (iH < 250)
                {
                    iH = 250;
                }

                this._FRM_WIDTH = iW;
                this._FRM_HEIGHT = iH;

                if (this._FRM_WIDTH == 0) this._FRM_LASTWIDTH = this._FRM_WIDTH;
                if (this._FRM_LASTHEIGHT == 0) this._FRM_LASTHEIGHT = this._FRM_HEIGHT;

                // From the second move on, the rectangle is reset to the previous size so the next
                // draw erases the old outline before the new one is drawn.
                if (_RESIZING)
                {
                    this._FRM_RECT.Location = new Point(this.Left, this.Top);
                    this._FRM_RECT.Size = new Size(this._FRM_LASTWIDTH, this._FRM_LASTHEIGHT);
                }
                _RESIZING = true;

                ControlPaint.DrawReversibleFrame(this._FRM_RECT, Color.Empty, FrameStyle.Thick);
                this._FRM_LASTWIDTH = this._FRM_WIDTH;
                this._FRM_LASTHEIGHT = this._FRM_HEIGHT;

                // This outline stays on screen until the next move or the mouse-up erases it.
                this._FRM_RECT.Location = new Point(this.Left, this.Top);
                this._FRM_RECT.Size = new Size(this._FRM_WIDTH, this._FRM_HEIGHT);
                ControlPaint.DrawReversibleFrame(this._FRM_RECT, Color.Empty, FrameStyle.Thick);
            }
        }

        /// <summary>
        /// 폼 사이즈변경 버튼 떨어질시.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbReSize_MouseUp(object sender, MouseEventArgs e)
        {
            _RESIZING = false;
            this._FRM_RECT.Location = new Point(this.Left, this.Top);
            this._FRM_RECT.Size = new Size(this._FRM_WIDTH, this._FRM_HEIGHT);
            // Erases the last preview outline before the form takes the new size.
            ControlPaint.DrawReversibleFrame(this._FRM_RECT, Color.Empty, FrameStyle.Thick);

            // The size comes from the last move; a press and release with no move uses the width
            // and height stored at the press.
            this.Width = this._FRM_WIDTH;
            this.Height = this._FRM_HEIGHT;
        }
        #endregion

        #region 상단버튼 이벤트
        /// <summary>
        /// 화면죄소화버튼클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbMin_MouseDown(object sender, MouseEventArgs e)
        {
            // Image list slots: 0 minimize, 1 minimize pressed, 2 close, 3 close pressed.
            this.pbMin.Image = this.ilButton.Images[1];
        }

        /// <summary>
        /// 화면죄소화버튼 떨어질시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbMin_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbMin.Image = this.ilButton.Images[0];
        }

        /// <summary>
        /// 화면닫기버튼클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbClose.Image = this.ilButton.Images[3];
        }


        /// <summary>
        /// 최상단 닫기버튼 강조 제거.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The close click may already have closed and disposed the form before this runs,
                // so failures here are ignored.
                this.pbClose.Image = this.ilButton.Images[2];
            }
            catch { }
            
        }

        /// <summary>
        /// 상단 최소화 버튼 클릭.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 화면닫기버튼.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbClose_Click(object sender, EventArgs e)
        {
            // For a modal dialog, setting DialogResult closes it and returns No to the caller; a
            // modeless form is closed directly.
            if (this.Modal == true)
            {
                this.DialogResult = DialogResult.No;
            }
            else
            {
                this.Close();
            }
        }
        #endregion


    }
}
