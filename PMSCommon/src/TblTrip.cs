/*
 * Maps one TBL_TRIP row (date, time, window name, an event flag and a message) onto public fields
 * and moves it to and from an OLE DB database through the shared Sql helper. Rows are keyed by the
 * date and time strings together: ReadTbl, UpdateTbl and DeleteTbl all build their WHERE clause
 * from the current sT_DATE and sT_TIME, so set those fields first. The LoadTbl overloads fetch
 * many rows for one day or a date range into a reader, a DataTable or a DataSet. Several failure
 * paths ask Sql to create the table, then either retry or report false.
 */
namespace PMSCommon
{
    #region TBL_TRIP
    public class TblTrip
    {
        #region TBL_TRIP 선언부
        public string sT_DATE;                         // 발생일자
        public string sT_TIME;                         // 발생시간
        public string sT_SHOW;                         // 창 이름
        public bool bT_EOCR;                         // 이벤트 OC 여부
        public string sT_MEMO;                         // 메세지
        /// <summary>
        /// Every generated statement and every CreateTable call uses this name, so changing it
        /// retargets them all.
        /// </summary>
        public string msTblName = "TBL_TRIP";
        #endregion
        public TblTrip()
        {
            // Starts every string field as "" rather than null before any load or write.
            ClearTbl();
        }

        #region TBL_TRIP 함수
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. A null comes back as null, which string.Format then renders as an empty
        /// string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        public void ClearTbl()
        {
            sT_DATE = "";
            sT_TIME = "";
            sT_SHOW = "";
            bT_EOCR = false;
            sT_MEMO = "";
        }

        /// <summary>
        /// A non-empty strSql is run as given and sDate is ignored. On a false result the table
        /// creation is requested but the query is not retried, so ODR must not be read. On true the
        /// caller owns ODR and must close it.
        /// </summary>
        public bool LoatTbl(Sql sql, string sDate, string strSql, 
            ref System.Data.OleDb.OleDbDataReader ODR)
        {
            if (strSql == "")
            {
                strSql = string.Format("SELECT * FROM {0} WHERE sT_DATE ='{1}' ORDER BY sT_DATE, sT_TIME", 
                    msTblName, SqlText(sDate));
            }

            if (false == sql.ExcuteReader(strSql, ref ODR))
            {
                sql.CreateTable(msTblName);
                return false;
            }
            return true;
        }

        public bool LoadTbl(Sql sql, string sSDate, string sEDate, string strSql,
            ref System.Data.OleDb.OleDbDataReader ODR)
        {
            if (strSql == "")
            {
                // The range is inclusive at both ends and compares text, so dates must be stored
                // in a fixed-width form that sorts the same as text.
                strSql = string.Format("SELECT * FROM {0} WHERE sT_DATE >='{1}' AND sT_DATE <= '{2}'  ORDER BY sT_DATE, sT_TIME", 
                    msTblName, SqlText(sSDate), SqlText(sEDate));
            }

            if (false == sql.ExcuteReader(strSql, ref ODR))
            {
                sql.CreateTable(msTblName);
                return false;
            }
            return true;
        }

