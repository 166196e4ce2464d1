/*
 * Saves and loads four kinds of game records (coins with their transforms, monsters, suits and
 * gems) as small XML documents, one file per list under CommonMethods.GetRootPath(). Each save
 * method builds an XmlDocument whose root holds one numbered child element per record, with the
 * values stored as attributes. It then hands the markup to CreateXML, which AES-encrypts it and
 * writes Base64 text. Each get method checks that the file exists, gets the document back through
 * DecryptLoadXML and parses the attributes into new records in document order. A save method and
 * its get method must agree on the root name, the attribute names, and the key, mode and padding
 * that Encrypt and Decrypt share.
 */
using UnityEngine;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml; 
using System.Collections.Generic; 

public class XML : MonoBehaviour {
    /// <summary>
    /// Used by both Encrypt and Decrypt. Its UTF-8 bytes form the AES key, so their count must be
    /// 16, 24 or 32. Changing it makes every file saved earlier unreadable.
    /// </summary>
    private static string key ="PLACEHOLDER_KEY_0123456789ABCDEF";
    //保存宝石位置信息
    //保存类型，  pos, rotation,scale
    public static void saveCoinData(string fileName, List<SaveManager.ItemSaveInfo> coinData)
    {
        // The path is root + "/" + fileName + ".xml", so fileName is passed without an extension.
        // The matching get method builds the same path.
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        XmlDocument doc = new XmlDocument();
        //创建节点
        XmlElement root = doc.CreateElement("coins");
        // The element names coin0, coin1 and so on are only labels: getCoinData ignores them and
        // reads the children in document order.
        for (int i = 0; i < coinData.Count; i++)
        {
            XmlElement data = doc.CreateElement("coin" + i.ToString());
            // The enum is stored by member name and read back with Enum.Parse, so renaming an
            // EItemSpVaule member makes older saves fail to load.
            data.SetAttribute("type", (coinData[i]._type).ToString());
            // Written with the round-trip format: the default ToString keeps one decimal place.
            data.SetAttribute("position", coinData[i]._position.ToString("R"));
            // Quaternion text has four components in the form "(x, y, z, w)", and
            // stringToQuaternion reads them back by position.
            data.SetAttribute("rotation", coinData[i]._rotation.ToString("R"));
            data.SetAttribute("scale", coinData[i]._scale.ToString("R"));
            root.AppendChild(data);
        }
        // An empty list still produces a valid <coins/> document, which reads back as an empty
        // list.
        doc.AppendChild(root);

        // CreateXML replaces any earlier file at this path.
        XML.CreateXML(Path, doc.InnerXml);
    }
    public static List<SaveManager.ItemSaveInfo> getCoinData(string fileName)
    {
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        List<SaveManager.ItemSaveInfo> result = new List<SaveManager.ItemSaveInfo>();
        // A missing file gives an empty list rather than an error, so a run with no earlier save
        // reads as no coins.
        if (File.Exists(Path))
        {
            XmlDocument doc = XML.DecryptLoadXML(Path);
            //结点列表
            XmlNodeList NodeList = doc.SelectSingleNode("coins").ChildNodes;

            // Each child is cast to XmlElement and parsed. An unknown type name or malformed
            // vector text throws and stops the whole load.
            foreach (XmlElement item in NodeList)
            {
                result.Add(new SaveManager.ItemSaveInfo((EItemSpVaule)System.Enum.Parse(typeof(EItemSpVaule), item.GetAttribute("type")), stringToVector3(item.GetAttribute("position")), stringToQuaternion(item.GetAttribute("rotation")), stringToVector3(item.GetAttribute("scale"))));
            }
        }
        return result;
    }



