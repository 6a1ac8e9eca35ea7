/*
 * Handles keyboard, mouse and cell-edit events for the configurator's grids, and keeps each grid
 * row in step with its node in the XML configuration held in doc. In the device grid, Ctrl+Up and
 * Ctrl+Down move blocks of selected rows one place and renumber deviceNo. Ctrl+C and Insert copy a
 * device node to clipBoard and paste a clone above the current row, then fill the new row from the
 * device-model file that t_p matches to its devTypeTag. In the ENKM_2 command and answer grids,
 * Ctrl+Up, Ctrl+Down and Delete move or remove selected blocks in both the grid and the commands
 * or answers XML, and renumber from zero; the command grid also rewrites the command numbers
 * listed in each answer row. The code relies on grid row index k matching XML child index k under
 * the matching parent, and each move changes both in the same step.
 */
#region Включенные пространства имен

using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

#endregion

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        #region Обработчики событий
        /// <summary>
        /// Reacts only to an edit in column 1. Cell 2 gets the text CommandComments returns for the
        /// new value, and cell 4 gets the value's character count as a string, so "0A1B" gives "4".
        /// Nothing is written while the grid has no current cell.
        /// </summary>
        private void dgvCommandSettingsEnkm2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (dgvCommandSettingsEnkm2.CurrentCell != null)
                {
                    dgvCommandSettingsEnkm2.Rows[e.RowIndex].Cells[2].Value = CommandComments(dgvCommandSettingsEnkm2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    dgvCommandSettingsEnkm2.Rows[e.RowIndex].Cells[4].Value = dgvCommandSettingsEnkm2.Rows[e.RowIndex].Cells[1].Value.ToString().Length.ToString();
                }
            }
        }
        #region DataGridView - Список устройств

        /// <summary>
        /// Works on the port selected in treeViewObject: n is the 1-based port number, the selected
        /// node index plus one, and ChildNodes[n-1] of enkmConfig/ports is that port's node, so the
        /// tree's node order must match the XML ports order.
        /// </summary>
        private void dgvListDeviceInPort_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is marked handled, including keys that no branch below acts on.
            e.Handled = true;

            // Ctrl+Up moves each selected block of devices one place up.
            // The row above the block is taken out and reinserted after it.
            if (e.Control && e.KeyCode == Keys.Up)
            {
                // Both grid handlers are detached during the moves, so the removals, insertions
                // and header rewrites don't run them; they are attached again after the loop.
                dgvListDeviceInPort.CellValueChanged -= dgvListDeviceInPort_CellValueChanged;
                dgvListDeviceInPort.CurrentCellChanged -= dgvListDeviceInPort_CurrentCellChanged;
                // The scan runs top down. A block that starts at row 0 reaches the break and ends
                // the scan, so neither that block nor any selected block below it moves.
                for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                {
                    int n = treeViewObject.SelectedNode.Index + 1;
                    int m = 0;
                    if (dgvListDeviceInPort.Rows[i].Selected)
                    {
                        if (i == 0) { break; }
                        // m walks on to the first unselected row below the block, or to RowCount
                        // if the block reaches the end, so the block is rows i..m-1.
                        m = i;
                        for (; m < dgvListDeviceInPort.RowCount; m++)
                        {
                            if (!dgvListDeviceInPort.Rows[m].Selected) { break; }
                        }
                        DataGridViewRow row = dgvListDeviceInPort.Rows[i - 1];
                        // After row i-1 is removed the block spans i-1..m-2, so inserting at m-1
                        // puts the removed row just below it. Example: rows 0-4 with 2 and 3
                        // selected give i=2, m=4 and the new order 0,2,3,1,4.
                        dgvListDeviceInPort.Rows.RemoveAt(i - 1);
                        dgvListDeviceInPort.Rows.Insert(m - 1, row);

                        X_coord--;
                        Y_coord--;

                        // The XML move mirrors the grid: node i-1 is taken out and put after node
                        // m-2, which is the block's last node once the removal has shifted it up.
                        XmlNode insert = doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[i - 1];
                        (doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"]).RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[i - 1]);
                        (doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"]).InsertAfter(insert, doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[m - 2]);

                        // Device numbers are 1-based. The moved row, now at m-1, shows m, and its
                        // node's deviceNo becomes m; in the example, row 3 shows "4".
                        dgvListDeviceInPort.Rows[m - 1].HeaderCell.Value = m.ToString();

                        doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[m - 1].Attributes["deviceNo"].Value = m.ToString();
                        // The block, now at i-1..m-2, is renumbered to index+1 in both header and
                        // deviceNo; in the example, rows 1 and 2 show "2" and "3".
                        for (int j = i - 1; j < m - 1; j++)
                        {
                            dgvListDeviceInPort.Rows[j].HeaderCell.Value = (j + 1).ToString();
                        }
                        for (int j = i - 1; j < m - 1; j++)
                        {
                            doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[j].Attributes["deviceNo"].Value = (j + 1).ToString();
                        }
                        // Jumping to m, which is unselected or past the end, resumes the scan
                        // after the block, so each further selected block below moves on its own.
                        i = m;
                    }
                }
                dgvListDeviceInPort.CellValueChanged += dgvListDeviceInPort_CellValueChanged;
                dgvListDeviceInPort.CurrentCellChanged += dgvListDeviceInPort_CurrentCellChanged;
                // After a move up, the move-down button is enabled; the Ctrl+Down branch does the
                // same for the move-up button.
                btnDeviceDown.Enabled = true;
            }
            else if (e.Control && e.KeyCode == Keys.Down)
            {
                dgvListDeviceInPort.CellValueChanged -= dgvListDeviceInPort_CellValueChanged;
                dgvListDeviceInPort.CurrentCellChanged -= dgvListDeviceInPort_CurrentCellChanged;
                // Ctrl+Down runs bottom up. i is the last row of a block, and m ends just
                // above its first row.
                for (int i = dgvListDeviceInPort.RowCount - 1; i >= 0; i--)
                {
                    // Same port lookup as in the upward move; it depends only on the tree
                    // selection.
                    int n = treeViewObject.SelectedNode.Index + 1;
                    int m = 0;
                    if (dgvListDeviceInPort.Rows[i].Selected)
                    {
                        // A block that touches the last row stops the scan, so it stays in place
                        // along with every selected block above it.
                        if (i == dgvListDeviceInPort.RowCount - 1) { break; }
                        // m walks up to the first unselected row above the block, or to -1 if the
                        // block starts at row 0, so the block is rows m+1..i.
                        m = i;
                        for (; m >= 0; m--)
                        {
                            if (!dgvListDeviceInPort.Rows[m].Selected) { break; }
                        }
                        DataGridViewRow row = dgvListDeviceInPort.Rows[i + 1];
                        // Row i+1, just below the block, is put at m+1 in front of it. Example:
                        // rows 0-4 with 1 and 2 selected give i=2, m=0 and the new order
                        // 0,3,1,2,4.
                        dgvListDeviceInPort.Rows.RemoveAt(i + 1);
                        dgvListDeviceInPort.Rows.Insert(m + 1, row);

                        X_coord++;
                        Y_coord++;

                        // In the XML, the node after the block is removed and inserted before node
                        // m+1. That node is the block's first, and its index is unaffected because
                        // the removal happened below it.
                        XmlNode insert = doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[i + 1];
                        (doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"]).RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[i + 1]);
                        (doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"]).InsertBefore(insert, doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[m + 1]);

                        // The moved row gets the 1-based number m+2, and the shifted block rows
                        // m+2..i+1 get index+1; in the example, rows 1, 2 and 3 show "2", "3" and
                        // "4".
                        dgvListDeviceInPort.Rows[m + 1].HeaderCell.Value = (m + 2).ToString();

                        doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[m + 1].Attributes["deviceNo"].Value = (m + 2).ToString();
                        for (int j = m + 2; j <= i + 1; j++)
                        {
                            dgvListDeviceInPort.Rows[j].HeaderCell.Value = (j + 1).ToString();
                        }
                        for (int j = m + 2; j <= i + 1; j++)
                        {
                            doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[j].Attributes["deviceNo"].Value = (j + 1).ToString();
                        }
                        // Setting i to m, followed by the loop's decrement, continues the scan at
                        // the row above the block.
                        i = m;
                    }
                }
                dgvListDeviceInPort.CellValueChanged += dgvListDeviceInPort_CellValueChanged;
                dgvListDeviceInPort.CurrentCellChanged += dgvListDeviceInPort_CurrentCellChanged;
                btnDeviceUp.Enabled = true;
            }
            //копировать устройство ENKM_2 Ctrl + C
            else if ((e.Control) && (e.KeyCode == Keys.C))
            {
                DeviceCopyEnkm();
            }
            //вставить устройство ENKM_2 Insert
            else if ((e.KeyCode == Keys.Insert))
            {
                DevicePasteEnkm();
            }
        }

        /// <summary>
        /// Keeps a deep clone of the device node under the current cell's row, not of every
        /// selected row, so later edits to doc leave the copy unchanged. Nothing is copied when no
        /// row is selected.
        /// </summary>
        private void DeviceCopyEnkm()
        {
            if (dgvListDeviceInPort.SelectedRows.Count > 0)
            {
                int n = treeViewObject.SelectedNode.Index + 1;
                clipBoard = doc["enkmConfig"]["ports"].ChildNodes[n - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentCell.RowIndex].Clone();
            }
        }
        /// <summary>
        /// Pastes only when clipBoard holds a node named "device". Each paste inserts a fresh
        /// clone, so repeated pastes add independent nodes. With a current cell, the node goes
        /// before the current row's node; with none, it is appended to the end of the port's
        /// devices.
        /// </summary>
        private void DevicePasteEnkm()
        {
            int _port = treeViewObject.SelectedNode.Index + 1;
            if (clipBoard != null && clipBoard.Name == "device")
            {
                if (dgvListDeviceInPort.CurrentCell == null)
                    doc["enkmConfig"]["ports"].ChildNodes[_port - 1]["devices"].AppendChild((XmlNode)clipBoard.Clone());
                else
                    doc["enkmConfig"]["ports"].ChildNodes[_port - 1]["devices"].InsertBefore((XmlNode)clipBoard.Clone(), doc["enkmConfig"]["ports"].ChildNodes[_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentCell.RowIndex]);

                // A blank row with an empty header stands for the pasted device.
                // CurrentCellChanged is detached while the row is inserted and made current.
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell.Value = "";
                dgvListDeviceInPort.CurrentCellChanged -= dgvListDeviceInPort_CurrentCellChanged;
                if (dgvListDeviceInPort.CurrentCell == null)
                {
                    // With no current cell, the new row is placed at the top of the grid.
                    dgvListDeviceInPort.Rows.Insert(0, row);
                    dgvListDeviceInPort.CurrentCell = dgvListDeviceInPort.Rows[0].Cells[0];
                }
                else
                {
                    // Inserting at the current row index pushes the current row down by one, so
                    // RowIndex - 1 afterwards is the new row, the same position as the XML node
                    // inserted before it. Example: with row 3 current, the new row takes index 3,
                    // the old row becomes 4, and row 3 becomes current.
                    dgvListDeviceInPort.Rows.Insert(dgvListDeviceInPort.CurrentCell.RowIndex, row);
                    dgvListDeviceInPort.CurrentCell = dgvListDeviceInPort.Rows[dgvListDeviceInPort.CurrentCell.RowIndex - 1].Cells[0];
                }
                dgvListDeviceInPort.CurrentCellChanged += dgvListDeviceInPort_CurrentCellChanged;
                // Finds the first t_p entry whose tag equals the pasted node's devTypeTag; if none
                // matches, i ends at t_p.Length.
                int i = 0;
                for (i = 0; i < t_p.Length; i++)
                    if (t_p[i].tag == doc["enkmConfig"]["ports"].ChildNodes[_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentCell.RowIndex].Attributes["devTypeTag"].Value)
            {
                break;
            }

                // Loads the model file named by that entry from the "Модели устройств" folder
                // under PathEXE; it supplies the rest of the row.
                XmlDocument doc_temp = new XmlDocument();
                doc_temp.Load(PathEXE + "//Модели устройств//" + t_p[i].name);
                try
                {
                    // When the model's specialParameter/@synchronizing is true, column 0 shows
                    // only the low byte of the hex devAddress, in lowercase hex with no leading
                    // zeros: "1A3" is 0x1A3, which the 0xff mask turns into 0xA3, shown as "a3".
                    if ((Convert.ToBoolean(doc_temp.SelectSingleNode("/deviceModel/specialParameter/@synchronizing").Value)))
                        dgvListDeviceInPort.Rows[dgvListDeviceInPort.CurrentCell.RowIndex].Cells[0].Value =
                            Convert.ToString(Convert.ToInt32(Convert.ToString(doc["enkmConfig"]["ports"].ChildNodes[_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentCell.RowIndex].Attributes["devAddress"].Value), 16) & 0xff, 16);
                }
                catch (Exception)
                {
                    // If any step above throws, column 0 shows devAddress unchanged. Causes
                    // include a missing synchronizing attribute, where SelectSingleNode returns
                    // null, a value that isn't a boolean, or an address that isn't hex.
                    dgvListDeviceInPort.Rows[dgvListDeviceInPort.CurrentCell.RowIndex].Cells[0].Value =
                        doc["enkmConfig"]["ports"].ChildNodes[_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentCell.RowIndex].Attributes["devAddress"].Value;
                }

                // Column 2 takes the protocol attribute of the model's root element, and column 1
                // the PC value of the matched t_p entry.
                dgvListDeviceInPort.Rows[dgvListDeviceInPort.CurrentCell.RowIndex].Cells[2].Value = doc_temp["deviceModel"].Attributes["protocol"].Value;

                dgvListDeviceInPort.Rows[dgvListDeviceInPort.CurrentCell.RowIndex].Cells[1].Value = t_p[i].PC.ToString();

                // The row is painted red only when the port's devices element has no child nodes.
                if ((!doc["enkmConfig"]["ports"].ChildNodes[_port - 1]["devices"].HasChildNodes))
                {
                    DataGridViewCellStyle style1 = new DataGridViewCellStyle();
                    style1.BackColor = Color.Red;
                    dgvListDeviceInPort.Rows[dgvListDeviceInPort.CurrentCell.RowIndex].DefaultCellStyle = style1;
                }

                dgvListDeviceInPort_click();
            }
        }
        #endregion
        #region DataGridView - Опрашиваемые каналы
        /// <summary>
        /// On a mouse down with any button over a data cell, a new context menu is built that lists
        /// each distinct text of that column across all rows, in order of first appearance: column
        /// values A, B, A, C give the items A, B, C. Each item is wired to
        /// cmsChanTableSettings_Click. A mouse down on a header removes the menu.
        /// </summary>
        private void dgvChanTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                ContextMenuStrip cms = new ContextMenuStrip();
                cms.Items.Clear();
                for (int i = 0; i < dgvChanTable.RowCount; i++)
                {
                    int j = 0;
                    // If j reaches cms.Items.Count, no existing item's ToString() matched the cell
                    // text, so the text is added as a new item.
                    for (j = 0; j < cms.Items.Count; j++)
                    {
                        if (cms.Items[j].ToString() == dgvChanTable.Rows[i].Cells[e.ColumnIndex].Value.ToString())
                        {
                            break;
                        }
                    }
                    if (j == cms.Items.Count) cms.Items.Add(dgvChanTable.Rows[i].Cells[e.ColumnIndex].Value.ToString());
                }
                dgvChanTable.ContextMenuStrip = cms;
                for (int i = 0; i < cms.Items.Count; i++)
                {
                    cms.Items[i].Click += cmsChanTableSettings_Click;
                }
            }
            else
            {
                dgvChanTable.ContextMenuStrip = null;
            }

            // A right click on a cell whose row isn't selected selects that cell, so the cell
            // under the pointer becomes part of the selection.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgvChanTable != null && !dgvChanTable.Rows[e.RowIndex].Selected)
            {
                if (e.Button == MouseButtons.Right)
                {
                    dgvChanTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                }
            }

        }
        #endregion
        #region DataGridView - Команды -> ENKM_2
        //Сдвиг команд вверх и вниз, удаление, ENKM_2
        private void dgvCommandSettingsEnkm2_KeyDown(object sender, KeyEventArgs e)
        {
            // Uses the same block scans as the device list, but numbering here is zero-based:
            // after each change, row k's header, its cell 0 and node k's commandNo all hold k.
            // Every key is marked handled, matched or not, and the grid handlers stay attached.
            e.Handled = true;

            if (e.Control && e.KeyCode == Keys.Up) //Команды Ctrl+Up
            {
                // Ctrl+Up moves the row above each selected block i..j-1 below that block, in the
                // grid and in enkmConfig/commands. A block at row 0 stops the scan.
                for (int i = 0; i < dgvCommandSettingsEnkm2.RowCount; i++)
                {
                    int j = 0;
                    if (dgvCommandSettingsEnkm2.Rows[i].Selected)
                    {
                        if (i == 0) { break; }
                        j = i;
                        for (; j < dgvCommandSettingsEnkm2.RowCount; j++)
                        {
                            if (!dgvCommandSettingsEnkm2.Rows[j].Selected) { break; }
                        }
                        DataGridViewRow row = dgvCommandSettingsEnkm2.Rows[i - 1];
                        dgvCommandSettingsEnkm2.Rows.RemoveAt(i - 1);
                        dgvCommandSettingsEnkm2.Rows.Insert(j - 1, row);

                        // Node i-1 goes after node j-2, which is the block's last node once the
                        // removal has shifted it up.
                        XmlNode insert = doc["enkmConfig"]["commands"].ChildNodes[i - 1];
                        (doc["enkmConfig"]["commands"]).RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[i - 1]);
                        (doc["enkmConfig"]["commands"]).InsertAfter(insert, doc["enkmConfig"]["commands"].ChildNodes[j - 2]);

                        // The moved row, now at j-1, is numbered j-1, and block rows i-1..j-2 take
                        // their new indices.
                        dgvCommandSettingsEnkm2.Rows[j - 1].HeaderCell.Value = (j - 1).ToString();
                        dgvCommandSettingsEnkm2.Rows[j - 1].Cells[0].Value = (j - 1).ToString();

                        doc["enkmConfig"]["commands"].ChildNodes[j - 1].Attributes["commandNo"].Value = (j - 1).ToString();

                        for (int j1 = i - 1; j1 < j - 1; j1++)
                        {
                            dgvCommandSettingsEnkm2.Rows[j1].HeaderCell.Value = j1.ToString();
                            dgvCommandSettingsEnkm2.Rows[j1].Cells[0].Value = j1.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[j1].Attributes["commandNo"].Value = j1.ToString();
                        }

                        // Column 2 of each answer row lists command numbers separated by ',' or
                        // '.'. For each j1 from i to j-1, references to j1-1 and j1 are swapped.
                        // This carries the moved command's number from i-1 to j-1 and lowers each
                        // block number by one: with i=2 and j=4, references 1,2,3 become 3,1,2.
                        for (int j1 = i; j1 < j; j1++)
                        {
                            for (int j2 = 0; j2 < dgvAnswerSettingsEnkm2.RowCount; j2++)
                            {
                                string str = "";
                                string[] str1;
                                char[] str2 = new char[] { ',', '.' };
                                str = dgvAnswerSettingsEnkm2.Rows[j2].Cells[2].Value.ToString();
                                str1 = str.Split(str2);
                                // The list is rebuilt joined with ',' only, so any '.' separator
                                // becomes ','. Each entry must parse as an integer, or
                                // Convert.ToInt32 throws.
                                str = "";
                                for (int j3 = 0; j3 < str1.Length; j3++)
                                {
                                    if (Convert.ToInt32(str1[j3]) == j1 - 1)
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += (Convert.ToInt32(str1[j3]) + 1).ToString();
                                    }
                                    else if (Convert.ToInt32(str1[j3]) == j1)
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += (Convert.ToInt32(str1[j3]) - 1).ToString();
                                    }
                                    else
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += str1[j3];
                                    }
                                }
                                str1 = str.Split(str2);
                                dgvAnswerSettingsEnkm2.Rows[j2].Cells[2].Value = str;
                                // Column 3 holds the number of entries in the rebuilt list.
                                dgvAnswerSettingsEnkm2.Rows[j2].Cells[3].Value = str1.Length;
                            }
                        }

                        i = j;
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.Down)  //Команды Ctrl+Down
            {
                // Ctrl+Down mirrors Ctrl+Up: the row below each block moves in front of it, and a
                // block at the last row stops the scan.
                for (int i = dgvCommandSettingsEnkm2.RowCount - 1; i >= 0; i--)
                {
                    int j = 0;
                    if (dgvCommandSettingsEnkm2.Rows[i].Selected)
                    {
                        if (i == dgvCommandSettingsEnkm2.RowCount - 1) { break; }
                        j = i;
                        for (; j >= 0; j--)
                        {
                            if (!dgvCommandSettingsEnkm2.Rows[j].Selected) { break; }
                        }
                        DataGridViewRow row = dgvCommandSettingsEnkm2.Rows[i + 1];
                        dgvCommandSettingsEnkm2.Rows.RemoveAt(i + 1);
                        dgvCommandSettingsEnkm2.Rows.Insert(j + 1, row);

                        // The node after the block goes before node j+1, the block's first node,
                        // which the removal leaves at the same index.
                        XmlNode insert = doc["enkmConfig"]["commands"].ChildNodes[i + 1];
                        (doc["enkmConfig"]["commands"]).RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[i + 1]);
                        (doc["enkmConfig"]["commands"]).InsertBefore(insert, doc["enkmConfig"]["commands"].ChildNodes[j + 1]);

                        // The moved row lands at j+1 and is numbered j+1; the shifted block rows
                        // j+2..i+1 take their indices as numbers.
                        dgvCommandSettingsEnkm2.Rows[j + 1].HeaderCell.Value = (j + 1).ToString();
                        dgvCommandSettingsEnkm2.Rows[j + 1].Cells[0].Value = (j + 1).ToString();

                        doc["enkmConfig"]["commands"].ChildNodes[j + 1].Attributes["commandNo"].Value = (j + 1).ToString();

                        for (int j1 = j + 2; j1 <= i + 1; j1++)
                        {
                            dgvCommandSettingsEnkm2.Rows[j1].HeaderCell.Value = j1.ToString();
                            dgvCommandSettingsEnkm2.Rows[j1].Cells[0].Value = j1.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[j1].Attributes["commandNo"].Value = j1.ToString();
                        }

                        // Swapping j1 and j1+1 for j1 from i down to j+1 sends the reference to the
                        // command that was at i+1 to j+1, and raises the block's numbers by one.
                        // Example: j+1=1, i=2 turns references 1,2,3 into 2,3,1.
                        for (int j1 = i; j1 >= j + 1; j1--)
                        {
                            for (int j2 = 0; j2 < dgvAnswerSettingsEnkm2.RowCount; j2++)
                            {
                                string str = "";
                                string[] str1;
                                char[] str2 = new char[] { ',', '.' };
                                str = dgvAnswerSettingsEnkm2.Rows[j2].Cells[2].Value.ToString();
                                str1 = str.Split(str2);
                                str = "";
                                for (int j3 = 0; j3 < str1.Length; j3++)
                                {
                                    if (Convert.ToInt32(str1[j3]) == j1)
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += (Convert.ToInt32(str1[j3]) + 1).ToString();
                                    }
                                    else if (Convert.ToInt32(str1[j3]) == j1 + 1)
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += (Convert.ToInt32(str1[j3]) - 1).ToString();
                                    }
                                    else
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += str1[j3];
                                    }
                                }
                                str1 = str.Split(str2);
                                dgvAnswerSettingsEnkm2.Rows[j2].Cells[2].Value = str;
                                dgvAnswerSettingsEnkm2.Rows[j2].Cells[3].Value = str1.Length;
                            }
                        }

                        i = j;
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete) //удаление команд Delete
            {
                // If row 0 is selected, the scan breaks at once and nothing is deleted, so command
                // 0 can't be removed here.
                for (int i = 0; i < dgvCommandSettingsEnkm2.RowCount; i++)
                {
                    int j = 0;
                    if (dgvCommandSettingsEnkm2.Rows[i].Selected)
                    {
                        if (i == 0) { break; }
                        j = i;
                        for (; j < dgvCommandSettingsEnkm2.RowCount; j++)
                        {
                            if (!dgvCommandSettingsEnkm2.Rows[j].Selected) { break; }
                        }
                        // Rows are removed from the block's bottom up, so the lower indices still
                        // point at the intended rows. Each removal takes the node at the same
                        // index from enkmConfig/commands and lowers nudMaxCommandEnkm2 by one with
                        // its ValueChanged handler detached, so that handler doesn't run for these
                        // changes.
                        for (int j1 = j - 1; j1 >= i; j1--)
                        {
                            dgvCommandSettingsEnkm2.Rows.RemoveAt(j1);
                            (doc["enkmConfig"]["commands"]).RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[j1]);

                            nudMaxCommandEnkm2.ValueChanged -= nudMaxCommandEnkm2_ValueChanged;
                            nudMaxCommandEnkm2.Value -= 1;
                            nudMaxCommandEnkm2.ValueChanged += nudMaxCommandEnkm2_ValueChanged;
                        }
                        // Every row from i to the end is renumbered, because each later command
                        // has moved down by the block size.
                        for (int j1 = i; j1 < dgvCommandSettingsEnkm2.RowCount; j1++)
                        {
                            dgvCommandSettingsEnkm2.Rows[j1].HeaderCell.Value = j1.ToString();
                            dgvCommandSettingsEnkm2.Rows[j1].Cells[0].Value = j1.ToString();
                            doc["enkmConfig"]["commands"].ChildNodes[j1].Attributes["commandNo"].Value = j1.ToString();
                        }
                        // Answer references are fixed starting from the highest deleted number.
                        // References to j1 are dropped, larger ones drop by one, and smaller ones
                        // stay. Example: deleting commands 2 and 3 turns "1,3,5" into "1,4" at
                        // j1=3, then into "1,3" at j1=2.
                        for (int j1 = j - 1; j1 >= i; j1--)
                        {
                            for (int j2 = 0; j2 < dgvAnswerSettingsEnkm2.RowCount; j2++)
                            {
                                string str = "";
                                string[] str1;
                                char[] str2 = new char[] { ',', '.' };
                                str = dgvAnswerSettingsEnkm2.Rows[j2].Cells[2].Value.ToString();
                                str1 = str.Split(str2);
                                str = "";
                                for (int j3 = 0; j3 < str1.Length; j3++)
                                {
                                    if (Convert.ToInt32(str1[j3]) < j1)
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += str1[j3];
                                    }
                                    else if (Convert.ToInt32(str1[j3]) != j1)
                                    {
                                        if (str.Length > 0) str += ",";
                                        str += (Convert.ToInt32(str1[j3]) - 1).ToString();
                                    }
                                }
                                // If every reference was dropped, the list becomes "0" with a
                                // count of 1.
                                if (str == "")
                                {
                                    dgvAnswerSettingsEnkm2.Rows[j2].Cells[2].Value = "0";
                                    dgvAnswerSettingsEnkm2.Rows[j2].Cells[3].Value = "1";
                                }
                                else
                                {
                                    str1 = str.Split(str2);
                                    dgvAnswerSettingsEnkm2.Rows[j2].Cells[2].Value = str;
                                    dgvAnswerSettingsEnkm2.Rows[j2].Cells[3].Value = str1.Length;
                                }
                            }
                        }

                        i = j;
                    }
                }
            }
        }
        #endregion
        #region DataGridView - Ответы -> ENKM_2
        //Сдвиг ответов вверх и вниз, удаление, ENKM_2
        private void dgvAnswerSettingsEnkm2_KeyDown(object sender, KeyEventArgs e)
        {
            // Performs the same moves and deletion as the command grid, on enkmConfig/answers with
            // a zero-based answerNo, but rewrites no references elsewhere.
            e.Handled = true;

            if (e.Control && e.KeyCode == Keys.Up) //Ответы Ctrl+Up
            {
                for (int i = 0; i < dgvAnswerSettingsEnkm2.RowCount; i++)
                {
                    int j = 0;
                    if (dgvAnswerSettingsEnkm2.Rows[i].Selected)
                    {
                        if (i == 0) { break; }
                        j = i;
                        for (; j < dgvAnswerSettingsEnkm2.RowCount; j++)
                        {
                            if (!dgvAnswerSettingsEnkm2.Rows[j].Selected) { break; }
                        }
                        // Example: rows 0-3 with row 2 selected give i=2 and j=3; row 1 moves to
                        // index 2, and the rows, in the order 0,2,1,3, are renumbered 0,1,2,3.
                        DataGridViewRow row = dgvAnswerSettingsEnkm2.Rows[i - 1];
                        dgvAnswerSettingsEnkm2.Rows.RemoveAt(i - 1);
                        dgvAnswerSettingsEnkm2.Rows.Insert(j - 1, row);

                        XmlNode insert = doc["enkmConfig"]["answers"].ChildNodes[i - 1];
                        (doc["enkmConfig"]["answers"]).RemoveChild(doc["enkmConfig"]["answers"].ChildNodes[i - 1]);
                        (doc["enkmConfig"]["answers"]).InsertAfter(insert, doc["enkmConfig"]["answers"].ChildNodes[j - 2]);

                        dgvAnswerSettingsEnkm2.Rows[j - 1].HeaderCell.Value = (j - 1).ToString();
                        dgvAnswerSettingsEnkm2.Rows[j - 1].Cells[0].Value = (j - 1).ToString();

                        doc["enkmConfig"]["answers"].ChildNodes[j - 1].Attributes["answerNo"].Value = (j - 1).ToString();

                        for (int j1 = i - 1; j1 < j - 1; j1++)
                        {
                            dgvAnswerSettingsEnkm2.Rows[j1].HeaderCell.Value = j1.ToString();
                            dgvAnswerSettingsEnkm2.Rows[j1].Cells[0].Value = j1.ToString();
                            doc["enkmConfig"]["answers"].ChildNodes[j1].Attributes["answerNo"].Value = j1.ToString();
                        }

                        i = j;
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.Down)  //Ответы Ctrl+Down
            {
                for (int i = dgvAnswerSettingsEnkm2.RowCount - 1; i >= 0; i--)
                {
                    int j = 0;
                    if (dgvAnswerSettingsEnkm2.Rows[i].Selected)
                    {
                        // A block that touches the last row stops the scan, so that block and
                        // every selected block above it stay in place.
                        if (i == dgvAnswerSettingsEnkm2.RowCount - 1) { break; }
                        j = i;
                        for (; j >= 0; j--)
                        {
                            if (!dgvAnswerSettingsEnkm2.Rows[j].Selected) { break; }
                        }
                        DataGridViewRow row = dgvAnswerSettingsEnkm2.Rows[i + 1];
                        dgvAnswerSettingsEnkm2.Rows.RemoveAt(i + 1);
                        dgvAnswerSettingsEnkm2.Rows.Insert(j + 1, row);

                        XmlNode insert = doc["enkmConfig"]["answers"].ChildNodes[i + 1];
                        (doc["enkmConfig"]["answers"]).RemoveChild(doc["enkmConfig"]["answers"].ChildNodes[i + 1]);
                        (doc["enkmConfig"]["answers"]).InsertBefore(insert, doc["enkmConfig"]["answers"].ChildNodes[j + 1]);

                        dgvAnswerSettingsEnkm2.Rows[j + 1].HeaderCell.Value = (j + 1).ToString();
                        dgvAnswerSettingsEnkm2.Rows[j + 1].Cells[0].Value = (j + 1).ToString();

                        doc["enkmConfig"]["answers"].ChildNodes[j + 1].Attributes["answerNo"].Value = (j + 1).ToString();

                        for (int j1 = j + 2; j1 <= i + 1; j1++)
                        {
                            dgvAnswerSettingsEnkm2.Rows[j1].HeaderCell.Value = j1.ToString();
                            dgvAnswerSettingsEnkm2.Rows[j1].Cells[0].Value = j1.ToString();
                            doc["enkmConfig"]["answers"].ChildNodes[j1].Attributes["answerNo"].Value = j1.ToString();
                        }

                        i = j;
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete) //удаление ответов Delete
            {
                for (int i = 0; i < dgvAnswerSettingsEnkm2.RowCount; i++)
                {
                    int j = 0;
                    if (dgvAnswerSettingsEnkm2.Rows[i].Selected)
                    {
                        // If row 0 is selected, the scan breaks at once and no answer is deleted.
                        if (i == 0) { break; }
                        j = i;
                        for (; j < dgvAnswerSettingsEnkm2.RowCount; j++)
                        {
                            if (!dgvAnswerSettingsEnkm2.Rows[j].Selected) { break; }
                        }
                        // Rows are removed bottom up together with the node at the same index, and
                        // nudMaxAnswerEnkm2 drops by one per row with its ValueChanged handler
                        // detached.
                        for (int j1 = j - 1; j1 >= i; j1--)
                        {
                            dgvAnswerSettingsEnkm2.Rows.RemoveAt(j1);
                            (doc["enkmConfig"]["answers"]).RemoveChild(doc["enkmConfig"]["answers"].ChildNodes[j1]);

                            nudMaxAnswerEnkm2.ValueChanged -= nudMaxAnswerEnkm2_ValueChanged;
                            nudMaxAnswerEnkm2.Value -= 1;
                            nudMaxAnswerEnkm2.ValueChanged += nudMaxAnswerEnkm2_ValueChanged;
                        }
                        // Every later row moved down by the block size, so numbering restarts from
                        // i to the end of the grid.
                        for (int j1 = i; j1 < dgvAnswerSettingsEnkm2.RowCount; j1++)
                        {
                            dgvAnswerSettingsEnkm2.Rows[j1].HeaderCell.Value = j1.ToString();
                            dgvAnswerSettingsEnkm2.Rows[j1].Cells[0].Value = j1.ToString();
                            doc["enkmConfig"]["answers"].ChildNodes[j1].Attributes["answerNo"].Value = j1.ToString();
                        }

                        i = j;
                    }
                }
            }
        }

        /// <summary>
        /// A column 1 edit writes the text's length to cell 6. A column 2 edit writes to cell 3 the
        /// number of entries separated by ',' or '.', so "1,2.5" gives "3"; an empty text still
        /// counts 1, because Split returns one empty entry.
        /// </summary>
        private void dgvAnswerSettingsEnkm2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (dgvAnswerSettingsEnkm2.CurrentCell != null)
                {
                    dgvAnswerSettingsEnkm2.Rows[e.RowIndex].Cells[6].Value = dgvAnswerSettingsEnkm2.Rows[e.RowIndex].Cells[1].Value.ToString().Length.ToString();
                }
            }
            else if (e.ColumnIndex == 2)
            {
                if (dgvAnswerSettingsEnkm2.CurrentCell != null)
                {
                    string str = "";
                    string[] str1;
                    char[] str2 = new char[] { ',', '.' };
                    str = dgvAnswerSettingsEnkm2.Rows[e.RowIndex].Cells[2].Value.ToString();
                    str1 = str.Split(str2);
                    dgvAnswerSettingsEnkm2.Rows[e.RowIndex].Cells[3].Value = str1.Length.ToString();
                }
            }
        }
        #endregion
        #region DataGridView - Ответы
        /// <summary>
        /// Same as the ENKM_2 answers, but the length goes in cell 5 and the count in cell 4.
        /// </summary>
        private void dgvAnswerSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (dgvAnswerSettings.CurrentCell != null)
                {
                    dgvAnswerSettings.Rows[e.RowIndex].Cells[5].Value = dgvAnswerSettings.Rows[e.RowIndex].Cells[1].Value.ToString().Length.ToString();
                }
            }
            else if (e.ColumnIndex == 2)
            {
                if (dgvAnswerSettings.CurrentCell != null)
                {
                    // Example: "4.7" splits into two entries, so cell 4 shows "2".
                    string str = "";
                    string[] str1;
                    char[] str2 = new char[] { ',', '.' };
                    str = dgvAnswerSettings.Rows[e.RowIndex].Cells[2].Value.ToString();
                    str1 = str.Split(str2);
                    dgvAnswerSettings.Rows[e.RowIndex].Cells[4].Value = str1.Length.ToString();
                }
            }
        }
        #endregion
        #region DataGridView - Команды
        /// <summary>
        /// Works the same as the ENKM_2 command handler, but for dgvCommandSettings: a column 1
        /// edit writes the CommandComments text for the new value to cell 2 and the value's length
        /// to cell 4.
        /// </summary>
        private void dgvCommandSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (dgvCommandSettings.CurrentCell != null)
                {
                    dgvCommandSettings.Rows[e.RowIndex].Cells[2].Value = CommandComments(dgvCommandSettings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    dgvCommandSettings.Rows[e.RowIndex].Cells[4].Value = dgvCommandSettings.Rows[e.RowIndex].Cells[1].Value.ToString().Length.ToString();
                }
            }
        }
        #endregion
        #endregion
    }
}
