/*
 * Uses the XmlDirectoryLister_Accessor shadow to reach the lister's private flag and private
 * methods. The tests check that flipping the flag reroutes GetXml, that addTextElement appends
 * under its parent, and that a missing folder's exception passes straight through GetXmlDataset.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace Tests
{
    public class XmlDirectoryListerAccessorTests
    {
        [Fact]
        public void SettingUseDomCallsSwitchesGetXmlToDomCalls()
        {
            string strDirectory = XmlDirectoryListerTests.MakeFolder();
            XmlDirectoryLister_Accessor accessor = XmlDirectoryLister_Accessor.AttachShadow(new XmlDirectoryLister(false));
            Assert.False(accessor.m_bUseDomCalls);

            accessor.m_bUseDomCalls = true;
            // The flag is read at call time, so this change takes effect on the next GetXml
            // without building a new lister.
            Assert.Equal(XmlDirectoryLister_Accessor.GetXmlUsingDomCalls(strDirectory).OuterXml, accessor.GetXml(strDirectory).OuterXml);
            Assert.Equal(XmlDirectoryLister_Accessor.GetXmlUsingTextWriterClass(strDirectory).OuterXml, accessor.GetXml(strDirectory).OuterXml);
        }

        [Fact]
        public void AddTextElementAppendsToTheParent()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement nodeParent = doc.CreateElement("file");
            XmlDirectoryLister_Accessor.addTextElement(doc, nodeParent, "name", "a.txt");
            // The parent is never attached to doc, yet its OuterXml still shows the child that was
            // appended.
            Assert.Equal("<file><name>a.txt</name></file>", nodeParent.OuterXml);
        }

        [Fact]
        public void MissingFolderExceptionReachesTheCaller()
        {
            XmlDirectoryLister_Accessor accessor = XmlDirectoryLister_Accessor.AttachShadow(new XmlDirectoryLister(true));
            Assert.Throws<DirectoryNotFoundException>(() => accessor.GetXmlDataset(Path.Combine(XmlDirectoryListerTests.MakeFolder(), "missing")));
        }
    }
}