    //保存怪物信息
    public static void saveMonsterData(string fileName, List<SaveManager.MonsterSaveInfo> monsterData)
    {
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        XmlDocument doc = new XmlDocument();
        //创建节点
        XmlElement root = doc.CreateElement("monsters");
        for (int i = 0; i < monsterData.Count; i++)
        {
            XmlElement data = doc.CreateElement("monster" + i.ToString());
            data.SetAttribute("type", (monsterData[i]._type).ToString());
            // parentName is written as given. On load it passes through convertMonsterType_name,
            // which keeps only the text before the first double quote.
            data.SetAttribute("parentName", monsterData[i]._parentName);
            root.AppendChild(data);
        }
        doc.AppendChild(root);
        XML.CreateXML(Path, doc.InnerXml);
    }
    public static List<SaveManager.MonsterSaveInfo> getMonsterData(string fileName)
    {
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        List<SaveManager.MonsterSaveInfo> result = new List<SaveManager.MonsterSaveInfo>();
        if (File.Exists(Path))
        {
            XmlDocument doc = XML.DecryptLoadXML(Path);
            //结点列表
            XmlNodeList NodeList = doc.SelectSingleNode("monsters").ChildNodes;

            foreach (XmlElement item in NodeList)
            {
                // Both the type and parentName are cut at the first double quote before use. Text
                // with no quote passes through unchanged.
                result.Add(new SaveManager.MonsterSaveInfo((MonsterType)System.Enum.Parse(typeof(MonsterType), convertMonsterType_name(item.GetAttribute("type"))), convertMonsterType_name(item.GetAttribute("parentName"))));
            }
        }
        return result;
    }


    //保存suit信息
    public static void saveSuitData(string fileName, List<SaveManager.SuitSaveInfo> suitData)
    {
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        XmlDocument doc = new XmlDocument();
        //创建节点
        XmlElement root = doc.CreateElement("suits");
        for (int i = 0; i < suitData.Count; i++)
        {
            XmlElement data = doc.CreateElement("suit" + i.ToString());
            // Both values are ints written in decimal and read back with int.Parse.
            data.SetAttribute("id", (suitData[i]._id).ToString());
            data.SetAttribute("count", (suitData[i]._count).ToString());
            root.AppendChild(data);
        }
        doc.AppendChild(root);

        XML.CreateXML(Path, doc.InnerXml);
    }
    public static List<SaveManager.SuitSaveInfo> getSuitData(string fileName)
    {
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        List<SaveManager.SuitSaveInfo> result = new List<SaveManager.SuitSaveInfo>();
        if (File.Exists(Path))
        {
            XmlDocument doc = XML.DecryptLoadXML(Path);
            //结点列表
            XmlNodeList NodeList = doc.SelectSingleNode("suits").ChildNodes;

            foreach (XmlElement item in NodeList)
            {
                // GetAttribute returns an empty string for an absent attribute, so int.Parse
                // throws if id or count is missing.
                result.Add(new SaveManager.SuitSaveInfo(int.Parse(item.GetAttribute("id")), int.Parse(item.GetAttribute("count"))));
            }
        }
        return result;
    }
    public static void saveGemData(string fileName, List<SaveManager.GemSaveInfo> gemData)
    {
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        XmlDocument doc = new XmlDocument();
        //创建节点
        XmlElement root = doc.CreateElement("gems");
        for (int i = 0; i < gemData.Count; i++)
        {
            XmlElement data = doc.CreateElement("gem" + i.ToString());
            data.SetAttribute("type", (gemData[i]._type).ToString());
            data.SetAttribute("count", (gemData[i]._count).ToString());
            root.AppendChild(data);
        }
        doc.AppendChild(root);
        XML.CreateXML(Path, doc.InnerXml);
    }
    public static List<SaveManager.GemSaveInfo> getGemData(string fileName)
    {
        string Path = CommonMethods.GetRootPath() + "/" + fileName + ".xml";
        List<SaveManager.GemSaveInfo> result = new List<SaveManager.GemSaveInfo>();
        if (File.Exists(Path))
        {
            //结点列表
            XmlDocument doc = XML.DecryptLoadXML(Path);
            // As with monsters, the gem type name is cut at the first double quote before
            // Enum.Parse.
            XmlNodeList NodeList = doc.SelectSingleNode("gems").ChildNodes;

            foreach (XmlElement item in NodeList)
            {
                result.Add(new SaveManager.GemSaveInfo((GemType)System.Enum.Parse(typeof(GemType), convertMonsterType_name(item.GetAttribute("type"))), int.Parse(item.GetAttribute("count"))));
            }
        }
        return result;
    }
    private static Vector3 stringToVector3(string position)
    {
        // Splitting on parentheses, commas and quotes turns "(1.5, 2, 3)" into ["", "1.5", " 2", "
        // 3", ""]. Index 0 is the empty text before '(', and float.Parse accepts the leading
        // spaces, so the result is (1.5, 2, 3).
        string[] strList = position.Split(new char[] { '(', ')', ',', '\"', '\"' });
        return new Vector3(float.Parse(strList[1]), float.Parse(strList[2]), float.Parse(strList[3]));
    }
    private static Quaternion stringToQuaternion(string rotation)
    {
        // Uses the same split as stringToVector3 with a fourth component: "(0, 0, 0, 1)" gives x,
        // y, z, w from indices 1 to 4, so the identity rotation comes back as written.
        string[] strList = rotation.Split(new char[] { '(', ')', ',', '\"', '\"' });
        return new Quaternion(float.Parse(strList[1]), float.Parse(strList[2]), float.Parse(strList[3]), float.Parse(strList[4]));
    }
    private static string convertMonsterType_name(string type_name)
    {
        // For example, a"b gives a. Text without a double quote is returned whole.
        string[] strList = type_name.Split('\"');
        return strList[0];
    }
        //Xml 增加
   
