/*
 * These xUnit tests drive the configurator's main form through FormHarness. They open copies of
 * the template files, add, rename, delete and drag files onto nodes in the object tree, and save
 * the results. Then they check the tree, which panel is visible, the working copies kept under
 * "Версии ЭНКМ/Edit", the messages recorded by the harness and the attributes of the saved XML.
 * Queued file names in h.Files and h.Answer supply the dialog replies before each click that needs
 * them. The static helpers build user files, derive working-copy paths, read root attributes and
 * drive in-place renaming.
 */
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Enkm_Configurator.Tests
{
    public class ObjectTests
    {
        [Fact]
        public void WindowOpensWithMenusAndTemplates()
        {
            FormHarness.Run(h =>
            {
                Assert.True(h.Form.Visible);
                // The create menu holds one item per template, six in all; the loop in
                // NewObjectRenameAndCreateFromEveryTemplate creates one configuration from each
                // item.
                Assert.Equal(6, h.Get<ToolStripMenuItem>("cmsiCreateEnkm").DropDownItems.Count);
                h.Click("оПрограммеToolStripMenuItem_Click");
                h.Click("tsmiExit_Click");
                // Exit passes if the form is either disposed or merely hidden.
                Assert.True(h.Form.IsDisposed || !h.Form.Visible);
            });
        }

        [Fact]
        public void OpenedFileShowsItsPanelFilled()
        {
            FormHarness.Run(h =>
            {
                // Opening a template makes a configuration node labelled with the template's name.
                TreeNode enkm = h.Open(h.Template("ЭНКМ-3 v2.3"));
                Assert.Equal("ЭНКМ-3 v2.3", enkm.Text);
                h.Select(enkm);
                Assert.True(h.Get<Panel>("panelMainEnkm2").Visible);
                Assert.Empty(h.Messages);
            });
        }

        /// <summary>A copy of a template as a user's file: Dir/work/name.enkm.</summary>
        static string UserFile(FormHarness h, string template, string name)
        {
            // All copies go into one "work" folder, so in the save tests the object node's label
            // comes from that folder.
            string path = Path.Combine(h.Dir, "work", name + ".enkm");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Overwrite is on, so a test can copy a template to the same name twice, as
            // AddSeveralFilesRefuseDuplicateAndDrop does for "a".
            File.Copy(h.Template(template), path, true);
            return path;
        }

        static string EditFile(FormHarness h, TreeNode enkm)
        {
            // The path uses the node's Name with the parent and node indexes. For example, Name
            // "a" at object 0, position 1 gives "a%0%1edit.enkm", so the expected path changes
            // whenever a node moves.
            return Path.Combine(h.Dir, "Версии ЭНКМ", "Edit", enkm.Name + "%" + enkm.Parent.Index + "%" + enkm.Index + "edit.enkm");
        }

        static string Comment(string path, string attribute = "commentEnkm")
        {
            XmlDocument d = new XmlDocument();
            d.Load(path);
            // Reads an attribute of the enkmConfig root element; commentEnkm holds the text typed
            // into tbEnkm2Comment.
            return d["enkmConfig"].GetAttribute(attribute);
        }

        /// <summary>Renames a node as "Переименовать" and typing a name do.</summary>
        static void Rename(FormHarness h, TreeNode node, string text)
        {
            h.Select(node);
            h.Click("cmsiRenameObject_Click");
            Assert.True(node.IsEditing);
            ((TextBox)typeof(TreeView).GetField("edit_text_box", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(h.Tree)).Text = text;
            // Passing false commits the edit rather than cancelling it, so the new text reaches
            // the node.
            node.EndEdit(false);
        }

        [Fact]
        public void NewObjectRenameAndCreateFromEveryTemplate()
        {
            FormHarness.Run(h =>
            {
                h.Get<ToolStripMenuItem>("tsmiAddNewObject").PerformClick();
                h.Click("tsButtonAddNewObject_Click");
                // The menu item and the toolbar button each add one object, numbered from 0 in
                // order of creation.
                Assert.Equal(new[] { "Объект(0)", "Объект(1)" }, h.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                TreeNode obj = h.Tree.Nodes[1];
                Rename(h, obj, "Подстанция");
                Assert.Equal("Подстанция", obj.Text);

                ToolStripItemCollection items = h.Get<ToolStripMenuItem>("cmsiCreateEnkm").DropDownItems;
                for (int i = 0; i < items.Count; i++)
                {
                    h.Select(obj);
                    items[i].PerformClick();
                    h.Pump();
                    // Each created configuration is appended, so the i-th menu item yields
                    // obj.Nodes[i] and starts in label-edit mode.
                    TreeNode enkm = obj.Nodes[i];
                    Assert.True(enkm.IsEditing);
                    Assert.Equal(items[i].Name, enkm.Text);
                    Assert.True(File.Exists(EditFile(h, enkm)));
                    // ЭНКМ-1 has neither ports nor channels; v0.2 has two channels, the others four
                    bool enkm1 = items[i].Name.StartsWith("ЭНКМ-1");
                    // Counts use image indexes: nodes with image 2, and nodes with image 3 that
                    // have exactly four children.
                    Assert.Equal(enkm1 ? 0 : 2, enkm.Nodes.Cast<TreeNode>().Count(n => n.ImageIndex == 2));
                    Assert.Equal(enkm1 ? 0 : items[i].Name.EndsWith("v0.2") ? 2 : 4, enkm.Nodes.Cast<TreeNode>().Count(n => n.ImageIndex == 3 && n.Nodes.Count == 4));
                    // Cancelling the edit keeps the template name as the label before the node is
                    // selected.
                    enkm.EndEdit(true);
                    h.Select(enkm);
                }
                Assert.Equal(6, obj.Nodes.Count);
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void DeleteEnkmAndObjectKeepsWorkingCopiesInStep()
        {
            FormHarness.Run(h =>
            {
                TreeNode first = h.Open(UserFile(h, "ЭНКМ-3 v2.3", "a"));
                h.Select(first.Parent);
                h.Files.Enqueue(UserFile(h, "ЭНКМ-3 v3.1", "b"));
                h.Click("cmsiAddEnkmConfigFromFile_Click");
                h.Click("tsButtonAddNewObject_Click");
                h.Select(h.Tree.Nodes[1]);
                h.Files.Enqueue(UserFile(h, "ЭНКМ-3 v0.2", "c"));
                h.Click("cmsiAddEnkmConfigFromFile_Click");
                // Object 0 now holds a and b; object 1 holds c.
                TreeNode b = h.Tree.Nodes[0].Nodes[1], c = h.Tree.Nodes[1].Nodes[0];
                string aFile = EditFile(h, first);

                h.Select(first);
                h.Click("cmsiDeleteObject_Click");
                Assert.Null(first.TreeView);
                Assert.False(File.Exists(aFile));
                // b has moved from index 1 to 0, so this path exists only if its working copy was
                // renamed to the new index.
                Assert.True(File.Exists(EditFile(h, b)));
                h.Select(b);
                Assert.True(h.Get<Panel>("panelMainEnkm2").Visible);

                h.Select(h.Tree.Nodes[0]);
                h.Click("cmsiDeleteObject_Click");
                Assert.Equal(1, h.Tree.Nodes.Count);
                // objectFolder keeps one entry per remaining object.
                Assert.Equal(1, h.Get<System.Collections.ArrayList>("objectFolder").Count);
                // After object 0 is deleted, c's parent index drops from 1 to 0, and the Edit
                // folder must hold exactly c's renamed working copy.
                Assert.Equal(new[] { Path.GetFileName(EditFile(h, c)) },
                    Directory.GetFiles(Path.Combine(h.Dir, "Версии ЭНКМ", "Edit")).Select(Path.GetFileName));
                h.Select(c);
                h.Select(c.Nodes[0]);
                Assert.True(h.Get<Panel>("panelPort").Visible);
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void AddSeveralFilesRefuseDuplicateAndDrop()
        {
            FormHarness.Run(h =>
            {
                h.Files.Enqueue(UserFile(h, "ЭНКМ-3 v2.1", "a"));
                h.Get<ToolStripMenuItem>("tsmiOpenObject").PerformClick();
                h.Pump();
                TreeNode obj = h.Tree.Nodes[0];
                h.Select(obj);
                // One reply carries two quoted paths, and both are added in order after "a".
                h.Files.Enqueue("\"" + UserFile(h, "ЭНКМ-3 v2.2", "b") + "\" \"" + UserFile(h, "ЭНКМ-3 v3.1", "c") + "\"");
                h.Click("cmsiAddEnkmConfigFromFile_Click");
                Assert.Equal(new[] { "a", "b", "c" }, obj.Nodes.Cast<TreeNode>().Select(n => n.Text));

                h.Select(obj.Nodes[1]);   // "Добавить" on a configuration checks its own object
                h.Files.Enqueue(UserFile(h, "ЭНКМ-3 v2.1", "a"));
                h.Click("cmsiAddEnkmConfigFromFile_Click");
                // A file whose name is already used in the object is refused with one message, and
                // the node count stays at 3.
                Assert.Equal(new[] { "Уже имеется файл конфигурации с названием, A" }, h.Messages);
                Assert.Equal(3, obj.Nodes.Count);

                h.Select(obj.Nodes[2]);
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { UserFile(h, "ЭНКМ-3 v0.2", "d") });
                // The drop handler is called directly with FileDrop data. The target is a
                // configuration node, and d joins that node's object as its fourth configuration.
                h.Call("treeViewObject_DragDrop", h.Tree, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                h.Pump();
                Assert.Equal("d", obj.Nodes[3].Text);
                Assert.Equal(4, obj.Nodes[3].Nodes.Count);
                foreach (TreeNode enkm in obj.Nodes)
                    h.Select(enkm);
                // Selecting each configuration afterwards adds no message beyond the duplicate
                // refusal.
                Assert.Single(h.Messages);
            });
        }

        [Fact]
        public void SaveAsSaveAllAndCloseKeepPanelEdits()
        {
            FormHarness.Run(h =>
            {
                string file = UserFile(h, "ЭНКМ-3 v2.3", "a");
                TreeNode enkm = h.Open(file);
                // Under Mono the paths are '/' paths: the label is the shortened folder.
                Assert.Equal("\\...\\work", enkm.Parent.Text);
                TextBox comment = h.Get<TextBox>("tbEnkm2Comment");
                // Save all and close with the object node selected
                System.Action<string> edit = text => { h.Select(enkm); comment.Text = text; h.Select(text == "saved as" ? enkm.Nodes[0] : enkm.Parent); };

                // Moving the selection off the configuration after typing is what the later file
                // checks rely on to see the panel text.
                edit("saved as");
                string saveAs = Path.Combine(h.Dir, "work", "copy.enkm");
                h.Files.Enqueue(saveAs);
                h.Click("btnSaveAs_Click");
                Assert.Equal("saved as", Comment(saveAs));
                // After Save As, the dialog's starting folder becomes the saved file's folder in
                // backslash form with a trailing backslash.
                Assert.Equal(Path.GetDirectoryName(saveAs).Replace('/', '\\') + "\\", h.Get<SaveFileDialog>("saveFile").InitialDirectory);

                edit("saved all");
                h.Click("tsmiSave_Click");
                Assert.Equal("saved all", Comment(file));

                edit("closed");
                // Yes answers each "save changes" prompt shown on close.
                h.Answer = DialogResult.Yes;
                // The object's folder is gone: the save fails, and the form stays open.
                string folder = Path.GetDirectoryName(file);
                Directory.Move(folder, folder + "~");
                h.Form.Close();
                // The first close fails to save, reports it, and the form stays open.
                Assert.False(h.Form.IsDisposed);
                Directory.Move(folder + "~", folder);
                // With the folder back in place, the second close saves and goes ahead, giving the
                // three messages checked next.
                h.Form.Close();
                Assert.Equal("closed", Comment(file));
                Assert.Equal(new[] { "Сохранить изменения объектов?", "Изменения не сохранены.", "Сохранить изменения объектов?" }, h.Messages);
            });
        }

        [Fact]
        public void SaveAllLeavesTheSelectedConfigurationInPlace()
        {
            FormHarness.Run(h =>
            {
                // "Открыть объект" with the object selected adds to it
                TreeNode a = h.Open(UserFile(h, "ЭНКМ-3 v0.2", "A")), b = h.Open(UserFile(h, "ЭНКМ-3 v2.1", "B")), c = h.Open(UserFile(h, "ЭНКМ-3 v2.3", "C"));
                Assert.Equal(3, a.Parent.Nodes.Count);
                // Each save handler runs once with a selected and once with b selected, and the
                // selected configuration's panel must still be showing afterwards.
                foreach (string save in new[] { "tsmiSave_Click", "BtnSaveAll_Click" })
                    foreach (TreeNode n in new[] { a, b })
                    {
                        h.Select(n);
                        h.Click(save);
                        Assert.True(h.Get<Panel>("panelMainEnkm2").Visible, save);
                        h.Select(c);
                        h.Select(a.Parent);
                    }
                // Each working copy still carries its own template's enkmVersion, so saving did
                // not mix the data of a and b.
                Assert.Equal("0.0.2.3", Comment(EditFile(h, a), "enkmVersion"));
                Assert.Equal("25.2.1.3", Comment(EditFile(h, b), "enkmVersion"));
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void RenamedConfigurationIsSavedUnderItsNewName()
        {
            FormHarness.Run(h =>
            {
                string file = UserFile(h, "ЭНКМ-3 v2.3", "A"), renamed = Path.Combine(h.Dir, "work", "C.enkm");
                TreeNode enkm = h.Open(file);
                Rename(h, enkm, "C");
                foreach (string save in new[] { "tsmiSave_Click", "BtnSaveAll_Click" })
                {
                    // The renamed file is removed before each pass, so each save handler must
                    // write C.enkm itself.
                    File.Delete(renamed);
                    h.Select(enkm);
                    h.Click(save);
                    Assert.True(File.Exists(renamed), save);
                }
                // The original A.enkm is still present and readable after the saves under the new
                // name.
                Assert.Equal("01.01.2024", Comment(file, "DateVer"));
            });
        }

        [Fact]
        public void SaveAsOfAnObjectWritesEachConfiguration()
        {
            FormHarness.Run(h =>
            {
                TreeNode a = h.Open(UserFile(h, "ЭНКМ-3 v0.2", "A")), b = h.Open(UserFile(h, "ЭНКМ-3 v2.3", "B"));
                h.Select(b);
                h.Select(a.Parent);
                string folder = Path.Combine(h.Dir, "out");
                h.Files.Enqueue(folder);
                h.Answer = DialogResult.Yes;   // the folder is made for A, then B asks to overwrite
                h.Click("btnSaveAs_Click");
                // Saving an object into a chosen folder recreates the object's "work" folder under
                // it, with one file per configuration.
                Assert.Equal("0.0.2.3", Comment(Path.Combine(folder, "work", "A.enkm"), "enkmVersion"));
                Assert.Equal("25.2.3.2", Comment(Path.Combine(folder, "work", "B.enkm"), "enkmVersion"));
            });
        }
    }
}
