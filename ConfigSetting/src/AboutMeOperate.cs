using ConfigSetting.Comm;
using System.Xml;
using System.IO;


namespace ConfigSetting
{
    /// <summary>
    /// Reads the about-box texts from the AboutMe config file under the application start path.
    /// </summary>
    public class AboutMeOperate
    {
        public static AboutMe GetAboutMeConfigInfo()
        {
            AboutMe objAboutMe = new AboutMe();
            string strFile = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_AboutMe);
            XmlDocument objDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading; every
            // loader in this library sets this.
            objDoc.XmlResolver = null;
            // Load throws if the file is missing or not well-formed XML; there is no File.Exists
            // check here.
            objDoc.Load(strFile);

            // A missing root or an empty root returns an AboutMe with every field null; unknown
            // child element names are ignored.
            XmlNode objRoot = objDoc.SelectSingleNode("/root");
            if (objRoot != null)
            {
                if (objRoot.ChildNodes.Count > 0)
                {
                    objAboutMe = new AboutMe();
                    foreach (XmlNode objTmp in objRoot.ChildNodes)
                    {
                        switch (objTmp.Name)
                        {
                            case "CompanyName_zh":
                                objAboutMe.strCompanyName_zh = objTmp.InnerText;
                                break;

                            case "CompanyName_en":
                                objAboutMe.strCompanyName_en = objTmp.InnerText;
                                break;

                            case "ProductName":
                                objAboutMe.strProductName = objTmp.InnerText;
                                break;

                            case "ProductVersion":
                                objAboutMe.strProductVersion = objTmp.InnerText;
                                break;

                            case "CompanyURL":
                                objAboutMe.strCompanyURL = objTmp.InnerText;
                                break;
                        }
                    }
                }
            }
            return objAboutMe;
        }
    }
}