    public static void CreateXML(string fileName, string thisData)
    {
        // The whole markup is encrypted as one piece, so the file holds only Base64 text.
        string xmlfile = Encrypt(thisData);
        // File.CreateText creates or truncates the file. Base64 is plain ASCII, so the UTF-8
        // writer does not change it.
        StreamWriter sw = File.CreateText(fileName);
         sw.Write(xmlfile);
         sw.Close();
    }
        
           
           
       
      
    /*读取XML*/
    public static string LoadXML(string fileName)
    {
        // Returns the decrypted markup as a string without parsing it. Unlike DecryptLoadXML, it
        // throws if the file is missing.
        StreamReader sr = File.OpenText(fileName);
        string  infoData = sr.ReadToEnd();
        sr.Close();
       // 读取还原 数据
        return Decrypt(infoData);
    }
    /*加密保存XML*/
    public static void EncryptSaveXML(string xmlpath)
    {
        // Reads a plain-text file and rewrites the same path in encrypted form. The file must not
        // already be encrypted: otherwise a second layer is added, and one decryption then returns
        // Base64 rather than XML.
        StreamReader sr = File.OpenText(xmlpath);
        string infoData = sr.ReadToEnd();
        sr.Close();
        string Encryptinfo = Encrypt(infoData);
        StreamWriter sw = File.CreateText(xmlpath);
        sw.Write(Encryptinfo);
        sw.Close();
    }
    //读取并解密返回xml
    public static XmlDocument DecryptLoadXML(string xmlpath)
    {

        // A missing file returns null. The get methods above check that the file exists first, so
        // they do not depend on this null.
        if (File.Exists(xmlpath))
        {
            StreamReader sr = File.OpenText(xmlpath);

            string infoDatas = sr.ReadToEnd();
            sr.Close();
           //解密
            string Decryptinfo = Decrypt(infoDatas);
            XmlDocument docs = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities that the
            // decrypted text refers to.
            docs.XmlResolver = null;
            // Setting InnerXml parses the text, and malformed markup throws XmlException.
            docs.InnerXml = Decryptinfo;
            return docs;
        }
        else
        {
            return null;
        }
    }
  
    
  
  
    #region  加密解密

    private static string Encrypt(string toE)
    {
        byte[] keyArray = Encoding.UTF8.GetBytes(key);
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        // ECB takes no IV, so the key alone decrypts. Decrypt must use the same mode and padding.
        rDel.Mode = CipherMode.ECB;
        // PKCS7 always adds 1 to 16 bytes to reach a multiple of the 16-byte block: 20 bytes of
        // text become 32, and exactly 32 become 48.
        rDel.Padding = PaddingMode.PKCS7;
        ICryptoTransform cTransform = rDel.CreateEncryptor();

        byte[] toEncryptArray = Encoding.UTF8.GetBytes(toE);
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
        // Base64 turns each 3 bytes into 4 characters, so a 32-byte result becomes 44 characters.
        return System.Convert.ToBase64String(resultArray, 0, resultArray.Length);
    }

    /// <summary>
    /// AES解密
    /// </summary>
    private static string Decrypt(string toD)
    {
        byte[] keyArray = Encoding.UTF8.GetBytes(key);
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;
        ICryptoTransform cTransform = rDel.CreateDecryptor();
        // Text that is not valid Base64 throws FormatException here, before any decryption.
        byte[] toDecryptArray = System.Convert.FromBase64String(toD);
        // TransformFinalBlock checks and strips the PKCS7 padding. A different key or damaged
        // bytes usually leave invalid padding and throw CryptographicException.
        byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
        return Encoding.UTF8.GetString(resultArray);
    }
  #endregion
}
