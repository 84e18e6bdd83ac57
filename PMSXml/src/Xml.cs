/*
 * Keeps one XML file of keyed entries in an in-memory XmlDocument and edits it. Each entry is a
 * child of the root element whose first child holds the key text and whose later children hold
 * values. The constructors check the file and load it into the document. Insert, update and delete
 * work on that document, and update and delete then write the whole document back to the file.
 * ReadXml reads the file from disk rather than the in-memory document into a DataSet, so it sees
 * only what has been saved.
 */
using System.Xml;
using System.IO;
using System.Data;

namespace PMSXml
{
    /// <summary>
    /// Xml에 대한 요약 설명입니다.
    /// </summary>
    public class Xml
    {
        /// <summary>
        /// In-memory document that every insert, update and delete edits and that SaveXml writes
        /// out.
        /// </summary>
        XmlDocument _XD = new XmlDocument();
        XmlTextReader _XR;
        XmlTextWriter _XW;
        
		XmlElement _XE;
        /// <summary>
        /// Last entry node cloned by InsertXml or built by InsertNewNode; the four-argument
        /// UpdateXml reads it right after calling InsertNewNode to fill in the new entry.
        /// </summary>
        XmlNode _XN;

        /// <summary>
        /// Path and file are joined by plain concatenation, so the path needs its trailing
        /// separator, e.g. @"Config\" + "Tags.xml" gives "Config\Tags.xml".
        /// </summary>
        private string msPath = "";
        private string msFile = "";
		/// <summary>
		/// Only names the DataSet built by ReadXml.
		/// </summary>
		private string msTable = "TagAddress";

        /// <summary>
        /// Gates LoadXml and ReadXml. SaveXml never sets it, so after the first save creates the
        /// file, ReadXml still returns null until Exists is set to true.
        /// </summary>
        private bool mbExists = true;
		DataSet _DS;

        /// <summary>
        /// 초기 접근 <-- 테이블 명은 디폴트로 TagAddress 가 된다
        /// </summary>
        public Xml(string Path, string File)
        {
            msPath = Path;
            msFile = File;
            try
            {
                // A missing directory is created, which also means the file cannot be there yet.
                // Any IO error here is ignored and the load is still attempted.
                if (!Directory.Exists(msPath))
                {
                    Directory.CreateDirectory(msPath);
                    mbExists = false;
                }

                if (!System.IO.File.Exists(msPath + msFile))
                {
                    mbExists = false;
                }
            }
            catch {}
            LoadXml();
        }
        
        /// <summary>
        /// 초기 접근 <-- 테이블명 설정가능
        /// </summary>
        public Xml(string Path, string File, string Table)
        {
            msPath = Path;
            msFile = File;
			msTable = Table;
            try
            {
                if (!Directory.Exists(msPath))
                {
                    Directory.CreateDirectory(msPath);
                    mbExists = false;
                }

                if (!System.IO.File.Exists(msPath + msFile))
                {
                    mbExists = false;
                }
            }
            catch{}
            LoadXml();
        }

        /// <summary>
        /// Xml Document Load
        /// </summary>
        public void LoadXml()
        {
            if (mbExists)
            {
				try
				{
                    // With XmlResolver cleared, external entities and DTDs are not resolved while
                    // loading.
                    _XR = new XmlTextReader(msPath + msFile);
                    _XR.XmlResolver = null;
                    _XD.Load(_XR);
                    _XR.Close();
				}
				catch
				{
                    _XR.Close();

                    // An unreadable file is deleted, so the next start finds no file and begins
                    // with an empty document; mbExists is left true here.
                    FileInfo fInfo = new FileInfo(msPath + msFile);
                    fInfo.Delete();
                    System.Windows.Forms.MessageBox.Show(msPath + msFile + "파일에 이상이 있습니다. 다시 시작 하십시요.", "재 실행");
				}
            }
        }

        /// <summary>
        /// DataSet 생성
        /// </summary>
		public DataSet ReadXml( string sTbl )
		{
            // Replaces the DataSet name for this read and for later ones.
            msTable = sTbl;
			return ReadXml();				
		}

