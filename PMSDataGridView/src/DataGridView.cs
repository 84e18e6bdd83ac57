using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PMSDataGridView
{
    public class DataGridView : System.Windows.Forms.DataGridView
    {
        public DataGridView()
        {
            // Hooks the base DataError event so that a ConstraintException raised from the bound
            // data does not surface as an exception dialog. All other data errors keep the default
            // behaviour.
            base.DataError += new DataGridViewDataErrorEventHandler(DataError);

            // Rows can only be removed through DeleteRow, which asks for confirmation first.
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;

            this.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.BackgroundColor = Color.LightGoldenrodYellow;
            this.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnHeadersDefaultCellStyle.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeadersHeight = 33;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.DefaultCellStyle.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.Desktop;
            this.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            // DeleteRow removes only CurrentRow while MultiSelect is false. Setting it to true
            // switches DeleteRow to its selected-range branch.
            this.MultiSelect = false;
            this.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RowHeadersDefaultCellStyle.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.RowHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.RowHeadersWidth = 25;
            this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // With full-row selection, SelectedRows is what DeleteRow relies on when MultiSelect
            // is on.
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        #region 오류 발생시 이벤트 처리
        //오류 발생시 이벤트 처리
        private void DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //데이터베이스 자료 중복시 에러발생
            if (e.Exception is System.Data.ConstraintException)
            {
                // Only constraint violations are suppressed. The rejected edit is not reported to
                // the caller.
                e.ThrowException = false;
            }
        }
        #endregion

        /// <summary>
        /// Enter is intercepted here, before the base grid treats it as a dialog key, and is sent
        /// to ProcessRightKey so it moves to the next cell instead of committing the row and moving
        /// down.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys keyCode = keyData & Keys.KeyCode;
            if (keyCode == Keys.Return)
                return ProcessRightKey(keyData);
            return base.ProcessDialogKey(keyData);
        }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return ProcessGridKey(e);
        }

        /// <summary>
        /// On Enter this moves to the next visible cell, read-only ones included, scanning right
        /// along the current row and then row by row downward. Any other key goes to the base
        /// right-key handling.
        /// </summary>
        public bool ProcessRightKey(Keys keyData)
        {
            Keys keyCode = keyData & Keys.KeyCode;

            if (keyCode == Keys.Return)
            {
                // On the last cell of the last row there is nowhere to move, so the edit is
                // committed and the key counts as handled.
                if (this.CurrentCell.ColumnIndex == this.ColumnCount - 1 && this.CurrentCell.RowIndex == this.RowCount - 1)
                {
                    this.EndEdit();
                    return true;
                }
                int i = this.CurrentCell.ColumnIndex;
                for (int j = this.CurrentCell.RowIndex; j < this.RowCount; j++)
                {
                    // Skips the current cell on the first row. Resetting i to -1 below makes each
                    // later row start its scan at column 0.
                    i++;
                    for (; i < ColumnCount; i++)
                    {
                        if (this[i, j].Visible == true)
                        {
                            // A failure to set CurrentCell is ignored, and the key is still
                            // reported as handled.
                            try { CurrentCell = Rows[j].Cells[i]; }
                            catch { }
                            return true;
                        }
                    }
                    i = -1;
                }
            }
            return base.ProcessRightKey(keyData);
        }
        /// <summary>
        /// Enter and Right move forward, and Left moves backward, to the next cell that is both
        /// visible and not read-only, wrapping across rows. Up and every other key fall through to
        /// the base handling.
        /// </summary>
        public bool ProcessGridKey(KeyEventArgs e)
        {
            int iCol;
            int iRow;
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Right:
                    // On the last cell of the last row the edit is committed and the caret stays
                    // put.
                    if (this.CurrentCell.ColumnIndex == this.ColumnCount - 1 && this.CurrentCell.RowIndex == this.RowCount - 1)
                    {
                        this.EndEdit();
                        return true;
                    }
                    iCol = this.CurrentCell.ColumnIndex;
                    iRow = this.CurrentCell.RowIndex;
                    // If no editable cell remains after the current one, the loop ends and the key
                    // falls through to the base handling below.
                    for (; iRow < this.RowCount; iRow++)
                    {
                        iCol++;
                        for (; iCol < this.ColumnCount; iCol++)
                        {
                            if (this[iCol, iRow].Visible == true && this[iCol, iRow].ReadOnly == false)
                            {
                                this.CurrentCell = this.Rows[iRow].Cells[iCol];
                                return true;
                            }
                        }
                        // -1 so that the iCol++ at the top of the next row's pass starts at column
                        // 0.
                        iCol = -1;
                    }
                    break;
                case Keys.Left:
                    // On the first cell of the first row there is nothing behind it, so the edit
                    // is committed and the key counts as handled.
                    if (CurrentCell.ColumnIndex == 0 && CurrentCell.RowIndex == 0)
                    {
                        this.EndEdit();
                        return true;
                    }
                    iCol = CurrentCell.ColumnIndex;
                    iRow = CurrentCell.RowIndex;
                    for (; iRow >= 0; iRow--)
                    {
                        iCol--;
                        for (; iCol >= 0; iCol--)
                        {
                            if (this[iCol, iRow].Visible == true && this[iCol, iRow].ReadOnly == false)
                            {
                                CurrentCell = Rows[iRow].Cells[iCol];
                                return true;
                            }
                        }
                        // The next row up is scanned from its last column. The iCol-- at the top
                        // of the loop runs first, so the first cell checked there is ColumnCount -
                        // 2.
                        iCol = ColumnCount - 1;
                    }
                    break;
                // Up gets no special handling and goes to the base grid.
                case Keys.Up:
                    break;
                default:
                    break;
            }

            return base.ProcessDataGridViewKey(e);
        }
        /// <summary>
        /// 현재 활성화 된 셀의 Column 명칭
        /// </summary>
        /// <returns></returns>
        public string GetColummName()
        {
            // A missing current cell, or any other failure, gives "" rather than an exception.
            try
            {
                return CurrentCell.OwningColumn.Name;
            }
            catch { return ""; }
        }
        /// <summary>
        /// 지정된 Column 번호의 Column 명칭
        /// </summary>
        /// <param name="iCol"></param>
        /// <returns></returns>
        public string GetColummName(int iCol)
        {
            try
            {
                return this.Columns[iCol].Name;
            }
            catch { return ""; }
        }

        /// <summary>
        /// 지정된 Cell을 Return 함
        /// </summary>
        /// <returns></returns>
        public DataGridViewCell GetCell(int iCol, int iRow)
        {
            try
            {
                return this[iCol, iRow];
            }
            catch { return null; }
        }
        /// <summary>
        /// 지정된 Cell을 Return 함
        /// </summary>
        /// <returns></returns>
        public DataGridViewCell GetCell(string sColName, int iRow)
        {
            try
            {
                return this[sColName, iRow];
            }
            catch { return null; }
        }
        /// <summary>
        /// Cell Datablinding 되는 Data의 Field Name를 Return 함
        /// </summary>
        /// <returns></returns>
        public string ColumnDataPropertyName()
        {
            // Gives "" when there is no current cell or the column is unbound.
            try
            {
                return Columns[CurrentCell.ColumnIndex].DataPropertyName;
            }
            catch { return ""; }
        }

        public string CellDataPropertyName(int iCol)
        {
            try
            {
                return Columns[iCol].DataPropertyName;
            }
            catch { return ""; }

        }
        public string CellDataPropertyName(string strCol)
        {
            try
            {
                return Columns[strCol].DataPropertyName;
            }
            catch { return ""; }

        }
        #region Datagriview에서 문자열 데이타 얻기
        /// <summary>
        /// 현재 활성화 셀의 값을 문자열로 return
        /// </summary>
        /// <returns></returns>
        public string GetStringValue()
        {
            try
            {
                // The text is trimmed. A missing cell, a null value or any exception gives
                // string.Empty, which the lookups and DeleteRow rely on.
                return (CurrentCell == null || CurrentCell.Value == null) ? string.Empty : CurrentCell.Value.ToString().Trim();
            }
            catch { return string.Empty; }
        }
        /// <summary>
        /// 지정한 셀의 값을 문자열로 return
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public string GetStringValue(int iCol, int iRow)
        {
            try
            {
                // Reads the cell up to three times through the indexer. A bad index is caught and
                // gives string.Empty.
                return (this[iCol, iRow] == null || this[iCol, iRow].Value == null) ? string.Empty : this[iCol, iRow].Value.ToString().Trim();
            }
            catch { return string.Empty; }
        }
        /// <summary>
        /// 지정한 셀의 값을 문자열로 return
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public string GetStringValue(string strColName, int iRow)
        {
            try
            {
                return (this[strColName, iRow] == null || this[strColName, iRow].Value == null) ? string.Empty : this[strColName, iRow].Value.ToString().Trim();
            }
            catch { return string.Empty; }
        }
        #endregion

        #region Datagriview에서 decimal 데이타 얻기
        /// <summary>
        /// 활성화 셀의 값을 Decimal return
        /// </summary>
        /// <returns></returns>
        public decimal GetDecimalValue()
        {
            try
            {
                // Null, unconvertible or out-of-range values all give 0, so a real zero cannot be
                // told apart from a failure.
                return (CurrentCell == null || CurrentCell.Value == null) ? 0 : Convert.ToDecimal(CurrentCell.Value);
            }
            catch { return 0; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Decimal 값으로 return
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public decimal GetDecimalValue(int iCol, int iRow)
        {
            try
            {
                return (this[iCol, iRow] == null || this[iCol, iRow].Value == null) ? 0 : Convert.ToDecimal(this[iCol, iRow].Value);
            }
            catch { return 0; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Decimal 값으로 return
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public decimal GetDecimalValue(string strColName, int iRow)
        {
            try
            {
                return (this[strColName, iRow] == null || this[strColName, iRow].Value == null) ? 0 : Convert.ToDecimal(this[strColName, iRow].Value);
            }
            catch { return 0; }
        }
        #endregion

        #region Datagriview에서 Int 데이타 얻기
        /// <summary>
        /// 활성화 셀의 값을 Int return
        /// </summary>
        /// <returns></returns>
        public int GetIntValue()
        {
            try
            {
                // The value is converted through Int32. A value outside the int range throws
                // inside the try, so the method returns 0, the same as for a null or non-numeric
                // cell.
                return (CurrentCell == null || CurrentCell.Value == null) ? 0 : Convert.ToInt32(CurrentCell.Value);
            }
            catch { return 0; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Int 값으로 return
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public int GetIntValue(int iCol, int iRow)
        {
            try
            {
                // Converted through Int32, so out-of-range values return 0, the same as null or
                // unconvertible values.
                return (this[iCol, iRow] == null || this[iCol, iRow].Value == null) ? 0 : Convert.ToInt32(this[iCol, iRow].Value);
            }
            catch { return 0; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Int 값으로 return
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public int GetIntValue(string strColName, int iRow)
        {
            try
            {
                // Converted through Int32, so out-of-range values return 0, the same as null or
                // unconvertible values.
                return (this[strColName, iRow] == null || this[strColName, iRow].Value == null) ? 0 : Convert.ToInt32(this[strColName, iRow].Value);
            }
            catch { return 0; }
        }
        #endregion

        #region Datagriview에서 bool 데이타 얻기
        /// <summary>
        /// 활성화 셀의 값을 Bool 로 return
        /// </summary>
        /// <returns></returns>
        public bool GetBoolValue()
        {
            try
            {
                // Convert.ToBoolean accepts bool values, numbers (non-zero is true) and the
                // strings "True" and "False". Anything else, or null, gives false.
                return (CurrentCell == null || CurrentCell.Value == null) ? false : Convert.ToBoolean(CurrentCell.Value);
            }
            catch { return false; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Bool 값으로 return
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public bool GetBoolValue(int iCol, int iRow)
        {
            try
            {
                return (this[iCol, iRow] == null || this[iCol, iRow].Value == null) ? false : Convert.ToBoolean(this[iCol, iRow].Value);
            }
            catch { return false; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Bool 값으로 return
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public bool GetBoolValue(string strColName, int iRow)
        {
            try
            {
                return (this[strColName, iRow] == null || this[strColName, iRow].Value == null) ? false : Convert.ToBoolean(this[strColName, iRow].Value);
            }
            catch { return false; }
        }
        #endregion

        #region Datagriview에서 double 데이타 얻기
        /// <summary>
        /// 활성화 셀의 값을 Double return
        /// </summary>
        /// <returns></returns>
        public double GetDoubleValue()
        {
            try
            {
                return (CurrentCell == null || CurrentCell.Value == null) ? 0 : Convert.ToDouble(CurrentCell.Value);
            }
            catch { return 0; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Double 값으로 return
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public double GetDoubleValue(int iCol, int iRow)
        {
            try
            {
                return (this[iCol, iRow] == null || this[iCol, iRow].Value == null) ? 0 : Convert.ToDouble(this[iCol, iRow].Value);
            }
            catch { return 0; }
        }
        /// <summary>
        /// 지정된 셀의 값을 Double 값으로 return
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        public double GetDoubleValue(string strColName, int iRow)
        {
            try
            {
                return (this[strColName, iRow] == null || this[strColName, iRow].Value == null) ? 0 : Convert.ToDouble(this[strColName, iRow].Value);
            }
            catch { return 0; }
        }
        #endregion

        #region Datagriview 데이타 설정
        /// <summary>
        /// 활성화 셀의 값을 string 값으로 설정
        /// </summary>
        /// <param name="sValue"></param>
        public void SetStringValue(string sValue)
        {
            // All setters swallow every exception, so a bad index, no current cell or a value the
            // bound column rejects leaves the cell unchanged without notice.
            try { CurrentCell.Value = sValue; }
            catch { }
        }
        /// <summary>
        /// 지정된 셀의 값을 string 값으로 설정
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <param name="sValue"></param>
        public void SetStringValue(int iCol, int iRow, string sValue)
        {
            try { this[iCol, iRow].Value = sValue; }
            catch { }

        }
        /// <summary>
        /// 지정된 셀의 값을 string 값으로 설정
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <param name="sValue"></param>
        public void SetStringValue(string strColName, int iRow, string sValue)
        {
            try { this[strColName, iRow].Value = sValue; }
            catch { }
        }
        #endregion

        #region Datagriview 데이타 설정
        /// <summary>
        /// 활성화 된 셀의 값을 Decimal로 설정
        /// </summary>
        /// <param name="decValue"></param>
        public void SetDecimalValue(decimal decValue)
        {
            try { CurrentCell.Value = decValue; }
            catch { }
        }
        /// <summary>
        /// 지정된 셀의 값을 decimal 값으로 설정
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <param name="decValue"></param>
        public void SetDecimalValue(int iCol, int iRow, decimal decValue)
        {
            try { this[iCol, iRow].Value = decValue; }
            catch { }

        }
        /// <summary>
        /// 지정된 셀의 값을 decimal 값으로 설정
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <param name="decValue"></param>
        public void SetDecimalValue(string strColName, int iRow, decimal decValue)
        {
            try { this[strColName, iRow].Value = decValue; }
            catch { }

        }
        #endregion

        #region Datagriview 데이타 설정
        /// <summary>
        /// 활성화 된 셀의 값을 int로 설정
        /// </summary>
        /// <param name="intValue"></param>
        public void SetIntValue(int intValue)
        {
            try { CurrentCell.Value = intValue; }
            catch { }
        }
        /// <summary>
        /// 지정된 셀의 값을 Int 값으로 설정
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <param name="intValue"></param>
        public void SetIntValue(int iCol, int iRow, int intValue)
        {
            try { this[iCol, iRow].Value = intValue; }
            catch { }

        }
        /// <summary>
        /// 지정된 셀의 값을 Int 값으로 설정
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <param name="intValue"></param>
        public void SetIntValue(string strColName, int iRow, int intValue)
        {
            try { this[strColName, iRow].Value = intValue; }
            catch { }
        }
        #endregion

        #region  Datagriview 데이타 설정
        /// <summary>
        /// 활성화 된 셀의 값을 double로 설정
        /// </summary>
        /// <param name="dValue"></param>
        public void SetDoubleValue(double dValue)
        {
            try { CurrentCell.Value = dValue; }
            catch { }
        }
        /// <summary>
        /// 지정된 셀의 값을 double 값으로 설정
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <param name="dValue"></param>
        public void SetDoubleValue(int iCol, int iRow, double dValue)
        {
            try { this[iCol, iRow].Value = dValue; }
            catch { }
        }
        /// <summary>
        /// 지정된 셀의 값을 double 값으로 설정
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <param name="dValue"></param>
        public void SetDoubleValue(string strColName, int iRow, double dValue)
        {
            try { this[strColName, iRow].Value = dValue; }
            catch { }
        }
        #endregion

        #region  Datagriview 데이타 설정
        /// <summary>
        /// 활성화 된 셀의 값을 bool로 설정
        /// </summary>
        /// <param name="bValue"></param>
        public void SetBoolValue(bool bValue)
        {
            try { CurrentCell.Value = bValue; }
            catch { }
        }
        /// <summary>
        /// 지정된 셀의 값을 bool 값으로 설정
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <param name="bValue"></param>
        public void SetBoolValue(int iCol, int iRow, bool bValue)
        {
            try { this[iCol, iRow].Value = bValue; }
            catch { }
        }
        /// <summary>
        /// 지정된 셀의 값을 Bool 값으로 설정
        /// </summary>
        /// <param name="strColName"></param>
        /// <param name="iRow"></param>
        /// <param name="bValue"></param>
        public void SetBoolValue(string strColName, int iRow, bool bValue)
        {
            try { this[strColName, iRow].Value = bValue; }
            catch { }
        }
        #endregion



        #region 현재 Row의 Data 삭제
        /// <summary>
        /// 현재 Row의 Data 삭제
        /// </summary>
        /// <param name="argCol"></param>
        /// <returns></returns>
        public bool DeleteRow(string argCol)
        {
            int iRow = 0;
            int iStartIndex = 0;
            bool m = false;

            // With no rows or no current row, nothing is asked and false is returned.
            if (this.RowCount > 0 && this.CurrentRow != null)
            {
                iRow = this.CurrentRow.Index;

                string[] sArray = argCol.Split(',');
                string messageBoxVB = "";
                for (int i = 0; i < sArray.Length; i++)
                {
                    if (i != 0) messageBoxVB += ", ";
                    messageBoxVB += GetStringValue(sArray[i], iRow);
                }

                // The row is not deleted, and no prompt is shown, only when the joined text is
                // empty. That happens when argCol names a single column whose value is empty or
                // unreadable. With two or more names the ", " separator keeps the text non-empty.
                if (messageBoxVB == "") return false;

                try
                {
                    // Any culture name containing "ko" gets the Korean prompt. All other cultures
                    // get the English one.
                    if (Application.CurrentCulture.Name.IndexOf("ko") >= 0)
                    {
                        if (MessageBox.Show("[" + messageBoxVB + "] 자료를 삭제 하시겠습니까?", "자료 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MultiSelect == false)
                            {
                                this.Rows.Remove(this.CurrentRow);
                            }
                            else
                            {
                                // The start is the lower of the first and last SelectedRows
                                // indexes. iCount rows are then removed at that same index,
                                // because each removal shifts the next row into the freed
                                // position. For example, with three selected rows whose lowest
                                // index is 3, rows 3, 4 and 5 go.
                                int iCount = this.SelectedRows.Count;
                                if (this.SelectedRows[0].Index > this.SelectedRows[this.SelectedRows.Count - 1].Index) iStartIndex = this.SelectedRows[this.SelectedRows.Count - 1].Index;
                                else iStartIndex = this.SelectedRows[0].Index;

                                for (int i = 0; i < iCount; i++) this.Rows.Remove(this.Rows[iStartIndex]);
                            }

                            m = true;

                        }
                    }
                    else
                    {
                        if (MessageBox.Show("Are you sure you wish to delete [" + messageBoxVB + "]", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            if (MultiSelect == false)
                            {
                                this.Rows.Remove(this.CurrentRow);
                            }
                            else
                            {
                                int iCount = this.SelectedRows.Count;
                                if (this.SelectedRows[0].Index > this.SelectedRows[this.SelectedRows.Count - 1].Index) iStartIndex = this.SelectedRows[this.SelectedRows.Count - 1].Index;
                                else iStartIndex = this.SelectedRows[0].Index;

                                for (int i = 0; i < iCount; i++) this.Rows.Remove(this.Rows[iStartIndex]);
                            }

                            m = true;

                        }
                    }

                }
                catch
                {
                    // Any exception during the prompt or removal makes the result false, even if
                    // some rows were already removed.
                    m = false;
                }
            }
            // True only when the user confirmed and the removal finished without throwing.
            return m;
        }
        #endregion

        #region HederText 변경
        public void SetHederText(string sValue)
        {
            try
            {
                CurrentCell.OwningColumn.HeaderText = sValue;
            }
            catch { }
        }
        public void SetHederText(int iCol, string sValue)
        {
            try
            {
                Columns[iCol].HeaderText = sValue;
            }
            catch { }

        }
        public void SetHederText(string sCol, string sValue)
        {
            try
            {
                Columns[sCol].HeaderText = sValue;
            }
            catch { }
        }

        #endregion

        #region 포커스 설정
        public void SetFocus()
        {
            this.Focus();
        }
        public void SetFocus(int iCol, int iRow)
        {
            // Unlike most helpers here, these do not catch exceptions. A bad index throws, and so
            // does a cell that cannot take the focus.
            CurrentCell = this[iCol, iRow];
        }
        public void SetFocus(string sCol, int iRow)
        {
            CurrentCell = this[sCol, iRow];
        }

        #endregion

        #region data 존재 체크
        /// <summary>
        /// 지정된 ColumnRow에서 data 존재 확인 - 존재하지 않을시 - 1 리턴
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public int ExistDataChk(int iCol, string strValue)
        {
            try
            {
                for (int i = 0; i < RowCount; i++)
                {
                    if (GetStringValue(iCol, i).ToUpper() == strValue.ToUpper())
                    {
                        return i;
                    }

                }
            }
            catch { }

            return -1;
        }

        /// <summary>
        /// 지정된 ColumnRow에서 data 존재 확인 - 존재하지 않을시 - 1 리턴
        /// </summary>
        /// <param name="sCol"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public int ExistDataChk(string sCol, string strValue)
        {
            try
            {
                for (int i = 0; i < RowCount; i++)
                {
                    if (GetStringValue(sCol, i).ToUpper() == strValue.ToUpper())
                    {
                        return i;
                    }
                }
            }
            catch { }

            return -1;
        }
        /// <summary>
        /// iCurRow of -1 searches every row. Any other value skips that row, so the row being
        /// edited is not reported as its own duplicate. The comparison is not trimmed, and a cell
        /// whose Value is null is skipped.
        /// </summary>
        public int ExistDataChk(string strColName, int iCurRow, string strValue)
        {
            try
            {
                for (int i = 0; i <= RowCount - 1; i++)
                {
                    if (iCurRow == -1)
                    {
                        if (this[strColName, i].Value != null && this[strColName, i].Value.ToString().ToUpper() == strValue.ToUpper()) return i;
                    }
                    else
                    {

                        if (iCurRow != i && this[strColName, i].Value != null && this[strColName, i].Value.ToString().ToUpper() == strValue.ToUpper()) return i;
                    }
                }
            }
            catch { }

            return -1;
        }
        /// <summary>
        /// The same search, but a row matches only when both columns match their values, ignoring
        /// case.
        /// </summary>
        public int ExistDataChk(string strCol1, int iCurRow, string strVal1, string strCol2, string strVal2)
        {
            try
            {
                for (int i = 0; i <= RowCount - 1; i++)
                {
                    if (iCurRow == -1)
                    {
                        if (this[strCol1, i].Value != null && this[strCol2, i].Value != null && this[strCol1, i].Value.ToString().ToUpper() == strVal1.ToUpper() && this[strCol2, i].Value.ToString().ToUpper() == strVal2.ToUpper()) return i;
                    }
                    else
                    {
                        if (iCurRow != i && this[strCol1, i].Value != null && this[strCol2, i].Value != null && this[strCol1, i].Value.ToString().ToUpper() == strVal1.ToUpper() && this[strCol2, i].Value.ToString().ToUpper() == strVal2.ToUpper()) return i;
                    }
                }
            }
            catch { }

            return -1;
        }
        #endregion

        /// <summary>
        /// 지정 Row에 행 삽입
        /// </summary>
        /// <param name="iCurRow"></param>
        public void InsertRow(int iCurRow)
        {
            // Inserts one blank row at iCurRow, so the row that was at that index moves down by
            // one.
            this.Rows.Insert(iCurRow, 1);
        }
        #region 행 활성/비활성
        /// <summary>
        /// 지정 Row 전체 행 활성/비활성
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="bEnable"></param>
        public void EnableRow(int iRow, bool bEnable)
        {
            for (int i = 0; i < Rows[iRow].Cells.Count; i++)
            {
                //일반 활성화
                if (bEnable == true)
                {
                    this[i, iRow].Value = DBNull.Value;
                }
                else
                {
                    // The default depends on the cell's ValueType. String gets "", Boolean gets
                    // false, and every other type gets the int 0, which the cell's type must
                    // accept.
                    switch (this[i, iRow].ValueType.ToString())
                    {
                        case "System.String":
                            this[i, iRow].Value = "";
                            break;
                        case "System.Boolean":
                            this[i, iRow].Value = false;
                            break;
                        default:
                            this[i, iRow].Value = 0;
                            break;
                    }
                }
            }
            // This is applied after the values are written, so the writes happen before the row
            // becomes read-only.
            Rows[iRow].ReadOnly = bEnable;
        }

        /// <summary>
        /// 지정된 Row의 특정 Cell을 활성/비활성화 시킴
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <param name="bEnable"></param>
        public void EnableCell(int iCol, int iRow, bool bEnable)
        {
            //일반 활성화					
            if (bEnable == true)
            {
                this[iCol, iRow].Value = DBNull.Value;
            }
            else
            {
                switch (this[iCol, iRow].ValueType.ToString())
                {
                    case "System.String":
                        this[iCol, iRow].Value = "";
                        break;
                    case "System.Boolean":
                        this[iCol, iRow].Value = false;
                        break;
                    default:
                        this[iCol, iRow].Value = 0;
                        break;
                }
            }
            // Set after the value is written, so the write itself is not blocked by ReadOnly.
            this[iCol, iRow].ReadOnly = bEnable;
        }
        /// <summary>
        /// 지정된 Row의 특정 Cell을 활성/비활성화 시킴
        /// </summary>
        /// <param name="sCol"></param>
        /// <param name="iRow"></param>
        /// <param name="bEnable"></param>
        public void EnableCell(string sCol, int iRow, bool bEnable)
        {
            //일반 활성화
            if (bEnable == true)
            {
                this[sCol, iRow].Value = DBNull.Value;
            }
            else
            {
                switch (this[sCol, iRow].ValueType.ToString())
                {
                    case "System.String":
                        this[sCol, iRow].Value = "";
                        break;
                    case "System.Boolean":
                        this[sCol, iRow].Value = false;
                        break;
                    default:
                        this[sCol, iRow].Value = 0;
                        break;
                }
            }
            this[sCol, iRow].ReadOnly = bEnable;
        }
        /// <summary>
        /// 지정된 Column을 활성/비활성화 시킴
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="bEnable"></param>
        public void EnableColumn(int iCol, bool bEnable)
        {
            Columns[iCol].ReadOnly = bEnable;
        }
        /// <summary>
        /// 지정된 Column을 활성/비활성화 시킴
        /// </summary>
        /// <param name="sCol"></param>
        /// <param name="bEnable"></param>
        public void EnableColumn(string sCol, bool bEnable)
        {
            Columns[sCol].ReadOnly = bEnable;
        }
        #endregion

    }
}
