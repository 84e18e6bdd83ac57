/*
 * Keeps each address's trend values for one day in an XML file under ..\TREND\ and answers reads
 * from an in-memory DataSet copy of that file. The constructor creates the file with an empty
 * TrendData root when it is missing, then loads it with each table keyed by its TagName column. A
 * lookup picks the table named by the address and the row keyed by an hour, MAX, MIN, AVR or
 * ACTTIME. Every write goes to the file through UpdateXml and then reloads the whole DataSet, and
 * hourly and ACTTIME entries are appended by reading the current text first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Text;

namespace CyraTo
{
    public class TrendXml
    {
        /// <summary>
        /// Wrapper over this instance's dated XML file; reads of the file go through ReadXml in
        /// _DataSet and writes go through UpdateXml.
        /// </summary>
        private PMSXml.Xml _Xml;
        /// <summary>
        /// Static, so it is shared by every TrendXml; whichever instance loaded or wrote last
        /// decides what all getters see.
        /// </summary>
        private static DataSet _DS;

        private string _sTrendPath = @"..\TREND\";       //경로
        private string _sTrendFile = ("Trend.xml");      //Xml외부파일명

        /// <summary>
        /// Set to true by the getters when a lookup throws and reset to false at the start of each
        /// lookup; the setters never touch it.
        /// </summary>
        static private bool mbDataErr = false;

        //
        //날짜가 변경될때 파일명은 바뀌어줬다.
        //
        public TrendXml()
        {
            // The name is fixed here from the date at construction as yyyyMMdd plus ".xml";
            // writing to the next day's file takes a new instance.
            _sTrendFile = DateTime.Now.ToString("yyyyMMdd") + ".xml";
            _Xml = new PMSXml.Xml(_sTrendPath, _sTrendFile);

            //Xml 파일이 존재하지 않으면 만든다.
            //
            if (!_Xml.Exists)
            {
                // InitXml must run before _DataSet so that ReadXml finds a file with at least the
                // root element.
                InitXml();
            }
            _DataSet();

        }

        //
        //데이타셋, Primary Key 설정
        //
        private void _DataSet()
        {
            // One-element key array, refilled with each table's TagName column inside the loop
            // below.
            DataColumn[] nPrimaryKeys = new DataColumn[1];
            // Replaces the static DataSet wholesale, so earlier references to its tables are no
            // longer the ones the getters use.
            _DS = _Xml.ReadXml();

            for (int i = 0; i < _DS.Tables.Count; i++)
            {
                // Same table as Tables[i]; the TagName text is what Rows.Find matches in the
                // getters.
                nPrimaryKeys[0] = _DS.Tables[_DS.Tables[i].TableName].Columns["TagName"];
                _DS.Tables[i].PrimaryKey = nPrimaryKeys;
            }
        }


        //
        //XML초기화
        //

        private void InitXml()
        {
            // Guard so that an existing day's file is never overwritten with an empty root.
            if (_Xml.Exists)
                return;

            // The relative ..\TREND\ folder resolves against the working directory and must
            // already exist; it is not created here.
            XmlTextWriter Writer = new XmlTextWriter(_sTrendPath + _sTrendFile, System.Text.Encoding.UTF8);
            Writer.Formatting = Formatting.Indented;

            // <?xml version="1.0"?> 출력
            Writer.WriteStartDocument();

            // <TrendData> 출력
            Writer.WriteStartElement("TrendData");

            // </TrendData> 출력
            Writer.WriteEndElement();

            // 문서 끝
            Writer.WriteEndDocument();

            Writer.Close();

            // Marks the wrapper as having a file and loads it before the constructor goes on to
            // _DataSet.
            _Xml.Exists = true;
            _Xml.LoadXml();

        }

        private string GetValue(string sStartElement, string sElement)
        {
            mbDataErr = false;
            try
            {
                // A missing table gives null from Tables[...] and a missing key gives null from
                // Find, so either case ends in the catch and returns "" with mbDataErr set.
                return _DS.Tables[sStartElement].Rows.Find(sElement)["TagValue"].ToString();
            }
            catch
            {
                mbDataErr = true;
                return "";
            }
        }

        private bool GetBoolValue(string sStartElement, string sElement)
        {
            mbDataErr = false;
            try
            {
                string sTrue = _DS.Tables[sStartElement].Rows.Find(sElement)["TagValue"].ToString();
                // Case-insensitive match on "TRUE"; the "True" written by the bool SetValue reads
                // back as true, and any other text reads as false.
                if (sTrue.ToUpper() == "TRUE")
                    return true;
                else
                    return false;
            }
            catch
            {
                mbDataErr = true;
                return false;
            }
        }

        private int GetIntValue(string sStartElement, string sElement)
        {
            mbDataErr = false;
            try
            {
                string sTempValue = _DS.Tables[sStartElement].Rows.Find(sElement)["TagValue"].ToString();
                // Non-numeric or out-of-range text throws in Convert.ToInt32 and returns 0, the
                // same result as a missing row, so only mbDataErr tells the two apart.
                return Convert.ToInt32(sTempValue);
            }
            catch
            {
                mbDataErr = true;
                return 0;
            }
        }

        private void SetValue(string sStartElement, string sElement, string sValue)
        {
            try
            {
                // Any exception from the write or the reload is swallowed, so a failed write
                // leaves _DS as it was and gives the caller no sign.
                _Xml.UpdateXml(sStartElement, sElement, sValue);
                _DataSet();
            }
            catch { }
        }

        private void SetValue(string sStartElement, string sElement, bool bValue)
        {
            try
            {
                // bool.ToString gives "True" or "False", both of which GetBoolValue accepts.
                _Xml.UpdateXml(sStartElement, sElement, bValue.ToString());
                _DataSet();
            }
            catch { }

        }

        private void SetValue(string sStartElement, string sElement, int iValue)
        {
            try
            {
                _Xml.UpdateXml(sStartElement, sElement, iValue.ToString());
                _DataSet();
            }
            catch { }
        }
        //*********************************************************
        //
        //Trend 관련 함수.
        //
        //*********************************************************
        //
        //sHour는 0 ~23 의 Value가 존재, @던 항목The Time 뒤는 실제 들어온Value값.
        //시간별 Trend 값을 가져온다. sAddr는 PLC의 장치명 및 주소
        public string GetTrendData(string sAddr, string sTime)
        {
            // sTime is the row key, the two-digit hour "00" to "23" written by SetTrendData.
            return GetValue(sAddr, sTime);
        }

        //시간별 Trend를 저장한다. sAddr는 PLC의 장치명 및 주소
        public void SetTrendData(string sAddr, string sTime, string sValue)
        {
            SetValue(sAddr, sTime, sValue);
        }
    
        public void SetTrendData(string sAddr, int iValue)
        {
            // The value is converted with ToString in the current culture before it is appended as
            // text.
            SetTrendData(sAddr, iValue.ToString());
        }

        public void SetTrendData(string sAddr, decimal dValue)
        {
            SetTrendData(sAddr, dValue.ToString());
        }

        public void SetTrendData(string sAddr, string sValue)
        {
            string sHour; //시

            int iHour = DateTime.Now.Hour;
            // "0#" pads to two digits: hour 7 gives "07" and hour 14 gives "14", matching the keys
            // GetTrendData reads.
            sHour = iHour.ToString("0#");

            SetValue(sAddr, sHour, GetTrendData(sAddr, sHour)
               + DateTime.Now.ToString("HH:mm:ss")
               + "@" + sValue
               + ";");

        }
        //일정 시간 간격으로 강재 찍을지의 저장, 시간도 넘겨준다.
        public void SetTrendData(DateTime dt, string sAddr, string sValue)
        {
            string sHour; //시

            // Works like the overload above, but both the hour key and the time stamp come from
            // dt, so an entry can be filed under a past hour.
            int iHour = dt.Hour;
            sHour = iHour.ToString("0#");

            SetValue(sAddr, sHour, GetTrendData(sAddr, sHour)
               + dt.ToString("HH:mm:ss")
               + "@" + sValue
               + ";");

        }
        //
        //MAX, MIN, AVR저장.
        //sAddr ==  PLC Addr
        //dMax  ==  오늘 하루의 Max 값
        //dMin  ==  오늘 하루의 Min 값
        //dAvr  ==  오늘 하루의 평균 값
        //
        public void SetAvrData(string sAddr, double dMax, double dMin, double dAvr)
        {
            // Three separate writes, each reloading the DataSet; a failure in one does not stop
            // the others.
            SetValue(sAddr, "MAX", dMax.ToString());
            SetValue(sAddr, "MIN", dMin.ToString());
            SetValue(sAddr, "AVR", dAvr.ToString());
        }
        //***********************************
        //30분 단위, 시간 : 분의 경우
        //
        public void SetTrendData_1(string sAddr, string sHourMin, string sValue)
        {
            // Stores sValue as is under the key sHourMin, replacing the old text rather than
            // appending to it.
            SetValue(sAddr, sHourMin, sValue);
        }
        //MAX 값을 가져온다.
        public string GetMax(string sAddr)
        {
            return GetValue(sAddr, "MAX");
        }
        public void SetMAX(string sAddr, string sValue)
        {
            SetValue(sAddr, "MAX", sValue);
        }

        //MIN 값을 가져온다.
        public string GetMin(string sAddr)
        {
            return GetValue(sAddr, "MIN");
        }
        public void SetMIN(string sAddr, string sValue)
        {
            SetValue(sAddr, "MIN", sValue);
        }


        //AVR 값을 가져온다.
        public string GetAvr(string sAddr)
        {
            return GetValue(sAddr, "AVR");
        }
        public void SetAvr(string sAddr, string sValue)
        {
            SetValue(sAddr, "AVR", sValue);
        }


        //ACTTIME 값을 가져온다.
        public string GetActTime(string sAddr)
        {
            return GetValue(sAddr, "ACTTIME");
        }

        //ACTTIME 의 On value를 넣는다.
        public void SetOnActTime(string sAddr)
        {
            // Appends a time-stamped ON marker to the ACTTIME text in the same "HH:mm:ss@value;"
            // form as the hourly entries.
            SetValue(sAddr, "ACTTIME", GetActTime(sAddr)
                + DateTime.Now.ToString("HH:mm:ss")
                + "@" + "ON"
                + ";");
        }

        //ACTTIME 의 Off value를 넣는다.
        public void SetOffActTime(string sAddr)
        {
            SetValue(sAddr, "ACTTIME", GetActTime(sAddr)
                + DateTime.Now.ToString("HH:mm:ss")
                + "@" + "OFF"
                + ";");
        }

    }
}