        /// <summary>
        /// DataSet 생성
        /// </summary>
        public DataSet ReadXml()
        {
            if (mbExists)
            {
				try
				{
                    _XR = new XmlTextReader(msPath + msFile);
                    _XR.XmlResolver = null;
                    _DS = new DataSet(msTable);
    				// Auto mode uses an inline schema if the file has one, else infers tables from
    				// the element nesting.
    				_DS.ReadXml(_XR, XmlReadMode.Auto);
                    _XR.Close();
                    return _DS;
				}
				catch
				{
                    _DS.Dispose();
                    _XR.Close();

                    FileInfo fInfo = new FileInfo(msPath + msFile);
                    fInfo.Delete();
                    System.Windows.Forms.MessageBox.Show(msPath + msFile + "파일에 이상이 있습니다. 다시 시작 하십시요.", "재 실행");
                    return null;
				}
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Xml File 이 있는지 여부
        /// </summary>
        public bool Exists
        {
            get 
            {
                return mbExists;
            }
            set 
            {
                mbExists = value;
            }
        }

        /// <summary>
        /// All Select
        /// </summary>
        public DataSet dataSet
        {
            // Last DataSet built by ReadXml; null until ReadXml has run.
            get { return _DS; }
        }

        /// <summary>
        /// sStartElement Insert
        /// </summary>
        public void InsertXml(string sStartElement, string sElement, string sValue)
        {
            try
            {
                // Deep-copies the first node matched by sStartElement, used as an XPath relative
                // to the root, then overwrites the text of its first two children; any further
                // children keep the copied values. If nothing matches, the null result throws and
                // the catch builds a fresh entry instead. Unlike update and delete, this does not
                // save.
                _XN = _XD.DocumentElement.SelectSingleNode(sStartElement).Clone();
                _XN.ChildNodes[0].InnerText = sElement;
                _XN.ChildNodes[1].InnerText = sValue;

                _XD.DocumentElement.AppendChild(_XN);
            }
            catch
            {
                InsertNewNode(sStartElement, sElement, sValue);
            }
        }
        
        /// <summary>
        /// null 이면 값을 추가
        /// </summary>
        public void UpdateXml(string sStartElement, string sElement, string sValue)
        {
            bool bFind = false;

            _XE = _XD.DocumentElement;

            try
            {
                // Finds the first root child named sStartElement whose first child's text equals
                // sElement; entries with an empty key are skipped. Example: for
                // <TagAddress><TagName>T1</TagName><Address>A</Address></TagAddress>,
                // UpdateXml("TagAddress", "T1", "B") replaces A with B.
                for (int i = 0; i < _XE.ChildNodes.Count; i++)
                {
                    if (_XE.ChildNodes[i].Name == sStartElement)
                        if (_XE.ChildNodes[i].ChildNodes[0].ChildNodes.Item(0) != null)
                        {
                            if (sElement == _XE.ChildNodes[i].ChildNodes[0].ChildNodes.Item(0).Value)
                            {
                                // An empty value element has no text node to change, so its
                                // InnerText is set instead.
                                if (_XE.ChildNodes[i].ChildNodes[1].ChildNodes.Item(0) == null)
                                {
                                    _XE.ChildNodes[i].ChildNodes[1].InnerText = sValue;
                                }
                                else
                                {
                                    _XE.ChildNodes[i].ChildNodes[1].ChildNodes.Item(0).Value = sValue;
                                }
                                bFind = true;
                                break;
                            }
                        }
                }
            }
            catch {}

            // An exception during the scan, such as an entry with no children, ends it unfound and
            // falls through to insert. When the document has no root element, both the scan and
            // the insert throw and are swallowed, so nothing is added.
            if (!bFind)
            {
                InsertXml(sStartElement, sElement, sValue);
            }

            SaveXml();
        }

        /// <summary>
        /// sElement 값으로 sValue 갱신
        /// </summary>
        public void UpdateXml(string sStartElement, string sElement, string sSubElement, string sValue)
        {
            bool bFind = false;
            bool bSubFind = false;

            _XE = _XD.DocumentElement;
            try
            {
                for (int i = 0; i < _XE.ChildNodes.Count; i++)
                {
                    if (_XE.ChildNodes[i].Name == sStartElement)
                        if(_XE.ChildNodes[i].ChildNodes[0].ChildNodes.Item(0) != null)
                        {
                            if (sElement == _XE.ChildNodes[i].ChildNodes[0].ChildNodes.Item(0).Value)
                            {
                                bFind = true;

                                // Starts at 1 so the key element itself is never taken as the
                                // value element.
                                for (int j = 1; j < _XE.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    if (sSubElement == _XE.ChildNodes[i].ChildNodes[j].Name)
                                    {
                                        if (_XE.ChildNodes[i].ChildNodes[j].ChildNodes.Item(0) == null)
                                        {
                                            _XE.ChildNodes[i].ChildNodes[j].InnerText = sValue;
                                        }
                                        else
                                        {
                                            _XE.ChildNodes[i].ChildNodes[j].ChildNodes.Item(0).Value = sValue;
                                        }
                                        bSubFind = true;
                                        break;
                                    }
                                }
                                if (!bSubFind)
                                {
                                    // A value element that is not there yet is added at the end of
                                    // the entry.
                                    XmlNode Node = _XD.CreateNode("element", sSubElement, "");
                                    Node.InnerText = sValue;
                                    _XE.ChildNodes[i].AppendChild(Node);
                                }
                                break;
                            }
                        }
                }
                if (!bFind)
                {
                    // A new entry gets its default children, and sValue goes in the second one when
                    // it is named sSubElement, else in an element of that name appended after them.
                    InsertNewNode(sStartElement, sElement, "");
                    XmlNode Node = _XN.ChildNodes[1].Name == sSubElement ? _XN.ChildNodes[1] : _XN.AppendChild(_XD.CreateNode("element", sSubElement, ""));
                    Node.InnerText = sValue;
                }
            }
            catch { }

            SaveXml();
        }

        public void DeleteXml(string sStartElement, string sElement)
        {
            _XE = _XD.DocumentElement;
            try
            {
                // Removes only the first matching entry, so later entries with the same key stay.
                // The file is rewritten even when nothing was removed.
                for (int i = 0; i < _XE.ChildNodes.Count; i++)
                {
                    if (_XE.ChildNodes[i].Name == sStartElement)
                        if (_XE.ChildNodes[i].ChildNodes[0].ChildNodes.Item(0) != null)
                        {
                            if (sElement == _XE.ChildNodes[i].ChildNodes[0].ChildNodes.Item(0).Value)
                            {
                                _XE.RemoveChild(_XE.ChildNodes[i]);
                                break;
                            }
                        }
                }
            }
            catch { }
            SaveXml();
        }

        /// <summary>
        /// 새로운 노드 추가
        /// </summary>
        private void InsertNewNode(string sStartElement, string sElement, string sValue)
        {
            try
            {
                string[] sSubElement = {"",""};

                // Child element names depend on the entry type: Culture gets Text and
                // Culture_Text, TagAddress gets TagName and Address, and any other name gets
                // TagName and TagValue.
                switch (sStartElement)
                {
                    case "Culture":
                        sSubElement[0] = "Text";
                        sSubElement[1] = "Culture_Text";
                        break;
                    case "TagAddress":
                        sSubElement[0] = "TagName";
                        sSubElement[1] = "Address";
                        break;
                    default:
                        sSubElement[0] = "TagName";
                        sSubElement[1] = "TagValue";
                        break;
                }

                // _XN is left pointing at the new node after it is appended, which the
                // four-argument UpdateXml relies on.
                _XN = _XD.CreateNode("element", sStartElement, "");
                
                _XN.AppendChild(_XD.CreateNode("element", sSubElement[0], ""));
                _XN.AppendChild(_XD.CreateNode("element", sSubElement[1], ""));
                _XN.ChildNodes[0].InnerText = sElement;
                _XN.ChildNodes[1].InnerText = sValue;
                
                _XD.DocumentElement.AppendChild(_XN);
            }
            catch { }
        }

        /// <summary>
        /// Xml 저장
        /// </summary>
        private void SaveXml()
        {
            try
            {
                // Overwrites the file with the whole document as indented UTF-8. Only XmlException
                // is caught and shown here; the writer is closed in finally either way.
                _XW = new XmlTextWriter(msPath + msFile, System.Text.Encoding.UTF8);
                _XW.Formatting = Formatting.Indented;
                _XD.Save(_XW);
            }
            catch (XmlException E)
            {
                System.Windows.Forms.MessageBox.Show(E.ToString());
            }
            finally
            {
                _XW.Close(); 
            }
        }
    }
}