        public bool LoadTbl(Sql sql, string sDate, string strSql,
            ref System.Data.DataTable DTbl)
        {
            if (strSql == "")
            {
                strSql = string.Format("SELECT * FROM {0} WHERE sT_DATE ='{1}' ORDER BY sT_DATE, sT_TIME", 
                    msTblName, SqlText(sDate));
            }

            // The adapter runs on the connection held by sql.
            System.Data.OleDb.OleDbDataAdapter OleDbDA = new System.Data.OleDb.OleDbDataAdapter(strSql, sql.mOleDbConn);
            System.Data.OleDb.OleDbCommandBuilder OleDbCommandBuilder = new System.Data.OleDb.OleDbCommandBuilder(OleDbDA);

            try
            {
                // Fill adds its rows to whatever DTbl already holds.
                OleDbDA.Fill(DTbl);
                // Makes date plus time the row key, matching the key used by ReadTbl, UpdateTbl
                // and DeleteTbl.
                DTbl.PrimaryKey = new System.Data.DataColumn[] { DTbl.Columns["sT_DATE"], 
                    DTbl.Columns["sT_TIME"]};
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                // Only the error code equal to sql.mcNonTable is handled. Any other OleDbException
                // is swallowed and the method still returns true, while an exception from the
                // retry Fill propagates to the caller.
                if (e.ErrorCode == sql.mcNonTable)
                {
                    // Records on the shared Sql object that a table had to be created.
                    sql.mbTableCreate = true;
                    sql.CreateTable(msTblName);
                    OleDbDA.Fill(DTbl);
                    DTbl.PrimaryKey = new System.Data.DataColumn[] { DTbl.Columns["sT_DATE"], 
                        DTbl.Columns["sT_TIME"]};
                }
            }
            // True comes back whether or not rows were loaded, so callers must inspect DTbl
            // itself.
            return true;
        }

        public bool LoadTbl(Sql sql, string sSDate, string sEDate, string strSql,
            ref System.Data.DataTable DTbl)
        {
            if (strSql == "")
            {
                strSql = string.Format("SELECT * FROM {0} WHERE sT_DATE >='{1}' AND sT_DATE <= '{2}'  ORDER BY sT_DATE, sT_TIME",
                    msTblName, SqlText(sSDate), SqlText(sEDate));
            }

            System.Data.OleDb.OleDbDataAdapter OleDbDA = new System.Data.OleDb.OleDbDataAdapter(strSql, sql.mOleDbConn);
            System.Data.OleDb.OleDbCommandBuilder OleDbCommandBuilder = new System.Data.OleDb.OleDbCommandBuilder(OleDbDA);

            try
            {
                OleDbDA.Fill(DTbl);
                DTbl.PrimaryKey = new System.Data.DataColumn[] { DTbl.Columns["sT_DATE"], 
                    DTbl.Columns["sT_TIME"]};
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                if (e.ErrorCode == sql.mcNonTable)
                {
                    sql.mbTableCreate = true;
                    sql.CreateTable(msTblName);
                    OleDbDA.Fill(DTbl);
                    DTbl.PrimaryKey = new System.Data.DataColumn[] { DTbl.Columns["sT_DATE"], 
                        DTbl.Columns["sT_TIME"]};
                }
            }
            return true;
        }

        public bool LoadTbl(Sql sql, string sDate, string strSql,
            ref System.Data.DataSet DS)
        {
            if (strSql == "")
            {
                strSql = string.Format("SELECT * FROM {0} WHERE sT_DATE ='{1}' ORDER BY sT_DATE, sT_TIME", 
                    msTblName, SqlText(sDate));
            }

            System.Data.OleDb.OleDbDataAdapter OleDbDA = new System.Data.OleDb.OleDbDataAdapter(strSql, sql.mOleDbConn);
            System.Data.OleDb.OleDbCommandBuilder OleDbCommandBuilder = new System.Data.OleDb.OleDbCommandBuilder(OleDbDA);

            try
            {
                // With no table name given, Fill puts the rows in a table named "Table". Unlike
                // the DataTable overloads, no primary key is set.
                OleDbDA.Fill(DS);
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                if (e.ErrorCode == sql.mcNonTable)
                {
                    sql.mbTableCreate = true;
                    sql.CreateTable(msTblName);
                    OleDbDA.Fill(DS);
                }
            }
            return true;
        }
        public bool LoadTbl(Sql sql, string sSDate, string sEDate, string strSql,
            ref System.Data.DataSet DS)
        {
            if (strSql == "")
            {
                strSql = string.Format("SELECT * FROM {0} WHERE sT_DATE >='{1}' AND sT_DATE <= '{2}'  ORDER BY sT_DATE, sT_TIME",
                    msTblName, SqlText(sSDate), SqlText(sEDate));
            }

            System.Data.OleDb.OleDbDataAdapter OleDbDA = new System.Data.OleDb.OleDbDataAdapter(strSql, sql.mOleDbConn);
            System.Data.OleDb.OleDbCommandBuilder OleDbCommandBuilder = new System.Data.OleDb.OleDbCommandBuilder(OleDbDA);

            try
            {
                OleDbDA.Fill(DS);
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                if (e.ErrorCode == sql.mcNonTable)
                {
                    sql.mbTableCreate = true;
                    sql.CreateTable(msTblName);
                    OleDbDA.Fill(DS);
                }
            }
            return true;
        }

