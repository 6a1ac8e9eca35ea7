/*
 * Event handlers of the configurator form that keep the in-memory XmlDocument doc, rooted at
 * enkmConfig, in step with the form's controls. Combo boxes switch which connection and version
 * panels are visible and rewrite the version attributes of the document, which other handlers read
 * back. The port chosen in treeViewObject selects a ports child by its index, and row i of
 * dgvListDeviceInPort stands for devices child i of that port, so every reorder, renumber, copy or
 * clear edits both at matching positions. Grid and combo handlers are detached during bulk edits
 * and reattached afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Enkms;
using System.Xml;
using Enkms.Structurs;


namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        #region "Выбор типов устройств"
        /// <summary>
        /// Shows the note of the answer chosen by number, but only when the first component of
        /// enkmVersion is "0", which cmbConfigVer_TextChanged writes as "0.0.1.x". A value of 0
        /// means no answer. Otherwise the value is 1-based, so 3 reads answers child 2.
        /// </summary>
        private void nudNoCarrierAnswer_ValueChanged(object sender, EventArgs e)
        {
            if (doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.')[0] == "0")
            {
                if (nudNoCarrierAnswer.Value == 0) lblNoCarrierAnswerVisible.Text = "ответ отсутствует";
                else
                {
                    if (Convert.ToInt32(nudNoCarrierAnswer.Value) > Convert.ToInt32(nudMaxAnswerEnkm2.Value))
                    {
                        MessageBox.Show("Значение превышает максимальное число ответов", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Stepping back by one fires ValueChanged again; that call repeats the
                        // range check with the smaller value and fills the label once the value
                        // fits.
                        nudNoCarrierAnswer.Value--;
                        return;
                    }
                    lblNoCarrierAnswerVisible.Text = doc["enkmConfig"]["answers"].ChildNodes[Convert.ToInt32(nudNoCarrierAnswer.Value - 1)].Attributes["note"].Value;
                }
            }
        }
        #endregion
        #region "Выбор подключения"
        /// <summary>
        /// The branches compare the selected text exactly, and any other text changes nothing. COM
        /// and CSD share the gbCOM group and differ only in its caption, the parity controls (shown
        /// for COM) and the ring number with connect and disconnect buttons (shown for CSD).
        /// </summary>
        private void cmbConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbConnectType.SelectedItem.ToString() == "COM")
            {
                gbTcpServer.Visible = false;
                gbTcpClient.Visible = false;
                gbCOM.Visible = true;
                gbCOM.Text = "COM";
                lblParity.Visible = true;
                cmbParity.Visible = true;
                lblRingNumber.Visible = false;
                nudRingNumber.Visible = false;
                btnConnectCSD.Visible = false;
                btnDisconnectCSD.Visible = false;
            }
            else if (cmbConnectType.SelectedItem.ToString() == "TCPClient")
            {
                // The client and server branches toggle the same pair of controls in opposite
                // ways: the client shows tbTcpAddress and hides cmbClientsList, and the server
                // does the reverse.
                gbTcpClient.Visible = true;
                gbTcpServer.Visible = false;
                gbCOM.Visible = false;
                tbTcpAddress.Visible = true;
                lblTcpAddress.Visible = true;
                cmbClientsList.Visible = false;
            }
            else if (cmbConnectType.SelectedItem.ToString() == "TCPServer")
            {
                gbTcpServer.Visible = true;
                gbTcpClient.Visible = false;
                gbCOM.Visible = false;
                tbTcpAddress.Visible = false;
                lblTcpAddress.Visible = false;
                cmbClientsList.Visible = true;
            }
            else if (cmbConnectType.SelectedItem.ToString() == "CSD")
            {
                gbTcpServer.Visible = false;
                gbTcpClient.Visible = false;
                gbCOM.Visible = true;
                gbCOM.Text = "CSD";
                lblParity.Visible = false;
                cmbParity.Visible = false;
                lblRingNumber.Visible = true;
                nudRingNumber.Visible = true;
                btnConnectCSD.Visible = true;
                btnDisconnectCSD.Visible = true;
            }
        }
        #endregion
        #region "Выбор варианта типа настроек"
        /// <summary>
        /// Versions above 1 show cmbType and nudTimeout, and cbSkvoznoiRezim is shown only from
        /// version 3 with type CSD. The text must parse as an integer, or Convert.ToInt32 throws
        /// FormatException.
        /// </summary>
        private void cmbConfigVer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbConfigVer.Text) > 1)
            {
                cmbType.Visible = true;
                nudTimeout.Visible = true;
                if (Convert.ToInt32(cmbConfigVer.Text) > 2 && cmbType.SelectedItem == "CSD")
                    cbSkvoznoiRezim.Visible = true;
                else cbSkvoznoiRezim.Visible = false;
            }
            else
            {
                cmbType.Visible = false;
                nudTimeout.Visible = false;
            }
        }
        #endregion
        #region "Выбор версии тюнера"
        /// <summary>
        /// Both text and selection changes of cmbConfigVerEnkm2 funnel into
        /// cmbConfigVerEnkm2Changed.
        /// </summary>
        private void cmbConfigVerEnkm2_TextChanged(object sender, EventArgs e)
        {
            cmbConfigVerEnkm2Changed();
        }
        private void cmbConfigVerEnkm2_SelectedValueChanged(object sender, EventArgs e)
        {
            cmbConfigVerEnkm2Changed();
        }

        /// <summary>
        /// Runs only once a configuration document is loaded. It copies the chosen variant into
        /// version and into the fourth component of enkmVersion, parses the result into
        /// EnkmVersion, and then builds device-specific panels according to id_device and the
        /// version fields.
        /// </summary>
        private void cmbConfigVerEnkm2Changed()
        {
            if (doc.HasChildNodes)
            {
                // Both handlers are detached so that any change to cmbConfigVerEnkm2 made while
                // the panels are rebuilt does not re-enter this method; they are attached again at
                // the end.
                cmbConfigVerEnkm2.TextChanged -= new EventHandler(cmbConfigVerEnkm2_TextChanged);
                cmbConfigVerEnkm2.SelectedValueChanged -= new EventHandler(cmbConfigVerEnkm2_SelectedValueChanged);
                doc["enkmConfig"].Attributes["version"].Value = cmbConfigVerEnkm2.SelectedItem.ToString();
                doc["enkmConfig"].Attributes["enkmVersion"].Value = doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] + "."
                                                                                    + doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[1] + "."
                                                                                    + doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[2] + "."
                                                                                    + cmbConfigVerEnkm2.SelectedItem.ToString();
                EnkmVersion = hexStr.GetVersion(doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString());
                // Only id 25 with ver_microprogramms of 2 or more and id 26 with 3 or more get
                // panels. Any other id or lower value leaves the UI as it was, although the
                // attributes above have already been rewritten.
                if (EnkmVersion.id_device == 25)
                {
                    if (EnkmVersion.ver_microprogramms >= 2)
                    {
                        #region "Version 25.x.2.1(2)"

                        CommonAfterselect3_3();


                        // The ping settings are added only when ver_proshivka is at least 1;
                        // otherwise gbPingSettings is hidden.
                        if (EnkmVersion.ver_proshivka >= 1)
                        {
                            #region "Version 25.x.2.2"
                            PingAfterselect();
                            #endregion
                        }
                        else
                        {
                            gbPingSettings.Visible = false;
                        }

                        #endregion
                    }
                }
                else if (EnkmVersion.id_device == 26)
                {
                    // Id 26 follows the same pattern with higher thresholds: ver_microprogramms 3
                    // for CommonAfterselect26_3_1 and ver_proshivka 2 for the ping settings.
                    if (EnkmVersion.ver_microprogramms >= 3)
                    {
                        #region "Version 26.x.3.1"

                        CommonAfterselect26_3_1();


                        if (EnkmVersion.ver_proshivka >= 2)
                        {
                            #region "Version 26.x.3.2"
                            PingAfterselect();
                            #endregion
                        }
                        else
                        {
                            gbPingSettings.Visible = false;
                        }
                        #endregion
                    }
                }
                cmbConfigVerEnkm2.TextChanged += new EventHandler(cmbConfigVerEnkm2_TextChanged);
                cmbConfigVerEnkm2.SelectedValueChanged += new EventHandler(cmbConfigVerEnkm2_SelectedValueChanged);
            }
        }
        #endregion
        #region "Выбор типа КСД/модем"
        /// <summary>
        /// cbSkvoznoiRezim is offered only for CSD with a cmbConfigVer index above 1. In every
        /// other case it is also unchecked, so a hidden checkbox never stays set.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedItem == "CSD" && cmbConfigVer.SelectedIndex > 1)
                cbSkvoznoiRezim.Visible = true;
            else
            {
                cbSkvoznoiRezim.Visible = false;
                cbSkvoznoiRezim.Checked = false;
            }
        }
        #endregion
        #region "Смена варианта конфигурации"
        /// <summary>
        /// Writes version and an enkmVersion of the form "0.0.1.&lt;variant&gt;"; the leading "0"
        /// is what nudNoCarrierAnswer_ValueChanged tests. Nothing is written before a document is
        /// loaded.
        /// </summary>
        private void cmbConfigVer_TextChanged(object sender, EventArgs e)
        {
            if (doc.HasChildNodes)
            {
                doc["enkmConfig"].Attributes["version"].Value = cmbConfigVer.SelectedItem.ToString();
                doc["enkmConfig"].Attributes["enkmVersion"].Value = "0.0.1." + cmbConfigVer.SelectedItem;
            }
        }
        #endregion
        #region "Обработка чекбоксов"
        /// <summary>
        /// The file box and browse button follow the checkbox. btnLoadToEnkm is only switched on
        /// here, never off, so unchecking leaves it as it was.
        /// </summary>
        private void chbLoadToEnkm_CheckedChanged(object sender, EventArgs e)
        {
            tbLoadToEnkm.Enabled = chbLoadToEnkm.Checked;
            btnLoadToEnkmFile.Enabled = chbLoadToEnkm.Checked;
            if (chbLoadToEnkm.Checked) btnLoadToEnkm.Enabled = true;
        }

        private void chbReadToEnkm_CheckedChanged(object sender, EventArgs e)
        {
            tbReadToEnkm.Enabled = chbReadToEnkm.Checked;
            btnReadToEnkmFile.Enabled = chbReadToEnkm.Checked;
        }

        #endregion
        #region "Список устройств"
        /// <summary>
        /// Moves each block of consecutive selected rows up by one, by moving the single row above
        /// the block to just below it. Scanning runs top-down, and if the first selected row is row
        /// 0, nothing at all is moved. The grid and the port's devices node list are edited the
        /// same way so their indexes stay aligned, and headers and deviceNo attributes are
        /// renumbered from 1.
        /// </summary>
        private void btnDeviceUp_Click(object sender, EventArgs e)
        {
            // Detached so that the row removal, insertion and renumbering do not call these
            // handlers halfway through; they are reattached after the loop.
            dgvListDeviceInPort.CellValueChanged -= new DataGridViewCellEventHandler(dgvListDeviceInPort_CellValueChanged);
            dgvListDeviceInPort.CurrentCellChanged -= new EventHandler(dgvListDeviceInPort_CurrentCellChanged);
            #region "Перемещение выбранной строки (ячейки) вверх по таблице"
            for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
            {
                // The tree node index is used as the position of the port in the ports list, so
                // port_index - 1 addresses that port's node.
                int port_index = treeViewObject.SelectedNode.Index + 1, k = 0;
                if (dgvListDeviceInPort.Rows[i].Selected)
                {
                    if (i == 0)
                    {
                        break;
                    }
                    else
                    {
                        // k ends at the first unselected row after i, or at RowCount, so the block
                        // spans rows i to k-1.
                        k = i;
                        for (; k < dgvListDeviceInPort.RowCount; k++)
                        {
                            if (!dgvListDeviceInPort.Rows[k].Selected)
                            {
                                break;
                            }
                        }
                        // Example with rows 0-4 and rows 2 and 3 selected: i = 2 and k = 4, so row
                        // 1 is removed and reinserted at index 3, giving the order 0, 2, 3, 1, 4.
                        DataGridViewRow row = dgvListDeviceInPort.Rows[i - 1];
                        dgvListDeviceInPort.Rows.RemoveAt(i - 1);
                        dgvListDeviceInPort.Rows.Insert(k - 1, row);
                        // X_coord and Y_coord are decremented once per moved block.
                        X_coord--; Y_coord--;
                        // After node i-1 is removed, the block occupies i-1 to k-2, so inserting
                        // after child k-2 puts the moved node right below it, matching the grid.
                        XmlNode node = doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i - 1];
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i - 1]);
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].InsertAfter(node, doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[k - 2]);
                        // In the example, the moved row at index 3 gets header and deviceNo "4",
                        // and indexes 1 and 2 get "2" and "3".
                        dgvListDeviceInPort.Rows[k - 1].HeaderCell.Value = k.ToString();
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[k - 1].Attributes["deviceNo"].Value = k.ToString();
                        for (int j = i - 1; j < k - 1; j++)
                        {
                            dgvListDeviceInPort.Rows[j].HeaderCell.Value = (j + 1).ToString();
                        }
                        for (int j = i - 1; j < k - 1; j++)
                        {
                            doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[j].Attributes["deviceNo"].Value = (j + 1).ToString();
                        }
                        // The loop's increment then skips row k, which is unselected or past the
                        // end.
                        i = k;
                    }
                }
            }
            #endregion
            dgvListDeviceInPort.CellValueChanged += new DataGridViewCellEventHandler(dgvListDeviceInPort_CellValueChanged);
            dgvListDeviceInPort.CurrentCellChanged += new EventHandler(dgvListDeviceInPort_CurrentCellChanged);
            btnDeviceDown.Enabled = true;
        }

        /// <summary>
        /// Mirror of btnDeviceUp_Click: it scans bottom-up and moves the row just below each
        /// selected block to just above it. If the last row is selected, nothing is moved.
        /// </summary>
        private void btnDeviceDown_Click(object sender, EventArgs e)
        {
            dgvListDeviceInPort.CellValueChanged -= new DataGridViewCellEventHandler(dgvListDeviceInPort_CellValueChanged);
            dgvListDeviceInPort.CurrentCellChanged -= new EventHandler(dgvListDeviceInPort_CurrentCellChanged);
            #region "Перемещение выбранной строки (ячейки) вниз по таблице"
            for (int i = dgvListDeviceInPort.RowCount - 1; i >= 0; i--)
            {
                int port_index = treeViewObject.SelectedNode.Index + 1, k = 0;
                if (dgvListDeviceInPort.Rows[i].Selected)
                {
                    if (i == dgvListDeviceInPort.RowCount - 1)
                    {
                        break;
                    }
                    else
                    {
                        // k ends at the first unselected row above i, or at -1 when the block
                        // reaches the top, so the block spans rows k+1 to i.
                        k = i;
                        for (; k >= 0; k--)
                        {
                            if (!dgvListDeviceInPort.Rows[k].Selected)
                            {
                                break;
                            }
                        }
                        // Example with rows 0-4 and rows 1 and 2 selected: i = 2 and k = 0, so row
                        // 3 moves to index 1, giving 0, 3, 1, 2, 4. The moved row gets header "2"
                        // and the block gets "3" and "4".
                        DataGridViewRow row = dgvListDeviceInPort.Rows[i + 1];
                        dgvListDeviceInPort.Rows.RemoveAt(i + 1);
                        dgvListDeviceInPort.Rows.Insert(k + 1, row);
                        X_coord++; Y_coord++;
                        XmlNode node = doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i + 1];
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i + 1]);
                        // After node i+1 is removed, child k+1 is the first node of the block
                        // (child 0 when k is -1), so InsertBefore mirrors the grid insert.
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].InsertBefore(node, doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[k + 1]);
                        dgvListDeviceInPort.Rows[k + 1].HeaderCell.Value = (k + 2).ToString();
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[k + 1].Attributes["deviceNo"].Value = (k + 2).ToString();
                        for (int j = k + 2; j <= i + 1; j++)
                        {
                            dgvListDeviceInPort.Rows[j].HeaderCell.Value = (j + 1).ToString();
                        }
                        for (int j = k + 2; j <= i + 1; j++)
                        {
                            doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[j].Attributes["deviceNo"].Value = (j + 1).ToString();
                        }
                        // The loop's decrement then continues at k-1, above the unselected row.
                        i = k;
                    }
                }
            }
            #endregion
            dgvListDeviceInPort.CellValueChanged += new DataGridViewCellEventHandler(dgvListDeviceInPort_CellValueChanged);
            dgvListDeviceInPort.CurrentCellChanged += new EventHandler(dgvListDeviceInPort_CurrentCellChanged);
            btnDeviceUp.Enabled = true;
        }

        /// <summary>
        /// Gives each device of the selected port a consecutive address starting from
        /// nudPortStartAdrDevice. The address is written to the grid's column 0 and to devAddress
        /// as upper-case hex padded to two digits. The count comes from the XML list, so the grid
        /// must have at least as many rows.
        /// </summary>
        private void btnPortReNumeration_Click(object sender, EventArgs e)
        {
            int port_index = treeViewObject.SelectedNode.Index + 1;
            for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes.Count; i++)
            {
                int t = Convert.ToInt32(nudPortStartAdrDevice.Value + i);
                // Values above 65534 wrap by subtracting 65534: starting at 65533 with three
                // devices gives FFFD, FFFE, then 01.
                if (t > 65534)
                {
                    dgvListDeviceInPort.Rows[i].Cells[0].Value = Convert.ToString(t - 65534, 16).ToUpper().PadLeft(2, '0');
                    doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].Attributes["devAddress"].Value = Convert.ToString(t - 65534, 16).ToUpper().PadLeft(2, '0');
                }
                else
                {
                    // For rows whose protocol column is "Modbus", only the low byte changes. The
                    // grid shows that byte alone, while devAddress keeps the high byte of its
                    // current hex value: "1A05" with t = 0x12 becomes 0x1A12, which
                    // Convert.ToString writes as "1a12" without upper-casing or padding.
                    if (dgvListDeviceInPort.Rows[i].Cells[2].Value.ToString() == "Modbus")
                    {
                        dgvListDeviceInPort.Rows[i].Cells[0].Value = Convert.ToString(t & 0xff, 16).ToUpper().PadLeft(2, '0');
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].Attributes["devAddress"].Value = Convert.ToString((Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].Attributes["devAddress"].Value, 16) & 0xff00) + (t & 0xff), 16);
                    }
                    else
                    {
                        dgvListDeviceInPort.Rows[i].Cells[0].Value = Convert.ToString(t, 16).ToUpper().PadLeft(2, '0');
                        doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].Attributes["devAddress"].Value = Convert.ToString(t, 16).ToUpper().PadLeft(2, '0');
                    }
                }
            }
        }
        #endregion
        #region "Работа с файлами"
        /// <summary>
        /// After a file is chosen, the directory part is rebuilt from the path components joined
        /// with backslashes and stored as InitialDirectory, so the next dialog opens there:
        /// "C:\fw\a.hex" gives "C:\fw\".
        /// </summary>
        private void btnLoadToEnkmFile_Click(object sender, EventArgs e)
        {
            openFile.DefaultExt = "*.hex";
            openFile.Filter = "HEX Files|*.hex";
            if (openFile.ShowDialog() == DialogResult.OK && openFile.FileName.Length > 0)
            {
                tbLoadToEnkm.Text = openFile.FileName;
                string[] a = openFile.FileName.Split('\\', '/');
                string ap = "";
                for (int i = 0; i < a.Length - 1; i++)
                {
                    ap += a[i] + "\\";
                }
                openFile.InitialDirectory = ap;
            }
        }

        /// <summary>
        /// Same path handling as btnLoadToEnkmFile_Click, applied to the save dialog and
        /// tbReadToEnkm.
        /// </summary>
        private void btnReadToEnkmFile_Click(object sender, EventArgs e)
        {
            saveFile.DefaultExt = "*.hex";
            saveFile.Filter = "HEX Files|*.hex";
            if (saveFile.ShowDialog() == DialogResult.OK && saveFile.FileName.Length > 0)
            {
                tbReadToEnkm.Text = saveFile.FileName;
                string[] a = saveFile.FileName.Split('\\', '/');
                string ap = "";
                for (int i = 0; i < a.Length - 1; i++)
                {
                    ap += a[i] + "\\";
                }
                saveFile.InitialDirectory = ap;
            }
        }
        #endregion
        #region "Меню Справка"
        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }
        #endregion
        #region "ContextMenu"
        /// <summary>
        /// Rebuilds the context menu each time it opens. With rows in the grid, the copy-settings
        /// submenu gets one "Порт n" item per port listing that port's devices as sources, followed
        /// by a clear item. With fewer than 32 rows, the add submenu is refilled from dgDeviceType;
        /// at 32 or more it is not rebuilt and keeps what an earlier opening put there.
        /// </summary>
        private void cmsContextMenuInDeviceList_Opened(object sender, EventArgs e)
        {
            // a is the 1-based number of the current port, compared below with each port's portNo
            // attribute.
            int a = treeViewObject.SelectedNode.Index + 1;
            if (dgvListDeviceInPort.RowCount > 0)
            {
                cmsiSetSettingsDevice.DropDownItems.Clear();
                for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                {
                    ToolStripMenuItem tsmi1 = new ToolStripMenuItem();
                    ToolStripMenuItem tsmi2 = new ToolStripMenuItem();
                    this.cmsiSetSettingsDevice.DropDownItems.AddRange(new ToolStripItem[] {
                        tsmi1});
                    tsmi1.Name = i.ToString();
                    tsmi1.Size = new System.Drawing.Size(159, 22);
                    // The text "Порт n" is read back by tsmiDevicesSet_Click, which takes its last
                    // character as the port number.
                    tsmi1.Text = "Порт " + (i + 1);
                    tsmi1.Image = imageList1.Images[2];
                    // Other ports are listed from the XML, since the grid only shows the current
                    // port.
                    if (a != Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["portNo"].Value))
                    {
                        for (int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j++)
                        {
                            int t = 0;
                            // A linear search for the t_p entry whose tag equals the device's
                            // devTypeTag. That entry's PC value becomes the item's name and label
                            // suffix, and tsmiDevicesSet_Click matches it against t_p PC again.
                            for (t = 0; t < t_p.Length; t++)
                                if (t_p[t].tag == doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devTypeTag"].Value.ToString()) break;
                            tsmi2 = new ToolStripMenuItem();
                            tsmi1.DropDownItems.AddRange(new ToolStripItem[] {
                                tsmi2});
                            tsmi2.Name = t_p[t].PC;
                            tsmi2.Size = new System.Drawing.Size(159, 22);
                            // Labels look like "№7 Адр:0A  <PC>"; the device number right after
                            // "№" is parsed back out of this text when the item is clicked.
                            tsmi2.Text = "№" + Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["deviceNo"].Value) + " Адр:" + doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devAddress"].Value.ToString() + "  " + t_p[t].PC;
                            tsmi2.Click += new System.EventHandler(this.tsmiDevicesSet_Click);
                            tsmi2.Image = imageList1.Images[5];
                        }
                        // A port with no devices gets a disabled "Пусто" item, so its submenu is
                        // never empty.
                        if (tsmi1.DropDownItems.Count == 0)
                        {
                            tsmi2 = new ToolStripMenuItem();
                            tsmi1.DropDownItems.AddRange(new ToolStripItem[] {
                                tsmi2});
                            tsmi2.Name = "empty";
                            tsmi2.Size = new System.Drawing.Size(159, 22);
                            tsmi2.Text = "Пусто";
                            tsmi2.Enabled = false;
                        }
                    }
                    else
                    {
                        // The current port is listed from the grid. Selected rows are left out, so
                        // a device is never offered as its own source, and rows with no type value
                        // are skipped.
                        for (int j = 0; j < dgvListDeviceInPort.RowCount; j++)
                            if (dgvListDeviceInPort.Rows[j].Cells[1].Value != null && dgvListDeviceInPort.Rows[j].Cells != null && !dgvListDeviceInPort.Rows[j].Selected)
                            {
                                tsmi2 = new ToolStripMenuItem();
                                tsmi1.DropDownItems.AddRange(new ToolStripItem[] {
                                tsmi2});
                                tsmi2.Name = dgvListDeviceInPort.Rows[j].Cells[1].Value.ToString();
                                tsmi2.Size = new System.Drawing.Size(159, 22);
                                tsmi2.Text = "№" + (j + 1) + " Адр:" + dgvListDeviceInPort.Rows[j].Cells[0].Value.ToString() + "  " + dgvListDeviceInPort.Rows[j].Cells[1].Value.ToString();
                                tsmi2.Click += new System.EventHandler(this.tsmiDevicesSet_Click);
                                tsmi2.Image = imageList1.Images[5];
                            }
                        if (tsmi1.DropDownItems.Count == 0)
                        {
                            tsmi2 = new ToolStripMenuItem();
                            tsmi1.DropDownItems.AddRange(new ToolStripItem[] {
                                tsmi2});
                            tsmi2.Name = "empty";
                            tsmi2.Size = new System.Drawing.Size(159, 22);
                            tsmi2.Text = "Пусто";
                            tsmi2.Enabled = false;
                        }
                    }
                }
                ToolStripMenuItem tsmi3 = new ToolStripMenuItem();
                this.cmsiSetSettingsDevice.DropDownItems.AddRange(new ToolStripItem[] {
                        tsmi3});
                tsmi3.Name = "clear";
                tsmi3.Size = new System.Drawing.Size(159, 22);
                tsmi3.Text = "Очистить";
                tsmi3.Click += new System.EventHandler(this.tsmiDevicesClear_Click);
                tsmi3.Image = imageList1.Images[6];
            }
            // 32 rows is the limit for offering new devices.
            if (dgvListDeviceInPort.RowCount < 32)
            {
                cmsiAddDevice.DropDownItems.Clear();
                for (int n = 0; n < dgDeviceType.Items.Count; n++)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    cmsiAddDevice.DropDownItems.AddRange(new ToolStripItem[] { tsmi });
                    tsmi.Name = dgDeviceType.Items[n].ToString();
                    tsmi.Size = new System.Drawing.Size(159, 22);
                    tsmi.Text = dgDeviceType.Items[n].ToString();
                    tsmi.Click += new System.EventHandler(this.tsmiDevicesAdd_Click);
                    tsmi.Image = imageList1.Images[5];
                }
            }
        }

        /// <summary>
        /// Copies the settings of the clicked source device onto every selected row of the current
        /// port: the type, devTypeTag, password and all convert children. If the source has no
        /// child nodes, the user is asked first, and the copied rows are then painted red instead
        /// of white.
        /// </summary>
        private void tsmiDevicesSet_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            // Only the last character of the owner item's text "Порт n" is read, which covers
            // single-digit port numbers.
            int port_index = Convert.ToInt32(tsmi.OwnerItem.ToString().Substring(tsmi.OwnerItem.ToString().Length - 1, 1));
            int port_index_curr = treeViewObject.SelectedNode.Index + 1, dev_index_dest;
            // The device number follows "№" in the label. "№7 Адр:..." has a space at index 2 and
            // gives 7, while "№12 Адр:..." gives 1 * 10 + 2 = 12. Only one or two digits are read.
            if (tsmi.Text.ToCharArray()[2].ToString() == " ")
                dev_index_dest = Convert.ToInt32(tsmi.Text.ToCharArray()[1].ToString());
            else
                dev_index_dest = Convert.ToInt32(tsmi.Text.ToCharArray()[1].ToString()) * 10 + Convert.ToInt32(tsmi.Text.ToCharArray()[2].ToString());
            bool mark_warning = false;
            DialogResult res = DialogResult.Yes;
            if (doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[dev_index_dest - 1].ChildNodes.Count == 0)
            {
                res = MessageBox.Show(this, "Выбранное устройство не настроено.\n Продолжить выполнение?", "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                mark_warning = true;
            }
            if (res == DialogResult.Yes)
            {
                for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                {
                    if (dgvListDeviceInPort.Rows[i].Selected)
                    {
                        dgvListDeviceInPort.Rows[i].Cells[1].Value = tsmi.Name;
                        doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].Attributes["devTypeTag"].Value =
                            doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[dev_index_dest - 1].Attributes["devTypeTag"].Value;
                        try
                        {
                            // If the source has no password attribute, reading Value throws and
                            // the outer catch skips the password copy. If the target has none, the
                            // inner catch creates and appends the attribute with the source's
                            // value.
                            String t_str = doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[dev_index_dest - 1].Attributes["password"].Value;
                            try
                            {

                                doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].Attributes["password"].Value = t_str;
                            }
                            catch (Exception e1)
                            {
                                XmlAttribute at = doc.CreateAttribute("password");
                                doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].Attributes.Append(at).Value = t_str;
                            }
                        }
                        catch (Exception e1)
                        {
                        }
                        // Existing convert children are removed from last to first, so each
                        // removal does not shift the nodes still to be checked.
                        for (int n = doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].ChildNodes.Count - 1; n >= 0; n--)
                            if (doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].ChildNodes[n].Name == "convert")
                                doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].ChildNodes[n]);
                        // Clones are appended because appending the source node itself would move
                        // it out of the source device.
                        for (int n = 0; n < doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[dev_index_dest - 1].ChildNodes.Count; n++)
                            if (doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[dev_index_dest - 1].ChildNodes[n].Name == "convert")
                                doc["enkmConfig"]["ports"].ChildNodes[port_index_curr - 1]["devices"].ChildNodes[i].AppendChild(doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[dev_index_dest - 1].ChildNodes[n].Clone());
                        // Finds the model file name for the chosen type by matching the item name
                        // against t_p PC.
                        int j = 0;
                        for (j = 0; j < t_p.Length; j++)
                            if (t_p[j].PC == tsmi.Name)
                                break;
                        XmlDocument doct = new XmlDocument();
                        // The model file is loaded from the "Модели устройств" folder under
                        // PathEXE. Its protocol attribute fills column 2, which
                        // btnPortReNumeration_Click checks for "Modbus".
                        doct.Load(PathEXE + "//Модели устройств//" + t_p[j].name);
                        dgvListDeviceInPort.Rows[i].Cells[2].Value = doct["deviceModel"].Attributes["protocol"].Value;
                        if (mark_warning)
                        {
                            DataGridViewCellStyle style = new DataGridViewCellStyle();
                            style.BackColor = Color.Red;
                            dgvListDeviceInPort.Rows[i].DefaultCellStyle = style;
                        }
                        else
                        {
                            DataGridViewCellStyle style = new DataGridViewCellStyle();
                            style.BackColor = Color.White;
                            dgvListDeviceInPort.Rows[i].DefaultCellStyle = style;
                        }
                    }
                }
                // Runs once, after all selected rows have been updated.
                dgvListDeviceInPort_click();
            }
        }

        /// <summary>
        /// Copies the current cell of dgvPortSettingDevice into the same column of related rows.
        /// Rows are related when the first character of column 0 matches, except that P, Q and S
        /// count as one group. With current row "P1" and column 3, every row starting with P, Q or
        /// S gets the value; with "U1", only rows starting with U do. The last row is not visited.
        /// </summary>
        private void tsmiSettingAllParametrs_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvPortSettingDevice.RowCount - 1; i++)
            {
                if (dgvPortSettingDevice.Rows[dgvPortSettingDevice.CurrentCell.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "P" ||
                    dgvPortSettingDevice.Rows[dgvPortSettingDevice.CurrentCell.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "Q" ||
                    dgvPortSettingDevice.Rows[dgvPortSettingDevice.CurrentCell.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "S")
                {
                    if (dgvPortSettingDevice.Rows[i].Cells[0].Value.ToString().Substring(0, 1) == "P" ||
                        dgvPortSettingDevice.Rows[i].Cells[0].Value.ToString().Substring(0, 1) == "Q" ||
                        dgvPortSettingDevice.Rows[i].Cells[0].Value.ToString().Substring(0, 1) == "S")
                    {
                        dgvPortSettingDevice.Rows[i].Cells[dgvPortSettingDevice.CurrentCell.ColumnIndex].Value =
                            dgvPortSettingDevice.CurrentCell.Value;
                    }
                }
                else if (dgvPortSettingDevice.Rows[i].Cells[0].Value.ToString().Substring(0, 1) == dgvPortSettingDevice.Rows[dgvPortSettingDevice.CurrentCell.RowIndex].Cells[0].Value.ToString().Substring(0, 1))
                    dgvPortSettingDevice.Rows[i].Cells[dgvPortSettingDevice.CurrentCell.ColumnIndex].Value =
                        dgvPortSettingDevice.CurrentCell.Value;
            }
        }

        /// <summary>
        /// After confirmation, removes all convert children of each selected device in the current
        /// port and paints its row red, the same marking tsmiDevicesSet_Click uses for a device
        /// without settings. Attributes such as devTypeTag and password are left in place.
        /// </summary>
        private void tsmiDevicesClear_Click(object sender, EventArgs e)
        {
            int port_index = treeViewObject.SelectedNode.Index + 1;
            DialogResult res = DialogResult.Yes;
            res = MessageBox.Show(this, "Очистить список параметров выбранных устройств?", "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                {
                    if (dgvListDeviceInPort.Rows[i].Selected)
                    {
                        // Iterates backwards so that removals do not shift the children still to
                        // be checked.
                        for (int j = doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].ChildNodes.Count - 1; j >= 0; j--)
                            if (doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].ChildNodes[j].Name == "convert")
                            {
                                doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[port_index - 1]["devices"].ChildNodes[i].ChildNodes[j]);
                            }
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = Color.Red;
                        dgvListDeviceInPort.Rows[i].DefaultCellStyle = style;
                    }
                }
                dgvListDeviceInPort_click();
            }
        }
        #endregion
    }
}
