/*
 * Exercises the HMI's shared parts in fresh folders from Env.Fresh: the database and trip table,
 * the admin password dialog, the caption mode dialog and the translation editor. Each test makes
 * its own root folder, so files written by one test are not seen by another. The caption and
 * translation tests put back the static flags and culture they change, since later tests run in
 * the same process.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CyraTo;
using PMSCommon;
using PMSCurture;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Env.Fresh has made root/run the working directory, so the ..\DATABASE\ folder lands in
        /// root/DATABASE, where the first test looks for HMI.MDB; callers close the connection with
        /// CloseDB.
        /// </summary>
        public static Sql Database(string root)
        {
            Sql sql = new Sql(root + "LOG/SQL/", "..\\DATABASE\\", "HMI.MDB");
            sql.OpenDB();
            return sql;
        }

        [Fact]
        public void SqlCreatesTheFileAndTripRowsComeBackByDate()
        {
            string root = Env.Fresh();
            Sql sql = Database(root);
            Assert.True(File.Exists(root + "DATABASE/HMI.MDB"));
            Assert.True(sql._bOpen);
            // Creating the file is logged in the day's SQL log, named yyyyMMdd.log under LOG/SQL/.
            Assert.Contains("데이타 파일 생성", File.ReadAllText(root + "LOG/SQL/" + DateTime.Now.ToString("yyyyMMdd") + ".log"));

            // The first read finds no table: LoadTbl creates it from the missing-table error.
            DataTable none = new DataTable();
            new TblTrip().LoadTbl(sql, "2026-12-14", "", ref none);
            Assert.Empty(none.Rows);
            Assert.Contains("TBL_TRIP TABLE 생성", File.ReadAllText(root + "LOG/SQL/" + DateTime.Now.ToString("yyyyMMdd") + ".log"));

            new TblTrip { sT_DATE = "2026-12-14", sT_TIME = "10:00:00", sT_SHOW = "frmHMI", bT_EOCR = true, sT_MEMO = "믹서 과부하" }.InsertTbl(sql);
            // This row has another date, so the LoadTbl call below must filter by date and return
            // only the first row.
            new TblTrip { sT_DATE = "2026-12-13", sT_TIME = "09:00:00", sT_SHOW = "frmHMI", bT_EOCR = false, sT_MEMO = "다른 날" }.InsertTbl(sql);
            DataTable dt = new DataTable();
            new TblTrip().LoadTbl(sql, "2026-12-14", "", ref dt);
            Assert.Single(dt.Rows);
            Assert.Equal("믹서 과부하", dt.Rows[0]["sT_MEMO"]);
            // ReadTbl finds the row by date and time and fills in the other fields, so bT_EOCR
            // comes back true.
            TblTrip read = new TblTrip { sT_DATE = "2026-12-14", sT_TIME = "10:00:00" };
            Assert.True(read.ReadTbl(sql));
            Assert.True(read.bT_EOCR);
            sql.CloseDB();
        }

        [Fact]
        public void AdminPasswordIsTheSettingAndOtherTextIsRefused()
        {
            string root = Env.Fresh();
            // The password the dialog must accept is the ADMIN_PW setting in the FORM DESIGN
            // section of IniApp.ini.
            new PMSIniFile.IniFile().Write(root + "INI/", "IniApp.ini", "FORM DESIGN", "ADMIN_PW", "현장 암호");
            frmInputPW pw = new frmInputPW(true);
            pw.Show();
            // Neither other text nor the current minute with a fixed suffix opens the admin steps.
            foreach (string text in new[] { "틀림", DateTime.Now.Minute.ToString("0#") + "!@" })
            {
                Ui.Set(pw, "textBox1", text);
                // A refused entry raises clsHMI._clsDlgBox; this queued step waits for that box
                // and answers it through its btnOk.
                Ui.Later(() => clsHMI._clsDlgBox != null && Ui.Answer(clsHMI._clsDlgBox, "btnOk"));
                Ui.Press(pw, "btnOK");
                // DialogResult stays None, so the dialog stays open for the next try.
                Assert.Equal(DialogResult.None, pw.DialogResult);
            }
            Ui.Set(pw, "textBox1", "현장 암호");
            Ui.Press(pw, "btnOK");
            Assert.Equal(DialogResult.OK, pw.DialogResult);
            pw.Close();
        }

        [Fact]
        public void CaptionDialogSetsOneMode()
        {
            // Admin mode is set first, so the test can show that picking meter-set mode clears it
            // and leaves one mode on.
            clsHMI._blnAdmin = true;
            frmETCCaption frm = new frmETCCaption();
            frm.Show();
            ((RadioButton)frm.Controls.Find("rdbAMeterSet", true)[0]).Checked = true;
            Ui.Press(frm, "btnOK");
            Assert.False(clsHMI._blnAdmin);
            Assert.True(clsHMI._blnAMeterSet);
            frm.Close();
            // Resets the static flag so later tests start without meter-set mode.
            clsHMI._blnAMeterSet = false;
        }

        [Fact]
        public void TranslationEditorSavesWhatTheNextFormShows()
        {
            string root = Env.Fresh();
            // The second entry has an empty translation, and this is the row the editor fills in.
            File.WriteAllText(root + "INI/Culture.xml", "<Culture><EN_Culture><Text>운전</Text><Culture_Text>Run</Culture_Text></EN_Culture><EN_Culture><Text>정지</Text><Culture_Text></Culture_Text></EN_Culture></Culture>");
            CurtureXml.InitXmlCurture();
            CurtureXml.SetCurCurtrue(CurtureXml.TEST_CURTURE.EN_Culture);
            try
            {
                frmCurtureText frm = new frmCurtureText();
                frm.Show();
                DataGridView grid = (DataGridView)frm.Controls.Find("dgvCulture", true)[0];
                // The condition is never met, so this pumps messages for the full limit and lets
                // the form load its grid.
                Ui.PumpUntil(() => false, 300);
                Assert.True(grid.Columns["Text"].ReadOnly);
                grid.Rows[1].Cells["Culture_Text"].Value = "Stop";
                Ui.Press(frm, "btnSave");
                frm.Close();
                // The first check reads the values held after saving; the second, after
                // InitXmlCurture reloads, shows the text reached Culture.xml.
                Assert.Equal("Stop", CurtureXml.GetXmlCultureText("정지"));
                CurtureXml.InitXmlCurture();
                Assert.Equal("Stop", CurtureXml.GetXmlCultureText("정지"));
            }
            finally
            {
                // Clears the test culture and drops the cached instance so other tests load their
                // own Culture.xml.
                CurtureXml.SetCurCurtrue(CurtureXml.TEST_CURTURE.None);
                CurtureXml._clsCurtureXml = null;
            }
        }
    }
}
