/*
 * Opens configuration templates of five versions in FormHarness, changes panels, grids and the
 * tree the way a user would, then saves, reopens and checks that each change came back in the
 * controls or in the form's XmlDocument "doc". Controls are reached by field name through h.Get,
 * and nested ones through Resolve's reflection walk over dotted field paths. Edit and Read turn
 * controls into comparable values by their type. SaveAndReopen saves through a queued save-as
 * name, optionally blanks the edited controls, opens the file and walks to the node at the same
 * place, so the later reads come from the saved file. Most tests end by checking h.Messages, the
 * message boxes the form showed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Enkm_Configurator.Tests
{
    /// <summary>
    /// Editing a configuration of each version: a panel is edited, the file saved, opened again,
    /// and the panel shows the edit.
    /// </summary>
    public class EditingTests
    {
        /// <summary>
        /// Index order matters: Versions[0] is the only ЭНКМ-1 entry, Skip(1) gives the ЭНКМ-3
        /// ones, and Skip(1).Take(3) leaves out v3.1.
        /// </summary>
        static readonly string[] Versions = { "ЭНКМ-1 v0.1", "ЭНКМ-3 v0.2", "ЭНКМ-3 v2.1", "ЭНКМ-3 v2.3", "ЭНКМ-3 v3.1" };

        // Saves the selected configuration as a user does, opens the file again and selects the
        // node at the same place under the reopened ENKM node.
        // blank, if given, runs with the object node selected, before the file is opened again:
        // it clears the edited controls, so that only the loaders can show the edits again.
        static TreeNode SaveAndReopen(FormHarness h, TreeNode node, Action blank = null)
        {
            List<int> path = new List<int>();
            // Levels 0 and 1 are not recorded, so path holds child indexes from level 2 down: a
            // node at Nodes[0].Nodes[3] of the ENKM node gives [0, 3], and the ENKM node itself
            // gives an empty path.
            for (TreeNode n = node; n.Level > 1; n = n.Parent) path.Insert(0, n.Index);
            // Six random hex characters give every save its own file, so several saves in one test
            // never collide.
            string file = Path.Combine(h.Dir, "saved" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".enkm");
            // Queued before the click so that the save-as dialog the handler opens receives this
            // name.
            h.Files.Enqueue(file);
            h.Click("btnSaveAs_Click");
            h.Select(h.Tree.Nodes[0]);
            if (blank != null) blank();
            // Checked after blank; if nothing was saved, the messages shown go into the failure
            // text.
            Assert.True(File.Exists(file), "not saved: " + string.Join(" | ", h.Messages));
            TreeNode reopened = h.Open(file);
            // Replays the recorded indexes from the reopened ENKM node returned by Open.
            foreach (int i in path) reopened = reopened.Nodes[i];
            h.Select(reopened);
            return reopened;
        }

        static void Edit(FormHarness h, string field, object value)
        {
            object c = Resolve(h, field);
            // A TabPage entry selects its page in the parent TabControl and ignores the value, so
            // fields on that page can be reached; a ComboBox takes an index, not an item.
            if (c is TabPage) ((TabControl)((TabPage)c).Parent).SelectedTab = (TabPage)c;
            else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(value);
            else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
            else if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)value;
            else ((Control)c).Text = (string)value;
            // A short pump lets the control's change events run.
            h.Pump(20);
        }

        /// <summary>
        /// Returns strings that EditSaveCheck compares with the edit value's ToString in the same
        /// culture: a NumericUpDown gives its decimal, so 12345 reads "12345", a CheckBox gives
        /// "True" or "False", and a ComboBox gives its index.
        /// </summary>
        static string Read(FormHarness h, string field)
        {
            object c = Resolve(h, field);
            if (c is NumericUpDown) return ((NumericUpDown)c).Value.ToString();
            if (c is CheckBox) return ((CheckBox)c).Checked.ToString();
            if (c is ComboBox) return ((ComboBox)c).SelectedIndex.ToString();
            return ((Control)c).Text;
        }

        // A control by its path of fields from the form, as "channelsMain.channel_SocketSettings.nudChanPort".
        static object Resolve(FormHarness h, string path)
        {
            // The first name comes from h.Get; each later name is read as an instance field,
            // public or not, of the object found so far.
            string[] names = path.Split('.');
            object o = h.Get(names[0]);
            foreach (string name in names.Skip(1))
                o = o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(o);
            return o;
        }

        // Edits controls of a node's panel, saves, reopens and checks every control.
        static void EditSaveCheck(FormHarness h, TreeNode node, params object[] edits)
        {
            h.Select(node);
            // edits alternates a field path and its value, so the loop steps by two.
            for (int i = 0; i < edits.Length; i += 2) Edit(h, (string)edits[i], edits[i + 1]);
            // The blank moves each edited control off its edited value: numbers to their Minimum,
            // check boxes to the opposite, a combo to index 1 when the edit chose 0 and to 0
            // otherwise, text boxes to empty; tab pages are left alone.
            SaveAndReopen(h, node, () =>
            {
                for (int i = 0; i < edits.Length; i += 2)
                {
                    object c = Resolve(h, (string)edits[i]);
                    if (c is NumericUpDown) ((NumericUpDown)c).Value = ((NumericUpDown)c).Minimum;
                    else if (c is CheckBox) ((CheckBox)c).Checked = !(bool)edits[i + 1];
                    else if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)edits[i + 1] == 0 ? 1 : 0;
                    else if (c is TextBox) ((TextBox)c).Text = "";
                }
            });
            // After reopening, a TabPage entry is selected again so the fields after it are
            // reachable, and every other entry must read back as its value; the failure names the
            // node path, the field and both values.
            for (int i = 0; i < edits.Length; i += 2)
                if (Resolve(h, (string)edits[i]) is TabPage) Edit(h, (string)edits[i], null);
                else Assert.True(edits[i + 1].ToString() == Read(h, (string)edits[i]), node.FullPath + " " + edits[i] + ": " + Read(h, (string)edits[i]) + " instead of " + edits[i + 1]);
        }

        [Fact]
        public void EnkmNodeSettingsSurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                // One call per version, on the ENKM panel's own controls; v2.3 and v3.1 select
                // their tab pages first because their fields sit on different tabs.
                EditSaveCheck(h, h.Open(h.Template(Versions[0])), "tbEnkmComment", "коммент", "nudTimeout", 12345, "nudGSMWaitTime", 33, "cmbGSMBaudrate", 1, "cmbConfigVer", 1, "nudMaxAnswer", 3);
                EditSaveCheck(h, h.Open(h.Template(Versions[1])), "tbEnkm2Comment", "коммент", "nudTimeoutEnkm2", 12345, "nudGSMWaitTimeEnkm2", 1500, "chbSummerTimeEnkm2", true, "cmbConfigVerEnkm2", 0, "nudMaxCommandEnkm2", 4);
                EditSaveCheck(h, h.Open(h.Template(Versions[2])), "tbEnkm2Comment", "коммент", "nudShiftFromUTC", 5, "nudGSMWaitTimeEnkm2", 1500, "chbEnable104Enkm3", false);
                EditSaveCheck(h, h.Open(h.Template(Versions[3])), "tabPageCommonSettingsEnkm2", 0, "tbEnkm2Comment", "коммент", "tbUserName", "user", "tabPageModemSettingsEnkm3", 0, "nudPingTime", 20, "chbPingEnable", true, "nudGSMWaitTimeEnkm2", 1500);
                EditSaveCheck(h, h.Open(h.Template(Versions[4])), "tabPageCommonSettingsEnkm2", 0, "tbEnkm2Comment", "коммент", "tabPageModemSettingsEnkm3", 0, "nudPingTime", 20, "nudGSMWaitTimeEnkm2", 1500, "tabPageInternalMeasurement", 0, "nudInternalAddressTs1", 77, "nudInternalCoeffCurrent1", 2.5m);
                Assert.Empty(h.Messages);
            });
        }
    
        /// <summary>
        /// Types into row 0 through the editing control, as a user would, so the grid's edit events
        /// run.
        /// </summary>
        static void EditCell(DataGridView grid, int column, string text)
        {
            grid.CurrentCell = grid.Rows[0].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void CommandAndAnswerTablesOfEnkm1And02SurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                // The time columns of the first command and the first answer, then the answer's
                // command sequence, whose count goes to its count column.
                foreach (string[] grids in new[] { new[] { Versions[0], "dgvCommandSettings", "dgvAnswerSettings", "3", "4" }, new[] { Versions[1], "dgvCommandSettingsEnkm2", "dgvAnswerSettingsEnkm2", "5", "3" } })
                {
                    TreeNode enkm = h.Open(h.Template(grids[0]));
                    h.Select(enkm);
                    EditCell(h.Get<DataGridView>(grids[1]), 3, "25");
                    EditCell(h.Get<DataGridView>(grids[2]), int.Parse(grids[3]), "35");
                    // "0,1" is a sequence of two commands, so the count column must read "2" after
                    // reopening.
                    EditCell(h.Get<DataGridView>(grids[2]), 2, "0,1");
                    SaveAndReopen(h, enkm);
                    Assert.Equal("25", h.Get<DataGridView>(grids[1]).Rows[0].Cells[3].Value);
                    Assert.Equal("35", h.Get<DataGridView>(grids[2]).Rows[0].Cells[int.Parse(grids[3])].Value);
                    Assert.Equal("2", h.Get<DataGridView>(grids[2]).Rows[0].Cells[int.Parse(grids[4])].Value);
                }
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void PortAndChannelSettingsSurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                foreach (string version in Versions.Skip(1))
                {
                    TreeNode enkm = h.Open(h.Template(version));
                    // The channel node is found by ImageIndex 3 rather than by position.
                    TreeNode port = enkm.Nodes[0], channel = enkm.Nodes.Cast<TreeNode>().First(n => n.ImageIndex == 3);
                    // v3.1 ports use the IEC 101 panel with its device and parameter grids; the
                    // older versions only get the baud rate edited.
                    if (version.EndsWith("3.1"))
                    {
                        EditSaveCheck(h, port, "panelIEC101.cmbBaudrate", 2, "panelIEC101.chbSendSynh", true);
                        // The first device's timeout and its first parameter, in the panel's grids.
                        EditCell((DataGridView)Resolve(h, "panelIEC101.dgvDevices"), 7, "50");
                        EditCell((DataGridView)Resolve(h, "panelIEC101.dgvParameters"), 1, "9");
                        SaveAndReopen(h, port);
                        Assert.Equal("50", ((DataGridView)Resolve(h, "panelIEC101.dgvDevices")).Rows[0].Cells[7].Value.ToString());
                        Assert.Equal("9", ((DataGridView)Resolve(h, "panelIEC101.dgvParameters")).Rows[0].Cells[1].Value.ToString());
                    }
                    else
                        EditSaveCheck(h, port, "cmbPortBaud", 2);
                    // ChannelsMain has a socket module from 25.2.3; before it the 104 timers are the form's.
                    if (version.EndsWith("v0.2") || version.EndsWith("v2.1"))
                        EditSaveCheck(h, channel, "channelsMain.channel_IEC104_Settings.nudChanAddr", 77, "nud104ProtocolTimer1", 20);
                    else
                    {
                        // "Сквозной режим" shows the through-mode module.
                        h.Select(channel);
                        // The protocol is chosen outside EditSaveCheck so that the through-mode
                        // controls are shown for its edit list; the choice itself is checked after
                        // the reopen.
                        Edit(h, "channelsMain.channel_SocketSettings.cmbChanSocketProtocol", 1);
                        EditSaveCheck(h, channel, "channelsMain.channel_IEC104_Settings.nudChanAddr", 77, "channelsMain.channel_SocketSettings.nudChanPort", 2405, "channelsMain.channel_ThroughtMode.chbSendBusy", true);
                        Assert.Equal("1", Read(h, "channelsMain.channel_SocketSettings.cmbChanSocketProtocol"));
                    }
                }
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void IEC101PortDevicesAndParametersAreAddedAndDeleted()
        {
            FormHarness.Run(h =>
            {
                TreeNode enkm = h.Open(h.Template(Versions[4]));
                // Both grids belong to panelIEC101 and are resolved once; the same grid objects
                // show port 1 and later port 2.
                DataGridView devices = (DataGridView)Resolve(h, "panelIEC101.dgvDevices"), parameters = (DataGridView)Resolve(h, "panelIEC101.dgvParameters");
                // Port 1 loses its first device (row selected, Delete); port 2, which has none, gets one typed into the new row, with a parameter.
                h.Select(enkm.Nodes[0]);
                devices.CurrentCell = devices.Rows[0].Cells[1];
                devices.Rows[0].Selected = true;
                // ProcessDeleteKey is the grid's protected Delete-key handler, invoked by
                // reflection so the selected row is removed as a key press would remove it.
                typeof(DataGridView).GetMethod("ProcessDeleteKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(devices, new object[] { Keys.Delete });
                h.Select(enkm.Nodes[1]);
                // Typing "1A" into the address column of the empty port's first row adds a device.
                EditCell(devices, 1, "1A");
                // Mono's grid goes on to the next new row: the added device is clicked to show its parameters.
                devices.CurrentCell = devices.Rows[0].Cells[1];
                EditCell(parameters, 0, "5");
                EditCell(parameters, 1, "9");
                // Summarizes doc as the count of port 1's devices, then port 2's first device
                // address and its first parameter as numb=value; "1 1A 5=9" means port 1 has one
                // device left and port 2 has the typed one.
                Func<string> ports = () =>
                {
                    XmlNode list = h.Get<XmlDocument>("doc")["enkmConfig"]["ports"], dev = list.ChildNodes[1]["devices"].FirstChild;
                    return list.ChildNodes[0]["devices"].ChildNodes.Count + " " + dev.Attributes["devAddress"].Value.ToUpper() + " " + dev["parameters"].FirstChild.Attributes["numb"].Value + "=" + dev["parameters"].FirstChild.Attributes["value"].Value;
                };
                // The parent of the reopened port node is the reopened ENKM node, which the image
                // below is built from.
                enkm = SaveAndReopen(h, enkm.Nodes[1]).Parent;
                Assert.Equal("1 1A 5=9", ports());
                // The image built from it gives the device back on port 2.
                h.Select(HexTests.LoadHex(h, enkm.Parent, HexTests.CreateHex(h, enkm, "ports")));
                Assert.Equal("1 1A 5=9", ports());
                Assert.Empty(h.Messages);
            });
        }
        /// <summary>
        /// Calls the grid's KeyDown handler by name with the grid as sender, as a key press in it
        /// would.
        /// </summary>
        static void Key(FormHarness h, string grid, Keys keys) { h.Call(grid + "_KeyDown", h.Get(grid), new KeyEventArgs(keys)); h.Pump(20); }

        [Fact]
        public void GroupListEditsSurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                // v0.2, v2.1 and v2.3 share dgvGroupSettingsEnkm2.
                foreach (string version in Versions.Skip(1).Take(3))
                {
                    TreeNode enkm = h.Open(h.Template(version));
                    h.Select(enkm);
                    DataGridView groups = h.Get<DataGridView>("dgvGroupSettingsEnkm2");
                    int count = groups.RowCount;
                    h.Click("btnAddGroupInEnkm_Click");
                    Assert.Equal(count + 1, groups.RowCount);
                    // A title typed into the first row, which then goes two rows down (Ctrl+Down) and one up (Ctrl+Up).
                    groups.CurrentCell = groups.Rows[0].Cells[1];
                    groups.BeginEdit(true);
                    groups.EditingControl.Text = "Новая";
                    groups.EndEdit();
                    groups.ClearSelection();
                    groups.Rows[0].Selected = true;
                    Key(h, "dgvGroupSettingsEnkm2", Keys.Down | Keys.Control);
                    Key(h, "dgvGroupSettingsEnkm2", Keys.Down | Keys.Control);
                    // Two Ctrl+Down presses move the titled row from 0 to 2, and one Ctrl+Up
                    // brings it to 1, so the moves follow the selected row.
                    Assert.Equal("Новая", groups.Rows[2].Cells[1].Value);
                    Key(h, "dgvGroupSettingsEnkm2", Keys.Up | Keys.Control);
                    Assert.Equal("Новая", groups.Rows[1].Cells[1].Value);
                    // The added last group is deleted again.
                    groups.ClearSelection();
                    groups.CurrentCell = groups.Rows[count].Cells[1];
                    groups.Rows[count].Selected = true;
                    Key(h, "dgvGroupSettingsEnkm2", Keys.Delete);
                    // Deleting shows the confirmation that the final assertion allows as the only
                    // message.
                    Assert.Equal(count, groups.RowCount);
                    SaveAndReopen(h, enkm);
                    groups = h.Get<DataGridView>("dgvGroupSettingsEnkm2");
                    Assert.Equal(count, groups.RowCount);
                    // After reopening, the count is back to what the template had and the typed
                    // title is in row 1.
                    Assert.Equal("Новая", groups.Rows[1].Cells[1].Value);
                }
                Assert.DoesNotContain(h.Messages, m => m != "Удалить данные группы?");
            });
        }

        [Fact]
        public void DeviceListEditsSurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                // Every confirmation, such as the delete question, is answered Yes.
                h.Answer = DialogResult.Yes;
                foreach (string version in Versions.Skip(1).Take(3))
                {
                    TreeNode port = h.Open(h.Template(version)).Nodes[0];
                    h.Select(port);
                    DataGridView devices = h.Get<DataGridView>("dgvListDeviceInPort");
                    int count = devices.RowCount;
                    // The last device's model, from column 1, is used both to add a device and as
                    // the port's default device.
                    string model = (string)devices.Rows[count - 1].Cells[1].Value;
                    // A new ToolStripMenuItem with the model's name is passed as sender, as the
                    // menu entry for that model would be.
                    h.Call("tsmiDevicesAdd_Click", new ToolStripMenuItem(model), EventArgs.Empty);
                    h.Get<ComboBox>("cmbPortDefaultDevice").SelectedItem = model;
                    // Raising the device amount to count + 2 fills the port up; with count 2, one
                    // added device makes 3 and the amount 4 makes 4 rows.
                    h.Get<NumericUpDown>("nudPortAmountDevice").Value = count + 2;
                    Assert.Equal(count + 2, devices.RowCount);
                    // The first device is deleted, the last moved up, and all renumbered from 5.
                    devices.ClearSelection();
                    devices.CurrentCell = devices.Rows[0].Cells[0];
                    devices.Rows[0].Selected = true;
                    
                    h.Click("cmsiDeleteDevice_Click");
                    devices.ClearSelection();
                    // After row 0 is deleted there are count + 1 rows, so Rows[count] is the last
                    // one, and it is moved up one place.
                    devices.CurrentCell = devices.Rows[count].Cells[0];
                    devices.Rows[count].Selected = true;
                    h.Click("btnDeviceUp_Click");
                    // Renumbering from 5 writes two-digit hex addresses; with count 2, the three
                    // remaining devices read 05, 06, 07.
                    h.Get<NumericUpDown>("nudPortStartAdrDevice").Value = 5;
                    h.Click("btnPortReNumeration_Click");
                    SaveAndReopen(h, port);
                    devices = h.Get<DataGridView>("dgvListDeviceInPort");
                    Assert.Equal(count + 1, devices.RowCount);
                    Assert.Equal(Enumerable.Range(5, count + 1).Select(a => a.ToString("X2")), devices.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                    // The moved device now sits one place up, at index count - 1.
                    Assert.Equal(model, devices.Rows[count - 1].Cells[1].Value);
                }
                Assert.DoesNotContain(h.Messages, m => m != "Удалить выделенные Устройства?");
            });
        }

        // A click on a device row's address cell, through the grid's own mouse handling.
        static void ClickDevice(FormHarness h, int row)
        {
            DataGridView grid = h.Get<DataGridView>("dgvListDeviceInPort");
            // The middle of the address cell's display rectangle is where the click lands.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            grid.Focus();
            // OnMouseDown and OnMouseUp are protected members of Control, called by reflection so
            // the grid's own hit-testing selects the cell.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            h.Pump(20);
        }

        [Fact]
        public void DeviceParametersStayWithTheirDeviceAfterAClickAndADeletion()
        {
            FormHarness.Run(h =>
            {
                h.Answer = DialogResult.Yes;
                TreeNode port = h.Open(h.Template("ЭНКМ-3 v2.3")).Nodes[0];
                h.Select(port);
                // Reads the i-th device of the first port from doc at each call, so it sees what
                // the form has written by then.
                Func<int, XmlNode> device = i => h.Get<XmlDocument>("doc")["enkmConfig"]["ports"].ChildNodes[0]["devices"].ChildNodes[i];
                // Lists the group attribute of each convert's encsAddress, comma-joined, to
                // compare a device's parameters.
                Func<XmlNode, string> groups = d => string.Join(",", d.SelectNodes("convert/encsAddress/@group").Cast<XmlNode>().Select(a => a.Value));
                // Taken before any edit, to compare with the device that ends up first after the
                // deletion.
                string second = groups(device(1));
                // The first device's first parameter is taken out of its group, then the second device is clicked.
                DataGridView parameters = h.Get<DataGridView>("dgvPortSettingDevice");
                parameters.CurrentCell = parameters.Rows[0].Cells[1];
                parameters.BeginEdit(true);
                ((ComboBox)parameters.EditingControl).SelectedItem = "";
                parameters.EndEdit();
                ClickDevice(h, 1);
                // Once the click on device 1 has stored the edit, the first device must have three
                // convert elements.
                Assert.Equal(3, device(0).SelectNodes("convert").Count);
                // The first device, current, is deleted: the second one, now first, keeps its parameters when the port is left.
                ClickDevice(h, 0);
                h.Click("cmsiDeleteDevice_Click");
                h.Select(port.Parent);
                // Selecting the ENKM node leaves the port; the device now at index 0 must still
                // have the groups it had as device 1.
                Assert.Equal(second, groups(device(0)));
            });
        }

        [Fact]
        public void DevicesPastedCopiedClearedAndTheirParametersSurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                h.Answer = DialogResult.Yes;
                // The first device of the template gets its own password.
                string file = h.Template("ЭНКМ-3 v2.3");
                // Only the first all-zero password in the copied template is replaced, so the
                // first device has a password that can be followed through the copy and the
                // settings transfer.
                File.WriteAllText(file, new Regex("password=\"0+\"").Replace(File.ReadAllText(file), "password=\"1234567800000000\"", 1));
                TreeNode port = h.Open(file).Nodes[0];
                h.Select(port);
                DataGridView devices = h.Get<DataGridView>("dgvListDeviceInPort");
                XmlNodeList list = h.Get<XmlDocument>("doc")["enkmConfig"]["ports"].ChildNodes[0]["devices"].ChildNodes;
                // The first device's convert count, compared later with the pasted and the
                // assigned devices.
                int converts = list[0].SelectNodes("convert").Count;
                // The first device is copied (Ctrl+C) and pasted (Insert) before the second.
                ClickDevice(h, 0);
                Key(h, "dgvListDeviceInPort", Keys.C | Keys.Control);
                ClickDevice(h, 1);
                Key(h, "dgvListDeviceInPort", Keys.Insert);
                // The copy is inserted before device 1, so the port has three devices.
                Assert.Equal(3, devices.RowCount);
                // The third device takes the settings of the first ("Порт 1", "№1 ..."), then the first is cleared.
                ClickDevice(h, 2);
                // The Opened handler fills the context menu, so the submenu items used below are
                // present.
                h.Call("cmsContextMenuInDeviceList_Opened", h.Get("cmsContextMenuInDeviceList"), EventArgs.Empty);
                ToolStripMenuItem menu = h.Get<ToolStripMenuItem>("cmsiSetSettingsDevice");
                // The first item of the first submenu gives device 2 the settings of the port's
                // first device.
                h.Call("tsmiDevicesSet_Click", ((ToolStripMenuItem)menu.DropDownItems[0]).DropDownItems[0], EventArgs.Empty);
                ClickDevice(h, 0);
                // The last item of the same menu clears the parameters of the clicked device after
                // its question, the one message the test expects.
                h.Call("tsmiDevicesClear_Click", menu.DropDownItems[menu.DropDownItems.Count - 1], EventArgs.Empty);
                // The pasted device's first parameter is taken out of its group.
                ClickDevice(h, 1);
                DataGridView parameters = h.Get<DataGridView>("dgvPortSettingDevice");
                parameters.CurrentCell = parameters.Rows[0].Cells[1];
                parameters.BeginEdit(true);
                ((ComboBox)parameters.EditingControl).SelectedItem = "";
                parameters.EndEdit();
                SaveAndReopen(h, port);
                list = h.Get<XmlDocument>("doc")["enkmConfig"]["ports"].ChildNodes[0]["devices"].ChildNodes;
                // After reopening, the cleared first device has no converts, the pasted one has
                // one fewer (converts - 1), and the third has the full count, the first device's
                // type tag and its password.
                Assert.Equal(3, list.Count);
                Assert.Equal(0, list[0].SelectNodes("convert").Count);
                Assert.Equal(new[] { converts - 1, converts }, new[] { list[1].SelectNodes("convert").Count, list[2].SelectNodes("convert").Count });
                Assert.Equal(list[0].Attributes["devTypeTag"].Value, list[2].Attributes["devTypeTag"].Value);
                Assert.Equal("1234567800000000", list[2].Attributes["password"].Value);
                ClickDevice(h, 1);
                parameters = h.Get<DataGridView>("dgvPortSettingDevice");
                // A null group cell is read as "", so the pasted device's first parameter shows no
                // group while its second keeps "ТИ".
                Assert.Equal(new object[] { "", "ТИ" }, new[] { parameters.Rows[0].Cells[1].Value ?? "", parameters.Rows[1].Cells[1].Value });
                Assert.Equal(new[] { "Очистить список параметров выбранных устройств?" }, h.Messages);
            });
        }

        [Fact]
        public void QuickTemplateAndExpertPagesOf25SurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                // The same TabControl serves both versions.
                TabControl tabs = h.Get<TabControl>("tabControlMainSettingsEnkm2");
                // "" runs v2.1 through its quick page and "3_3" runs v2.3, whose expert link
                // handler carries that suffix.
                foreach (string suffix in new[] { "", "3_3" })
                {
                    TreeNode enkm = h.Open(h.Template(suffix == "" ? "ЭНКМ-3 v2.1" : "ЭНКМ-3 v2.3"));
                    h.Select(enkm);
                    if (suffix == "")
                    {
                        tabs.SelectedTab = h.Get<TabPage>("tabPageQuickSettingsEnkm3");
                        // Applying "GPRS сервер" with an APN writes a command whose note holds
                        // that APN, checked after the reopen.
                        h.Get<ComboBox>("cmbQuickSettihgsTemplate").SelectedItem = "GPRS сервер";
                        h.Get<TextBox>("tbQsApn").Text = "apn.test";
                        h.Click("btnQsSet_Click");
                    }
                    string link = suffix == "" ? "lLblQsExpertSettings_LinkClicked" : "lLblExpertSettingsEnkm3_3_LinkClicked";
                    // After the expert link the status page must be among the tabs and its tree
                    // must have nodes.
                    h.Call(link, h.Form, null);
                    Assert.Contains(h.Get<TabPage>("tabPageStatusSettingsEnkm3"), tabs.TabPages.Cast<TabPage>());
                    tabs.SelectedTab = h.Get<TabPage>("tabPageStatusSettingsEnkm3");
                    Assert.NotEqual(0, h.Get<TreeView>("treeViewStatus").Nodes.Count);
                    // Each page shows the count of its list; one answer, command and message more.
                    string[] pages = { "tabPageAnswersSettingsEnkm3", "tabPageCommandSettingsEnkm3", "tabPageMessageSettingsEnkm3" };
                    string[] counts = { "nudAnswerCountEnkm3", "nudCommandCountEnkm3", "nudMessagesCountEnkm3" };
                    string[] lists = { "answers", "commands", "messages" };
                    decimal[] values = new decimal[3];
                    // Each page's count must equal the number of children of its list in doc; it
                    // is then raised by one and must read the same after reopening.
                    for (int i = 0; i < 3; i++)
                    {
                        tabs.SelectedTab = h.Get<TabPage>(pages[i]);
                        h.Pump();
                        Assert.Equal(h.Get<XmlDocument>("doc")["enkmConfig"][lists[i]].ChildNodes.Count, h.Get<NumericUpDown>(counts[i]).Value);
                        values[i] = h.Get<NumericUpDown>(counts[i]).Value + 1;
                        h.Get<NumericUpDown>(counts[i]).Value = values[i];
                        h.Pump();
                    }
                    SaveAndReopen(h, enkm);
                    // The expert link is followed again after reopening, before the pages are
                    // read.
                    h.Call(link, h.Form, null);
                    for (int i = 0; i < 3; i++)
                    {
                        tabs.SelectedTab = h.Get<TabPage>(pages[i]);
                        h.Pump();
                        Assert.Equal(values[i], h.Get<NumericUpDown>(counts[i]).Value);
                    }
                    if (suffix == "")
                        Assert.Contains(h.Get<XmlDocument>("doc")["enkmConfig"]["commands"].ChildNodes.Cast<XmlNode>(), c => c.Attributes["note"].Value == "at+wipbr=2,6,11,'apn.test'");
                }
                // Leaving the quick page asks about its edits (answered "No"); nothing else is shown.
                Assert.DoesNotContain(h.Messages, m => !m.StartsWith("Некоторые параметры в окне быстрых настроек"));
            });
        }
        [Fact]
        public void SaveAllAsksAboutUnappliedQuickEditsAndSavesThem()
        {
            FormHarness.Run(h =>
            {
                string file = h.Template("ЭНКМ-3 v2.1");
                h.Select(h.Open(file));
                h.Get<TabControl>("tabControlMainSettingsEnkm2").SelectedTab = h.Get<TabPage>("tabPageQuickSettingsEnkm3");
                h.Get<TextBox>("tbQsApn").Text = "noapply";
                // Yes answers the question about unapplied quick edits, so saving applies them,
                // adding the wipbr command with "noapply", and writes the APN to the quick element
                // of the template file itself.
                h.Answer = DialogResult.Yes;
                h.Click("tsmiSave_Click");
                XmlDocument saved = new XmlDocument();
                saved.Load(file);
                Assert.Contains(saved["enkmConfig"]["commands"].ChildNodes.Cast<XmlNode>(), c => c.Attributes["note"].Value == "at+wipbr=2,6,11,'noapply'");
                Assert.Equal("noapply", saved["enkmConfig"]["quick"].Attributes["apn"].Value);
                Assert.Equal(new[] { "Некоторые параметры в окне быстрых настроек были изменены. Сохранить сделанные изменения?" }, h.Messages);
            });
        }
        /// <summary>
        /// Finds the channel node (ImageIndex 3) of an ENKM node, then its first child with the
        /// given text.
        /// </summary>
        static TreeNode Leaf(TreeNode enkm, string text) { return enkm.Nodes.Cast<TreeNode>().First(n => n.ImageIndex == 3).Nodes.Cast<TreeNode>().First(n => n.Text == text); }

        [Fact]
        public void ChannelLeavesAndCopiedChannelSurviveSaveAndReopen()
        {
            FormHarness.Run(h =>
            {
                foreach (string version in Versions.Skip(1))
                {
                    TreeNode enkm = h.Open(h.Template(version));
                    h.Select(Leaf(enkm, "Алгоритмы"));
                    CheckedListBox periodic = h.Get<CheckedListBox>("chListBoxChanPeriodAlg");
                    // Each toggle takes the opposite of the template's state, so the check after
                    // reopening proves the saved value, not the template's.
                    bool on = !periodic.GetItemChecked(0);
                    periodic.SetItemChecked(0, on);
                    h.Select(Leaf(enkm, "Таблица"));
                    // The value is a decimal set directly in the cell and is compared as 7m after
                    // reopening.
                    h.Get<DataGridView>("dgvChanTable").Rows[0].Cells[0].Value = 7m;
                    // Command 100 of the general request, for the second group; one request group more.
                    h.Select(Leaf(enkm, "Команды 100/101"));
                    CheckedListBox requests = h.Get<CheckedListBox>("chListBoxChan100Command");
                    bool asked = !requests.GetItemChecked(1);
                    requests.SetItemChecked(1, asked);
                    NumericUpDown groups100 = h.Get<NumericUpDown>("nudChanAmountGroupFor100Command");
                    decimal amount = groups100.Value + 1;
                    groups100.Value = amount;
                    // Background scanning of the groups of the first type gets the period "2" from the cell's list.
                    h.Select(Leaf(enkm, "Настройка типа блока данных"));
                    DataGridView blocks = h.Get<DataGridView>("dgvChanSetting");
                    blocks.CurrentCell = blocks.Rows[0].Cells[0];
                    blocks.BeginEdit(true);
                    ((ComboBox)blocks.EditingControl).SelectedItem = "2";
                    h.Pump();
                    // The blank lowers the request group count to its Minimum; the leaf sits two
                    // levels below the ENKM node, so .Parent.Parent gives the reopened ENKM node.
                    enkm = SaveAndReopen(h, Leaf(enkm, "Алгоритмы"), () => groups100.Value = groups100.Minimum).Parent.Parent;
                    Assert.Equal(on, h.Get<CheckedListBox>("chListBoxChanPeriodAlg").GetItemChecked(0));
                    h.Select(Leaf(enkm, "Таблица"));
                    Assert.Equal(7m, h.Get<DataGridView>("dgvChanTable").Rows[0].Cells[0].Value);
                    h.Select(Leaf(enkm, "Команды 100/101"));
                    Assert.Equal(asked, h.Get<CheckedListBox>("chListBoxChan100Command").GetItemChecked(1));
                    // groups100 is the same control object as before the reopen, read again once
                    // its leaf is shown.
                    Assert.Equal(amount, groups100.Value);
                    h.Select(Leaf(enkm, "Настройка типа блока данных"));
                    Assert.Equal("2", h.Get<DataGridView>("dgvChanSetting").Rows[0].Cells[0].Value);
                }
                Assert.Empty(h.Messages);
                // The first channel ("КАНАЛ 1", channelNo 0) of the second of two configurations
                // made from one template, renamed, is copied with its IEC-104 address and socket
                // protocol from the list entry that reads as it.
                h.Open(h.Template("ЭНКМ-3 v2.3"));
                // Three configurations come from one template; the second is renamed DONOR so its
                // list entry can be found, and its channel gets address 77 and protocol 1.
                TreeNode donor = h.Open(h.Template("ЭНКМ-3 v2.3"));
                donor.Text = "DONOR";
                h.Select(donor.Nodes.Cast<TreeNode>().First(n => n.ImageIndex == 3));
                Edit(h, "channelsMain.channel_IEC104_Settings.nudChanAddr", 77);
                Edit(h, "channelsMain.channel_SocketSettings.cmbChanSocketProtocol", 1);
                TreeNode channel = h.Open(h.Template("ЭНКМ-3 v2.3")).Nodes.Cast<TreeNode>().First(n => n.ImageIndex == 3);
                h.Select(channel);
                // The third configuration's channel does not start with the donor's address.
                Assert.NotEqual("77", Read(h, "channelsMain.channel_IEC104_Settings.nudChanAddr"));
                ComboBox configs = h.Get<ComboBox>("cmbEnkmListChannels");
                // The list entry whose text ends in DONOR is chosen; the copy's question is
                // answered Yes.
                configs.SelectedIndex = configs.Items.Cast<object>().ToList().FindIndex(c => configs.GetItemText(c).EndsWith("DONOR"));
                h.Pump();
                h.Answer = DialogResult.Yes;
                h.Click("btnChanSelectConfig_Click");
                Assert.Equal("77", Read(h, "channelsMain.channel_IEC104_Settings.nudChanAddr"));
                SaveAndReopen(h, channel);
                Assert.Equal(new[] { "77", "1" }, new[] { Read(h, "channelsMain.channel_IEC104_Settings.nudChanAddr"), Read(h, "channelsMain.channel_SocketSettings.cmbChanSocketProtocol") });
                // The copied channel keeps channelNo "0".
                Assert.Equal("0", h.Get<XmlDocument>("doc")["enkmConfig"]["channels"].ChildNodes[0].Attributes["channelNo"].Value);
            });
        }

        [Fact]
        public void EachVersionShowsOnlyItsOwnFieldsAndDisablesTheCommonFieldsItDoesNotLoad()
        {
            FormHarness.Run(h =>
            {
                // ЭНКМ-1 has no report; v2.1 neither the 0.x.2 time zone nor the ping group; 0.x.2 the CSD
                // panel and not the authorization; neither loads the 104 timers or the port range.
                Func<string, string, bool> shown = (tab, control) => { Edit(h, tab, 0); return h.Get<Control>(control).Visible; };
                h.Select(h.Open(h.Template(Versions[0])));
                // ЭНКМ-1 hides the report button.
                Assert.False(h.Get<ToolStripItem>("tsBtnCreateReport").Visible);
                h.Select(h.Open(h.Template(Versions[2])));
                Assert.False(shown("tabPageModemSettingsEnkm3", "gbPingSettings"));
                Assert.Equal(new[] { false, true }, new[] { shown("tabPageCommonSettingsEnkm2", "gbTimeZoneSettingsEnkm2"), h.Get<Control>("gbTimeZoneSettingsEnkm3").Visible });
                // These seven controls must be disabled for v2.1, and for v0.2 together with
                // chbEnable104Enkm3.
                string[] unloaded = { "nud104ProtocolTimer1", "nud104ProtocolTimer2", "nud104ProtocolTimer3", "nud104ProtocolMaxNumbrOfMessage", "nud104ProtocolNumbrOfUnconMessage", "nudPortsRangeFrom", "nudPortsRangeTo" };
                Assert.DoesNotContain(unloaded, c => h.Get<Control>(c).Enabled);
                h.Select(h.Open(h.Template(Versions[1])));
                Assert.Equal(new[] { false, true }, new[] { shown("tabPageCommonSettingsEnkm2", "panelAutorization"), h.Get<Control>("panelRing").Visible });
                Assert.DoesNotContain(unloaded.Concat(new[] { "chbEnable104Enkm3" }), c => h.Get<Control>(c).Enabled);
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void AnswerLinksSurviveTheCommandPageOpenedFirst()
        {
            FormHarness.Run(h =>
            {
                foreach (string version in new[] { Versions[2], Versions[3], Versions[4] })
                {
                    TreeNode enkm = h.Open(h.Template(version));
                    h.Select(enkm);
                    // v2.1 reaches the expert pages through the quick page's link; v2.3 and v3.1
                    // through their own link.
                    h.Call(version == Versions[2] ? "lLblQsExpertSettings_LinkClicked" : "lLblExpertSettingsEnkm3_3_LinkClicked", h.Form, null);
                    Edit(h, "tabPageCommandSettingsEnkm3", 0);
                    SaveAndReopen(h, enkm);
                    // Every num_answer attribute in doc must read "1" after the command page was
                    // opened first and the file reopened.
                    Assert.All(h.Get<XmlDocument>("doc").SelectNodes("//@num_answer").Cast<XmlNode>(), a => Assert.Equal("1", a.Value));
                }
            });
        }

        [Fact]
        public void AnAddedCommandKeepsItsTimeWhenSelected()
        {
            FormHarness.Run(h =>
            {
                TreeNode enkm = h.Open(h.Template(Versions[2]));
                h.Select(enkm);
                h.Call("lLblQsExpertSettings_LinkClicked", h.Form, null);
                Edit(h, "tabPageCommandSettingsEnkm3", 0);
                NumericUpDown count = h.Get<NumericUpDown>("nudCommandCountEnkm3");
                // One command more adds a row at the end; selecting it and then row 0 moves the
                // grid's current row through the new command.
                Edit(h, "nudCommandCountEnkm3", count.Value + 1);
                DataGridView commands = h.Get<DataGridView>("dgvCommandSettingsEnkm3");
                commands.CurrentCell = commands.Rows[commands.RowCount - 1].Cells[1];
                h.Pump(20);
                commands.CurrentCell = commands.Rows[0].Cells[1];
                h.Pump(20);
                SaveAndReopen(h, enkm);
                // The added command, last in doc, must have time "10" after reopening.
                Assert.Equal("10", h.Get<XmlDocument>("doc")["enkmConfig"]["commands"].LastChild.Attributes["time"].Value);
            });
        }

        [Fact]
        public void DeletedCommandsOf02LeaveTheirAnswersOnTheCommandsThatStay()
        {
            FormHarness.Run(h =>
            {
                TreeNode enkm = h.Open(h.Template(Versions[1]));
                h.Select(enkm);
                DataGridView commands = h.Get<DataGridView>("dgvCommandSettingsEnkm2");
                commands.ClearSelection();
                // Rows 1 and 2 are deleted together; the first answer must then name command "0"
                // after reopening.
                commands.Rows[1].Selected = true;
                commands.Rows[2].Selected = true;
                Key(h, "dgvCommandSettingsEnkm2", Keys.Delete);
                SaveAndReopen(h, enkm);
                Assert.Equal("0", h.Get<XmlDocument>("doc")["enkmConfig"]["answers"].FirstChild.Attributes["command"].Value);
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void AnswersOf02CanBeLoweredToNone()
        {
            FormHarness.Run(h =>
            {
                h.Select(h.Open(h.Template(Versions[1])));
                // Lowering the maximum to 0 must at once empty both the grid and the answers
                // element, with no reopen.
                Edit(h, "nudMaxAnswerEnkm2", 0);
                Assert.Equal(0, h.Get<DataGridView>("dgvAnswerSettingsEnkm2").RowCount);
                Assert.Empty(h.Get<XmlDocument>("doc")["enkmConfig"]["answers"].ChildNodes);
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void GroupTypeChangeOf02SetsTheTiOfItsChannels()
        {
            FormHarness.Run(h =>
            {
                TreeNode enkm = h.Open(h.Template(Versions[1]));
                h.Select(enkm);
                DataGridView groups = h.Get<DataGridView>("dgvGroupSettingsEnkm2");
                // The cell is found through the dgGroupType column's index.
                groups.CurrentCell = groups.Rows[0].Cells[h.Get<DataGridViewColumn>("dgGroupType").Index];
                groups.BeginEdit(true);
                ((ComboBox)groups.EditingControl).SelectedItem = "Масштаб. сумма";
                groups.EndEdit();
                SaveAndReopen(h, enkm);
                // queryTI, query100101TI and the TI of the three algorithms of every channel.
                XmlNodeList ti = h.Get<XmlDocument>("doc")["enkmConfig"]["groups"].ChildNodes[0].SelectNodes("channels/channel/config/@*[contains(name(), 'TI')] | channels/channel/config/*/@TI");
                // Five TI attributes per channel, so three channels give 15, and each must read
                // "11".
                Assert.Equal(5 * h.Get<XmlDocument>("doc")["enkmConfig"]["channels"].ChildNodes.Count, ti.Count);
                Assert.All(ti.Cast<XmlNode>(), a => Assert.Equal("11", a.Value));
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void LoweredRequestGroupCountsDropTheRequestsAboveThem()
        {
            FormHarness.Run(h =>
            {
                TreeNode leaf = Leaf(h.Open(h.Template(Versions[3])), "Команды 100/101");
                h.Select(leaf);
                XmlDocument doc = h.Get<XmlDocument>("doc");
                NumericUpDown groups100 = h.Get<NumericUpDown>("nudChanAmountGroupFor100Command"), groups101 = h.Get<NumericUpDown>("nudChanAmountGroupFor101Command");
                groups100.Value = 3;
                groups101.Value = 3;
                // The channel element is found by the channel node's index in the tree minus the
                // number of ports before it.
                XmlNode channel = doc["enkmConfig"]["groups"].ChildNodes[0]["channels"].ChildNodes[leaf.Parent.Index - doc["enkmConfig"]["ports"].ChildNodes.Count];
                // Group elements are appended by hand: query100 groups 1 to 3 and query101 groups
                // 0 to 2.
                foreach (string request in new[] { "query100 1", "query100 2", "query100 3", "query101 0", "query101 1", "query101 2" })
                    channel[request.Split(' ')[0]].AppendChild(doc.CreateElement("group")).Attributes.Append(doc.CreateAttribute("groupNo")).Value = request.Split(' ')[1];
                // The read groups are lowered while the measurement groups are still 3.
                groups101.Value = 1;
                groups100.Value = 1;
                // Only group 1 may stay above 0 in query100, and query101 may keep only groupNo 0.
                Assert.Equal(new[] { "1" }, channel.SelectNodes("query100/group[@groupNo > 0]/@groupNo").Cast<XmlNode>().Select(a => a.Value));
                Assert.Equal(new[] { "0" }, channel.SelectNodes("query101/group/@groupNo").Cast<XmlNode>().Select(a => a.Value).Distinct());
            });
        }

        [Fact]
        public void WrongIpAndTooManyGroupsAreRefused()
        {
            FormHarness.Run(h =>
            {
                TreeNode enkm = h.Open(h.Template("ЭНКМ-3 v2.3"));
                h.Select(enkm.Nodes.Cast<TreeNode>().First(n => n.ImageIndex == 3));
                TextBox ip = (TextBox)Resolve(h, "channelsMain.channel_SocketSettings.tbIpChan");
                ip.Text = "192.168.1.300";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ip, new object[] { EventArgs.Empty });
                h.Pump();
                Assert.Equal("255.255.255.255", ip.Text);
                Assert.Equal(new[] { "Неверный формат значения '192.168.1.300'!" }, h.Messages);
                h.Select(enkm);
                DataGridView groups = h.Get<DataGridView>("dgvGroupSettingsEnkm2");
                while (groups.RowCount < 62) h.Call("btnAddGroupInEnkm_Click", h.Form, EventArgs.Empty);
                h.Click("btnAddGroupInEnkm_Click");
                Assert.Equal(62, groups.RowCount);
                Assert.Equal("Количество групп не должно превышать 62", h.Messages.Last());
            });
        }
    }
}
