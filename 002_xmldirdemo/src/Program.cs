/*
 * Lists the working directory as XML, parses it and saves it as data.xml in that same directory.
 */
using System.Xml;

namespace xmldirdemo
{
    class Program
    {
        static void Main(string[] args)
        {
            string currentDirPath = System.IO.Directory.GetCurrentDirectory();
            XmlDirectoryLister xdl = new XmlDirectoryLister(false);
            string xml = xdl.GetXmlString(currentDirPath);
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws on malformed XML, so then no file is written.
            xmlDoc.LoadXml(xml);
            xmlDoc.Save("data.xml");
        }
    }
}
