using System;
using System.Xml;
using System.IO;
using ConfigSetting.Comm;

namespace ConfigSetting
{
    /// <summary>
    /// Keeps the city list; exactly one item is meant to carry select="1".
    /// </summary>
    public class CityCodeOperate
    {
        /// <summary>
        /// Returns the first selected item, or null when none is selected.
        /// </summary>
        public static CityCode GetEnableCityCode()
        {
            CityCode objData = null;
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_CityCode);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNodeList objNodeList = objDoc.SelectNodes(ConstObject.strXmlBaseRoot + "/" + ConstObject.strXmlNodeItemInnerText);
            if (objNodeList != null)
            {
                foreach (XmlNode objNode in objNodeList)
                {
                    if (objNode.Attributes["select"].Value.ToString() == "1")
                    {
                        objData = new CityCode();
                        objData.strProvinceName = objNode.Attributes["province"].Value.ToString();
                        objData.strCityName = objNode.Attributes["city"].Value.ToString();
                        objData.strAreaName = objNode.Attributes["area"].Value.ToString();
                        objData.strCityCode = objNode.Attributes["code"].Value.ToString();
                        // A non-numeric "level" makes int.Parse throw.
                        objData.iLevel = int.Parse(objNode.Attributes["level"].Value.ToString());
                        objData.blnSelect = true;
                        break;
                    }
                }
            }
            return objData;
        }

        /// <summary>
        /// Clears the first selected item, then selects the first item whose code equals
        /// strCityCode.
        /// </summary>
        public static bool UpdataEnableCityCode(CityCode objData)
        {
            // The returned value is always false.
            bool blnResult = false;
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_CityCode);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);
            XmlNodeList objNodeList = objDoc.SelectNodes(ConstObject.strXmlBaseRoot + 
                "/" + ConstObject.strXmlNodeItemInnerText);
            if (objNodeList != null)
            {
                foreach (XmlNode objNode in objNodeList)
                {
                    if (objNode.Attributes["select"].Value.ToString() == "1")
                    {
                        objNode.Attributes["select"].Value = "0";
                        break;
                    }
                }
                // If no code matches, the file is saved with no item selected, and
                // GetEnableCityCode then returns null.
                foreach (XmlNode objNode in objNodeList)
                {
                    if (objNode.Attributes["code"].Value.ToString() == objData.strCityCode)
                    {
                        objNode.Attributes["select"].Value = "1";
                        break;
                    }
                }
            }
            objDoc.Save(strFile);
            return blnResult;
        }

        
        /// <summary>
        /// Selects a city by matching names inside free text rather than by code.
        /// </summary>
        public static bool UpdataEnableCityCode(string objData)
        {
            bool blnResult = false;
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_CityCode);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);
            XmlNodeList objNodeList = objDoc.SelectNodes(ConstObject.strXmlBaseRoot + 
                "/" + ConstObject.strXmlNodeItemInnerText);
            if (objNodeList != null)
            {
                foreach (XmlNode objNode in objNodeList)
                {
                    if (objNode.Attributes["select"].Value.ToString() == "1")
                    {
                        objNode.Attributes["select"].Value = "0";
                        break;
                    }
                }
                string strProvinceName;
                string strCityName;
                string strAreaName;
                foreach (XmlNode objNode in objNodeList)
                {
                    strProvinceName = objNode.Attributes["province"].Value.ToString();
                    strCityName = objNode.Attributes["city"].Value.ToString();
                    strAreaName = objNode.Attributes["area"].Value.ToString();

                    // The first item wins whose city name occurs in the text together with its
                    // province or its area. An empty attribute matches any text, since
                    // Contains("") is true.
                    if ((objData.Contains(strProvinceName) && objData.Contains(strCityName))
                        || (objData.Contains(strAreaName) && objData.Contains(strCityName))) 
                    {
                        objNode.Attributes["select"].Value = "1";
                        break;
                    }
                }
            }
            objDoc.Save(strFile);
            return blnResult;
        }
    }
}
