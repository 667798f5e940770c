/*
 * Builds tiny MSBuild projects in fresh temporary folders. The tests check that BuildProject runs
 * the project's target, and that LogToHtml writes build.html, holding the text the target logs,
 * into the current folder.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class BuildTests
    {
        // Writes app.proj, whose default target runs strTasks, into a new folder and returns its path.
        private static string WriteProject(string strTasks)
        {
            // A random folder for each project keeps test runs from reading each other's output
            // files.
            string strDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strDirectory);
            string strFile = Path.Combine(strDirectory, "app.proj");
            File.WriteAllText(strFile, "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">"
                + "<Target Name=\"Go\">" + strTasks + "</Target></Project>");
            return strFile;
        }

        [Fact]
        public void BuildProjectRunsTheDefaultTarget()
        {
            string strFile = WriteProject("<WriteLinesToFile File=\"out.txt\" Lines=\"built\" />");
            new System.Build.Framework.Build().BuildProject(strFile);
            // The relative out.txt lands next to the project, and Trim drops the line break that
            // WriteLinesToFile adds after each line.
            Assert.Equal("built", File.ReadAllText(Path.Combine(Path.GetDirectoryName(strFile), "out.txt")).Trim());
        }

        [Theory]
        [InlineData("<Message Text=\"message from Go\" Importance=\"high\" />", "message from Go")]
        [InlineData("<Error Text=\"error from Go\" />", "error from Go")]
        public void LogToHtmlWritesBuildHtmlInTheCurrentFolder(string strTasks, string strExpected)
        {
            string strFile = WriteProject(strTasks);
            string strOldDirectory = Directory.GetCurrentDirectory();
            string strDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strDirectory);
            // LogToHtml writes to the current folder, so the test moves into an empty one first.
            // The finally block restores the old folder even when the call throws, so later tests
            // still run in their own folder.
            Directory.SetCurrentDirectory(strDirectory);
            try
            {
                new System.Build.Framework.Build().LogToHtml(strFile);
            }
            finally
            {
                Directory.SetCurrentDirectory(strOldDirectory);
            }
            Assert.Contains(strExpected, File.ReadAllText(Path.Combine(strDirectory, "build.html")));
        }
    }
}
