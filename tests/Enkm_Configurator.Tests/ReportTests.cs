using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using Xunit;

namespace Enkm_Configurator.Tests
{
    /// <summary>
    /// "Отчёт" (tsBtnCreateReport_Click -> CreateReport -> Report). Report() reads config.c3 and the
    /// device models from Application.StartupPath, which in the test host is the SDK's test host
    /// folder, so the reports are made by the built program itself, run on a file named on its
    /// command line under the test's X display and driven with xdotool.
    /// </summary>
    public class ReportTests
    {
        const string Failed = "При формировании отчёта произошла ошибка.";

        /// <summary>The program's own X display: the test host's form windows stay on the shared one.</summary>
        static string display;

        static string Xdo(string args)
        {
            ProcessStartInfo si = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            si.EnvironmentVariables["DISPLAY"] = display;
            using (Process p = Process.Start(si))
            {
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>Waits up to tries/4 s for a visible window of that name; its id, or "".</summary>
        static string Window(string name, int tries = 80)
        {
            for (int i = 0; i < tries; i++)
            {
                string id = Xdo("search --onlyvisible --name \"^" + name + "$\"");
                if (id != "")
                    return id.Split('\n')[0];
                Thread.Sleep(250);
            }
            return "";
        }

        /// <summary>
        /// Starts the program in a copy of its folder with the template (its comment set) on the
        /// command line, clicks the ENKM node and "Отчёт", and answers the save dialog.
        /// Returns the .rtf text (null when none was written) and whether an error box showed.
        /// </summary>
        static string ReportOf(string template, string comment, out bool errorBox)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "enkm-report-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(dir, file.Substring(bin.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Directory.CreateDirectory(Path.Combine(dir, "Версии ЭНКМ", "Edit"));
            XmlDocument d = new XmlDocument();
            d.Load(Path.Combine(dir, "Версии ЭНКМ", template + ".enkm"));
            d["enkmConfig"].SetAttribute("commentEnkm", comment);
            string enkm = Path.Combine(dir, "report-station.enkm"), rtf = Path.Combine(dir, "report.rtf");
            d.Save(enkm);

            Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1280x1024x24 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true });
            display = ":" + xvfb.StandardOutput.ReadLine();
            ProcessStartInfo si = new ProcessStartInfo("mono", "Enkm_Configurator.exe \"" + enkm + "\"") { UseShellExecute = false, WorkingDirectory = dir };
            si.EnvironmentVariables["MONO_IOMAP"] = "all";
            si.EnvironmentVariables["DISPLAY"] = display;
            Process program = Process.Start(si);
            try
            {
                // window-relative points: the ENKM node under the object, the "Отчёт" button
                string menu = Window("menuStripMain");
                Assert.NotEqual("", menu);
                Xdo("mousemove --window " + menu + " 72 97 click 1");
                // the button shows once the ENKM panel is loaded: click until the dialog opens
                string dialog = "";
                for (int i = 0; i < 10 && dialog == ""; i++)
                {
                    Xdo("mousemove --window " + menu + " 300 300");
                    Xdo("mousemove --window " + menu + " 173 43");
                    Thread.Sleep(500);
                    Xdo("click 1");
                    dialog = Window("Save As", 12);
                }
                Assert.NotEqual("", dialog);
                Thread.Sleep(1500);
                Xdo("key ctrl+a");
                Xdo("type \"" + rtf + "\"");
                Xdo("key Return");
                errorBox = false;
                for (int i = 0; i < 40 && !File.Exists(rtf) && !errorBox; i++)
                {
                    Thread.Sleep(250);
                    // the message box: xdotool finds windows by Latin names only
                    errorBox = Xdo("search --onlyvisible --name \"^OK$\"") != "";
                }
                Thread.Sleep(500);
                return File.Exists(rtf) ? File.ReadAllText(rtf) : null;
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
                xvfb.Kill();
                xvfb.WaitForExit();
                try { Directory.Delete(dir, true); } catch { }
            }
        }

        [Theory]
        [InlineData("ЭНКМ-3 v0.2", "0.0.2.3")]
        [InlineData("ЭНКМ-3 v2.3", "25.2.3.2")]
        [InlineData("ЭНКМ-3 v3.1", "26.3.1.2")]
        public void ReportHoldsTheConfiguration(string template, string version)
        {
            bool errorBox;
            string rtf = ReportOf(template, "Report-" + version, out errorBox);
            Assert.False(errorBox);
            Assert.NotNull(rtf);
            // Mono's RichTextBox writes Cyrillic as \'<code point>; the Latin values read plainly
            Assert.Contains("Report-" + version, rtf);
            Assert.Contains("\t" + version + "\t", rtf);
        }

        [Fact]
        public void ReportWithNoConfigurationSelectedGivesTheCodesMessage()
        {
            FormHarness.Run(h =>
            {
                h.Click("tsBtnCreateReport_Click");
                Assert.Equal(new[] { Failed }, h.Messages);
            });
        }
    }
}
