/*
 * Builds INSERT, UPDATE and DELETE text one column at a time, quoting strings and normalizing
 * numbers, for TblHistory to pass to Sql.ExecuteNonQuery. Each builder is filled by Add calls and
 * then read through GetQuery, which returns an empty string when the statement would be
 * incomplete. Table names, column names and WHERE text are inserted as given.
 */
using System;
using System.Text;
using System.Data.OleDb;

namespace PMSCommon
{
	/// <summary>
	/// SqlQuery에 대한 요약 설명입니다.
	/// </summary>
	class InsertSql
	{
		string msTableName;
		StringBuilder msbColumns;
		StringBuilder msbValues;
		/// <summary>
		/// Becomes true after the first column, so later Add calls prefix both lists with a comma
		/// and GetQuery knows at least one column exists.
		/// </summary>
		bool mbIsInCol;
		
		public InsertSql(string sTblName)
		{
			msTableName = sTblName;
			msbColumns = new StringBuilder();
			msbValues = new StringBuilder();
		}

		public void AddString(string sCol, string sValue)
		{
			if (mbIsInCol)
			{
				msbColumns.Append(", ");
				msbValues.Append(", ");
			}
			else
			{
				mbIsInCol = true;
			}

			// Null or the text "null" becomes SQL NULL, and the literal "''" becomes an empty
			// string. Anything else is quoted with embedded quotes doubled, e.g. O'Neil becomes
			// 'O''Neil'.
			if (sValue == null || sValue == "null")
			{
				sValue = "null";
			}
			else
			{
				if (sValue == "''") sValue = "";
				sValue = "'" + sValue.Replace("'", "''") + "'";
			}

			msbColumns.Append(sCol);
			msbValues.Append(sValue);
		}

		public void AddNumber(string sCol, object oValue)
		{
			if (mbIsInCol)
			{
				msbColumns.Append(", ");
				msbValues.Append(", ");
			}
			else
			{
				mbIsInCol = true;
			}

			// Missing values become 0. Commas become dots, so a decimal comma from the current
			// culture's ToString still reads as a number, e.g. 3,5 becomes 3.5.
			if (oValue == null || oValue.ToString() == "" || oValue.ToString() == "''")
			{
				oValue = "0";
			}

			msbColumns.Append(sCol);
			msbValues.Append(oValue.ToString().Replace(',', '.'));
		}

		public void AddBoolean(string sCol, bool bValue)
		{
			if (mbIsInCol)
			{
				msbColumns.Append(", ");
				msbValues.Append(", ");
			}
			else
			{
				mbIsInCol = true;
			}

			msbColumns.Append(sCol);
			// bool.ToString gives True or False, which Jet SQL reads as boolean literals.
			msbValues.Append(bValue.ToString());
		}

		public string GetQuery
		{
			get
			{
				if (mbIsInCol)
				{
					return ("INSERT INTO " + msTableName + "(" + msbColumns.ToString() + ") VALUES (" + msbValues.ToString() + ")");
				}
				else
				{
					return "";
				}
			}
		}
	}

	class UpdateSql
	{
		string msTableName;
		StringBuilder msbColumns;
		bool mbIsInCol;
		/// <summary>
		/// Stays empty until AddWhere is called, and GetQuery returns an empty string while it is
		/// empty.
		/// </summary>
		string msWhere = "";

		public UpdateSql(string sTblName)
		{
			msTableName = sTblName;
			msbColumns = new StringBuilder();
		}

		public void AddString(string sCol, string sValue)
		{
			if (mbIsInCol)
			{
				msbColumns.Append(", ");
			}
			else
			{
				mbIsInCol = true;
			}

			if (sValue == null || sValue == "null")
			{
				// Follows the same NULL and quoting rules as InsertSql.AddString, written as col =
				// value pairs.
				msbColumns.AppendFormat("{0} = null", sCol);
			}
			else
			{
				if (sValue == "''") sValue = "";
				msbColumns.AppendFormat("{0} = '{1}'", sCol, sValue.Replace("'", "''"));
			}
		}

		public void AddNumber(string sCol, object oValue)
		{
			if (mbIsInCol)
			{
				msbColumns.Append(", ");
			}
			else
			{
				mbIsInCol = true;
			}

			if (oValue == null || oValue.ToString() == "" || oValue.ToString() == "''")
			{
				oValue = "0";
			}

			// Follows the same zero default and comma-to-dot rule as InsertSql.AddNumber.
			msbColumns.AppendFormat("{0} = {1}", sCol, oValue.ToString().Replace(',', '.'));
		}

		public void AddBoolean(string sCol, bool bValue)
		{
			if (mbIsInCol)
			{
				msbColumns.Append(", ");
			}
			else
			{
				mbIsInCol = true;
			}

			msbColumns.AppendFormat("{0} = {1}", sCol, bValue.ToString());
		}

		public void AddWhere(string sWhere)
		{
			msWhere = sWhere;
		}

		public string GetQuery
		{
			get
			{
				if (msWhere != "" && mbIsInCol)
				{
					return ("UPDATE " + msTableName + " SET " + msbColumns.ToString() + " WHERE " + msWhere);
				}
				else
				{
					return "";
				}
			}
		}
	}
	
	/// <summary>
	/// Like UpdateSql, GetQuery yields an empty string until a WHERE clause is set.
	/// </summary>
	class DeleteSql
	{
		string msTableName;
		string msWhere = "";

		public DeleteSql(string sTblName)
		{
			msTableName = sTblName;
		}

		public void AddWhere(string sWhere)
		{
			msWhere = sWhere;
		}

		public string GetQuery
		{
			get
			{
				if (msWhere != "")
				{
					return ("DELETE FROM " + msTableName + " WHERE " + msWhere);
				}
				else
				{
					return "";
				}
			}
		}
	}
}
