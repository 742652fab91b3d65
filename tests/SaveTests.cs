/*
 * Copies the built executable and its config into a fresh temp folder, runs it twice, and checks
 * the user settings written to the copied config.
 */
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

namespace KeyboardIndicator.Tests
{
    public class SaveTests
    {
        [Fact]
        public void StartSavesArgumentsIntoItsOwnExeConfig()
        {
            string exe = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName, "KeyboardIndicator.exe");
            // Working on copies keeps the build output's config unchanged between runs.
            File.Copy("KeyboardIndicator.exe", exe);
            File.Copy("KeyboardIndicator.exe.config", exe + ".config");
            Assert.Equal(0, Run(exe, "Setting1=hello Setting2=7"));
            Assert.Equal("hello7", Values(exe + ".config"));
            // "abc" cannot convert to int, so this run must fail and leave the first run's values
            // in place.
            Assert.NotEqual(0, Run(exe, "Setting1=bye Setting2=abc"));
            Assert.Equal("hello7", Values(exe + ".config"));
        }

        private static int Run(string exe, string args)
        {
            Process process = Process.Start(exe, args);
            process.WaitForExit();
            return process.ExitCode;
        }

        private static string Values(string config)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            // InnerText joins the text of every descendant element, so values "hello" and "7" read
            // back as "hello7".
            return doc.DocumentElement["userSettings"].InnerText;
        }
    }
}
