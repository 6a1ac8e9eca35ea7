/*
 * Adds one group to the dgvGroupSettingsEnkm2 grid and mirrors it as a new group element in the
 * XML document doc. With a null row, the grid row gets a default name made unique among earlier
 * rows and fixed, read-only flag cells. With an 8-element row, the cells are filled from the
 * array. The XML group is then built from the grid's last row, so the grid must be filled first.
 * Each group receives one channel entry per child of enkmConfig/channels, whose default settings
 * change shape with the major part of the enkmVersion attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Transport.RS232;

using System.Xml;


namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Precondition: doc must already hold an enkmConfig element with groups and channels
        /// children and an enkmVersion attribute, because all of them are dereferenced without
        /// checks. row is either null, for a fresh default group, or the cell values of a saved
        /// group.
        /// </summary>
        private void GroupAddEnkm(string[] row)
        {
            // The limit is checked before adding, so with 61 rows a 62nd is still accepted, and
            // with 62 rows nothing is added to the grid or to doc.
            if (dgvGroupSettingsEnkm2.RowCount >= 62)
                MessageBox.Show("Количество групп не должно превышать 62", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // Every later step addresses the new row as RowCount - 1, so it relies on Rows.Add
                // appending at the end.
                dgvGroupSettingsEnkm2.Rows.Add();

                dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Selected = true;

                // Cell 0 holds the zero-based index while the row header shows the one-based
                // number: the first row gets 0 in cell 0 and "1" in its header.
                dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[0].Value = dgvGroupSettingsEnkm2.RowCount - 1;
                dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].HeaderCell.Value = dgvGroupSettingsEnkm2.RowCount.ToString();

                if (row == null)
                {
                    // The default name uses the zero-based index, so the third row is named
                    // "Группа 2".
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value = "Группа " +
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[0].Value.ToString();

                    // Compares the new name case-insensitively with every earlier row and appends
                    // one underscore per match. Later rows are compared with the already
                    // lengthened name, so existing rows "Группа 2" then "группа 2_" turn the new
                    // name into "Группа 2__". Rows whose name cell is null are skipped.
                    for (int i = 0; i < (dgvGroupSettingsEnkm2.RowCount - 1); i++)
                        if (dgvGroupSettingsEnkm2.Rows[i].Cells[1].Value != null)
                            if ((dgvGroupSettingsEnkm2.Rows[i].Cells[1].Value.ToString().ToLower() == dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().ToLower()))
                            {
                                dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value +=
                                                    "_";
                            }

                    // Initial values for the flag cells and the type text; cell 4 is left unset,
                    // and cell 3 is never written to the XML below.
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Value = false;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[3].Value = "ТС";
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Value = false;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Value = false;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Value = false;

                    // Overrides the defaults just set. Cell 5, later written as absAdaptivAlg, is
                    // forced on, and cells 5, 6, 7 and 2 are locked and greyed, so a new group
                    // cannot change them in the grid.
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Value = true;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].ReadOnly = true;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Style.BackColor = System.Drawing.SystemColors.ControlLight;

                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Value = false;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].ReadOnly = true;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Style.BackColor = System.Drawing.SystemColors.ControlLight;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Value = false;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].ReadOnly = true;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Style.BackColor = System.Drawing.SystemColors.ControlLight;

                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Value = false;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].ReadOnly = true;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Style.BackColor = System.Drawing.SystemColors.ControlLight;

                    // Clears every row selection, scrolls the new row to the top of the visible
                    // area and selects only that row; the loaded-row branch skips this.
                    for (int i = 0; i < dgvGroupSettingsEnkm2.RowCount; i++)
                    {
                        dgvGroupSettingsEnkm2.Rows[i].Selected = false;
                    }
                    dgvGroupSettingsEnkm2.FirstDisplayedScrollingRowIndex = dgvGroupSettingsEnkm2.RowCount - 1;
                    dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Selected = true;
                }
                else
                {
                    // Only an 8-element row is copied into the grid. Elements 3 and 7 are not
                    // used. Cell 0 keeps the zero-based row number, so a loaded group is written
                    // with its position as groupNo.
                    if (row.Length == 8)
                    {
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[0].Value = dgvGroupSettingsEnkm2.RowCount - 1;
                        // The array values are stored as given; the XML below lowercases them, so
                        // "True" in row[1] is written as sign "true".
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value = row[0];
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Value = row[1];
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[3].Value = row[2];
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Value = row[4];
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Value = row[5];
                        dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Value = row[6];
                    }
                }

                // The XML nodes are created first and attached below. The group always takes its
                // values from the grid's last row, whichever branch filled it.
                XmlElement xmlgr = doc.CreateElement("group");
                XmlElement xmldesc = doc.CreateElement("descriptor");
                XmlAttribute xmlgrGroupNo = doc.CreateAttribute("groupNo");
                XmlAttribute xmlgrNote = doc.CreateAttribute("note");
                XmlAttribute xmlgrSign = doc.CreateAttribute("sign");
                XmlAttribute xmlgrType = doc.CreateAttribute("type");
                XmlAttribute xmlgrRA =doc.CreateAttribute("relAdaptivAlg");
                XmlAttribute xmlgrFET = doc.CreateAttribute("fixEnergyTime");
                XmlAttribute xmlgrAA = doc.CreateAttribute("absAdaptivAlg");
                XmlAttribute xmlgrLA = doc.CreateAttribute("limAdaptivAlg");

                XmlElement xmlgrchanls = doc.CreateElement("channels");

                // AppendChild on a node that is already in the tree moves it rather than
                // duplicating it. The repeated doc["enkmConfig"]["groups"].AppendChild(xmlgr)
                // calls therefore leave a single group as the last child of groups and return that
                // same element for chaining; descriptor, channels and the nested channel nodes
                // behave alike. groupNo and note are lowercased, so "Группа 2" is stored as
                // "группа 2".
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).Attributes.Append(xmlgrGroupNo).Value = dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[0].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).Attributes.Append(xmlgrNote).Value = dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[1].Value.ToString().ToLower();
                
                // sign comes from cell 2 and type is fixed at "0". A bool cell such as false
                // becomes "false" after ToString and ToLower.
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmldesc).Attributes.Append(xmlgrSign).Value = dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[2].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmldesc).Attributes.Append(xmlgrType).Value = "0";

                // Cell 6 maps to relAdaptivAlg, cell 5 to absAdaptivAlg and cell 7 to
                // limAdaptivAlg, while fixEnergyTime is always "false". For a default group this
                // gives relAdaptivAlg "false", absAdaptivAlg "true" and limAdaptivAlg "false".
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmldesc).Attributes.Append(xmlgrRA).Value = dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[6].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmldesc).Attributes.Append(xmlgrFET).Value = false.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmldesc).Attributes.Append(xmlgrAA).Value = dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[5].Value.ToString().ToLower();
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmldesc).Attributes.Append(xmlgrLA).Value = dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.RowCount - 1].Cells[7].Value.ToString().ToLower();
        
                // channels is attached even when enkmConfig/channels has no children, and then
                // stays empty.
                doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls);

                // One channel entry is created per child node of enkmConfig/channels. channelNo is
                // one-based while groupNo is zero-based, so with three channels the entries are
                // numbered 1, 2 and 3.
                for (int i = 0; i < ((XmlElement)doc["enkmConfig"]["channels"]).ChildNodes.Count; i++)
                {
                    XmlElement xmlchls = doc.CreateElement("channel");
                    XmlAttribute xmlchlsn = doc.CreateAttribute("channelNo");
                    XmlElement xmlconf = doc.CreateElement("config");

                    XmlAttribute xmlconfqTI1 = doc.CreateAttribute("query100101TI");
                    XmlAttribute xmlconfqTI2 = doc.CreateAttribute("queryTI");

                    // These same-named attributes each go on a different element below:
                    // xmladaptivAlgEn on request_100_101, xmladaptivAlgdAbs on adaptivAlg,
                    // xmladaptivAlgdRel on periodicAlg and xmladaptivAlgbTI on backgndAlg.
                    XmlAttribute xmladaptivAlgdAbs = doc.CreateAttribute("TI");
                    XmlAttribute xmladaptivAlgdRel = doc.CreateAttribute("TI");
                    XmlAttribute xmladaptivAlgbTI = doc.CreateAttribute("TI");
                    XmlAttribute xmladaptivAlgEn = doc.CreateAttribute("TI");

                    // Likewise xmlpAlgEn lands on adaptivAlg, xmltransEn on periodicAlg, xmlBAlgEn
                    // on backgndAlg and xmlrqst100101En on request_100_101.
                    XmlAttribute xmlpAlgEn = doc.CreateAttribute("enabled");
                    XmlAttribute xmltransEn = doc.CreateAttribute("enabled");
                    XmlAttribute xmlBAlgEn = doc.CreateAttribute("enabled");
                    XmlAttribute xmlrqst100101En = doc.CreateAttribute("enabled");

                    XmlElement xmladaptivAlg = doc.CreateElement("adaptivAlg");
                    XmlAttribute xmladaptivAlgdAbsval = doc.CreateAttribute("deltaAbs");
                    XmlAttribute xmladaptivAlgdRelVal = doc.CreateAttribute("deltaRel");

                    XmlElement xmlbounds = doc.CreateElement("bounds");
                    XmlAttribute xmlboundsl = doc.CreateAttribute("lower");
                    XmlAttribute xmlboundsu = doc.CreateAttribute("upper");

                    XmlElement xmlpAlg = doc.CreateElement("periodicAlg");

                    XmlElement xmltrans = doc.CreateElement("timeTransmit");
                    XmlAttribute xmltransm = doc.CreateAttribute("minute");
                    XmlAttribute xmltranss = doc.CreateAttribute("shift");

                    XmlElement xmlBAlg = doc.CreateElement("backgndAlg");

                    XmlElement xmlrqst100 = doc.CreateElement("query100");
                    XmlElement xmlrqst101 = doc.CreateElement("query101");


                    XmlElement xmlrqst100101 = doc.CreateElement("request_100_101");

                    // channelNo is set from the loop index, and queryTI is set to 1 on config for
                    // every version.
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).Attributes.Append(xmlchlsn).Value = (i + 1).ToString();
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).Attributes.Append(xmlconfqTI2).Value = 1.ToString();
                    // Only the part before the first dot counts. "0.9" takes this branch and puts
                    // query100101TI on config, while "1.2" or "10.1" (major part "10") build a
                    // request_100_101 child with TI 1 and enabled "0" instead.
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).Attributes.Append(xmlconfqTI1).Value = 1.ToString();
                    }
                    else
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlrqst100101).Attributes.Append(xmladaptivAlgEn).Value = 1.ToString();
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlrqst100101).Attributes.Append(xmlrqst100101En).Value = "0";
                    }
                    // adaptivAlg defaults are deltaAbs 65535, deltaRel 100 and TI 1. Its enabled
                    // flag is written as "false" for major version 0 and as "0" otherwise, and
                    // periodicAlg and backgndAlg below follow the same split.
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmladaptivAlg).Attributes.Append(xmladaptivAlgdAbsval).Value = 65535.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmladaptivAlg).Attributes.Append(xmladaptivAlgdRelVal).Value = 100.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmladaptivAlg).Attributes.Append(xmladaptivAlgdAbs).Value = 1.ToString();
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmladaptivAlg).Attributes.Append(xmlpAlgEn).Value = false.ToString().ToLower();
                    }
                    else
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmladaptivAlg).Attributes.Append(xmlpAlgEn).Value = "0";
                    }
                    // bounds spans the full 0 to 65535 range, with the upper attribute added
                    // before lower.
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmladaptivAlg).AppendChild(xmlbounds).Attributes.Append(xmlboundsu).Value = 65535.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmladaptivAlg).AppendChild(xmlbounds).Attributes.Append(xmlboundsl).Value = 0.ToString();
                    // periodicAlg gets TI 1, then its version-dependent enabled flag, then a
                    // timeTransmit child with minute 1 and shift 0.
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlpAlg).Attributes.Append(xmladaptivAlgdRel).Value = 1.ToString();

                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlpAlg).Attributes.Append(xmltransEn).Value = false.ToString().ToLower();
                    }
                    else
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlpAlg).Attributes.Append(xmltransEn).Value = "0";
                    }
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlpAlg).AppendChild(xmltrans).Attributes.Append(xmltransm).Value = 1.ToString();
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlpAlg).AppendChild(xmltrans).Attributes.Append(xmltranss).Value = 0.ToString();

                    // backgndAlg gets TI 1 and the version-dependent enabled flag, with no
                    // children.
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlBAlg).Attributes.Append(xmladaptivAlgbTI).Value = 1.ToString();

                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlBAlg).Attributes.Append(xmlBAlgEn).Value = false.ToString().ToLower();
                    }
                    else
                    {
                        doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlconf).AppendChild(xmlBAlg).Attributes.Append(xmlBAlgEn).Value = "0";
                    }

                    // query100 and query101 are added empty inside the channel, as siblings placed
                    // after config.
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlrqst100);
                    doc["enkmConfig"]["groups"].AppendChild(xmlgr).AppendChild(xmlgrchanls).AppendChild(xmlchls).AppendChild(xmlrqst101); 
                }
            }
        }
    }
}
