/*
 * Keeps the in-memory configuration XML `doc` and several settings grids in step when numeric
 * counters change. Port device counts add or drop `device` elements under the selected port.
 * Command and answer counts add or drop `command` and `answer` elements. Two layouts are handled:
 * one nests these elements under `commands` and `answers`, and the other keeps them as direct
 * children of `enkmConfig`. Each handler changes a grid row and the matching XML node in the same
 * pass, so grid row N and element N must stay aligned. Selector controls that point into those
 * lists are clamped with their handlers detached, then refreshed, so they never index past the
 * end.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form{        
        /// <summary>
        /// Добавляет устройства заданного типа к выбранному порту
        /// </summary>
        private void DeviceAdd(string type, int start, int count)
        {
            // X is the 1-based position of the selected tree node, and X - 1 picks the port
            // element. The tree's node order must therefore match the order of the `ports`
            // children.
            int X = treeViewObject.SelectedNode.Index + 1;
            int n = doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes.Count;            
            // SaveDev runs only while the device grid has a current row, and always before any new
            // rows are appended.
            if (dgvListDeviceInPort.CurrentRow != null)
                SaveDev();
            int i = 0;
            // The first entry of t_p whose PC equals the requested type is used. The type must be
            // present in t_p, because the index found here also gives the model file name, tag and
            // type.
            for (i = 0; i < t_p.Length; i++)
            {  
                    if (t_p[i].PC == type)
                    {   
                        break;
                    }
            }
            XmlDocument doc1 = new XmlDocument();
            // The device model file is read once per call and supplies the protocol and
            // telecontrol attributes for every device added.
            doc1.Load(PathEXE + "//Модели устройств//" + t_p[i].name);
            string password = "";
            // `start` is both the grid row index and the child index within `devices`. Before this
            // loop, the grid row count and the `devices` child count must both equal `start`, so
            // that index `start` always addresses the row and element just appended.
            for (int y = 0; y < count; y++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = "";
                dgvListDeviceInPort.Rows.Add(row);
                // A new row's address is the previous row's address plus one, in hexadecimal. When
                // the grid holds only this new row, the address is "01".
                if (dgvListDeviceInPort.Rows.Count > 1)
                {
                    // The previous address is parsed as base 16, incremented, and formatted back
                    // as two uppercase hex digits. For example, "09" gives 10, which formats as
                    // "a", then "A", and is padded to "0A". "0F" gives 16, which becomes "10".
                    dgvListDeviceInPort.Rows[start].Cells[0].Value = System.Convert.ToString(System.Convert.ToInt32(System.Convert.ToString(dgvListDeviceInPort.Rows[start - 1].Cells[0].Value), 16) + 1, 16).ToUpper().PadLeft(2, '0');
                }
                else 
                    dgvListDeviceInPort.Rows[start].Cells[0].Value = System.Convert.ToString(1).ToUpper().PadLeft(2, '0');

                XmlElement xde = doc.CreateElement("device");

                XmlAttribute xatr1 = doc.CreateAttribute("devAddress");
                XmlAttribute xatr2 = doc.CreateAttribute("devTypeTag");
                XmlAttribute xatr3 = doc.CreateAttribute("deviceId");
                XmlAttribute xatr4 = doc.CreateAttribute("deviceNo");
                XmlAttribute xatr5 = doc.CreateAttribute("disable_opros");
                XmlAttribute xatr6 = doc.CreateAttribute("disable_synh");
                XmlAttribute xatr7 = doc.CreateAttribute("enableTU");
                doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].AppendChild(xde);
                // The address is read from the last grid row, which is row `start` while rows are
                // appended in order.
                doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr1).Value = dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].Cells[0].Value.ToString();
                doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr2).Value = t_p[i].tag;
                doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr3).Value = t_p[i].type.ToString();
                // deviceNo is added empty here and filled by the renumbering loop after all
                // devices are added.
                doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr4);

                // disable_opros and disable_synh are written as "0" only when the device id is 25
                // with a microprogram subversion of at least 3, or when the id is above 25. Other
                // firmware gets neither attribute.
                if ((this.EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms >= 3) || this.EnkmVersion.id_device > 25)
                {
                    doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr5).Value = "0";
                    doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr6).Value = "0";
                }
                dgvListDeviceInPort.Rows[start].Cells[1].Value = type;
                // The protocol column is copied from the model file's root `deviceModel` element.
                dgvListDeviceInPort.Rows[start].Cells[2].Value = doc1["deviceModel"].Attributes["protocol"].Value;
                //Доюавление информации о ТУ
                try
                {
                //Добавление информации о том, имеет ли это устройство возможность ТУ у себя в настройках
                    //Если тип устройства может управляться
                    if (System.Convert.ToBoolean(doc1["deviceModel"].Attributes["teleControlSupport"].Value))
                    {
                        // enableTU holds the model's amount_adr_TU only when teleControlSupport
                        // parses as true.
                        doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr7).Value = doc1["deviceModel"].Attributes["amount_adr_TU"].Value;
                    }
                    else // Если не может 
                    {
                        doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr7).Value = "0";
                    }
                }
                catch (Exception)
                {
                    // When teleControlSupport or amount_adr_TU is absent, or cannot be parsed as a
                    // boolean, the exception lands here and enableTU becomes "0".
                    doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr7).Value = "0";
                }

                
                // Every device gets a password attribute. With an empty password the fixed
                // twelve-character default is stored.
                if (password != "")
                {
                    XmlAttribute xe = doc.CreateAttribute("password");
                    xe.Value = password;
                    doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xe);
                }
                else
                {
                    XmlAttribute xatr = doc.CreateAttribute("password");
                    xatr.Value = "000000000000";
                    doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[start].Attributes.Append(xatr);                    
                }
                start++;
            }

            // deviceNo is rewritten 1-based for every device on the port, not only the new ones,
            // so the numbers stay a dense sequence 1..count.
            for (int x = 0; x < doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes.Count; x++)
            {
                doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[x].Attributes["deviceNo"].Value = (x + 1).ToString();
            }
        }

        /// <summary>
        /// Handles the device-count spinner for the selected port by growing or shrinking the
        /// port's device list. Either way, all devices on the port are then renumbered.
        /// </summary>
        private void nudPortAmountDevice_ValueChanged(object sender, EventArgs e)
        {
            int X = treeViewObject.SelectedNode.Index + 1;
            int n = doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes.Count;
            //Доп String к порту
            if (nudPortAmountDevice.Value > System.Convert.ToDecimal(n))
            {
                // New devices start at index n, the current count. For example, going from 3 to 5
                // calls DeviceAdd(type, 3, 2), which creates devices at indexes 3 and 4.
                DeviceAdd(cmbPortDefaultDevice.Text, n, (int)nudPortAmountDevice.Value - n);
            }
            //Убрать доп String к порту
            else if (nudPortAmountDevice.Value < System.Convert.ToDecimal(n))
            {
                // Devices are removed one at a time from the end until the count matches the
                // spinner. Going from 5 to 2 runs three iterations. A grid row is removed only if
                // one exists, but an XML device is removed on every iteration.
                for (int i = n; i > System.Convert.ToInt32(nudPortAmountDevice.Value); i--)
                {
                    if (dgvListDeviceInPort.Rows.Count != 0)
                    {
                        dgvListDeviceInPort.Rows.RemoveAt(dgvListDeviceInPort.Rows.Count - 1); n--;
                    }
                    doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].LastChild);
                }
            }
            for (int x = 0; x < doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes.Count; x++)
            {
                doc["enkmConfig"]["ports"].ChildNodes[X - 1]["devices"].ChildNodes[x].Attributes["deviceNo"].Value = (x + 1).ToString();
            }
            // Once the count reaches zero, the per-device settings grid is emptied as well.
            if (nudPortAmountDevice.Value == 0)
            {
                dgvPortSettingDevice.Rows.Clear();
            }
        }

        /// <summary>
        /// Answer indexes here are 0-based, so the largest valid value is the answer count minus
        /// one. With 5 answers, values 0 through 4 are accepted.
        /// </summary>
        private void nudCommandGprsOk_ValueChanged(object sender, EventArgs e)
        {
            //Если введено неверное значение
            if ((int)nudCommandGprsOk.Value > (int)nudMaxAnswerEnkm2.Value - 1)
            {
                MessageBox.Show("Значение превышает максимальное число ответов", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Decrementing the value raises ValueChanged again, so this handler re-runs with
                // the lower value until it fits.
                nudCommandGprsOk.Value--;
            }
            else
                lblCommandGprsOkComment.Text = doc["enkmConfig"]["answers"].ChildNodes[(int)nudCommandGprsOk.Value].Attributes["note"].Value;
        }
        /// <summary>
        /// Resizes the command list for the layout with a `commands` container. Extra rows and
        /// elements are trimmed, answer references to dropped commands are pruned, and new default
        /// commands are appended.
        /// </summary>
        private void nudMaxCommandEnkm2_ValueChanged(object sender, EventArgs e)
        {
            while (dgvCommandSettingsEnkm2.RowCount > (int)nudMaxCommandEnkm2.Value)
            {
                dgvCommandSettingsEnkm2.Rows.RemoveAt(dgvCommandSettingsEnkm2.RowCount - 1);
                // After the grid row is removed, RowCount equals the index of the matching XML
                // command, so the element at that index is removed.
                doc["enkmConfig"]["commands"].RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[dgvCommandSettingsEnkm2.RowCount]);

                // The reset-command combo is clamped to the new command count. The modem's
                // resetCommand attribute stores its 1-based position.
                if (cmbDoCommand.SelectedIndex + 1 > (int)nudMaxCommandEnkm2.Value)
                {
                    cmbDoCommand.SelectedIndex = (int)nudMaxCommandEnkm2.Value - 1;
                }
                doc["enkmConfig"]["modem"].SetAttribute("resetCommand", (cmbDoCommand.SelectedIndex + 1).ToString());

                // Each answer's command list (cell 2) may use ',' or '.' as separators. Only
                // command numbers below the new maximum are kept, rejoined with ','. With a
                // maximum of 5, "1,4.6" becomes "1,4" and cell 3 becomes 2.
                for (int i = 0; i < dgvAnswerSettingsEnkm2.RowCount; i++)
                {
                    string Str = "";
                    string[] n;
                    char[] ch = new char[] { ',', '.' };
                    Str = dgvAnswerSettingsEnkm2.Rows[i].Cells[2].Value.ToString();
                    n = Str.Split(ch);
                    Str = "";
                    for (int j = 0; j < n.Length; j++)
                    {
                        if (Convert.ToInt32(n[j]) < (int)nudMaxCommandEnkm2.Value)
                        {
                            if (Str.Length > 0) Str += ",";
                            Str += n[j];
                        }
                    }
                    // When no referenced command survives, the answer falls back to command "0"
                    // with a count of 1.
                    if (Str == "")
                    {
                        dgvAnswerSettingsEnkm2.Rows[i].Cells[2].Value = "0";
                        dgvAnswerSettingsEnkm2.Rows[i].Cells[3].Value = "1";
                    }
                    else
                    {
                        n = Str.Split(ch);
                        dgvAnswerSettingsEnkm2.Rows[i].Cells[2].Value = Str;
                        dgvAnswerSettingsEnkm2.Rows[i].Cells[3].Value = n.Length;
                    }
                }

            }
            // Trims extra XML commands even when the grid was already small enough, so the XML
            // never holds more commands than the maximum.
            while (doc["enkmConfig"]["commands"].ChildNodes.Count > (int)nudMaxCommandEnkm2.Value)
            {
                doc["enkmConfig"]["commands"].RemoveChild(doc["enkmConfig"]["commands"].LastChild);
            }
            // New commands use 0-based numbers and get a default note of "Command N", a time of
            // 1000, and a length equal to the note's character count. "Command 3" gives 9.
            while (dgvCommandSettingsEnkm2.RowCount < (int)nudMaxCommandEnkm2.Value)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = dgvCommandSettingsEnkm2.RowCount.ToString();
                dgvCommandSettingsEnkm2.Rows.Add(row);

                dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[0].Value = (dgvCommandSettingsEnkm2.RowCount - 1).ToString();
                dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[1].Value = "Command " + (dgvCommandSettingsEnkm2.RowCount - 1).ToString();
                dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[3].Value = "1000";
                dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[4].Value = dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().Length.ToString();

                XmlElement xe = doc.CreateElement("command");

                XmlAttribute xatr1 = doc.CreateAttribute("commandNo");
                XmlAttribute xatr2 = doc.CreateAttribute("time");
                XmlAttribute xatr3 = doc.CreateAttribute("length");
                XmlAttribute xatr4 = doc.CreateAttribute("note");

                // AppendChild is called four times on the same element. After the first call it is
                // already the last child, so it stays in place and only collects one more
                // attribute each time. All values are lowercased, so the XML note reads "command
                // 3".
                doc["enkmConfig"]["commands"].AppendChild(xe).Attributes.Append(xatr1).Value = dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[0].Value.ToString().ToLower();
                doc["enkmConfig"]["commands"].AppendChild(xe).Attributes.Append(xatr2).Value = dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[3].Value.ToString().ToLower();
                doc["enkmConfig"]["commands"].AppendChild(xe).Attributes.Append(xatr3).Value = dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[4].Value.ToString().ToLower();
                doc["enkmConfig"]["commands"].AppendChild(xe).Attributes.Append(xatr4).Value = dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().ToLower();
                dgvCommandSettingsEnkm2.FirstDisplayedScrollingRowIndex = dgvCommandSettingsEnkm2.RowCount - 1;
                dgvCommandSettingsEnkm2.Rows[dgvCommandSettingsEnkm2.RowCount - 1].Selected = true;
            }
        }
        /// <summary>
        /// Resizes the command list for the layout where `command` elements sit directly under
        /// `enkmConfig`. Commands are located by offset from the first one, so they must be
        /// contiguous.
        /// </summary>
        private void nudMaxCommand_ValueChanged(object sender, EventArgs e)
        {
            // FirstEl is the index just before the first `command` child. If no command exists
            // yet, it stays 0.
            int FirstEl = 0;
            for (int j = 0; j < doc["enkmConfig"].ChildNodes.Count; j++)
            {
                if (doc["enkmConfig"].ChildNodes[j].Name == "command")
                {
                    FirstEl = j - 1;
                    break;
                }
            }
            while (dgvCommandSettings.RowCount > (int)nudMaxCommand.Value)
            {
                dgvCommandSettings.Rows.RemoveAt(dgvCommandSettings.RowCount - 1);
                // Removes the command at sequence position RowCount. For example, if the first
                // command is child 4 (FirstEl 3) and the grid shrinks to 5 rows, child 3 + 5 + 1 =
                // 9 is removed, which is the sixth command.
                doc["enkmConfig"].RemoveChild(doc["enkmConfig"].ChildNodes[FirstEl + dgvCommandSettings.RowCount + 1]);

                // nudCommand is lowered with its handler detached, so no warning or label lookup
                // runs while the list is half-trimmed. The label is refreshed once, at the end of
                // the method.
                if (nudCommand.Value >= dgvCommandSettings.RowCount)
                {
                    nudCommand.ValueChanged -= new EventHandler(nudCommand_ValueChanged);//Запрет пожирания
                    nudCommand.Value--;
                    nudCommand.ValueChanged += new EventHandler(nudCommand_ValueChanged);//разрешение пожирания
                }
                // Same pruning as the other layout, except that in this grid the answer's command
                // count sits in cell 4.
                for (int i = 0; i < dgvAnswerSettings.RowCount; i++)
                {
                    string Str = "";
                    string[] n;
                    char[] ch = new char[] { ',', '.' };
                    Str = dgvAnswerSettings.Rows[i].Cells[2].Value.ToString();
                    n = Str.Split(ch);
                    Str = "";
                    for (int j = 0; j < n.Length; j++)
                    {
                        if (Convert.ToInt32(n[j]) < (int)nudMaxCommand.Value)
                        {
                            if (Str.Length > 0) Str += ",";
                            Str += n[j];
                        }
                    }
                    if (Str == "")
                    {
                        dgvAnswerSettings.Rows[i].Cells[2].Value = "0";
                        dgvAnswerSettings.Rows[i].Cells[4].Value = "1";
                    }
                    else
                    {
                        n = Str.Split(ch);
                        dgvAnswerSettings.Rows[i].Cells[2].Value = Str;
                        dgvAnswerSettings.Rows[i].Cells[4].Value = n.Length;
                    }
                }
            }
            while (dgvCommandSettings.RowCount < (int)nudMaxCommand.Value)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = dgvCommandSettings.RowCount.ToString();
                dgvCommandSettings.Rows.Add(row);

                // New commands follow the same defaults as the other layout: a 0-based number,
                // "Command N", a time of 1000, and a length equal to the note's character count.
                dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[0].Value = (dgvCommandSettings.RowCount - 1).ToString();
                dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[1].Value = "Command " + (dgvCommandSettings.RowCount - 1).ToString();
                dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[3].Value = "1000";
                dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[4].Value = dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[1].Value.ToString().Length.ToString();

                XmlElement xe = doc.CreateElement("command");

                XmlAttribute xatr1 = doc.CreateAttribute("commandNo");
                XmlAttribute xatr2 = doc.CreateAttribute("time");
                XmlAttribute xatr3 = doc.CreateAttribute("length");
                XmlAttribute xatr4 = doc.CreateAttribute("note");

                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr1).Value = dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[0].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr2).Value = dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[3].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr3).Value = dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[4].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr4).Value = dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Cells[1].Value.ToString().ToLower();
                // The new element is appended at the very end of `enkmConfig` and then moved
                // directly after the previous command. With FirstEl 3 and a sixth row, the
                // reference is child 8 (the fifth command), so the new element becomes child 9.
                doc["enkmConfig"].InsertAfter(doc["enkmConfig"].ChildNodes[doc["enkmConfig"].ChildNodes.Count - 1], doc["enkmConfig"].ChildNodes[FirstEl + dgvCommandSettings.RowCount - 1]);
                // commandCount in `gsm` is updated only when commands are added.
                doc["enkmConfig"]["gsm"].Attributes["commandCount"].Value = nudMaxCommand.Value.ToString();
                dgvCommandSettings.FirstDisplayedScrollingRowIndex = dgvCommandSettings.RowCount - 1;
                dgvCommandSettings.Rows[dgvCommandSettings.RowCount - 1].Selected = true;
            }
            // Called directly, with a null event argument, to re-validate nudCommand and refresh
            // its comment label against the final command count.
            nudCommand_ValueChanged(this, null);
        }
        /// <summary>
        /// Resizes the answer list for the layout with an `answers` container, keeping the three
        /// answer selectors within range.
        /// </summary>
        private void nudMaxAnswerEnkm2_ValueChanged(object sender, EventArgs e)
        {
            while (dgvAnswerSettingsEnkm2.RowCount > (int)nudMaxAnswerEnkm2.Value)
            {
                dgvAnswerSettingsEnkm2.Rows.RemoveAt(dgvAnswerSettingsEnkm2.RowCount - 1);
                // After the row is removed, RowCount equals the index of the matching XML answer.
                doc["enkmConfig"]["answers"].RemoveChild(doc["enkmConfig"]["answers"].ChildNodes[dgvAnswerSettingsEnkm2.RowCount]);
                // Each selector is stepped down by one for each removed row while it is at or
                // above the new count and above zero. Handlers are detached so no warning dialog
                // appears and no label lookup runs mid-trim.
                if (nudCommandGprsOk.Value >= dgvAnswerSettingsEnkm2.RowCount && nudCommandGprsOk.Value > 0)
                {
                    nudCommandGprsOk.ValueChanged -= new EventHandler(nudCommandGprsOk_ValueChanged);//Запрет пожирания
                    nudCommandGprsOk.Value--;
                    nudCommandGprsOk.ValueChanged += new EventHandler(nudCommandGprsOk_ValueChanged);//разрешение пожирания
                }
                if (nudRingAnswer.Value >= dgvAnswerSettingsEnkm2.RowCount && nudRingAnswer.Value > 0)
                {
                    nudRingAnswer.ValueChanged -= new EventHandler(nudRingAnswer_ValueChanged);//Запрет пожирания
                    nudRingAnswer.Value--;
                    nudRingAnswer.ValueChanged += new EventHandler(nudRingAnswer_ValueChanged);//разрешение пожирания
                }
                if (nudNoCarrierAnswer.Value >= dgvAnswerSettingsEnkm2.RowCount && nudNoCarrierAnswer.Value > 0)
                {
                    nudNoCarrierAnswer.ValueChanged -= new EventHandler(nudNoCarrierAnswer_ValueChanged);//Запрет пожирания
                    nudNoCarrierAnswer.Value--;
                    nudNoCarrierAnswer.ValueChanged += new EventHandler(nudNoCarrierAnswer_ValueChanged);//разрешение пожирания
                }
            }
            // Trims XML answers beyond the maximum, even when the grid needed no change.
            while (doc["enkmConfig"]["answers"].ChildNodes.Count > (int)nudMaxAnswerEnkm2.Value)
            {
                doc["enkmConfig"]["answers"].RemoveChild(doc["enkmConfig"]["answers"].LastChild);
            }
            while (dgvAnswerSettingsEnkm2.RowCount < (int)nudMaxAnswerEnkm2.Value)
            {

                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = dgvAnswerSettingsEnkm2.RowCount.ToString();
                dgvAnswerSettingsEnkm2.Rows.Add(row);

                // New answer defaults are: a 0-based number, note "AnswerN", time 1000, command
                // "0", count 1, absolut "false", and a length equal to the note length.
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[0].Value = (dgvAnswerSettingsEnkm2.RowCount - 1).ToString();
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[1].Value = "Answer" + (dgvAnswerSettingsEnkm2.RowCount - 1).ToString();
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[5].Value = "1000";
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[2].Value = "0";
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[3].Value = "1";
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[6].Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().Length.ToString();
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[4].Value = "false";
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[4].ToolTipText = "Опция устанавливает имеет ли данный ответ от модема право прервать\n\rцепочку выполняемых команд и запустить новую последовательность команд";



                XmlElement xe = doc.CreateElement("answer");

                XmlAttribute xatr1 = doc.CreateAttribute("answerNo");
                XmlAttribute xatr2 = doc.CreateAttribute("numb");
                XmlAttribute xatr3 = doc.CreateAttribute("command");
                XmlAttribute xatr4 = doc.CreateAttribute("time");
                XmlAttribute xatr5 = doc.CreateAttribute("absolut");
                XmlAttribute xatr6 = doc.CreateAttribute("length");
                XmlAttribute xatr7 = doc.CreateAttribute("note");
                // Grid cells map to XML attributes out of order: numb comes from cell 3, command
                // from cell 2, time from cell 5, absolut from cell 4, length from cell 6, and note
                // from cell 1.
                doc["enkmConfig"]["answers"].AppendChild(xe).Attributes.Append(xatr1).Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[0].Value.ToString().ToLower();
                doc["enkmConfig"]["answers"].AppendChild(xe).Attributes.Append(xatr2).Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[3].Value.ToString().ToLower();
                doc["enkmConfig"]["answers"].AppendChild(xe).Attributes.Append(xatr3).Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[2].Value.ToString().ToLower();
                doc["enkmConfig"]["answers"].AppendChild(xe).Attributes.Append(xatr4).Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[5].Value.ToString().ToLower();
                doc["enkmConfig"]["answers"].AppendChild(xe).Attributes.Append(xatr5).Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[4].Value.ToString().ToLower();
                doc["enkmConfig"]["answers"].AppendChild(xe).Attributes.Append(xatr6).Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[6].Value.ToString().ToLower();
                doc["enkmConfig"]["answers"].AppendChild(xe).Attributes.Append(xatr7).Value = dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().ToLower();

                dgvAnswerSettingsEnkm2.FirstDisplayedScrollingRowIndex = dgvAnswerSettingsEnkm2.RowCount - 1;
                dgvAnswerSettingsEnkm2.Rows[dgvAnswerSettingsEnkm2.RowCount - 1].Selected = true;
            }
            // The GPRS OK selector is checked again against the new answer count, if any.
            if (dgvAnswerSettingsEnkm2.RowCount > 0)
                nudCommandGprsOk_ValueChanged(this, null);
        }
        /// <summary>
        /// Resizes the answer list for the layout where `answer` elements are direct children of
        /// `enkmConfig`, located by offset from the first answer, as in nudMaxCommand_ValueChanged.
        /// </summary>
        private void nudMaxAnswer_ValueChanged(object sender, EventArgs e)
        {
            int FirstEl = 0;
            for (int j = 0; j < doc["enkmConfig"].ChildNodes.Count; j++)
            {
                if (doc["enkmConfig"].ChildNodes[j].Name == "answer")
                {
                    FirstEl = j - 1;
                    break;
                }
            }
            while (dgvAnswerSettings.RowCount > (int)nudMaxAnswer.Value)
            {
                dgvAnswerSettings.Rows.RemoveAt(dgvAnswerSettings.RowCount - 1);
                // Removes the answer at sequence position RowCount, which is the element matching
                // the grid row just removed.
                doc["enkmConfig"].RemoveChild(doc["enkmConfig"].ChildNodes[FirstEl + dgvAnswerSettings.RowCount + 1]);
            }
            while (dgvAnswerSettings.RowCount < (int)nudMaxAnswer.Value)
            {

                DataGridViewRow row = new DataGridViewRow();
                // Unlike commands, answers in this layout are numbered from 1. The first answer
                // added to an empty grid gets the number "1" and the note "Answer1".
                row.HeaderCell.Value = (dgvAnswerSettings.RowCount + 1).ToString();
                dgvAnswerSettings.Rows.Add(row);

                dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[0].Value = (dgvAnswerSettings.RowCount).ToString();
                dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[1].Value = "Answer" + (dgvAnswerSettings.RowCount).ToString();
                dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[3].Value = "1000";
                dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[2].Value = "0";
                dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[4].Value = "1";
                dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[5].Value = dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[1].Value.ToString().Length.ToString();
                XmlElement xe = doc.CreateElement("answer");

                XmlAttribute xatr1 = doc.CreateAttribute("answerNo");
                XmlAttribute xatr2 = doc.CreateAttribute("numb");
                XmlAttribute xatr3 = doc.CreateAttribute("command");
                XmlAttribute xatr4 = doc.CreateAttribute("time");
                XmlAttribute xatr5 = doc.CreateAttribute("length");
                XmlAttribute xatr6 = doc.CreateAttribute("note");
                // Cell mapping for this grid: numb comes from cell 4, command from cell 2, time
                // from cell 3, length from cell 5, and note from cell 1.
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr1).Value = dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[0].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr2).Value = dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[4].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr3).Value = dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[2].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr4).Value = dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[3].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr5).Value = dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[5].Value.ToString().ToLower();
                doc["enkmConfig"].AppendChild(xe).Attributes.Append(xatr6).Value = dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Cells[1].Value.ToString().ToLower();
                // Moves the new answer from the end of `enkmConfig` to just after the previous
                // answer, so the answers stay contiguous.
                doc["enkmConfig"].InsertAfter(doc["enkmConfig"].ChildNodes[doc["enkmConfig"].ChildNodes.Count - 1], doc["enkmConfig"].ChildNodes[FirstEl + dgvAnswerSettings.RowCount - 1]);
                // answerCount in `gsm` is updated only when answers are added.
                doc["enkmConfig"]["gsm"].Attributes["answerCount"].Value = nudMaxAnswer.Value.ToString();
                dgvAnswerSettings.FirstDisplayedScrollingRowIndex = dgvAnswerSettings.RowCount - 1;
                dgvAnswerSettings.Rows[dgvAnswerSettings.RowCount - 1].Selected = true;
            }
        }
        /// <summary>
        /// Keeps nudCommand below the command count and shows the note of the selected command.
        /// </summary>
        private void nudCommand_ValueChanged(object sender, EventArgs e)
        {
            // Valid values are 0 through count minus one. An out-of-range value triggers a
            // warning, and the decrement re-raises this handler.
            if (Convert.ToInt32(nudCommand.Value) > Convert.ToInt32(nudMaxCommand.Value) - 1)
            {
                MessageBox.Show("Значение превышает максимальное число команд", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nudCommand.Value--;
            }
            else
            {
                // The selected command is found by offset from the first `command` child. A value
                // of 2 reads the third command's note.
                for (int x = 0; x < doc["enkmConfig"].ChildNodes.Count; x++)
                {
                    if (doc["enkmConfig"].ChildNodes[x].Name == "command")
                    {
                        lblCommandComment.Text = doc["enkmConfig"].ChildNodes[x + Convert.ToInt32(nudCommand.Value)].Attributes["note"].Value;
                        break;
                    }
                }
            }
        }

        private void nudRingAnswer_ValueChanged(object sender, EventArgs e)
        {
           // Only firmware whose enkmVersion major part is "0" is handled. For any other version,
           // the handler does nothing.
           if (doc["enkmConfig"].Attributes["enkmVersion"].Value.Split(new char[]{'.'})[0] == "0")
            if (nudRingAnswer.Value == 0)
                lblRingAnswerVisible.Text = "ответ отсутствует";
            else
            {
                // The ring answer is 1-based, with 0 meaning no answer. The value may equal the
                // answer count, and value 3 reads the answer at index 2.
                if (Convert.ToInt32(nudRingAnswer.Value) > Convert.ToInt32(nudMaxAnswerEnkm2.Value))
                {
                    MessageBox.Show("Значение превышает максимальное число ответов", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    nudRingAnswer.Value--;
                }
                else
                        lblRingAnswerVisible.Text = doc["enkmConfig"]["answers"].ChildNodes[Convert.ToInt32(nudRingAnswer.Value - 1)].Attributes["note"].Value;
            }
        }

    }
}
