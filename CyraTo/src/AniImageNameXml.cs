using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml;
using CyraTo.Properties;

namespace CyraTo
{
    /// <summary>
    /// ..\INI\AniImageName.xml: the animation images (ANI_ resources) the image picker offers,
    /// each with the normal image it animates. Kept the way CurtureXml keeps Culture.xml.
    /// </summary>
    public static class AniImageNameXml
    {
        public const string _cXmlTable = "AniImageName";
        public const string _cStartElement = "ANI_IMAGE";

        public static DataSet _DS = null;

        /// <summary>
        /// A missing file is written with one entry per ANI_ image; an existing one is kept.
        /// </summary>
        public static void InitXml()
        {
            if (clsHMI._clsAniImageXml.Exists)
            {
                return;
            }
            List<string> names = new List<string>();
            foreach (DictionaryEntry de in Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true))
            {
                if (((string)de.Key).StartsWith("ANI_")) names.Add((string)de.Key);
            }
            names.Sort();

            XmlTextWriter tw = new XmlTextWriter("..\\INI\\" + clsHMI._sAniImageFile, Encoding.UTF8);
            tw.Formatting = Formatting.Indented;
            tw.WriteStartDocument();
            tw.WriteStartElement(_cXmlTable);
            foreach (string sName in names)
            {
                tw.WriteStartElement(_cStartElement);
                tw.WriteElementString("Text", sName.Substring(4));
                tw.WriteElementString("Ani_Text", sName);
                tw.WriteEndElement();
            }
            tw.WriteEndElement();
            tw.WriteEndDocument();
            tw.Close();

            clsHMI._clsAniImageXml.Exists = true;
            clsHMI._clsAniImageXml.LoadXml();
        }

        public static void _DataSet()
        {
            _DS = clsHMI._clsAniImageXml.ReadXml();
        }
    }
}
