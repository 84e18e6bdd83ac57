/*
 * Holds one TBL_HISTORY row in public string fields and moves it to and from the database through
 * a shared Sql instance. Loads and reads go through Sql's reader or through an adapter on its
 * connection. Writes build statements with InsertSql, UpdateSql and DeleteSql and run them through
 * Sql.ExecuteNonQuery. After a failure it calls Sql.CreateTable for this table, which acts only if
 * the error flagged a missing table, and writes are retried once.
 */
using System;
using System.Data;
using System.Data.OleDb;
using PMSCommon;

namespace PMSCommon
{
	/// <summary>
	/// TblHistory에 대한 요약 설명입니다.
	/// </summary>
	public class TblHistory
	{
		#region Class
		public string sH_NAME;
		public string sH_DATE;
		public string sH_TITLE;
		public string sH_MEMO;
		public string sH_REMARK;
		#endregion

		public string msTblName = "TBL_HISTORY";

		public TblHistory()
		{
			ClearTbl();
		}

		public void ClearTbl()
		{
			this.sH_NAME = "";
			this.sH_DATE = "";
			this.sH_TITLE = "";
			this.sH_MEMO = "";
			this.sH_REMARK = "";
		}

		/// <summary>
		/// An empty strSql selects the whole table ordered by date, then name. On failure the table
		/// is created if the error flagged it as missing, and false is returned without a retry. On
		/// success the caller owns ODR and must close it.
		/// </summary>
		public bool LoadTbl(Sql sql, string strSql, ref OleDbDataReader ODR)
		{
			if (strSql == "")
			{
				strSql = string.Format("SELECT * FROM {0} ORDER BY sH_DATE, sH_NAME", msTblName);
			}

			if (sql.ExcuteReader(strSql, ref ODR) == false)
			{
				sql.CreateTable(msTblName);
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Fills DTbl through an adapter on Sql's connection; the adapter opens a closed connection
		/// itself. On a missing-table error it forces mbTableCreate, creates the table and fills
		/// again. Other OleDb errors are swallowed, so every call that doesn't throw returns true.
		/// </summary>
		public bool LoadTbl(Sql sql, string strSql, ref DataTable DTbl)
		{
			if (strSql == "")
			{
				strSql = string.Format("SELECT * FROM {0} ORDER BY sH_DATE, sH_NAME", msTblName);
			}

			OleDbDataAdapter da = new OleDbDataAdapter(strSql, sql.mOleDbConn);
			OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
			
			try
			{
				da.Fill(DTbl);
				// The key is name plus date, the same pair that ReadTbl, UpdateTbl and DeleteTbl
				// use to locate a row.
				DataColumn[] pk = new DataColumn[3];
				pk[0] = DTbl.Columns["sH_NAME"];
				pk[1] = DTbl.Columns["sH_DATE"];
				DTbl.PrimaryKey = pk;
			}
			catch (OleDbException e)
			{
				if (e.ErrorCode == sql.mcNonTable)
				{
					sql.mbTableCreate = true;
					sql.CreateTable(msTblName);
					da.Fill(DTbl);
					DataColumn[] pk = new DataColumn[3];
					pk[0] = DTbl.Columns["sH_NAME"];
					pk[1] = DTbl.Columns["sH_DATE"];
					DTbl.PrimaryKey = pk;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Works like the DataTable overload, but the adapter fills DS under its default table name
		/// and no primary key is set.
		/// </summary>
		public bool LoadTbl(Sql sql, string strSql, ref DataSet DS)
		{
			if (strSql == "")
			{
				strSql = string.Format("SELECT * FROM {0} ORDER BY sH_DATE, sH_NAME", msTblName);
			}

			OleDbDataAdapter da = new OleDbDataAdapter(strSql, sql.mOleDbConn);
			OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
			
			try
			{
				da.Fill(DS);
			}
			catch (OleDbException e)
			{
				if (e.ErrorCode == sql.mcNonTable)
				{
					sql.mbTableCreate = true;
					sql.CreateTable(msTblName);
					da.Fill(DS);
				}
			}
			
			return true;
		}

		/// <summary>
		/// Looks up the row whose name and date match the current fields. On a hit every field is
		/// overwritten, with NULL columns becoming empty strings through ODRString, and true is
		/// returned. A miss leaves the fields unchanged and returns false, and a failed query
		/// requests table creation.
		/// </summary>
		public bool ReadTbl(Sql sql)
		{
			bool bRes;
			string strSql;
			OleDbDataReader ODR = null;

			strSql = string.Format("SELECT * FROM {0} WHERE sH_NAME = '{1}' AND sH_DATE = '{2}'", msTblName, 
				EscapeQuote(this.sH_NAME), EscapeQuote(this.sH_DATE));

			if (sql.ExcuteReader(strSql, ref ODR))
			{
				if (ODR.Read())
				{
					this.sH_NAME = sql.ODRString(ODR, "sH_NAME");
					this.sH_DATE = sql.ODRString(ODR, "sH_DATE");
					this.sH_TITLE = sql.ODRString(ODR, "sH_TITLE");
					this.sH_MEMO = sql.ODRString(ODR, "sH_MEMO");
					this.sH_REMARK = sql.ODRString(ODR, "sH_REMARK");
					bRes = true;
				}
				else
				{
					bRes = false;
				}
				ODR.Close();
			}
			else
			{
				sql.CreateTable(msTblName);
				bRes = false;
			}
			return bRes;
		}

		public void InsertTbl(Sql sql)
		{
			InsertSql sqlQuery = new InsertSql(msTblName);
			sqlQuery.AddString("sH_NAME", this.sH_DATE);	// sH_NAME = sH_DATE
			// The date column always receives the current local time in yyyy-MM-dd HH:mm:ss form,
			// not the field's value.
			sqlQuery.AddString("sH_DATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			sqlQuery.AddString("sH_TITLE", this.sH_TITLE);
			sqlQuery.AddString("sH_MEMO", this.sH_MEMO);
			sqlQuery.AddString("sH_REMARK", this.sH_REMARK);

			// On failure, CreateTable builds TBL_HISTORY only if the error set mbTableCreate; the
			// same statement is then run once more.
			if (!sql.ExecuteNonQuery(sqlQuery.GetQuery))
			{
				sql.CreateTable(msTblName);	// 테이블이 없으면
				sql.ExecuteNonQuery(sqlQuery.GetQuery);	// 재시도
			}
		}

		/// <summary>
		/// The WHERE clause uses the fields' current name and date, while the SET replaces both key
		/// columns, so afterwards the fields no longer match the stored key.
		/// </summary>
		public void UpdateTbl(Sql sql)
		{
			UpdateSql sqlQuery = new UpdateSql(msTblName);
			sqlQuery.AddString("sH_NAME", this.sH_DATE);	// sH_NAME = sH_DATE
			sqlQuery.AddString("sH_DATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			sqlQuery.AddString("sH_TITLE", this.sH_TITLE);
			sqlQuery.AddString("sH_MEMO", this.sH_MEMO);
			sqlQuery.AddString("sH_REMARK", this.sH_REMARK);
			sqlQuery.AddWhere("sH_NAME = '" + EscapeQuote(this.sH_NAME) + "' AND sH_DATE = '" + EscapeQuote(this.sH_DATE) + "'");

			// A failed update is simply run a second time, with no table creation.
			if (!sql.ExecuteNonQuery(sqlQuery.GetQuery))
			{
				sql.ExecuteNonQuery(sqlQuery.GetQuery);	// 재시도
			}
		}

		public void DeleteTbl(Sql sql)
		{
			DeleteSql sqlQuery = new DeleteSql(msTblName);
			sqlQuery.AddWhere("sH_NAME = '" + EscapeQuote(this.sH_NAME) + "' AND sH_DATE = '" + EscapeQuote(this.sH_DATE) + "'");

			if (!sql.ExecuteNonQuery(sqlQuery.GetQuery))
			{
				sql.ExecuteNonQuery(sqlQuery.GetQuery);	// 재시도
			}
		}

		/// <summary>
		/// Doubles single quotes for use inside a quoted SQL literal; null passes through, and
		/// string.Format and concatenation render it as empty.
		/// </summary>
		private static string EscapeQuote(string sValue)
		{
			return sValue == null ? sValue : sValue.Replace("'", "''");
		}
	}
}