        public bool ReadTbl(Sql sql)
        {
            bool bRet;
            string strSql;
            System.Data.OleDb.OleDbDataReader ODR = null;
            // The lookup key comes from the fields already set on this instance.
            strSql = string.Format("SELECT * FROM {0} WHERE sT_DATE = '{1}' AND sT_TIME = '{2}'", msTblName, SqlText(sT_DATE), SqlText(sT_TIME));
            if (true == sql.ExcuteReader(strSql, ref ODR))
            {
                // Only the first matching row is copied. When there is none, the fields keep their
                // current values and the method returns false.
                if (ODR.Read())
                {
                    sT_DATE = sql.ODRString(ODR, "sT_DATE");
                    sT_TIME = sql.ODRString(ODR, "sT_TIME");
                    sT_SHOW = sql.ODRString(ODR, "sT_SHOW");
                    bT_EOCR = sql.ODRBool(ODR, "bT_EOCR");
                    sT_MEMO = sql.ODRString(ODR, "sT_MEMO");
                    bRet = true;
                }
                else bRet = false;
                // The reader is closed here because it never leaves this method.
                ODR.Close();
            }
            else
            {
                sql.CreateTable(msTblName);
                bRet = false;
            }
            return bRet;
        }

        public void InsertTbl(Sql sql)
        {
            InsertSql InSql = new InsertSql(msTblName);
            InSql.AddString("sT_DATE", sT_DATE);
            InSql.AddString("sT_TIME", sT_TIME);
            InSql.AddString("sT_SHOW", sT_SHOW);
            InSql.AddBoolean("bT_EOCR", bT_EOCR);
            InSql.AddString("sT_MEMO", sT_MEMO);
            // When the insert fails, the table creation is requested and the same statement is
            // retried once. The result of the retry is not checked.
            if (!sql.ExecuteNonQuery(InSql.GetQuery))
            {
                sql.CreateTable(msTblName);
                sql.ExecuteNonQuery(InSql.GetQuery);
            }
        }

        public void UpdateTbl(Sql sql)
        {
            UpdateSql UpSql = new UpdateSql(msTblName);
            UpSql.AddString("sT_DATE", sT_DATE);
            UpSql.AddString("sT_TIME", sT_TIME);
            UpSql.AddString("sT_SHOW", sT_SHOW);
            UpSql.AddBoolean("bT_EOCR", bT_EOCR);
            UpSql.AddString("sT_MEMO", sT_MEMO);
            // The key columns appear in both SET and WHERE, so this updates the row whose key
            // matches the current fields; it cannot rename a row's date or time.
            UpSql.AddWhere("sT_DATE = '" + SqlText(sT_DATE) + "' AND sT_TIME = '" + SqlText(sT_TIME) + "'");
            // On failure the same statement is run once more, with no table creation in between.
            if (!sql.ExecuteNonQuery(UpSql.GetQuery))
            {
                sql.ExecuteNonQuery(UpSql.GetQuery);
            }
        }

        public void DeleteTbl(Sql sql)
        {
            DeleteSql DSql = new DeleteSql(msTblName);
            DSql.AddWhere("sT_DATE = '" + SqlText(sT_DATE) + "' AND sT_TIME = '" + SqlText(sT_TIME) + "'");
            // Deletes only the row whose date and time equal the current fields, retrying the same
            // statement once if the first attempt fails.
            if (!sql.ExecuteNonQuery(DSql.GetQuery))
            {
                sql.ExecuteNonQuery(DSql.GetQuery);
            }
        }
        #endregion
    }
    #endregion
}
