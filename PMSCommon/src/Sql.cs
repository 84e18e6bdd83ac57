/*
 * Wraps one Jet OLE DB connection to an Access .mdb file and gives the rest of the program
 * text-SQL helpers for reading, writing and creating tables, plus string encryption. The
 * constructors build the connection string, make sure the folder and file exist, and create a
 * closed connection. OpenDB must succeed before ExcuteReader, ExecuteNonQuery and CreateTable do
 * anything, because they check _bOpen; Fill, Select, Insert, Update and Delete open the connection
 * themselves. A failed command whose error code equals mcNonTable sets mbTableCreate, and a later
 * CreateTable(name) call consumes that flag to build TBL_HISTORY or TBL_TRIP. Every statement is
 * logged through the shared LogMessage, with a flag that marks failures.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

using ADOX;

namespace PMSCommon
{
	/// <summary>
	/// Sql에 대한 요약 설명입니다.
	/// </summary>
	public class Sql
	{
		/// <summary>
		/// Uses the default log folder in msLogPath. The logger must exist before ExistsDB runs,
		/// because creating a new file writes a log line. DataPath is joined to DataName with no
		/// separator, so DataPath needs its own trailing backslash, e.g. "C:\Data\" plus "pms.mdb".
		/// </summary>
		public Sql(string DataPath, string DataName)
		{
			msConnString = string.Format("PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE={0}{1};", DataPath, DataName);
			_LOG_MESS = new PMSLogMessage.LogMessage(msLogPath);
			ExistsDB(DataPath, DataName);
			mOleDbConn = new OleDbConnection(msConnString);
		}
		/// <summary>
		/// Same as the other constructor, but it sets the log folder first so the logger is created
		/// in LogPath.
		/// </summary>
		public Sql(string LogPath, string DataPath, string DataName)
		{
			msLogPath = LogPath;
			msConnString = string.Format("PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE={0}{1};", DataPath, DataName);
			_LOG_MESS = new PMSLogMessage.LogMessage(msLogPath);
			ExistsDB(DataPath, DataName);
			mOleDbConn = new OleDbConnection(msConnString);
		}

		/// <summary>
		/// Closes the connection if it is still open; any exception is ignored so finalization
		/// never throws.
		/// </summary>
		~Sql()
		{
			try
			{
				if (mOleDbConn.State == ConnectionState.Open)
				{
					mOleDbConn.Close();
					mOleDbConn.Dispose();
					_bOpen = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sql에서 사용할 데이타 파일이 있는지 확인해서 없으면 생성
		/// </summary>
		/// <param name="strPath">폴더 경로</param>
		/// <param name="strName">데이타 파일명(*.mdb)</param>
		public void ExistsDB(string strPath, string strName)
		{
			// Any failure creating the folder or the file is ignored, so a missing file only shows
			// up later, when opening the connection fails.
			try
			{
				if (!Directory.Exists(strPath))
				{
					Directory.CreateDirectory(strPath);
				}
				if (!File.Exists(strPath + strName))
				{
					//MDB file 명과 path를 여러번 할당하기 위한 Object
					ADOX.Catalog cat = new CatalogClass();
					// Appending engine type 5 makes ADOX create the file in the Jet 4.0 format;
					// the connection string already ends with a semicolon, so this setting parses
					// as its own key.
					cat.Create(msConnString + "Jet OLEDB:Engine Type=5");
					_LOG_MESS.Mess(strPath + strName + " 데이타 파일 생성", false);
					cat = null;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 지정한 DB를 Connection 한다.
		/// </summary>
		/// <returns>true(성공), false(실패)</returns>
		public bool OpenDB()
		{
			// Three outcomes: a closed connection is opened and the attempt is logged; an
			// already-open connection just sets _bOpen and returns true; a failed open, or an
			// empty connection string, returns false.
			if (msConnString != "" && mOleDbConn.State != ConnectionState.Open)
			{
				bool bLogError = false;
				try
				{
					mOleDbConn.Open();
					_bOpen = true;
				}
				catch
				{
					_bOpen = false;
					bLogError = true;
				}

				// Every open attempt logs the connection string, marked as an error when the open
				// failed.
				_LOG_MESS.Mess(msConnString, bLogError);
				if (!bLogError)
				{
					return true;
				}
			}
			else if (mOleDbConn.State == ConnectionState.Open)
			{
				_bOpen = true;
				return true;
			}

			return false;
		}

		/// <summary>
		/// 지정한 DB의 Connection을 종료한다.
		/// </summary>
		public void CloseDB()
		{
			// A fresh connection replaces the disposed one, so OpenDB and the self-opening helpers
			// can reuse this object afterwards.
			if (mOleDbConn.State == ConnectionState.Open)
			{
				mOleDbConn.Close();
				mOleDbConn.Dispose();
				mOleDbConn = new OleDbConnection(msConnString);
				_bOpen = false;
			}
		}
		#region Select
		/// <summary>
		/// Clears every table already in the DataSet, not only argTableName, before filling; Clear
		/// removes rows but keeps each table's schema.
		/// </summary>
		public void Fill(string argSql, string argTableName, ref DataSet argDS)
		{
			for (int i = 0; i < argDS.Tables.Count; i++)
			{
				argDS.Tables[i].Clear();
			}

			// The open happens outside the try, so a failed open throws to the caller instead of
			// being logged.
			if(mOleDbConn.State	!= ConnectionState.Open)
			{
				mOleDbConn.Open();
			}

			try	
			{
				OleDbDataAdapter adp = new OleDbDataAdapter();
				OleDbCommand cmd=new OleDbCommand();
				cmd.CommandText=argSql;
				cmd.CommandType=CommandType.Text;
				adp.SelectCommand=cmd;
				adp.SelectCommand.Connection=mOleDbConn;

				// The adapter leaves the connection open afterwards because it was already open
				// when Fill started.
				adp.Fill(argDS,argTableName);
			}
			catch (Exception e)
			{
				// CreateTable(argTableName) runs after any error but only builds a table when
				// mbTableCreate is set and _bOpen is true. This method opens the connection
				// without setting _bOpen, so creation depends on an earlier OpenDB call.
				if (e is OleDbException && ((OleDbException)e).ErrorCode == mcNonTable)
					mbTableCreate = true;
				CreateTable(argTableName);
				_LOG_MESS.Mess(argSql, true);
			}
		}

        public void Fill(string argSql, string argTableName, ref BindingSource argBindSrc)
        {
            if (mOleDbConn.State != ConnectionState.Open)
            {
                mOleDbConn.Open();
            }

            try
            {
                OleDbDataAdapter adp = new OleDbDataAdapter();
                OleDbCommand cmd = new OleDbCommand();
                DataSet ds = new DataSet();

                cmd.CommandText = argSql;
                cmd.CommandType = CommandType.Text;
                adp.SelectCommand = cmd;
                adp.SelectCommand.Connection = mOleDbConn;

                adp.Fill(ds, argTableName);

                // DataMember names the table inside the new DataSet that the BindingSource will
                // expose.
                argBindSrc.DataMember = argTableName;
                argBindSrc.DataSource = ds;

                adp.Dispose();
                cmd.Dispose();
                ds.Dispose();
            }
            catch (Exception e)
            {
                if (e is OleDbException && ((OleDbException)e).ErrorCode == mcNonTable)
                    mbTableCreate = true;
                CreateTable(argTableName);
                _LOG_MESS.Mess(argSql, true);
            }
        }

		/// <summary>
		/// Returns a new table, or null when the query fails, so callers must check for null;
		/// unlike Fill, a failure here never triggers table creation.
		/// </summary>
		public DataTable Select(string argSql)
		{
			if(mOleDbConn.State	!= ConnectionState.Open)
			{
				mOleDbConn.Open();
			}

			try	
			{
				OleDbDataAdapter adp=new OleDbDataAdapter();
				OleDbCommand cmd=new OleDbCommand();
				DataTable DTbl = new DataTable();

				// The invariant locale makes sorting, filtering and string comparison in the table
				// independent of the machine's culture.
				DTbl.Locale = CultureInfo.InvariantCulture;

				cmd.CommandText=argSql;
				cmd.CommandType=CommandType.Text;
				adp.SelectCommand=cmd;
				adp.SelectCommand.Connection=mOleDbConn;

				adp.Fill(DTbl);
				adp.Dispose();
				cmd.Dispose();
			
				return DTbl;
			}
			catch
			{
				_LOG_MESS.Mess(argSql, true);
				return null;
			}
		}
		#endregion

		#region Insert
		/// <summary>
		/// Runs one statement in its own transaction, committing on success and rolling back on any
		/// error. Nothing is returned; the outcome is only recorded through the error flag passed
		/// to the logger.
		/// </summary>
		public void Insert(string argSql)
		{
			if(mOleDbConn.State	!= ConnectionState.Open)
			{
				mOleDbConn.Open();
			}

			bool isErr = false;
			// The transaction starts before the try, so a failure to begin it throws to the
			// caller.
			OleDbTransaction tran=mOleDbConn.BeginTransaction();
			OleDbDataAdapter adp=new OleDbDataAdapter();
			OleDbCommand cmd=new OleDbCommand();
			try	
			{
				cmd.CommandText=argSql;
				cmd.CommandType=CommandType.Text;
				adp.InsertCommand=cmd;
				adp.InsertCommand.Connection=mOleDbConn;
				adp.InsertCommand.Transaction=tran;
				adp.InsertCommand.ExecuteNonQuery();
				tran.Commit();
			}
			catch
			{
				// Rollback errors are ignored so that the log line below always runs.
				try {tran.Rollback();}	catch{}
				isErr = true;
			}

			_LOG_MESS.Mess(argSql, isErr);
		}

		/// <summary>
		/// Builds an INSERT from parallel comma-separated lists, quoting a value as text when its
		/// column name starts with lowercase s. Example: names "sName,nAge" and values "O'Neil,30"
		/// give INSERT INTO T (SNAME, NAGE) VALUES ('O''Neil',  30). A value containing a comma
		/// splits into extra entries, and fewer values than names, or an empty name, throws.
		/// </summary>
		public void Insert(string argTable, string argColName, string argValue)
		{
			string strSql;
			string cName="", cValue="";

			string[] aryChgName = argColName.Split(',');
			string[] aryChgValue = argValue.Split(',');

			for (int i=0; i<aryChgName.Length; i++)
			{
				if (cName != "" && i > 0)
					cName += ", ";
				cName = cName + aryChgName[i].ToUpper();

				
				if (cValue != "" && i > 0)
					cValue += ", ";

				if (aryChgName[i].Substring(0,1) == "s")
					cValue = cValue + "'" + aryChgValue[i].Replace("'", "''") + "'";
				else
                    cValue = cValue + " " + aryChgValue[i];
			} 
			strSql = ("INSERT INTO " + argTable + " (" + cName + ") VALUES (" + cValue + ")");

			Insert(strSql);
		}
		#endregion

		#region UPDATE
		/// <summary>
		/// Uses the same transaction, rollback and logging pattern as Insert(string), with the
		/// statement set as the adapter's update command.
		/// </summary>
		public void Update(string argSql)
		{
			if(mOleDbConn.State	!= ConnectionState.Open)
			{
				mOleDbConn.Open();
			}

			bool isErr = false;
			OleDbTransaction tran=mOleDbConn.BeginTransaction();
			OleDbDataAdapter adp=new OleDbDataAdapter();
			OleDbCommand cmd=new OleDbCommand();
			try	
			{
				cmd.CommandText=argSql;
				cmd.CommandType=CommandType.Text;
				adp.UpdateCommand=cmd;
				adp.UpdateCommand.Connection=mOleDbConn;
				adp.UpdateCommand.Transaction=tran;
				adp.UpdateCommand.ExecuteNonQuery();
				tran.Commit();
			}
			catch
			{
				try {tran.Rollback();}	catch{}
				isErr = true;
			}

			_LOG_MESS.Mess(argSql, isErr);
		}

		/// <summary>
		/// Builds SET pairs with the same s-prefix quoting rule as Insert, but leaves column names
		/// as given. Example: names "sMemo,nQty", values "ok,5" and where "ID = 1" give UPDATE T
		/// SET sMemo = 'ok', nQty =  5 WHERE ID = 1.
		/// </summary>
		public void Update(string argTable, string argColName, string argValue, string argWhere)
		{
			string strSql;
			string cSQL = "";

			string[] aryChgName = argColName.Split(',');
			string[] aryChgValue = argValue.Split(',');

			for (int i=0; i<aryChgName.Length; i++)
			{
				if (cSQL != "" && i > 0)
					cSQL += ", ";

				cSQL = cSQL + aryChgName[i] + " = ";

				if (aryChgName[i].Substring(0,1) == "s")
					cSQL = cSQL + "'" + aryChgValue[i].Replace("'", "''") + "'";
				else
					cSQL = cSQL + " " + aryChgValue[i];
			} 
			strSql = ("UPDATE " + argTable + " SET " + cSQL + " WHERE " + argWhere);

			Update(strSql);
		}
		#endregion

		#region Delete
		/// <summary>
		/// Uses the same transaction, rollback and logging pattern as Insert(string).
		/// </summary>
		public void Delete(string argSql)
		{
			if(mOleDbConn.State	!= ConnectionState.Open)
			{
				mOleDbConn.Open();
			}

			bool isErr = false;
			OleDbTransaction tran=mOleDbConn.BeginTransaction();
			OleDbDataAdapter adp=new OleDbDataAdapter();
			OleDbCommand cmd=new OleDbCommand();
			try	
			{
				cmd.CommandText=argSql;
				cmd.CommandType=CommandType.Text;
				adp.DeleteCommand=cmd;
				adp.DeleteCommand.Connection=mOleDbConn;
				adp.DeleteCommand.Transaction=tran;
				adp.DeleteCommand.ExecuteNonQuery();
				tran.Commit();
			}
			catch
			{
				try {tran.Rollback();}	catch{}
				isErr = true;
			}

			_LOG_MESS.Mess(argSql, isErr);
		}

		/// <summary>
		/// The WHERE keyword is always emitted, so an empty argWhere produces invalid SQL rather
		/// than deleting every row.
		/// </summary>
		public void Delete(string argTable, string argWhere)
		{
			string strSql;

			strSql = "DELETE FROM " + argTable + " WHERE " + argWhere;

			Delete(strSql);
		}
		#endregion

		#region ODR
		/// <summary>
		/// Column lookup compares upper-cased names, so it ignores case, and only the first match
		/// is read; a NULL value and a missing column both return false.
		/// </summary>
		public bool ODRBool(OleDbDataReader ODR, string strColName)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return ODR.GetBoolean(i);
				}
			}
			return false;
		}
		
		public string ODRString(OleDbDataReader ODR, string strColName)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return ODR.GetString(i);
				}
			}
			return "";
		}

		/// <summary>
		/// Reads the value as a 16-bit integer, so it expects an Access Integer column; GetInt16
		/// does no conversion from wider types.
		/// </summary>
		public int ODRInt(OleDbDataReader ODR, string strColName)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return ODR.GetInt16(i);
				}
			}
			return 0;
		}

		/// <summary>
		/// The fallback for NULL or a missing column is the literal "0", not the format applied to
		/// zero, so with format "00" a missing value still yields "0".
		/// </summary>
		public string ODRInt(OleDbDataReader ODR, string strColName, string strFormat)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return ODR.GetInt16(i).ToString(strFormat);
				}
			}
			return "0";
		}

		public decimal ODRDecimal(OleDbDataReader ODR, string strColName)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return ODR.GetDecimal(i);
				}
			}
			return 0;
		}

		public string ODRDecimal(OleDbDataReader ODR, string strColName, string strFormat)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return ODR.GetDecimal(i).ToString(strFormat);
				}
			}
			return "0";
		}

		/// <summary>
		/// Reads a Double and casts it to decimal; a value outside decimal's range makes the cast
		/// throw OverflowException.
		/// </summary>
		public decimal ODRDouble(OleDbDataReader ODR, string strColName)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return (decimal)ODR.GetDouble(i);
				}
			}
			return 0;
		}

		public string ODRDouble(OleDbDataReader ODR, string strColName, string strFormat)
		{
			for (int i=0; i<ODR.FieldCount; i++)
			{
				if (ODR.GetName(i).ToUpper() == strColName.ToUpper())
				{
					if (ODR.IsDBNull(i)) break;
					return ODR.GetDouble(i).ToString(strFormat);
				}
			}
			return "0";
		}
		#endregion

		#region ExcuteReader, ExecuteNonQuery
		public bool ExcuteReader(string strSql, ref OleDbDataReader ODR)
		{
			return MyExcuteReader(strSql, ref ODR);
		}

		/// <summary>
		/// Returns false at once unless OpenDB has set _bOpen. On success the reader is handed back
		/// open, and the caller must close it. Success clears mbTableCreate and an error matching
		/// mcNonTable sets it. Only OleDbException is caught, so other exceptions reach the caller.
		/// </summary>
		private bool MyExcuteReader(string strSql, ref OleDbDataReader ODR)
		{
			if (!_bOpen) return false;

			bool bRes;
			OleDbCommand MyCmd = new OleDbCommand();
			MyCmd.CommandText = strSql;
			MyCmd.Connection = mOleDbConn;

			try
			{
				ODR = MyCmd.ExecuteReader();
				MyCmd.Dispose();
				mbTableCreate = false;
				bRes = true;
			}
			catch (OleDbException e)
			{
				_LOG_MESS.Mess(strSql, true);
				if (e.ErrorCode == mcNonTable)
				{
					mbTableCreate = true;
				}
				bRes = false;
			}
			return bRes;
		}

		public bool ExecuteNonQuery(string strSql)
		{
			return MyExecuteNonQuery(strSql);
		}

		/// <summary>
		/// Runs the statement in its own transaction and returns true after commit or false after
		/// rollback. It sets or clears mbTableCreate the same way as MyExcuteReader, so a following
		/// CreateTable(name) knows whether to build the table.
		/// </summary>
		private bool MyExecuteNonQuery(string strSql)
		{
			if (!_bOpen) return false;

			OleDbTransaction MyTran = mOleDbConn.BeginTransaction();
			OleDbCommand MyCmd = new OleDbCommand();
			MyCmd.CommandText = strSql;
			MyCmd.Connection = mOleDbConn;
			MyCmd.Transaction = MyTran;
			try
			{
				MyCmd.ExecuteNonQuery();
				MyTran.Commit();
				MyCmd.Dispose();
				mbTableCreate = false;
				_LOG_MESS.Mess(strSql, false);
				return true;
			}
			catch (OleDbException e)
			{
				try {MyTran.Rollback();}	catch{}
				_LOG_MESS.Mess(strSql, true);
				if (e.ErrorCode == mcNonTable)
				{
					mbTableCreate = true;
				}
				return false;
			}
		}
		#endregion

		#region CreateTable
		/// <summary>
		/// Concatenates the first three '-' separated parts, so year-month-day text becomes its
		/// digits alone. Fewer than three parts, or null input, throws inside the try and yields
		/// "_Err"; extra parts are ignored.
		/// </summary>
		private string GetDayTableName(string strDate)
		{
			string[] aryDate;
			string strTblName;
			
			try
			{
				// YYYY-MM-DD
				aryDate = strDate.Split('-');
				strTblName = aryDate[0] + aryDate[1] + aryDate[2];

			}
			catch
			{
				strTblName = "_Err";
			}

			return strTblName;
		}

		/// <summary>
		/// Builds a known table only when a prior failure set mbTableCreate and OpenDB has opened
		/// the connection; names other than TBL_HISTORY and TBL_TRIP are ignored. The flag is reset
		/// whether or not a table was built, so one flagged failure leads to at most one attempt.
		/// </summary>
		public void CreateTable(string strTblName)
		{
			if (!_bOpen) return;
			if (!mbTableCreate) return;
			string strColList = "";
			switch(strTblName)
			{
				case "TBL_HISTORY": strColList = _CREATE_HISTORY; break;
				case "TBL_TRIP": strColList = _CREATE_TRIP; break;
				default: break;
			}
			if (strColList != "") CreateTable(strTblName, strColList);
			mbTableCreate = false;
		}

		/// <summary>
		/// Creates a table from a raw column-definition list without checking mbTableCreate; a
		/// failure, such as the table already existing, is only logged.
		/// </summary>
		public void CreateTable(string strTblName, string strCreateSql)
		{
			if (!_bOpen) return;

			OleDbCommand MyCmd = new OleDbCommand();
			MyCmd.CommandText = "CREATE TABLE " + strTblName + " (" + strCreateSql + ")";
			try
			{
				MyCmd.Connection = mOleDbConn;
				MyCmd.ExecuteNonQuery();
				_LOG_MESS.Mess(strTblName + " TABLE 생성", false);
			}
			catch
			{
				_LOG_MESS.Mess(MyCmd.CommandText, true);
			}
		}
		#endregion

		#region 편의 함수
		public string UserName
		{
			get {return msUserName;}
			set {msUserName = value;}
		}
		#endregion

		#region Encrypt/Decrypt
		/// <summary>
		/// Encrypts the UTF-16 bytes with Rijndael and returns Base64. The 32-byte key and 16-byte
		/// IV both come from PasswordDeriveBytes over _CRYPT_PW, salted with the ASCII text of the
		/// password's length. The key must be taken before the IV because both are read from the
		/// same derived stream; DecryptString repeats that order to get the same pair.
		/// </summary>
		public string EncryptString(string sData)
		{
			System.Security.Cryptography.RijndaelManaged RM = new System.Security.Cryptography.RijndaelManaged();
			byte[] sourceData = System.Text.Encoding.Unicode.GetBytes(sData);
			byte[] salt = System.Text.Encoding.ASCII.GetBytes(_CRYPT_PW.Length.ToString());
			System.Security.Cryptography.PasswordDeriveBytes pdb = new System.Security.Cryptography.PasswordDeriveBytes(_CRYPT_PW, salt);

			System.Security.Cryptography.ICryptoTransform CryptoTransform = RM.CreateEncryptor(pdb.GetBytes(32), pdb.GetBytes(16));
			MemoryStream MS = new MemoryStream();
			System.Security.Cryptography.CryptoStream CS = new System.Security.Cryptography.CryptoStream(MS, CryptoTransform, System.Security.Cryptography.CryptoStreamMode.Write);
			CS.Write(sourceData, 0, sourceData.Length);
			// FlushFinalBlock writes the padded last block; without it the final bytes would be
			// missing from MS.
			CS.FlushFinalBlock();
			byte[] encryptedData = MS.ToArray();
			MS.Close();
			CS.Close();

			string EncryptedString = System.Convert.ToBase64String(encryptedData);

			return EncryptedString;
		}

		/// <summary>
		/// Reverses EncryptString by decoding Base64, decrypting with the same derived key and IV,
		/// and decoding UTF-16; invalid Base64 or mismatched data throws to the caller.
		/// </summary>
		public string DecryptString(string sData)
		{
			System.Security.Cryptography.RijndaelManaged RM = new System.Security.Cryptography.RijndaelManaged();
			byte[] encryptedData = System.Convert.FromBase64String(sData);
			byte[] salt = System.Text.Encoding.ASCII.GetBytes(_CRYPT_PW.Length.ToString());
			System.Security.Cryptography.PasswordDeriveBytes pdb = new System.Security.Cryptography.PasswordDeriveBytes(_CRYPT_PW, salt);

			System.Security.Cryptography.ICryptoTransform CryptoTransform = RM.CreateDecryptor(pdb.GetBytes(32), pdb.GetBytes(16));
			MemoryStream MS = new MemoryStream(encryptedData);
			System.Security.Cryptography.CryptoStream CS = new System.Security.Cryptography.CryptoStream(MS, CryptoTransform, System.Security.Cryptography.CryptoStreamMode.Read);
			// The buffer is sized to the ciphertext, which is never shorter than the plaintext
			// because padding only adds bytes; DecryptedCount limits decoding to the bytes
			// actually read.
			byte[] plainData = new byte[encryptedData.Length];
			int DecryptedCount = CS.Read(plainData, 0, plainData.Length);
			MS.Close();
			CS.Close();

			string DecryptedData = System.Text.Encoding.Unicode.GetString(plainData, 0, DecryptedCount);

			return DecryptedData;
		}
		#endregion

		/// <summary>
		/// Column lists for CreateTable(name); the s prefix makes Insert and Update quote those
		/// columns as text, while b and other prefixes are written unquoted.
		/// </summary>
		private const string _CREATE_HISTORY = "sH_NAME Text(50), sH_DATE Text(40), sH_TITLE Text(100), sH_MEMO Memo, sH_REMARK Text(200)";
        private const string _CREATE_TRIP = "sT_DATE Text(40), sT_TIME Text(40), sT_SHOW Text(20), bT_EOCR Bit, sT_MEMO Text(200)";

		private PMSLogMessage.LogMessage _LOG_MESS;
		/// <summary>
		/// Set by OpenDB and cleared by CloseDB and the finalizer; the reader, non-query and
		/// create-table methods refuse to run while it is false.
		/// </summary>
		public bool _bOpen;
		private string msConnString;
		/// <summary>
		/// Set by a failure whose ErrorCode equals mcNonTable, and cleared by a later success or by
		/// CreateTable(name); it is public so TblHistory can set it directly.
		/// </summary>
		public bool mbTableCreate;
		public OleDbConnection mOleDbConn;
		/// <summary>
		/// Defaults to the Windows user name of the running process.
		/// </summary>
		public string msUserName = SystemInformation.UserName;

		/// <summary>
		/// A relative path, so it resolves against the process's current directory.
		/// </summary>
		private string msLogPath = "..\\LOG\\SQL\\";
		/// <summary>
		/// The OleDbException.ErrorCode value that this class treats as a missing table.
		/// </summary>
		public int mcNonTable = -2147217865;

		private string _CRYPT_PW = "CRYPT_PASSWORD_PLACEHOLDER";
	}
}
