using Microsoft.Build.BuildEngine;
using Microsoft.Build.Framework;

namespace System.Build.Framework
{
    public class Build
    {
        public void BuildProject(string filename)
        {
            Engine engine = new Engine();
            engine.BuildProjectFile(filename);
        }

        public void LogToHtml(string filename)
        {
            Engine engine = new Engine();
            FileLogger logger = new FileLogger();
            // The log path is relative, so build.html lands in the current working directory and
            // each run overwrites the previous log.
            logger.Parameters = "LogFile=build.html";
            engine.RegisterLogger(logger);
            try
            {
                engine.BuildProjectFile(filename);
            }
            finally
            {
                // Loggers stay registered with this engine until removed, so this releases the file
                // logger after the build, even when the build throws.
                engine.UnregisterAllLoggers();
            }
        }
    }
}
