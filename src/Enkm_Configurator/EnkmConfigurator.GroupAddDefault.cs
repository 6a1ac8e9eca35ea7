/*
 * Handles three jobs on the configurator form: exporting the selected tree object as a HEX file,
 * keeping the group grid's editable cells and up/down buttons in step with the current row, and
 * appending a new group both as a grid row and as a "group" element in the XML document. The
 * export path computes a default file name from the tree depth, shows the save dialog, then
 * chooses one binary builder by EnkmVersion.id_device and subver_microprogramms and hands its
 * result to CreateHEX. GroupAddEnkm fills the new grid row first and then reads those cells back
 * into XML attributes, so the cell defaults must be in place before the XML part runs. The type
 * "ТС" gets the same locked cells and values from the current-cell handler and from GroupAddEnkm.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Size = System.Drawing.Size;
using Transport.RS232;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Enkms.Structurs;

namespace Enkm_Configurator
{
    /// <summary>
    /// Конфигуратор Энкм
    /// </summary>
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the "create HEX" menu item for the node selected in treeViewObject. Nothing
        /// happens when no node is selected or the node's ImageIndex is -1 or 0; otherwise the user
        /// picks a target file and one of five binary builders is written to it.
        /// </summary>
        private void cmsiEnkmCreateHex_Click(object sender, EventArgs e)
        {
            // Focuses the tree before reading SelectedNode, so the node the user sees as selected
            // is the one the export works on.
            treeViewObject.Focus();
            if (treeViewObject.SelectedNode != null)
            {
                if (treeViewObject.SelectedNode.ImageIndex != -1 && treeViewObject.SelectedNode.ImageIndex != 0)
                {
                    // FullPath is split on a backslash, the TreeView default path separator, so
                    // strs holds the node texts from the root down to the selected node.
                    string[] strs = treeViewObject.SelectedNode.FullPath.Split(new char[] { '\\' });
                    // beforeSelect is called with the result of ReloadXml(false) before anything
                    // else is computed; EnkmVersion is read only after this call returns, when the
                    // builder is chosen.
                    beforeSelect(EnkmVersion, ReloadXml(false), false);
                    string str = "ЭНКМ";
                    // The default file name is taken from the nearest node, at most two levels up,
                    // whose ImageIndex is 1. Example: for path "Root\A\Dev\Item" where Dev has
                    // ImageIndex 1 and Item is selected, the parent branch takes strs[Length-2]
                    // and gives "Dev.hex". If neither the node, its parent nor its grandparent has
                    // ImageIndex 1, the name stays "ЭНКМ".
                    if (treeViewObject.SelectedNode.ImageIndex != 1)
                    {
                        if (treeViewObject.SelectedNode.Parent.ImageIndex != 1)
                        {
                            str = (treeViewObject.SelectedNode.Parent.Parent.ImageIndex != 1 ? "ЭНКМ" : string.Concat(strs[strs.Length - 3], ".hex"));
                        } else
                        {
                            str = string.Concat(strs[strs.Length - 2], ".hex");
                        }
                    } else
                    {
                        str = string.Concat(strs[strs.Length - 1], ".hex");
                    }
                    saveFile.FileName = str;
                    saveFile.DefaultExt = "*.hex";
                    saveFile.Filter = "HEX Files|*.hex";
                    // A cancelled dialog and an empty file name are handled alike: only the
                    // warning is shown and no file is written.
                    if ((saveFile.ShowDialog() != DialogResult.OK ? true : saveFile.FileName.Length <= 0))
                    {
                        MessageBox.Show(this, "Выберите ЭНКМ", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    } else
                    {
                        try
                        {
                            // Rebuilds the folder of the chosen file so the next dialog opens
                            // there. The name is split on both slash kinds but rejoined with
                            // backslashes and keeps a trailing one, e.g. "C:\out/a.hex" gives
                            // "C:\out\".
                            string[] strArray = saveFile.FileName.Split(new char[] { '\\', '/' });
                            string str1 = "";
                            for (int i = 0; i < strArray.Length - 1; i++)
                            {
                                str1 = string.Concat(str1, strArray[i], "\\");
                            }
                            saveFile.InitialDirectory = str1;
                        } catch
                        {
                            // If building the folder throws, CreateConfigXml is called and the
                            // export still goes on with the chosen file name.
                            CreateConfigXml();
                        }
                        // Builder choice: id_device 25 uses CreateBinaryEnkm3V25_2 below
                        // subversion 3 and CreateBinaryEnkm3V25_2_3 from 3 up; id_device 26 uses
                        // CreateBinaryEnkm26_3_1; id_device 0 uses CreateBinaryEnkm1_old for
                        // subversion 1 and CreateBinaryEnkm3_old for subversion 2. For any other
                        // combination, such as id_device 0 with subversion 3, no file is written
                        // and no message is shown.
                        if (EnkmVersion.id_device != 0)
                        {
                            if (EnkmVersion.id_device == 25)
                            {
                                if (EnkmVersion.subver_microprogramms < 3)
                                {
                                    CreateHEX(CreateBinaryEnkm3V25_2(), saveFile.FileName);
                                } else if (EnkmVersion.subver_microprogramms >= 3)
                                {
                                    CreateHEX(CreateBinaryEnkm3V25_2_3(), saveFile.FileName);
                                }
                            } else if (EnkmVersion.id_device == 26)
                            {
                                CreateHEX(CreateBinaryEnkm26_3_1(), saveFile.FileName);
                            }
                        } else if (EnkmVersion.subver_microprogramms != 1)
                        {
                            if (EnkmVersion.subver_microprogramms == 2)
                            {
                                CreateHEX(CreateBinaryEnkm3_old(), saveFile.FileName);
                            }
                        } else
                        {
                            CreateHEX(CreateBinaryEnkm1_old(), saveFile.FileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs whenever the current cell of the group grid moves. It enables or disables the
        /// move-up and move-down buttons for the current row and then sets which cells of that row
        /// may be edited according to its group type.
        /// </summary>
        private void dgvGroupSettingsEnkm2_CurrentCellChanged(object sender, EventArgs e)
        {
            int index;
            if (dgvGroupSettingsEnkm2.CurrentRow != null)
            {
                // Moving up is blocked when the current row is the first one or when row 0 is
                // among the selected rows, so a multi-row selection that includes the top row
                // cannot be shifted up.
                if (dgvGroupSettingsEnkm2.CurrentRow.Index == 0 || dgvGroupSettingsEnkm2.Rows[0].Selected)
                {
                    btnGroupUpEnkm2.Enabled = false;
                } else
                {
                    btnGroupUpEnkm2.Enabled = true;
                }
                // Likewise, moving down is blocked when the current row is the last one or when
                // the last row is selected.
                if (dgvGroupSettingsEnkm2.CurrentRow.Index != dgvGroupSettingsEnkm2.RowCount - 1)
                {
                    index = dgvGroupSettingsEnkm2.RowCount - 1;
                    if (dgvGroupSettingsEnkm2.Rows[index].Selected)
                    {
                        btnGroupDownEnkm2.Enabled = false;
                    } else
                    {
                        btnGroupDownEnkm2.Enabled = true;
                    }
                } else
                {
                    btnGroupDownEnkm2.Enabled = false;
                }
            }
            // All five type-dependent cells (columns 5, 6, 7, 2 and 9) are first made editable
            // with the normal background; the type check below then locks again only what that
            // type forbids. Without this reset, locks left over from an earlier type would stay
            // after the type changes.
            if (dgvGroupSettingsEnkm2.CurrentRow != null)
            {
                dgvGroupSettingsEnkm2.CurrentRow.Cells[5].ReadOnly = false;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[5].Style.BackColor = SystemColors.Window;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[6].ReadOnly = false;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[6].Style.BackColor = SystemColors.Window;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[7].ReadOnly = false;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[7].Style.BackColor = SystemColors.Window;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[2].ReadOnly = false;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[2].Style.BackColor = SystemColors.Window;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[9].ReadOnly = false;
                dgvGroupSettingsEnkm2.CurrentRow.Cells[9].Style.BackColor = SystemColors.Window;
                // A row with no type leaves all five cells editable.
                if (dgvGroupSettingsEnkm2.CurrentRow.Cells["dgGroupType"].Value == null)
                    return;
                else if (dgvGroupSettingsEnkm2.CurrentRow.Cells["dgGroupType"].Value.ToString() == "ТС")
                {
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[5].Value = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[5].ReadOnly = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[5].Style.BackColor = SystemColors.ControlLight;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[6].Value = false;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[6].ReadOnly = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[6].Style.BackColor = SystemColors.ControlLight;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[7].Value = false;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[7].ReadOnly = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[7].Style.BackColor = SystemColors.ControlLight;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].Value = false;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].ReadOnly = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].Style.BackColor = SystemColors.ControlLight;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[9].Value = "Текущее";
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[9].ReadOnly = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[9].Style.BackColor = SystemColors.ControlLight;
                } else if (dgvGroupSettingsEnkm2.CurrentRow.Cells["dgGroupType"].Value.ToString() == "Дискретная информ.")
                {
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].Value = false;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].ReadOnly = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].Style.BackColor = SystemColors.ControlLight;
                } else if (dgvGroupSettingsEnkm2.CurrentRow.Cells["dgGroupType"].Value.ToString() == "Инт. сумма")
                {
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].Value = false;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].ReadOnly = true;
                    dgvGroupSettingsEnkm2.CurrentRow.Cells[2].Style.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Adds one group: a new last row in dgvGroupSettingsEnkm2 and a matching "group" element
        /// under enkmConfig/groups in doc, holding one default "channel" entry for each child of
        /// enkmConfig/channels. The grid is the only place the group count is checked.
        /// </summary>
        private void GroupAddEnkm()
        {
            XmlElement xmlElement;
            XmlElement xmlElement1;
            XmlAttribute xmlAttribute;
            XmlAttribute xmlAttribute1;
            XmlAttribute xmlAttribute2;
            XmlAttribute xmlAttribute3;
            XmlAttribute xmlAttribute4;
            XmlAttribute xmlAttribute5;
            XmlAttribute xmlAttribute6;
            XmlElement xmlElement2;
            // At 62 rows an error is shown and neither the grid nor the XML is changed, so row
            // indices stay in the range 0 to 61.
            if (this.dgvGroupSettingsEnkm2.RowCount >= 62)
            {
                MessageBox.Show("Количество групп не должно превышать 62", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.dgvGroupSettingsEnkm2.Rows.Add();
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Selected = true;
            this.dgvGroupSettingsEnkm2.FirstDisplayedScrollingRowIndex = this.dgvGroupSettingsEnkm2.RowCount - 1;
            // Column 0 holds the zero-based group number, while the row header shows the one-based
            // count; the third group gets 2 in column 0 and "3" in the header.
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[0].Value = this.dgvGroupSettingsEnkm2.RowCount - 1;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].HeaderCell.Value = this.dgvGroupSettingsEnkm2.RowCount.ToString();
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value = string.Concat("Группа ", this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[0].Value.ToString());
            // Makes the default name unique by comparing it case-insensitively with each earlier
            // row in order and appending "_" at every match. Example: with "Группа 3" in row 0 and
            // "Группа 3_" in row 1, a new "Группа 3" matches row 0 and becomes "Группа 3_", then
            // matches row 1 and becomes "Группа 3__".
            for (int i = 0; i < this.dgvGroupSettingsEnkm2.RowCount - 1; i++)
            {
                if ((this.dgvGroupSettingsEnkm2.Rows[i].Cells[1].Value != null ? this.dgvGroupSettingsEnkm2.Rows[i].Cells[1].Value.ToString().ToLower() == this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().ToLower() : false))
                {
                    DataGridViewCell item = this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[1];
                    item.Value = string.Concat(item.Value, "_");
                }
            }
            // Column 5 is first set to false and then overwritten with true below. The final
            // defaults are type "ТС", 5 true, 6, 7 and 2 false, 9 "Текущее", with those five cells
            // read-only.
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Value = false;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[3].Value = "ТС";
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Value = false;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Value = false;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Value = false;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Value = true;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].ReadOnly = true;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Style.BackColor = SystemColors.ControlLight;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Value = false;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].ReadOnly = true;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Style.BackColor = SystemColors.ControlLight;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Value = false;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].ReadOnly = true;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Style.BackColor = SystemColors.ControlLight;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Value = false;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].ReadOnly = true;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
            // Column 9 gets "Текущее", as the CurrentCellChanged handler gives "ТС": the savers
            // read it even when the new row was never made current.
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[9].Value = "Текущее";
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[9].ReadOnly = true;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[9].Style.BackColor = SystemColors.ControlLight;
            // Creates the nodes once and attaches them through repeated AppendChild chains.
            // XmlNode.AppendChild moves a node that is already in the tree instead of copying it,
            // so each chain leaves exactly one "group" as the last child of "groups", with one
            // "descriptor" and one "channels" under it.
            xmlElement = this.doc.CreateElement("group");
            xmlElement1 = this.doc.CreateElement("descriptor");
            xmlAttribute = this.doc.CreateAttribute("groupNo");
            xmlAttribute1 = this.doc.CreateAttribute("note");
            xmlAttribute2 = this.doc.CreateAttribute("sign");
            xmlAttribute3 = this.doc.CreateAttribute("type");
            xmlAttribute4 = this.doc.CreateAttribute("relAdaptivAlg");
            xmlAttribute5 = this.doc.CreateAttribute("fixEnergyTime");
            xmlAttribute6 = this.doc.CreateAttribute("absAdaptivAlg");
            XmlAttribute xmlAttribute7 = this.doc.CreateAttribute("limAdaptivAlg");
            xmlElement2 = this.doc.CreateElement("channels");
            // The attributes are copied from the cells just set, in lower case: groupNo is the
            // zero-based number and note is the de-duplicated name, also lowercased. bool.ToString
            // gives "True" or "False", so the lowercasing turns flags into "true" or "false".
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).Attributes.Append(xmlAttribute).Value = this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[0].Value.ToString().ToLower();
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).Attributes.Append(xmlAttribute1).Value = this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().ToLower();
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement1).Attributes.Append(xmlAttribute2).Value = this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Value.ToString().ToLower();
            // The descriptor type is always "0" and fixEnergyTime is always "false", whatever the
            // grid shows. absAdaptivAlg comes from column 5, relAdaptivAlg from column 6 and
            // limAdaptivAlg from column 7.
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement1).Attributes.Append(xmlAttribute3).Value = "0";
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement1).Attributes.Append(xmlAttribute4).Value = this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Value.ToString().ToLower();
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement1).Attributes.Append(xmlAttribute5).Value = false.ToString().ToLower();
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement1).Attributes.Append(xmlAttribute6).Value = this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Value.ToString().ToLower();
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement1).Attributes.Append(xmlAttribute7).Value = this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Value.ToString().ToLower();
            this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2);
            // One "channel" is built for each child of enkmConfig/channels, with channelNo counted
            // from 1, so three configured channels give channelNo 1, 2 and 3 in the new group.
            for (int j = 0; j < this.doc["enkmConfig"]["channels"].ChildNodes.Count; j++)
            {
                XmlElement xmlElement3 = this.doc.CreateElement("channel");
                XmlAttribute xmlAttribute8 = this.doc.CreateAttribute("channelNo");
                XmlElement xmlElement4 = this.doc.CreateElement("config");
                XmlAttribute xmlAttribute9 = this.doc.CreateAttribute("query100101TI");
                XmlAttribute xmlAttribute10 = this.doc.CreateAttribute("queryTI");
                // Separate attribute objects with the same name are created because an
                // XmlAttribute can belong to only one element. Each "TI" and "enabled" here goes
                // onto a different child element.
                XmlAttribute xmlAttribute11 = this.doc.CreateAttribute("TI");
                XmlAttribute xmlAttribute12 = this.doc.CreateAttribute("TI");
                XmlAttribute xmlAttribute13 = this.doc.CreateAttribute("TI");
                XmlAttribute xmlAttribute14 = this.doc.CreateAttribute("TI");
                XmlAttribute xmlAttribute15 = this.doc.CreateAttribute("enabled");
                XmlAttribute xmlAttribute16 = this.doc.CreateAttribute("enabled");
                XmlAttribute xmlAttribute17 = this.doc.CreateAttribute("enabled");
                XmlAttribute xmlAttribute18 = this.doc.CreateAttribute("enabled");
                XmlElement xmlElement5 = this.doc.CreateElement("adaptivAlg");
                XmlAttribute xmlAttribute19 = this.doc.CreateAttribute("deltaAbs");
                XmlAttribute xmlAttribute20 = this.doc.CreateAttribute("deltaRel");
                XmlElement xmlElement6 = this.doc.CreateElement("bounds");
                XmlAttribute xmlAttribute21 = this.doc.CreateAttribute("lower");
                XmlAttribute xmlAttribute22 = this.doc.CreateAttribute("upper");
                XmlElement xmlElement7 = this.doc.CreateElement("periodicAlg");
                XmlElement xmlElement8 = this.doc.CreateElement("timeTransmit");
                XmlAttribute xmlAttribute23 = this.doc.CreateAttribute("minute");
                XmlAttribute xmlAttribute24 = this.doc.CreateAttribute("shift");
                XmlElement xmlElement9 = this.doc.CreateElement("backgndAlg");
                XmlElement xmlElement10 = this.doc.CreateElement("query100");
                XmlElement xmlElement11 = this.doc.CreateElement("query101");
                XmlElement newChild = this.doc.CreateElement("request_100_101");
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).Attributes.Append(xmlAttribute8).Value = (j + 1).ToString();
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).Attributes.Append(xmlAttribute10).Value = "1";
                // The part of the enkmConfig enkmVersion attribute before the first '.' selects
                // the layout. If it is not "0", a "request_100_101" child is added with TI "1" and
                // enabled "0". If it is "0", a query100101TI="1" attribute is put on "config"
                // instead.
                if (this.doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split(new char[] { '.' })[0] != "0")
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(newChild).Attributes.Append(xmlAttribute14).Value = "1";
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(newChild).Attributes.Append(xmlAttribute18).Value = "0";
                }
                else
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).Attributes.Append(xmlAttribute9).Value = "1";
                }
                // The adaptive algorithm gets deltaAbs 65535, the largest ushort, deltaRel 100 and
                // TI "1".
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement5).Attributes.Append(xmlAttribute19).Value = ((ushort)65535).ToString();
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement5).Attributes.Append(xmlAttribute20).Value = "100";
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement5).Attributes.Append(xmlAttribute12).Value = "1";
                // The "enabled" flags of the three algorithm elements are written as "0" when the
                // major version is not "0" and as "false" when it is "0". All three are off in
                // both cases.
                if (this.doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split(new char[] { '.' })[0] != "0")
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement5).Attributes.Append(xmlAttribute15).Value = "0";
                }
                else
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement5).Attributes.Append(xmlAttribute15).Value = false.ToString().ToLower();
                }
                // The bounds default to the full ushort range, from lower 0 to upper 65535.
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement5).AppendChild(xmlElement6).Attributes.Append(xmlAttribute22).Value = ((ushort)65535).ToString();
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement5).AppendChild(xmlElement6).Attributes.Append(xmlAttribute21).Value = "0";
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement7).Attributes.Append(xmlAttribute11).Value = "1";
                if (this.doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split(new char[] { '.' })[0] != "0")
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement7).Attributes.Append(xmlAttribute16).Value = "0";
                }
                else
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement7).Attributes.Append(xmlAttribute16).Value = false.ToString().ToLower();
                }
                // The periodic algorithm's transmit time defaults to minute "1" and shift "0".
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement7).AppendChild(xmlElement8).Attributes.Append(xmlAttribute23).Value = "1";
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement7).AppendChild(xmlElement8).Attributes.Append(xmlAttribute24).Value = "0";
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement9).Attributes.Append(xmlAttribute13).Value = "1";
                if (this.doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split(new char[] { '.' })[0] != "0")
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement9).Attributes.Append(xmlAttribute17).Value = "0";
                }
                else
                {
                    this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement4).AppendChild(xmlElement9).Attributes.Append(xmlAttribute17).Value = false.ToString().ToLower();
                }
                // "query100" and "query101" are added as empty children of the channel itself,
                // next to "config".
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement10);
                this.doc["enkmConfig"]["groups"].AppendChild(xmlElement).AppendChild(xmlElement2).AppendChild(xmlElement3).AppendChild(xmlElement11);
            }
            // Clears every row selection and then selects only the new row, scrolled into view.
            // The move-up and move-down checks in the CurrentCellChanged handler look at which
            // rows are selected.
            for (int k = 0; k < this.dgvGroupSettingsEnkm2.RowCount; k++)
            {
                this.dgvGroupSettingsEnkm2.Rows[k].Selected = false;
            }
            this.dgvGroupSettingsEnkm2.FirstDisplayedScrollingRowIndex = this.dgvGroupSettingsEnkm2.RowCount - 1;
            this.dgvGroupSettingsEnkm2.Rows[this.dgvGroupSettingsEnkm2.RowCount - 1].Selected = true;
        }
    }
}
