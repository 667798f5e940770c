/*
 * Reads the entries directly inside one folder and returns them under a listing root. Each file
 * becomes one file element holding its name and its size in bytes, and each subfolder then becomes
 * one directory element holding its name. Each public getter rebuilds the document from disk
 * through GetXml, which picks the DOM builder or the text-writer builder from the flag, so every
 * call sees the folder as it is at that moment.
 */
using System.Data;
using System.IO;

namespace System.Xml
{
    /// <summary>
    /// Lists the files and subfolders directly in a folder as XML, built either with DOM calls or
    /// with an XmlTextWriter; both give the same document.
    /// </summary>
    public class XmlDirectoryLister
    {
        /// <summary>
        /// This flag is read on each GetXml call, not fixed when the lister is built, so changing
        /// it after construction switches which builder the next call uses.
        /// </summary>
        private bool m_bUseDomCalls;

        public XmlDirectoryLister(bool bUseDomCalls)
        {
            m_bUseDomCalls = bUseDomCalls;
        }

        public string GetXmlString(string strDirectory)
        {
            // Neither builder writes an XML declaration, so the returned string starts at the
            // listing element.
            return GetXml(strDirectory).OuterXml;
        }

        public XmlDocument GetXmlDocument(string strDirectory)
        {
            return GetXml(strDirectory);
        }

        public DataSet GetXmlDataset(string strDirectory)
        {
            DataSet ds = new DataSet();
            // ReadXml infers its tables from the elements, so a folder with two files and one
            // subfolder gives two rows in a file table and one row in a directory table.
            ds.ReadXml(new XmlNodeReader(GetXml(strDirectory)));
            return ds;
        }

        private XmlDocument GetXml(string strDirectory)
        {
            if (m_bUseDomCalls)
            {
                return GetXmlUsingDomCalls(strDirectory);
            }
            return GetXmlUsingTextWriterClass(strDirectory);
        }

        private static XmlDocument GetXmlUsingDomCalls(string strDirectory)
        {
            DirectoryInfo dir = new DirectoryInfo(strDirectory);
            XmlDocument doc = new XmlDocument();
            XmlElement nodeRoot = doc.CreateElement("listing");
            doc.AppendChild(nodeRoot);
            // All file elements come before all directory elements, the same order the text-writer
            // builder uses. A missing folder throws DirectoryNotFoundException here.
            foreach (FileInfo file in dir.GetFiles())
            {
                XmlElement nodeFile = doc.CreateElement("file");
                nodeRoot.AppendChild(nodeFile);
                addTextElement(doc, nodeFile, "name", file.Name);
                // Length is the byte count, so a file holding hello becomes size 5.
                addTextElement(doc, nodeFile, "size", file.Length.ToString());
            }
            foreach (DirectoryInfo subdir in dir.GetDirectories())
            {
                XmlElement nodeDir = doc.CreateElement("directory");
                nodeRoot.AppendChild(nodeDir);
                addTextElement(doc, nodeDir, "name", subdir.Name);
            }
            return doc;
        }

        private static void addTextElement(XmlDocument doc, XmlElement nodeParent, string strTag, string strValue)
        {
            XmlElement node = doc.CreateElement(strTag);
            node.AppendChild(doc.CreateTextNode(strValue));
            nodeParent.AppendChild(node);
        }

        private static XmlDocument GetXmlUsingTextWriterClass(string strDirectory)
        {
            DirectoryInfo dir = new DirectoryInfo(strDirectory);
            StringWriter sw = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(sw);
            writer.WriteStartElement("listing");
            foreach (FileInfo file in dir.GetFiles())
            {
                writer.WriteStartElement("file");
                writer.WriteElementString("name", file.Name);
                writer.WriteElementString("size", file.Length.ToString());
                writer.WriteEndElement();
            }
            foreach (DirectoryInfo subdir in dir.GetDirectories())
            {
                writer.WriteStartElement("directory");
                writer.WriteElementString("name", subdir.Name);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Close flushes the writer into sw, so reading sw before this point could miss
            // buffered output.
            writer.Close();
            XmlDocument doc = new XmlDocument();
            // Parsing the text back hands callers an XmlDocument, just as the DOM path does.
            doc.LoadXml(sw.ToString());
            return doc;
        }
    }
}
