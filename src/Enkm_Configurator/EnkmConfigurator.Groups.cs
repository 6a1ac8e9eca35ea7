using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;


using Transport.RS232;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        #region GroupEnkm

        /// <summary>
        /// Inserts a new group at grid position iRow from an eight-field row and builds its XML
        /// subtree, with one channel entry per child of enkmConfig/channels. Fields 0, 1, 2, 4, 5
        /// and 6 fill the title, sign, type and the three algorithm columns. The XML attributes are
        /// then read back from grid cells by index, so they carry what the grid holds after the
        /// title has been made unique. No device reference is shifted here; GroupRenumerationEnkm
        /// takes a start number and a step for that.
        /// </summary>
        private void GroupAddEnkm(int iRow, string [] row)
        {
            // Rows of any other length are ignored silently, with no message.
            if (row.Length != 8) return;            
            // The grid is capped at 62 rows; at 62 or more the user gets an error and nothing is
            // inserted into the grid or the XML.
            if (dgvGroupSettingsEnkm2.RowCount >= 62) MessageBox.Show("Количество групп не должно превышать 62", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else 
            {
                // An empty row is inserted first so the cells below can be filled by index and
                // column name. Cell 0 and dgGroupID both get the zero-based position, and the
                // header shows it plus one, e.g. iRow 4 gives ID 4 and header "5".
                dgvGroupSettingsEnkm2.Rows.Insert(iRow, new object[] { });
                dgvGroupSettingsEnkm2.Rows[iRow].Cells[1].Selected = true;
                dgvGroupSettingsEnkm2.Rows[iRow].Cells[0].Value = iRow;
                dgvGroupSettingsEnkm2.Rows[iRow].HeaderCell.Value = (iRow + 1).ToString();
                dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupID"].Value = iRow;
                dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupTitle"].Value = row[0];
                dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupSign"].Value = row[1];
                dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupType"].Value = row[2];
                dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupAbsAlg"].Value = row[4];
                dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupOtnAlg"].Value = row[5];
                dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupLimAlg"].Value = row[6];
                // Makes the new title unique ignoring case: each other row whose title equals it
                // appends one underscore to the new title, e.g. "Pump" next to "pump" becomes
                // "Pump_". The loop stops before the grid's last row and compares against the
                // title as changed so far.
                for (int i = 0; i < dgvGroupSettingsEnkm2.RowCount - 1; i++)
                {
                    if (dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupTitle"].Value != null && i != iRow)
                    {
                        if (dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupTitle"].Value.ToString().ToLower() == dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupTitle"].Value.ToString().ToLower())
                        {
                            DataGridViewCell item = dgvGroupSettingsEnkm2.Rows[iRow].Cells["dgGroupTitle"];
                            item.Value += "_";
                        }
                    }
                }
                // Every element and attribute is created up front. The repeated AppendChild(group)
                // chains below re-append a node that is already the last child, which leaves it in
                // place and returns it, so each chain only reaches the node to set one more
                // attribute.
                XmlElement group = doc.CreateElement("group");
                XmlElement descriptor = doc.CreateElement("descriptor");
                XmlAttribute groupNo = doc.CreateAttribute("groupNo");
                XmlAttribute note = doc.CreateAttribute("note");
                XmlAttribute signAttribute = doc.CreateAttribute("sign");
                XmlAttribute type = doc.CreateAttribute("type");
                XmlAttribute relAlg = doc.CreateAttribute("relAdaptivAlg");
                XmlAttribute fixEnergyTime = doc.CreateAttribute("fixEnergyTime");
                XmlAttribute absAlg = doc.CreateAttribute("absAdaptivAlg");
                XmlAttribute limAlg = doc.CreateAttribute("limAdaptivAlg");
                XmlElement channels = doc.CreateElement("channels");
                // The first call attaches the group as the last child of enkmConfig/groups;
                // groupNo and note come from cells 0 and 1, with only groupNo lower-cased.
                doc["enkmConfig"]["groups"].AppendChild(group).Attributes.Append(groupNo).Value = dgvGroupSettingsEnkm2.Rows[iRow].Cells[0].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(group).Attributes.Append(note).Value = dgvGroupSettingsEnkm2.Rows[iRow].Cells[1].Value.ToString();
                // Descriptor attributes: sign from cell 2, type fixed at "0", the three
                // adaptive-algorithm attributes from cells 5, 6 and 7, and fixEnergyTime as the
                // lower-cased "false".
                doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(signAttribute).Value = dgvGroupSettingsEnkm2.Rows[iRow].Cells[2].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(type).Value = "0";
                doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(relAlg).Value = dgvGroupSettingsEnkm2.Rows[iRow].Cells[6].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(fixEnergyTime).Value = false.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(absAlg).Value = dgvGroupSettingsEnkm2.Rows[iRow].Cells[5].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(limAlg).Value = dgvGroupSettingsEnkm2.Rows[iRow].Cells[7].Value.ToString().ToLower();
                // The channels element is attached before the loop so each channel can be appended
                // under it.
                doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels);
                // One channel subtree per child of enkmConfig/channels, numbered from 1 (k 0 gives
                // channelNo "1"). Each gets the same defaults: TI "1" everywhere, deltaAbs 65535,
                // deltaRel 100, bounds 0 to 65535, transmit minute 1 and shift 0, and every
                // enabled flag off.
                for (int k = 0; k < doc["enkmConfig"]["channels"].ChildNodes.Count; k++)
                {
                    XmlElement channel = doc.CreateElement("channel");
                    XmlAttribute channelNo = doc.CreateAttribute("channelNo");
                    XmlElement config = doc.CreateElement("config");
                    XmlAttribute query100101TI = doc.CreateAttribute("query100101TI");
                    XmlAttribute queryTI = doc.CreateAttribute("queryTI");
                    XmlAttribute adaptiveTI = doc.CreateAttribute("TI");
                    XmlAttribute periodicTI = doc.CreateAttribute("TI");
                    XmlAttribute backgoundTI = doc.CreateAttribute("TI");
                    XmlAttribute requestTI = doc.CreateAttribute("TI");
                    XmlAttribute queryEnabled = doc.CreateAttribute("enabled");
                    XmlAttribute adaptiveEnabled = doc.CreateAttribute("enabled");
                    XmlAttribute periodicEnabled = doc.CreateAttribute("enabled");
                    XmlAttribute backgoundEnabled = doc.CreateAttribute("enabled");
                    XmlElement adaptiveAlg = doc.CreateElement("adaptivAlg");
                    XmlAttribute deltaAbs = doc.CreateAttribute("deltaAbs");
                    XmlAttribute deltaRel = doc.CreateAttribute("deltaRel");
                    XmlElement bounds = doc.CreateElement("bounds");
                    XmlAttribute lower = doc.CreateAttribute("lower");
                    XmlAttribute upper = doc.CreateAttribute("upper");
                    XmlElement periodicAlg = doc.CreateElement("periodicAlg");
                    XmlElement transmit = doc.CreateElement("timeTransmit");
                    XmlAttribute minute = doc.CreateAttribute("minute");
                    XmlAttribute shift = doc.CreateAttribute("shift");
                    XmlElement backgndAlg = doc.CreateElement("backgndAlg");
                    XmlElement query100 = doc.CreateElement("query100");
                    XmlElement query101 = doc.CreateElement("query101");
                    XmlElement request = doc.CreateElement("request_100_101");                                                                               
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).Attributes.Append(channelNo).Value = (k+1).ToString();
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).Attributes.Append(queryTI).Value = "1";
                    // Major version "0" (text before the first dot of enkmVersion, e.g. "0.9")
                    // stores this TI as config@query100101TI. Any other major version gets a
                    // request_100_101 child with TI "1" and enabled "0" instead.
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0") doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).Attributes.Append(query100101TI).Value = "1";
                    else
                    {
                        doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(request).Attributes.Append(requestTI).Value = "1";
                        doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(request).Attributes.Append(queryEnabled).Value = "0";
                    }
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(adaptiveAlg).Attributes.Append(deltaAbs).Value = 65535.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(adaptiveAlg).Attributes.Append(deltaRel).Value = 100.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(adaptiveAlg).Attributes.Append(adaptiveTI).Value = "1";
                    // The enabled flags follow the same version split: version 0 writes "false",
                    // others write "0".
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0") doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(adaptiveAlg).Attributes.Append(adaptiveEnabled).Value = false.ToString().ToLower();
                    else doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(adaptiveAlg).Attributes.Append(adaptiveEnabled).Value = "0";
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(adaptiveAlg).AppendChild(bounds).Attributes.Append(upper).Value = 65535.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(adaptiveAlg).AppendChild(bounds).Attributes.Append(lower).Value = 0.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).Attributes.Append(periodicTI).Value = "1";
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0") doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).Attributes.Append(periodicEnabled).Value = false.ToString().ToLower();
                    else doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).Attributes.Append(periodicEnabled).Value = "0";
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).AppendChild(transmit).Attributes.Append(minute).Value = 1.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).AppendChild(transmit).Attributes.Append(shift).Value = 0.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(backgndAlg).Attributes.Append(backgoundTI).Value = "1";
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0") doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(backgndAlg).Attributes.Append(backgoundEnabled).Value = false.ToString().ToLower();
                    else doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(config).AppendChild(backgndAlg).Attributes.Append(backgoundEnabled).Value = "0";
                    // query100 and query101 are added empty as children of the channel, after
                    // config.
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(query100);
                    doc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels).AppendChild(channel).AppendChild(query101);
                }
                // The new group was appended last; this moves it before the node currently at
                // index iRow so the XML order matches the grid, e.g. with groups 0..3 and iRow 1
                // the new node ends up second. The groupNo values of the other groups are not
                // rewritten here.
                doc["enkmConfig"]["groups"].InsertBefore(doc["enkmConfig"]["groups"].ChildNodes[doc["enkmConfig"]["groups"].ChildNodes.Count - 1], doc["enkmConfig"]["groups"].ChildNodes[iRow]);
            }
        }

        /// <summary>
        /// Deletes every selected grid row after confirmation, together with its XML group and
        /// every device entry that points at it, then renumbers what remains. Rows are walked from
        /// the bottom so the indices of rows still to be processed do not move, and grid row i and
        /// groups child i stay the same group throughout.
        /// </summary>
        private void GroupDeleteEnkm()
        {
            DialogResult result = MessageBox.Show("Удалить данные группы?", "Внимание", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Anything other than OK leaves grid and XML unchanged.
            if (result == DialogResult.OK)
            {
                // deletedGroups counts the selected rows and drops by one per deletion, so the
                // second loop stops once that many rows are gone.
                int deletedGroups = 0;
            
                for (int i = dgvGroupSettingsEnkm2.RowCount - 1; i >= 0; i--)                
                {
                    if (dgvGroupSettingsEnkm2.Rows[i].Selected) deletedGroups++;
                }

                for (int i = dgvGroupSettingsEnkm2.RowCount-1; i >= 0; i--)
                {
                    if (dgvGroupSettingsEnkm2.Rows[i].Selected)
                    {
                        if (deletedGroups == 0) break;

                        dgvGroupSettingsEnkm2.Rows.RemoveAt(i);

                        // XML child i is removed right after grid row i, which depends on both
                        // lists sharing the same order.
                        doc["enkmConfig"]["groups"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[i]);

                        for (int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes.Count; j++)
                        {
                            for (int k = 0; k < doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes.Count; k++)
                            {
                                // Walked backwards because matches are removed in place. A
                                // reference equal to i is dropped, and one above i moves down by
                                // one, e.g. after deleting group 2, references 3 and 5 become 2
                                // and 4 while 1 stays.
                                for (int l = doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[k].ChildNodes.Count-1; l >=0 ; l--)
                                {
                                    if (Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[k].ChildNodes[l]["encsAddress"].Attributes["group"].Value) == i)
                                    {
                                        doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[k].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[k].ChildNodes[l]);
                                    }
                                    else if (Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[k].ChildNodes[l]["encsAddress"].Attributes["group"].Value) > i)
                                        doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[k].ChildNodes[l]["encsAddress"].Attributes["group"].Value = ( Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[k].ChildNodes[l]["encsAddress"].Attributes["group"].Value) -1).ToString();
                                }                                                                
                            }
                        }                     
                        deletedGroups--;
                    }
                }

                // Renumbers all remaining groups by position: groupNo, dgGroupID and the one-based
                // header. After deleting groups 1 and 3 of 0..4 the rows read 0, 1, 2, matching
                // the references already decremented above.
                for (int i = 0; i < dgvGroupSettingsEnkm2.RowCount; i++)
                {
                    doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value = i.ToString();

                    dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupID"].Value = i.ToString();

                    dgvGroupSettingsEnkm2.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
            }
        }
        
        /// <summary>
        /// Add button handler; calls GroupAddEnkm with no arguments.
        /// </summary>
        private void btnAddGroupInEnkm_Click(object sender, EventArgs e)
        {
            GroupAddEnkm();
        }

        private void btnDeleteGroupInEnkm_Click(object sender, EventArgs e)
        {
            GroupDeleteEnkm();
        }

        /// <summary>
        /// Saves the value before editing so CellEndEdit can restore or compare it: columns 0 and 1
        /// share IDgroup, and column 3 uses TypeGroup.
        /// </summary>
        private void dgvGroupSettingsEnkm2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1) 
            {
                IDgroup = dgvGroupSettingsEnkm2.CurrentCell.Value.ToString();
            }
            else if (e.ColumnIndex == 3)
            { 
                TypeGroup = dgvGroupSettingsEnkm2.CurrentCell.Value.ToString();
            }
        }

        /// <summary>
        /// Validates or applies a committed edit per column, using the values saved by
        /// CellBeginEdit.
        /// </summary>
        private void dgvGroupSettingsEnkm2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                if (dgvGroupSettingsEnkm2.CurrentCell != null)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // Column 0 accepts no Latin a–z or Cyrillic а–я letter and no space. The
                        // lower-cased text is matched against [a-zа-я ], and on a match or an
                        // empty cell the old value in IDgroup comes back. Digits and other symbols
                        // pass, e.g. "12" is kept and "1a" is reverted.
                        if (dgvGroupSettingsEnkm2.CurrentCell.Value == null || System.Text.RegularExpressions.Regex.IsMatch(dgvGroupSettingsEnkm2.CurrentCell.Value.ToString().ToLower(), @"[a-zа-я ]")) dgvGroupSettingsEnkm2.CurrentCell.Value = IDgroup;
                    }
                    else
                    {
                        // Column 1 must be unique ignoring case among all other rows. A blank
                        // entry or a duplicate, e.g. "North" when "north" exists, shows a warning
                        // and restores the value saved in IDgroup.
                        for (int i = 0; i < dgvGroupSettingsEnkm2.RowCount; i++)
                        {
                            if ( dgvGroupSettingsEnkm2.Rows[i].Cells[e.ColumnIndex].Value != null && dgvGroupSettingsEnkm2.CurrentRow.Index != i)
                            {
                                if (dgvGroupSettingsEnkm2.CurrentCell.Value == null || dgvGroupSettingsEnkm2.CurrentCell.Value.ToString().ToLower() == dgvGroupSettingsEnkm2.Rows[i].Cells[e.ColumnIndex].Value.ToString().ToLower()) 
                                {
                                    MessageBox.Show("Такая группа уже существует!", "Внимание");
                                    dgvGroupSettingsEnkm2.CurrentCell.Value = IDgroup;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == 2)
            {
                // Any committed edit in column 2 drops every device entry whose encsAddress@group
                // equals this row index, without comparing old and new values. The inner walk runs
                // backwards because entries are removed while iterating.
                if (dgvGroupSettingsEnkm2.CurrentCell != null) 
                {
                    for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                    {
                        for (int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j++)
                        {
                            for (int k = doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes.Count - 1; k >= 0; k--)
                            {
                                if (Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes[k]["encsAddress"].Attributes["group"].Value) == e.RowIndex)
                                {
                                    doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes[k]);
                                }
                            }
                        }
                    }                         
                }
            }
            else if (e.ColumnIndex == 3)
            {
                if (dgvGroupSettingsEnkm2.CurrentCell != null)
                {
                    // Only a real change of type is applied; an edit that keeps the text saved in
                    // TypeGroup does nothing.
                    if (dgvGroupSettingsEnkm2.CurrentCell.Value.ToString() != TypeGroup.ToString())
                    {
                        // Type and Value are parallel arrays: the entry found in Type selects the
                        // TI string at the same position, e.g. the third entry yields "11". The
                        // cell must hold one of the four entries for Value[indexTI] to stay in
                        // range.
                        string[] Type = new string[] { "ТС", "Дискретная информ.", "Масштаб. сумма", "Инт. сумма" };
                        string[] Value = new string[] { "1", "5", "11", "15" };

                        int indexTI = 0;
                        for (indexTI = 0; indexTI < Type.Length; indexTI++)
                        {
                            if (Type[indexTI] == dgvGroupSettingsEnkm2.CurrentCell.Value.ToString())
                            {
                                break;
                            }
                        }

                        for (int k = 0; k < doc["enkmConfig"]["channels"].ChildNodes.Count; k++) // set queryTI, request_100_101.request_TI, adaptivAlg.TI, periodic algТI, backgndAlg.TI
                        {
                            // Groups and channels are indexed by position: ChildNodes[e.RowIndex]
                            // is this row's group, and its channel list is taken to be as long as
                            // enkmConfig/channels.
                            doc["enkmConfig"]["groups"].ChildNodes[e.RowIndex]["channels"].ChildNodes[k]["config"].Attributes["queryTI"].Value = Value[indexTI];
                            // Version 0 keeps this TI as the query100101TI attribute of config (see
                            // GroupAddEnkm), other versions as TI of the request_100_101 element.
                            if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0") doc["enkmConfig"]["groups"].ChildNodes[e.RowIndex]["channels"].ChildNodes[k]["config"].Attributes["query100101TI"].Value = Value[indexTI];
                            else doc["enkmConfig"]["groups"].ChildNodes[e.RowIndex]["channels"].ChildNodes[k]["config"]["request_100_101"].Attributes["TI"].Value = Value[indexTI];
                            doc["enkmConfig"]["groups"].ChildNodes[e.RowIndex]["channels"].ChildNodes[k]["config"]["adaptivAlg"].Attributes["TI"].Value = Value[indexTI];
                            doc["enkmConfig"]["groups"].ChildNodes[e.RowIndex]["channels"].ChildNodes[k]["config"]["periodicAlg"].Attributes["TI"].Value = Value[indexTI];
                            doc["enkmConfig"]["groups"].ChildNodes[e.RowIndex]["channels"].ChildNodes[k]["config"]["backgndAlg"].Attributes["TI"].Value = Value[indexTI];

                            // Device entries pointing at this group are removed once its type
                            // changes, walked backwards as they are deleted. The walk runs inside
                            // the channel loop, so passes after the first find nothing left to
                            // remove.
                            for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                            {
                                for (int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j++)
                                {
                                    for (int l = doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes.Count - 1; l >= 0; l--)
                                    {
                                        if (Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes[l]["encsAddress"].Attributes["group"].Value) == e.RowIndex)
                                        {
                                            doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes[l]);
                                        }
                                    }
                                }
                            }
                        }                   
                    }
                }
            }
        }

        private void dgvGroupSettingsEnkm2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shifts every device reference with a group number of oldGroupNo or above by stepPlus,
        /// then renumbers all grid rows and their XML groups by position. For example, oldGroupNo 3
        /// with stepPlus 1 turns references 3 and 5 into 4 and 6 and leaves 2; a negative step
        /// shifts down instead. The second loop needs the groups list to have at least as many
        /// children as the grid has rows.
        /// </summary>
        private void GroupRenumerationEnkm(int oldGroupNo, int stepPlus)
        {
            for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
            {
                for (int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j++)
                {
                    for (int k = 0; k < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes.Count; k++)
                    {
                        int currenNodeGroupNo = Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes[k]["encsAddress"].Attributes["group"].Value);
                        if (currenNodeGroupNo >= oldGroupNo)
                        {
                            doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].ChildNodes[k]["encsAddress"].Attributes["group"].Value = (currenNodeGroupNo + stepPlus).ToString();
                        }
                    }
                }
            }

            for (int i = 0; i < dgvGroupSettingsEnkm2.RowCount; i++)
            {
                doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value = i.ToString();

                dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupID"].Value = i.ToString();

                dgvGroupSettingsEnkm2.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Moves each block of consecutive selected rows up by one by taking the row just above the
        /// block and reinserting it just below, in the grid and in the XML, then fixes numbers and
        /// device references. If row 0 is selected nothing is moved at all, since it is the first
        /// selected row met.
        /// </summary>
        private void GroupUpEnkm()
        {
            for (int i = 0; i < dgvGroupSettingsEnkm2.RowCount; i++)
            {
                int j = 0;
                if (dgvGroupSettingsEnkm2.Rows[i].Selected)
                {
                    if (i == 0) return;
                    // j scans from i to the first unselected row (or RowCount), so the block is
                    // rows i to j-1, e.g. rows 2 and 3 selected in 0..4 give i 2 and j 4.
                    j = i;

                    for (; j < dgvGroupSettingsEnkm2.RowCount; j++)
                    {
                        if (!dgvGroupSettingsEnkm2.Rows[j].Selected)
                        {
                            break;
                        }
                    }

                    // After RemoveAt(i-1) the block sits at i-1..j-2, so inserting at j-1 puts the
                    // former upper neighbour right below it; in the example the order becomes 0,
                    // 2, 3, 1, 4.
                    DataGridViewRow rowTemp = dgvGroupSettingsEnkm2.Rows[i - 1];
                    dgvGroupSettingsEnkm2.Rows.RemoveAt(i - 1);
                    dgvGroupSettingsEnkm2.Rows.Insert(j - 1, rowTemp);

                    // The XML mirrors the grid: after the removal, ChildNodes[j-2] is the block's
                    // last group, and inserting after it places the moved group below the block.
                    XmlNode nodeTemp = doc["enkmConfig"]["groups"].ChildNodes[i - 1];
                    doc["enkmConfig"]["groups"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[i - 1]);
                    doc["enkmConfig"]["groups"].InsertAfter(nodeTemp, doc["enkmConfig"]["groups"].ChildNodes[j - 2]);

                    // Only rows i-1 to j-1 changed position, so only they get new numbers: the
                    // moved row becomes j-1, each block row takes its index k, and the header is
                    // one higher.
                    dgvGroupSettingsEnkm2.Rows[j - 1].Cells[0].Value = (j - 1).ToString();
                    dgvGroupSettingsEnkm2.Rows[j - 1].HeaderCell.Value = (Convert.ToUInt16(dgvGroupSettingsEnkm2.Rows[j - 1].Cells[0].Value) + 1).ToString();
                    doc["enkmConfig"]["groups"].ChildNodes[j - 1].Attributes["groupNo"].Value = (j - 1).ToString();

                    for (int k = i - 1; k < j - 1; k++)
                    {
                        dgvGroupSettingsEnkm2.Rows[k].Cells[0].Value = k.ToString();
                        dgvGroupSettingsEnkm2.Rows[k].HeaderCell.Value = (Convert.ToUInt16(dgvGroupSettingsEnkm2.Rows[k].Cells[0].Value) + 1).ToString();
                        doc["enkmConfig"]["groups"].ChildNodes[k].Attributes["groupNo"].Value = k.ToString();
                    }

                    // Device references follow the move: the moved group i-1 becomes j-1, and each
                    // block group n in i..j-1 becomes n-1, so in the example references 1, 2 and 3
                    // become 3, 1 and 2. Checking i-1 first in the if/else stops a reference that
                    // has just become j-1 from also being shifted down.
                    for (int k = 0; k < doc["enkmConfig"]["ports"].ChildNodes.Count; k++)
                    {
                        for (int l = 0; l < doc["enkmConfig"]["ports"].ChildNodes[k]["devices"].ChildNodes.Count; l++)
                        {
                            for (int m = 0; m < doc["enkmConfig"]["ports"].ChildNodes[k]["devices"].ChildNodes[l].ChildNodes.Count; m++)
                            {
                                if (Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[k]["devices"].ChildNodes[l].ChildNodes[m]["encsAddress"].Attributes["group"].Value) == (i - 1))
                                {
                                    doc["enkmConfig"]["ports"].ChildNodes[k]["devices"].ChildNodes[l].ChildNodes[m]["encsAddress"].Attributes["group"].Value = (j - 1).ToString();
                                }
                                else
                                {
                                    for (int n = i; n < j; n++)
                                    {
                                        if (Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[k]["devices"].ChildNodes[l].ChildNodes[m]["encsAddress"].Attributes["group"].Value) == n)
                                        {
                                            doc["enkmConfig"]["ports"].ChildNodes[k]["devices"].ChildNodes[l].ChildNodes[m]["encsAddress"].Attributes["group"].Value = (n - 1).ToString();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Continues after the block: with the loop's increment the next row checked is
                    // j+1, since row j is the unselected row that ended the block.
                    i = j;
                }
            }
        }
        #endregion
    }
}
