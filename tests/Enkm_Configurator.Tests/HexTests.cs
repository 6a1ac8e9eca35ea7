/*
 * Tests that drive the configurator form through FormHarness to build hex images from firmware
 * templates, read them back with HexStructur, and load them into the tree as new configuration
 * nodes. Each test opens a template and may edit that node's working XML file on disk. It then
 * calls a form handler by name, with any file path queued in h.Files for the dialog to return.
 * Finally it checks the image bytes, the reloaded XML or the messages the form collected in
 * h.Messages. EditFile derives a node's working file from its name and tree position, so the
 * editing steps and the assertions read and write the same file.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Enkms.Structurs;
using Xunit;

namespace Enkm_Configurator.Tests
{
    public class HexTests
    {
        // Template, image length (EnkmConfigurator.Flasher.cs), packed version of the template.
        static readonly object[][] Firmwares =
        {
            new object[] { "ЭНКМ-1 v0.1", 4260, 1003u },
            new object[] { "ЭНКМ-3 v0.2", 10196, 2003u },
            new object[] { "ЭНКМ-3 v2.1", 17676, 2500201003u },
            new object[] { "ЭНКМ-3 v2.2", 17676, 2500202003u },
            new object[] { "ЭНКМ-3 v2.3", 15360, 2500203002u },
            new object[] { "ЭНКМ-3 v3.1", 22580, 2600301002u },
        };

        // Distinctive values per firmware family: attribute XPath and the value put in the source.
        static readonly string[][] Edits =
        {
            new[] { "ЭНКМ-1 v0.1", "/enkmConfig/@commentEnkm", "Подстанция 7", "/enkmConfig/common/@timeout", "45000", "/enkmConfig/gsm/@NumSingleAnswer", "5" },
            new[] { "ЭНКМ-3 v0.2", "/enkmConfig/@commentEnkm", "Подстанция 7", "/enkmConfig/common/@timeout", "45000", "/enkmConfig/modem/@repeatAnswer", "5",
                    "/enkmConfig/channels/channel[1]/protocol104/@timer1", "17" },
            new[] { "ЭНКМ-3 v2.1", "/enkmConfig/@commentEnkm", "Подстанция 7", "/enkmConfig/common/@timeout", "45000", "/enkmConfig/modem/@repeatAnswer", "5",
                    "(//request_100_101)[1]/@enabled", "1", "(//request_100_101)[2]/@enabled", "0", "/enkmConfig/channels/channel[2]/@amount100", "2" },
            new[] { "ЭНКМ-3 v2.3", "/enkmConfig/@commentEnkm", "Подстанция 7", "/enkmConfig/common/@TCPtimeout", "75", "/enkmConfig/modem/@repeatAnswer", "5" },
            new[] { "ЭНКМ-3 v3.1", "/enkmConfig/@commentEnkm", "Подстанция 7", "/enkmConfig/common/@TCPtimeout", "75", "/enkmConfig/modem/@repeatAnswer", "5",
                    "(//parameter)[2]/@value", "77" },
        };

        /// <summary>
        /// The working file is named from the node name, its parent's index and its own index. For
        /// example, node "ЭНКМ-3 v2.3" at index 0 under an object at index 1 gives "ЭНКМ-3
        /// v2.3%1%0edit.enkm" under "Версии ЭНКМ/Edit". A node at another position therefore maps
        /// to another file.
        /// </summary>
        static string EditFile(FormHarness h, TreeNode enkm)
        {
            return Path.Combine(h.Dir, "Версии ЭНКМ", "Edit", enkm.Name + "%" + enkm.Parent.Index + "%" + enkm.Index + "edit.enkm");
        }

        static XmlDocument LoadEditFile(FormHarness h, TreeNode enkm)
        {
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws if the node has no working file, which fails the test rather
            // than giving an empty document.
            doc.Load(EditFile(h, enkm));
            return doc;
        }

        static HexStructur Read(string path)
        {
            HexStructur hex = new HexStructur();
            // The tests use only two results of the read: data.Count, the image length in bytes,
            // and version, the packed firmware version.
            hex.ReadHex(path);
            return hex;
        }

        /// <summary>
        /// The node must be selected first, because the handler acts on the current selection; the
        /// queued path is what the harness returns from the save dialog. The path is returned
        /// whether or not the file was written, so callers check File.Exists themselves.
        /// </summary>
        internal static string CreateHex(FormHarness h, TreeNode enkm, string name)
        {
            h.Select(enkm);
            string path = Path.Combine(h.Dir, name + ".hex");
            h.Files.Enqueue(path);
            h.Click("cmsiEnkmCreateHex_Click");
            return path;
        }

        internal static TreeNode LoadHex(FormHarness h, TreeNode obj, string path)
        {
            int before = obj.Nodes.Count;
            h.Select(obj);
            h.Files.Enqueue(path);
            h.Click("cmsiLoadEnkmFromHex_Click");
            // This relies on a loaded configuration being appended as the last child of the
            // object. A refused or failed load leaves the count unchanged and yields null.
            return obj.Nodes.Count > before ? obj.Nodes[obj.Nodes.Count - 1] : null;
        }

        [Fact]
        public void CreateHexWritesTheImageOfEachFirmware()
        {
            FormHarness.Run(h =>
            {
                foreach (object[] f in Firmwares)
                {
                    // The index in the name gives each firmware its own image file, img0 to img5.
                    string path = CreateHex(h, h.Open(h.Template((string)f[0])), "img" + Array.IndexOf(Firmwares, f));
                    HexStructur hex = Read(path);
                    // Assert.True with a message is used so a wrong size names the template and
                    // the actual byte count.
                    Assert.True((int)f[1] == hex.data.Count, f[0] + ": " + hex.data.Count + " bytes");
                    Assert.Equal((uint)f[2], hex.version);
                }
                // the next dialog opens in the folder of the image (Mono's dialogs give '/' paths)
                Assert.Equal(h.Dir.Replace('/', '\\') + "\\", h.Get<SaveFileDialog>("saveFile").InitialDirectory);
                Assert.Empty(h.Messages);
                // A command time that is no number: the error is shown and no image is written.
                foreach (object[] f in Firmwares.Take(2))
                {
                    TreeNode source = h.Open(h.Template((string)f[0]));
                    XmlDocument doc = LoadEditFile(h, source);
                    // Only the first two templates are broken this way; each should fail to build.
                    doc.SelectSingleNode("(//command)[1]/@time").Value = "x";
                    doc.Save(EditFile(h, source));
                    // The image length in the name keeps the two files apart: bad4260 and
                    // bad10196.
                    Assert.False(File.Exists(CreateHex(h, source, "bad" + f[1])));
                }
                // Exactly one error message is expected per failed build, and nothing else.
                Assert.Equal(new[] { "При формировании bin-файла произошла ошибка", "При формировании bin-файла произошла ошибка" }, h.Messages);
            });
        }

        [Fact]
        public void LoadFromHexGivesBackTheConfigurationOfEachFamily()
        {
            FormHarness.Run(h =>
            {
                foreach (string[] e in Edits)
                {
                    TreeNode source = h.Open(h.Template(e[0]));
                    XmlDocument doc = LoadEditFile(h, source);
                    // Each Edits row holds the template name at index 0, then XPath and value
                    // pairs. Starting at 1 and stepping by 2 makes e[i] the path and e[i + 1] the
                    // value; the seven-entry ЭНКМ-1 row gives three pairs.
                    for (int i = 1; i < e.Length; i += 2)
                        doc.SelectSingleNode(e[i]).Value = e[i + 1];
                    doc.Save(EditFile(h, source));

                    string path = CreateHex(h, source, "round" + Array.IndexOf(Edits, e));
                    // The image is loaded into source.Parent, the object node, so the result is a
                    // sibling of the source configuration.
                    TreeNode loaded = LoadHex(h, source.Parent, path);
                    Assert.NotNull(loaded);
                    // The new node is named after the image file without its extension, e.g.
                    // "round0".
                    Assert.Equal(Path.GetFileNameWithoutExtension(path), loaded.Text);
                    XmlDocument back = LoadEditFile(h, loaded);
                    for (int i = 1; i < e.Length; i += 2)
                        Assert.True(e[i + 1] == back.SelectSingleNode(e[i]).Value, e[0] + " " + e[i] + " = " + back.SelectSingleNode(e[i]).Value);
                    // Besides the edited values, the child node count and the number of parameter
                    // elements must survive the round trip.
                    Assert.Equal(source.Nodes.Count, loaded.Nodes.Count);
                    Assert.True(doc.SelectNodes("//parameter").Count == back.SelectNodes("//parameter").Count, e[0] + " parameters " + back.SelectNodes("//parameter").Count);
                }
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void DevicesOfEachPortComeBackFromTheImage()
        {
            FormHarness.Run(h =>
            {
                foreach (string template in new[] { "ЭНКМ-3 v0.2", "ЭНКМ-3 v2.1" })
                {
                    // The second device of port 1 goes to port 2.
                    TreeNode source = h.Open(h.Template(template));
                    XmlDocument doc = LoadEditFile(h, source);
                    // AppendChild on a node already in the document moves it, so port 1 loses its
                    // second device. The assertions then expect port 1 to hold only address 1 and
                    // port 2 only address 2.
                    doc.SelectSingleNode("(//port)[2]/devices").AppendChild(doc.SelectSingleNode("(//port)[1]/devices/device[2]"));
                    doc.Save(EditFile(h, source));

                    // The name uses the template length and last character: "ЭНКМ-3 v0.2" gives
                    // ports112 and "ЭНКМ-3 v2.1" gives ports111.
                    TreeNode loaded = LoadHex(h, source.Parent, CreateHex(h, source, "ports" + template.Length + template[template.Length - 1]));
                    Assert.NotNull(loaded);
                    XmlDocument back = LoadEditFile(h, loaded);
                    Assert.Equal(new[] { "1" }, back.SelectNodes("(//port)[1]/devices/device/@devAddress").Cast<XmlNode>().Select(a => a.Value));
                    Assert.Equal(new[] { "2" }, back.SelectNodes("(//port)[2]/devices/device/@devAddress").Cast<XmlNode>().Select(a => a.Value));
                }
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void ATextLongerThanItsFieldIsCutInTheImage()
        {
            FormHarness.Run(h =>
            {
                // Skip(4) leaves the ЭНКМ-3 v2.3 and v3.1 templates, giving the files long15360
                // and long22580.
                foreach (object[] f in Firmwares.Skip(4))
                {
                    TreeNode source = h.Open(h.Template((string)f[0]));
                    XmlDocument doc = LoadEditFile(h, source);
                    doc["enkmConfig"].SetAttribute("commentEnkm", new string('W', 200));
                    doc.Save(EditFile(h, source));

                    string path = CreateHex(h, source, "long" + f[1]);
                    // The 200-character comment must not change the image size, so the field has a
                    // fixed length.
                    Assert.Equal((int)f[1], Read(path).data.Count);
                    XmlDocument back = LoadEditFile(h, LoadHex(h, source.Parent, path));
                    // Only the first 128 characters come back from the image.
                    Assert.Equal(new string('W', 128), back["enkmConfig"].GetAttribute("commentEnkm"));
                }
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void SameImageTwiceIntoOneObjectIsRefused()
        {
            FormHarness.Run(h =>
            {
                TreeNode source = h.Open(h.Template("ЭНКМ-3 v2.3"));
                string path = CreateHex(h, source, "twice");
                Assert.NotNull(LoadHex(h, source.Parent, path));
                // A second load of the same file into the same object returns null, and the
                // refusal message shows the name in upper case.
                Assert.Null(LoadHex(h, source.Parent, path));
                Assert.Equal(new[] { "Уже имеется файл конфигурации с названием, TWICE" }, h.Messages);
            });
        }

        [Fact]
        public void LoadFromHexOnAConfigurationNodeAddsToItsObject()
        {
            FormHarness.Run(h =>
            {
                TreeNode source = h.Open(h.Template("ЭНКМ-3 v2.3"));
                TreeNode second = LoadHex(h, source.Parent, CreateHex(h, source, "second"));
                string third = CreateHex(h, source, "third");
                // Here the selection is a configuration node rather than the object. The new node
                // still goes to that configuration's object, after "second".
                h.Select(second);
                h.Files.Enqueue(third);
                h.Click("cmsiLoadEnkmFromHex_Click");
                Assert.Equal(new[] { "ЭНКМ-3 v2.3", "second", "third" }, source.Parent.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void WritePanelBuildsTheImageBesideTheConfiguration()
        {
            FormHarness.Run(h =>
            {
                TreeNode enkm = h.Open(h.Template("ЭНКМ-3 v3.1"));
                h.Select(enkm);
                // The write button builds the image next to the working file, with the .hex
                // extension. The shown path has its backslashes turned to '/' before comparison.
                h.Click("tsBtnLoadToEnkm_Click");
                string shown = h.Get<TextBox>("tbLoadToEnkm").Text;
                Assert.Equal(Path.ChangeExtension(EditFile(h, enkm), ".hex"), shown.Replace('\\', '/'));
                Assert.Equal(2600301002u, Read(shown).version);
                Assert.True(h.Get<Panel>("panelFlasher").Visible);
                // An image that fails to build is not offered for writing.
                TreeNode bad = h.Open(h.Template("ЭНКМ-3 v0.2"));
                XmlDocument doc = LoadEditFile(h, bad);
                doc.SelectSingleNode("(//command)[1]/@time").Value = "x";
                doc.Save(EditFile(h, bad));
                h.Select(bad);
                h.Click("tsBtnLoadToEnkm_Click");
                // When the build fails, the path box is left empty, so no image is offered.
                Assert.Equal("", h.Get<TextBox>("tbLoadToEnkm").Text);
            });
        }

        [Fact]
        public void BadImagesGiveTheCodesMessageAndAddNoNode()
        {
            FormHarness.Run(h =>
            {
                TreeNode source = h.Open(h.Template("ЭНКМ-3 v2.3"));
                TreeNode obj = source.Parent;
                string good = CreateHex(h, source, "good");
                string[] lines = File.ReadAllLines(good);

                // An image of a firmware the program does not know: device 7.
                ArrayList data = new ArrayList(Read(good).data);
                // The test puts its own version into the first four bytes of the image data, in
                // the machine's byte order from BitConverter. It then writes a new image from the
                // changed data.
                byte[] ver = BitConverter.GetBytes(700100001u);
                for (int i = 0; i < 4; i++) data[i] = ver[i];
                string unknown = Path.Combine(h.Dir, "unknown.hex");
                new HexStructur().CreateHex(data, unknown);
                Assert.Null(LoadHex(h, obj, unknown));
                Assert.Equal(new[] { "Ошибка при открытии файла: " + unknown }, h.Messages);

                // Cut short inside a record.
                h.Messages.Clear();
                string cut = Path.Combine(h.Dir, "cut.hex");
                // The file keeps the first half of the lines, then only the first 9 characters of
                // the middle line, so it ends inside a record.
                File.WriteAllLines(cut, lines.Take(lines.Length / 2).Concat(new[] { lines[lines.Length / 2].Substring(0, 9) }));
                Assert.Null(LoadHex(h, obj, cut));
                Assert.Equal(new[] { "Ошибка при открытии файла: " + cut }, h.Messages);

                // A damaged record: reading stops at it, and the short image fails the image's own CRC.
                h.Messages.Clear();
                string bad = Path.Combine(h.Dir, "bad.hex");
                // The character at index 12 of the fourth line becomes '1' if it was '0' and '0'
                // otherwise. This corrupts that record and yields the line-4 error, the image CRC
                // error and the open error, in that order.
                lines[3] = lines[3].Substring(0, 12) + (lines[3][12] == '0' ? '1' : '0') + lines[3].Substring(13);
                File.WriteAllLines(bad, lines);
                Assert.Null(LoadHex(h, obj, bad));
                Assert.Equal(new[] { "Ошибка CRC в НЕХ-файле (4-строка)", "HEX файл имеет неверную сумму CRC", "Ошибка при открытии файла: " + bad }, h.Messages);
                // None of the three bad images added a node; the object still holds only the
                // source configuration.
                Assert.Equal(1, obj.Nodes.Count);
            });
        }
    }
}
