/*
 * Collects helpers shared by the configuration classes: reading a weather URL, a reversible string
 * cipher used for host and port values, and an append-only run log. MD5Encrypt_New encrypts with
 * DES under a fixed key, which also serves as the IV, and emits uppercase hex. MD5Decrypt parses
 * that hex and reverses the encryption with the same key, IV and text encoding. The two methods
 * must stay in step, because changing the key in only one of them makes every stored value
 * unreadable.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ConfigSetting.Comm;

namespace ConfigSetting
{
    public class StaticFunction
    {
        #region 获取配置文件中的天气URL
        /// <summary>
        /// 从配置文件中获取天气信息URL
        /// </summary>
        /// <returns></returns>
        static public string GetWeatherURL()
        {
            string strWeatherURL = string.Empty;
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_Weather);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNode urlNode = doc.SelectSingleNode("/root/weatherUrl");
            if (urlNode != null)
            {
                // The result is empty when /root/weatherUrl is absent, and a missing url attribute
                // throws.
                strWeatherURL = urlNode.Attributes["url"].Value.ToString();
            }
            return strWeatherURL;
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="pToEncrypt"></param>
        /// <returns></returns>
        static public string MD5Encrypt_New(string pToEncrypt)
        {
            string pKey = "CHANGEME";
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();  //把字符串放到byte数组中 
            // Encoding.Default depends on the runtime and the system settings. MD5Decrypt uses the
            // same encoding, so a round trip holds only where both run with the same default.
            byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(pToEncrypt);
            //建立加密对象的密钥和偏移量 
            //原文使用ASCIIEncoding.ASCII方法的GetBytes方法 
            //使得输入密码必须输入英文文本 
            des.Key = ASCIIEncoding.ASCII.GetBytes(pKey);
            // DES requires an 8-byte key and IV, so the key string must be exactly 8 ASCII
            // characters, or the assignment throws.
            des.IV = ASCIIEncoding.ASCII.GetBytes(pKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock adds the PKCS7 padding that DESCryptoServiceProvider uses by
            // default, so the output fills whole 8-byte blocks. A 4-byte input such as "9099"
            // becomes 8 bytes, or 16 hex characters, and an 8-byte input becomes 16 bytes, or 32
            // hex characters.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder(); foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two uppercase hex digits, so 10 becomes "0A", which MD5Decrypt
                // reads back one pair at a time.
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <returns></returns>
        static public string MD5Decrypt(string pToDecrypt)
        {
            string pKey = "CHANGEME";
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            // Input shorter than two characters returns an empty string without decrypting, and
            // the loop below ignores an odd trailing character.
            if (inputByteArray.Length == 0)
            { 
                return string.Empty;
            }
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                // Parses each pair of characters as base 16, so "0A" gives 10. A non-hex pair
                // makes Convert.ToInt32 throw FormatException.
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            //建立加密对象的密钥和偏移量，此值重要，不能修改 
            des.Key = ASCIIEncoding.ASCII.GetBytes(pKey);
            des.IV = ASCIIEncoding.ASCII.GetBytes(pKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Removes the padding. Input that was not produced under the same key, or whose length
            // is not a whole number of 8-byte blocks, makes this throw CryptographicException.
            cs.FlushFinalBlock();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        /// <summary>
        /// 写运行日志
        /// </summary>
        /// <param name="strMessage"></param>
        static public void WriteRunLog(string strMessage)
        { 
            // Any exception, such as a locked file or a missing folder, is swallowed, so logging
            // never throws into the caller and a failed write is lost.
            try
            {
                string strLogFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, "log.txt");
                // Creates the file on first use, and later calls open it in Append mode so earlier
                // lines are kept. Each line has the form "current time--message".
                if (!System.IO.File.Exists(strLogFilePath))
                {
                    StreamWriter sw = new StreamWriter(strLogFilePath);
                    sw.WriteLine(string.Format("{0}--{1}",System.DateTime.Now.ToString(),strMessage));
                    sw.Flush();
                    sw.Close();
                }
                else
                {
                    FileStream fs = new FileStream(strLogFilePath, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(string.Format("{0}--{1}", System.DateTime.Now.ToString(), strMessage));
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception)
            { 
            }        
        }
        #endregion
    }
}
