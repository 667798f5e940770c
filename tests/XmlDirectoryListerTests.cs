/*
 * Tests the lister end to end against a small folder made fresh for each test. Both builders must
 * give identical XML, and the DataSet must hold one row per file and one per subfolder. A missing
 * folder or a null path must throw, and the demo program run in a folder must leave a data.xml
 * listing that folder.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

// The demo and the build tests change or depend on the current folder, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class XmlDirectoryListerTests
    {
        // A new folder holding a.txt (5 bytes), b.dat (2 bytes) and the subfolder sub.
        public static string MakeFolder()
        {
            string strDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(strDirectory, "sub"));
            // WriteAllText writes UTF-8 without a byte order mark, so hello is exactly 5 bytes and
            // xy exactly 2, the sizes the tests expect.
            File.WriteAllText(Path.Combine(strDirectory, "a.txt"), "hello");
            File.WriteAllText(Path.Combine(strDirectory, "b.dat"), "xy");
            return strDirectory;
        }

        [Fact]
        public void DemoWritesDataXmlListingTheFolderItStartsIn()
        {
            string strDirectory = MakeFolder();
            // The exe path is quoted so that a base folder containing spaces still reaches mono as
            // one argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xmldirdemo.exe") + "\"");
            // The demo lists the folder it starts in, so its working folder is set to the test
            // folder. UseShellExecute false starts mono directly.
            info.WorkingDirectory = strDirectory;
            info.UseShellExecute = false;
            Process process = Process.Start(info);
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(strDirectory, "data.xml"));
            Assert.Equal("5", doc.SelectSingleNode("/listing/file[name='a.txt']/size").InnerText);
            Assert.Equal("2", doc.SelectSingleNode("/listing/file[name='b.dat']/size").InnerText);
            Assert.NotNull(doc.SelectSingleNode("/listing/directory[name='sub']"));
        }

        [Fact]
        public void BothModesGiveTheSameListing()
        {
            string strDirectory = MakeFolder();
            string strDom = new XmlDirectoryLister(true).GetXmlString(strDirectory);
            XmlDocument doc = new XmlDirectoryLister(false).GetXmlDocument(strDirectory);

            // The DOM string and the text-writer document must match character for character, not
            // just in content.
            Assert.Equal(strDom, doc.OuterXml);
            Assert.Equal(2, doc.SelectNodes("/listing/file").Count);
            Assert.Equal("5", doc.SelectSingleNode("/listing/file[name='a.txt']/size").InnerText);
            Assert.NotNull(doc.SelectSingleNode("/listing/directory[name='sub']"));
        }

        [Fact]
        public void DatasetHasARowForEachFile()
        {
            DataSet ds = new XmlDirectoryLister(true).GetXmlDataset(MakeFolder());
            Assert.Equal(2, ds.Tables["file"].Rows.Count);
            Assert.Equal(1, ds.Tables["directory"].Rows.Count);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MissingFolderThrows(bool bUseDomCalls)
        {
            XmlDirectoryLister lister = new XmlDirectoryLister(bUseDomCalls);
            Assert.Throws<DirectoryNotFoundException>(() => lister.GetXmlString(Path.Combine(MakeFolder(), "missing")));
            // A null path throws from the DirectoryInfo constructor before either builder creates
            // any element.
            Assert.Throws<ArgumentNullException>(() => lister.GetXmlString(null));
        }
    }
}
