/*
 * Quick-setup and status handlers for the configurator form, all working on the form's shared
 * XmlDocument doc. QsSet copies command, answer, message and programming sections into doc, either
 * from a template file or from doc itself, after writing the operator, port and IP fields into its
 * AT command notes. QsSet3_3 does the same kind of note rewriting directly in doc. Two tree views
 * move values between doc and numeric controls: BeforeSelect writes the outgoing node's values
 * back before AfterSelect loads the incoming node's. A timer callback marshals onto the UI thread
 * and enables the connect or disconnect buttons to match the state of channel.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Security.Policy;
using System.Collections.Generic;
using System.Timers;
using Transport;
using Transport.RS232;
using Enkms.Structurs;


namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {        
        #region Button's Clicks

        #region QuickSettings

        /// <summary>
        /// Builds the AT command set from the chosen template and the quick-setting fields, then
        /// installs it into doc. Each child of the commands and answers sections must have a "note"
        /// attribute; a missing one throws. Notes are rewritten by splitting on a quote or comma
        /// and rebuilding the string with the field text in place of one part.
        /// </summary>
        private void QsSet()
        {           
            // With no template chosen, a message is shown and doc is left unchanged, but
            // CommandAfterselect still runs at the end.
            if (cmbQuickSettihgsTemplate.SelectedItem == null || cmbQuickSettihgsTemplate.SelectedItem.ToString() =="")
                System.Windows.Forms.MessageBox.Show("Шаблон не выбран!");
            else
            {
                // Choosing "Пользовательские настройки" makes docTempl the same object as doc, so
                // edits land in doc at once and the later ImportNode/ReplaceChild steps copy doc's
                // own sections back over themselves. Any other item loads "<name>.templ" from the
                // "Шаблоны настроек" folder beside the executable.
                System.Xml.XmlDocument docTempl = new System.Xml.XmlDocument();

                   if (cmbQuickSettihgsTemplate.SelectedItem == "Пользовательские настройки")
                    docTempl = doc;
                else
                    docTempl.Load(PathEXE + "\\Шаблоны настроек\\" + cmbQuickSettihgsTemplate.SelectedItem + ".templ");
                
                // Prefix tests are case-sensitive, so lowercase "at+wip..." and uppercase
                // "AT+WIP..." notes are separate cases.
                for (int i = 0; i < docTempl["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {

                    // The else-if branches below belong to this inner if, so the 14-character
                    // prefixes are only tested on notes longer than 15 characters. The
                    // 15-character "at+wipbr=2,6,11" test must come first because that note also
                    // starts with "at+wipbr=2,6,1" and would otherwise get the password.
                    if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 15)
                        if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 15) == "at+wipbr=2,6,11")
                        {
                            // Splitting on single quotes needs at least two quotes in the note.
                            // For example, "at+wipbr=2,6,11,'old'" gives ["at+wipbr=2,6,11,",
                            // "old", ""], and with APN "inet" the note becomes
                            // "at+wipbr=2,6,11,'inet'". Text after the closing quote is kept as
                            // strCom[2], and anything beyond a second quoted part is dropped.
                            string[] strCom = docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                            docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "'" + tbQsApn.Text + "'" + strCom[2];
                        }
                        else if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 14) == "at+wipbr=2,6,0")
                        {
                            // Same quote rebuild as above, with the login text placed between the
                            // quotes.
                            string[] strCom = docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                            docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "'" + tbQsLogin.Text + "'" + strCom[2];
                        }
                        else if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 14) == "at+wipbr=2,6,1")
                        {
                            // Same quote rebuild, with the password text placed between the
                            // quotes.
                            string[] strCom = docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                            docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "'" + tbQsPassword.Text + "'" + strCom[2];
                        }

                    if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 16)
                        if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 16) == "at+wipcreate=3,1")
                        {
                            // Only the third comma field is replaced, and the note needs at least
                            // five fields. For example, "at+wipcreate=3,1,1000,1,1" with port 5000
                            // becomes "at+wipcreate=3,1,5000,1,1". Any fields after the fifth are
                            // dropped.
                            string[] strCom = docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(',');
                            docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "," + strCom[1] + "," + nudQsPortConnection.Value.ToString() + "," + strCom[3] + "," + strCom[4];
                        }

                    if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 16)
                        if (docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 16) == "AT+WIPCREATE=2,5")
                        {
                            string[] strCom = docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(',');
                            docTempl["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "," + strCom[1] + ",'" + tbQsIpClient.Text + "'," + nudQsPortClient.Value.ToString();
                        }

                }

                
                // Counts the matching answer notes in document order. The first four matches
                // receive the channel 1–4 server IPs; a fifth or later match is counted but left
                // unchanged.
                int countServerIp = 0;
                for (int i = 0; i < docTempl["enkmConfig"]["answers"].ChildNodes.Count; i++)
                {
                   
                    // Server IPs are applied only while the server group box is visible, that is,
                    // when the template enables it.
                    if (gbQsSettingsServer.Visible)
                        if (docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Length > 12)
                            if (docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Substring(0, 12) == "+WIPOPT: 2,2")
                            {
                                switch (countServerIp)
                                {
                                    case 0:
                                        {
                                            // Keeps the text before the first quote and replaces
                                            // the rest with the quoted IP, so anything after the
                                            // original closing quote is dropped.
                                            string[] strCom = docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                            docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "'" + tbQsIpServerChan1.Text + "'";

                                            break;
                                        }
                                    case 1:
                                        {
                                            string[] strCom = docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                            docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "'" + tbQsIpServerChan2.Text + "'";

                                            break;
                                        }
                                    case 2:
                                        {
                                            string[] strCom = docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                            docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "'" + tbQsIpServerChan3.Text + "'";

                                            break;
                                        }
                                    case 3:
                                        {
                                            string[] strCom = docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                            docTempl["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "'" + tbQsIpServerChan4.Text + "'";

                                            break;
                                        }
                                }
                                countServerIp++;
                            }
                }

                // ImportNode with deep=true clones the template section into doc's ownership;
                // ReplaceChild rejects a node that belongs to another document. Each of the four
                // sections must exist in both documents, or a null node reaches these calls.
                System.Xml.XmlNode ParentElement = doc["enkmConfig"];
                System.Xml.XmlNode oChild = docTempl["enkmConfig"]["programming_Wismo"];
                System.Xml.XmlNode oSpecificChild = doc.ImportNode(oChild, true);
                ParentElement.ReplaceChild(oSpecificChild, doc["enkmConfig"]["programming_Wismo"]);

                System.Xml.XmlNode ParentElement1 = doc["enkmConfig"];
                System.Xml.XmlNode oChild1 = docTempl["enkmConfig"]["answers"];
                System.Xml.XmlNode oSpecificChild1 = doc.ImportNode(oChild1, true);
                ParentElement1.ReplaceChild(oSpecificChild1, doc["enkmConfig"]["answers"]);

                System.Xml.XmlNode ParentElement7 = doc["enkmConfig"];
                System.Xml.XmlNode oChild7 = docTempl["enkmConfig"]["commands"];
                System.Xml.XmlNode oSpecificChild7 = doc.ImportNode(oChild7, true);
                ParentElement7.ReplaceChild(oSpecificChild7, doc["enkmConfig"]["commands"]);

                System.Xml.XmlNode ParentElement8 = doc["enkmConfig"];
                System.Xml.XmlNode oChild8 = docTempl["enkmConfig"]["messages"];
                System.Xml.XmlNode oSpecificChild8 = doc.ImportNode(oChild8, true);
                ParentElement8.ReplaceChild(oSpecificChild8, doc["enkmConfig"]["messages"]);



            }
            // Runs in both branches to refresh the command view from the updated doc.
            CommandAfterselect();      
        }

        #region 3_3
        /// <summary>
        /// Variant of the quick setup that edits doc's command notes in place and stores the user
        /// name and password in the common section. Nothing is loaded from a template here.
        /// </summary>
        private void QsSet3_3()
        {

            for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
            {
                // Any failure on one command, such as a missing note or too few quote segments, is
                // swallowed, and the loop moves on to the next command.
                try
                {
                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 13)
                        if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 13) == "AT+CGDCONT=1,")
                        {
                            // Splitting on double quotes needs at least four quotes, and the
                            // fourth segment is the value replaced. For example,
                            // AT+CGDCONT=1,"IP","old" splits into ["AT+CGDCONT=1,", "IP", ",",
                            // "old", ""] and becomes AT+CGDCONT=1,"IP","inet" for APN inet.
                            string[] strCom = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('"');
                            doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = strCom[0] + "\"" + strCom[1] + "\"" + strCom[2] + "\"" + tbAPN.Text + "\"" + strCom[4];
                        }

                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length >= 4)
                        if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 4) == "ATDT")
                        {
                            // Everything after the four-character "ATDT" is replaced, so "ATDT123"
                            // with number 5551234 becomes "ATDT5551234".
                            doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0,4) + tbTeleNumber.Text;
                        }

                }
                catch
                {
                }
            }
            doc["enkmConfig"]["common"].Attributes["user_name_string"].Value = tbUserName.Text;
            doc["enkmConfig"]["common"].Attributes["password_string"].Value = tbUserPassword.Text;
 
            // Refreshes the command view after the edits.
            CommandAfterselect3_3();
        }
        #endregion

        /// <summary>
        /// Shows or hides the quick-setting group boxes from the selected template's settinsVisible
        /// flags. SelectedItem must not be null because ToString is called on it.
        /// treeViewObject.SelectedNode must have at least six children, since children 2–5 stand
        /// for server IP channels 1–4.
        /// </summary>
        private void cmbQuickSettihgsTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbQuickSettihgsTemplate.SelectedItem.ToString() != "")
            {
                System.Xml.XmlDocument docTempl = new System.Xml.XmlDocument();
                if (cmbQuickSettihgsTemplate.SelectedItem == "Пользовательские настройки")
                {
                    // The user-settings entry has no template file, so every group and all four
                    // server IP fields are enabled, and the matching tree nodes are drawn black.
                    gbQsSettingOperatorConnection.Visible = true;
                    gbQsSettingsServer.Visible = true;
                    tbQsIpServerChan1.Enabled = true; treeViewObject.SelectedNode.Nodes[2].ForeColor = System.Drawing.Color.Black;
                    tbQsIpServerChan2.Enabled = true; treeViewObject.SelectedNode.Nodes[3].ForeColor = System.Drawing.Color.Black;
                    tbQsIpServerChan3.Enabled = true; treeViewObject.SelectedNode.Nodes[4].ForeColor = System.Drawing.Color.Black;
                    tbQsIpServerChan4.Enabled = true; treeViewObject.SelectedNode.Nodes[5].ForeColor = System.Drawing.Color.Black;
                    gbQsSettingsClient.Visible = true;
                }
                else
                {
                    // The template file is loaded from disk on each selection change. Only the
                    // value "1" counts as visible or enabled.
                    docTempl.Load(PathEXE + "\\Шаблоны настроек\\" + cmbQuickSettihgsTemplate.SelectedItem + ".templ");
                    if (docTempl["enkmConfig"]["settinsVisible"]["SettingOperatorConnection"].Attributes["visible"].Value == "1")
                        gbQsSettingOperatorConnection.Visible = true;
                    else
                        gbQsSettingOperatorConnection.Visible = false;
                    if (docTempl["enkmConfig"]["settinsVisible"]["SettingsServer"].Attributes["visible"].Value == "1")
                    {
                        gbQsSettingsServer.Visible = true;
                        // Flag IpN maps to text box N and tree child N+1. Any value other than "1"
                        // disables the field and grays its node. These four fields are updated
                        // only when the server group is visible; otherwise they keep their
                        // previous state.
                        if (docTempl["enkmConfig"]["settinsVisible"]["SettingsServer"].Attributes["Ip1"].Value != "1")
                        {
                            tbQsIpServerChan1.Enabled = false;
                            treeViewObject.SelectedNode.Nodes[2].ForeColor = System.Drawing.Color.LightGray;
                        }
                        else { tbQsIpServerChan1.Enabled = true; treeViewObject.SelectedNode.Nodes[2].ForeColor = System.Drawing.Color.Black; }
                        if (docTempl["enkmConfig"]["settinsVisible"]["SettingsServer"].Attributes["Ip2"].Value != "1")
                        {
                            tbQsIpServerChan2.Enabled = false;
                            treeViewObject.SelectedNode.Nodes[3].ForeColor = System.Drawing.Color.LightGray;
                        }
                        else { tbQsIpServerChan2.Enabled = true; treeViewObject.SelectedNode.Nodes[3].ForeColor = System.Drawing.Color.Black; }
                        if (docTempl["enkmConfig"]["settinsVisible"]["SettingsServer"].Attributes["Ip3"].Value != "1")
                        {
                            tbQsIpServerChan3.Enabled = false;
                            treeViewObject.SelectedNode.Nodes[4].ForeColor = System.Drawing.Color.LightGray;
                        }
                        else { tbQsIpServerChan3.Enabled = true; treeViewObject.SelectedNode.Nodes[4].ForeColor = System.Drawing.Color.Black; }
                        if (docTempl["enkmConfig"]["settinsVisible"]["SettingsServer"].Attributes["Ip4"].Value != "1")
                        {
                            tbQsIpServerChan4.Enabled = false;
                            treeViewObject.SelectedNode.Nodes[5].ForeColor = System.Drawing.Color.LightGray;
                        }
                        else { tbQsIpServerChan4.Enabled = true; treeViewObject.SelectedNode.Nodes[5].ForeColor = System.Drawing.Color.Black; }
                    }
                    else
                        gbQsSettingsServer.Visible = false;
                    if (docTempl["enkmConfig"]["settinsVisible"]["SettingsClient"].Attributes["visible"].Value == "1")
                        gbQsSettingsClient.Visible = true;
                    else
                        gbQsSettingsClient.Visible = false;

                }
            }
        }

        /// <summary>
        /// Applies the quick setting, then calls afterSelect3 to refresh the rest of the form.
        /// </summary>
        private void btnQsSet_Click(object sender, EventArgs e)
        {
            QsSet();
            afterSelect3();
        }
        #endregion
        #region Applying all changed
        /// <summary>
        /// Copies the value of the current cell of dgvChanSetting into every row of its column, and
        /// then writes time-interval attributes of the channel's config in the groups section of
        /// doc.
        /// </summary>
        private void btnChanSettingForAll_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, if X_coord and Y_coord mark one, before values
            // are read.
            if (X_coord >= 0 && Y_coord >= 0)
            {
                cellendedit6(treeViewObject.SelectedNode.Parent.Index, X_coord, Y_coord);
            }

            string str = "";

            // Column index 0–3 becomes the string compared with each group descriptor's "type"
            // attribute. Any other column leaves str empty.
            if (dgvChanSetting.CurrentCellAddress.X == 0)
            {

                str = "0";
            }
            else if (dgvChanSetting.CurrentCellAddress.X == 1)
            {
                str = "1";
            }
            else if (dgvChanSetting.CurrentCellAddress.X == 2)
            {
                str = "2";
            }
            else if (dgvChanSetting.CurrentCellAddress.X == 3)
            {
                str = "3";
            }



            string st = "";

            // Tree indices list the port nodes first, so channelNo equals the parent's index + 1 -
            // count. For example, with 3 ports and parent index 4, channel 2 is matched.
            int count = doc["enkmConfig"]["ports"].ChildNodes.Count;

            for (int i = 0; i < dgvChanSetting.Rows.Count; i++)
            {
                dgvChanSetting.Rows[i].Cells[dgvChanSetting.CurrentCellAddress.X].Value
                    = dgvChanSetting.CurrentCell.Value;
                for (int j = 0; j < doc["enkmConfig"]["groups"].ChildNodes.Count; j++)
                    if (str == doc["enkmConfig"]["groups"].ChildNodes[j]["descriptor"].Attributes["type"].Value)
                        for (int k = 0; k < doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes.Count; k++)
                        {
                            if (System.Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k].Attributes["channelNo"].Value) == treeViewObject.SelectedNode.Parent.Index + 1 - count)
                            {


                                // The current row Y selects which attribute is read into st: 0
                                // backgndAlg, 1 adaptivAlg, 2 periodicAlg, 3 config queryTI, 4
                                // request_100_101. Any other Y leaves st unchanged.
                                if (dgvChanSetting.CurrentCellAddress.Y == 4)
                                {
                                    st = doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["request_100_101"].Attributes["TI"].Value;
                                }
                                else if (dgvChanSetting.CurrentCellAddress.Y == 3)
                                {
                                    st = doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"].Attributes["queryTI"].Value;
                                }
                                else if (dgvChanSetting.CurrentCellAddress.Y == 2)
                                {
                                    st = doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["periodicAlg"].Attributes["TI"].Value;
                                }
                                else if (dgvChanSetting.CurrentCellAddress.Y == 1)
                                {
                                    st = doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["adaptivAlg"].Attributes["TI"].Value;
                                }
                                else if (dgvChanSetting.CurrentCellAddress.Y == 0)
                                {
                                    st = doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["backgndAlg"].Attributes["TI"].Value;
                                }


                                // The loop row i selects the attribute that receives st, using the
                                // same 0–4 mapping. Rows from 5 on write nothing.
                                if (i == 4)
                                    doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["request_100_101"].Attributes["TI"].Value = st;
                                else if (i == 3)
                                    doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"].Attributes["queryTI"].Value = st;
                                else if (i == 2)

                                    doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["periodicAlg"].Attributes["TI"].Value = st;

                                else if (i == 1)
                                    doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["adaptivAlg"].Attributes["TI"].Value = st;
                                else if (i == 0)
                                    doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[k]["config"]["backgndAlg"].Attributes["TI"].Value = st;
                            }
                        }
            }
        }
        #endregion
        #region WismoSettings

        /// <summary>
        /// Keeps the ring panel enabled state and the modem "ring_enable" attribute ("1" or "0") in
        /// step with the checkbox.
        /// </summary>
        private void chbEnableCsdMode_command103_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnableCsdMode_command103.Checked)
            {
                panelRingProperties.Enabled = true;
                doc["enkmConfig"]["modem"].Attributes["ring_enable"].Value = "1";
            }
            else
            {
                panelRingProperties.Enabled = false;
                doc["enkmConfig"]["modem"].Attributes["ring_enable"].Value = "0";
            }
        }

        #endregion
        #endregion

        #region Combo 
        /// <summary>
        /// Saves the config document to config.xml beside the executable. Any save error is ignored
        /// so that closing the form still completes.
        /// </summary>
        private void EnkmConfigurator_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                config.Save(PathEXE + "\\config.xml");
            }
            catch
            {
            }
        }

        
        private void cmbComPort_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void cmbComPortSpeed_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void cmbParity_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Proof IP addres

        #region Quick setting

        string CheckIpInput(string ip, string caption)
        {
            string defIp = "255.255.255.255";
            // если нет значения, то вернуть 255.255.255.255
            if (ip == "")
                return defIp;

            // проверка кол-ва полей
            string[] ipArray = ip.Split('.');

            // Counts segments, so "1.2.3" and "1.2.3.4.5" are rejected. An empty segment, as in
            // "1..2.3", passes this count but fails the conversion below.
            if (ip.Split('.').Length != 4)
            {
                MessageBox.Show(String.Format("Неверный формат значения '{0}'!", caption));
                return defIp;
            }

            //проверка значения поля

            try
            {
                foreach (string str in ipArray)
                {
                    if (Convert.ToUInt64(str) > 255)
                    {
                        MessageBox.Show(String.Format("Неверный формат значения '{0}'!", caption));
                        return defIp;
                    }
                }
            }
            catch
            {
                MessageBox.Show(String.Format("Неверный формат значения '{0}'!", caption));
                return defIp;
            }




            // Null means the input was valid and needs no replacement.
            return null;

        }



        /// <summary>
        /// Each leave handler checks its own box and replaces the text only when CheckIpInput
        /// returns a value, with the adjacent label's text as the caption in the message.
        /// </summary>
        private void tbQsIpServerChan1_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbQsIpServerChan1.Text, this.lblQsSettingServerIPClient1.Text);
            if (tmp != null)
                this.tbQsIpServerChan1.Text = tmp;
        }

        private void tbQsIpServerChan2_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbQsIpServerChan2.Text, this.lblQsSettingServerIPClient2.Text);
            if (tmp != null)
                this.tbQsIpServerChan2.Text = tmp;
        }

        private void tbQsIpServerChan3_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbQsIpServerChan3.Text, this.lblQsSettingServerIPClient3.Text);
            if (tmp != null)
                this.tbQsIpServerChan3.Text = tmp;
        }

        private void tbQsIpServerChan4_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbQsIpServerChan4.Text, this.lblQsSettingServerIPClient4.Text);
            if (tmp != null)
                this.tbQsIpServerChan4.Text = tmp;
        }

        private void tbQsIpClient_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbQsIpClient.Text, this.lblQsSettingServerIPServer.Text);
            if (tmp != null)
                this.tbQsIpClient.Text = tmp;
        }
        #endregion

        #region Control IP address


        private void tbTcpAddress_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbTcpAddress.Text, this.lblTcpAddress.Text);
            if (tmp != null)
                this.tbTcpAddress.Text = tmp;
        }

        private void tbMyIpEth_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbMyIpEth.Text, this.lblMyIpEth.Text);
            if (tmp != null)
                this.tbMyIpEth.Text = tmp;
        }

        /// <summary>
        /// The ping address field passes its own text as the caption, so the message quotes the
        /// entered value.
        /// </summary>
        private void tbPingAdr_Leave(object sender, EventArgs e)
        {
            string tmp = CheckIpInput(this.tbPingAdr.Text, this.tbPingAdr.Text);
            if (tmp != null)
                this.tbPingAdr.Text = tmp;
        }
        #endregion
        #endregion

        #region Selected Status
        
        #region Status

        /// <summary>
        /// A top-level status node at index n maps to the nth child of programming_Wismo, and its
        /// attributes are loaded into the numeric controls. ToByte limits the state values to 0–255
        /// and ToUInt16 limits the timeout to 0–65535; out-of-range text throws. NumericUpDown also
        /// throws for values outside its Minimum and Maximum.
        /// </summary>
        private void treeViewStatus_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            
            if (treeViewStatus.SelectedNode != null)
            {
                if (treeViewStatus.SelectedNode.Level == 0)
                {
                    
                    nudSocketStateDefault.Value = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["default_state"].Value);
                    nudSocketStateClose.Value = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["close_soket"].Value);
                    nudTimeoutResetWismo.Value = Convert.ToUInt16(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["timeout_min"].Value);
                    gbSocketState.Text = treeViewStatus.SelectedNode.Text;
                    gbSocketState.Visible = true;



                }
            }
        }
        
        /// <summary>
        /// SelectedNode still refers to the node being left, so the controls' values are written
        /// back to its XML element before AfterSelect loads the new one. Without this pairing,
        /// edits would be lost on the next selection.
        /// </summary>
        private void treeViewStatus_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (treeViewStatus.SelectedNode != null)
            {
                if (treeViewStatus.SelectedNode.Level == 0)
                {

                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["default_state"].Value = nudSocketStateDefault.Value.ToString();
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["close_soket"].Value = nudSocketStateClose.Value.ToString();
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["timeout_min"].Value = nudTimeoutResetWismo.Value.ToString();

                    gbSocketState.Visible = false;
                }
            }
        }
        #endregion

        #region Status3_3
        /// <summary>
        /// 3_3 layout: nudSocketStateDefault shows PPP_state here, and RING_state and
        /// wait_Ring_state gain controls of their own.
        /// </summary>
        private void treeViewStatus_AfterSelect3_3(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (treeViewStatus.SelectedNode != null)
            {
                if (treeViewStatus.SelectedNode.Level == 0)
                {
                    nudSocketStateDefault.Value = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["PPP_state"].Value);
                    nudRingState.Value = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["RING_state"].Value);
                    nudSocketStateClose.Value = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["close_soket"].Value);
                    nudWaitRingState.Value = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["wait_Ring_state"].Value);
                    nudTimeoutResetWismo.Value = Convert.ToUInt16(doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["timeout_min"].Value);
                    gbSocketState.Text = treeViewStatus.SelectedNode.Text;
                    gbSocketState.Visible = true;

                }
            }
        }

        /// <summary>
        /// Writes the five 3_3 attributes back for the node being left, mirroring
        /// treeViewStatus_AfterSelect3_3.
        /// </summary>
        private void treeViewStatus_BeforeSelect3_3(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (treeViewStatus.SelectedNode != null)
            {
                if (treeViewStatus.SelectedNode.Level == 0)
                {

                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["PPP_state"].Value = nudSocketStateDefault.Value.ToString();
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["RING_state"].Value = nudRingState.Value.ToString();
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["close_soket"].Value = nudSocketStateClose.Value.ToString();
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["wait_Ring_state"].Value = nudWaitRingState.Value.ToString();
                    doc["enkmConfig"]["programming_Wismo"].ChildNodes[treeViewStatus.SelectedNode.Index].Attributes["timeout_min"].Value = nudTimeoutResetWismo.Value.ToString();

                    gbSocketState.Visible = false;
                }
            }
        }
        #endregion
        #endregion

        #region Event when Arrived Groups for answers to the questions No. 100,101
        /// <summary>
        /// Outside the "Общий запрос" group, at most 14 items may stay checked. Reaching 15
        /// unchecks the clicked item, and the loop then unchecks from the bottom of the list upward
        /// until fewer than 15 remain. Unchecking an item that is already clear does not lower the
        /// count, so the loop simply moves past it.
        /// </summary>
        private void chListBoxChan100Command_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbChanListGroupFor100Command.SelectedItem != "Общий запрос")
            {
                if (chListBoxChan100Command.CheckedItems.Count >= 15)
                    chListBoxChan100Command.SetItemChecked(chListBoxChan100Command.SelectedIndex, false);
                int i = chListBoxChan100Command.Items.Count - 1;
                while (chListBoxChan100Command.CheckedItems.Count >= 15)
                    chListBoxChan100Command.SetItemChecked(i--, false);
            }
        }

        /// <summary>
        /// Same limit of 14 checked items for the 101 list, applied to every group.
        /// </summary>
        private void chListBoxChan101Command_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chListBoxChan101Command.CheckedItems.Count >= 15)
                chListBoxChan101Command.SetItemChecked(chListBoxChan101Command.SelectedIndex, false);
            int i = chListBoxChan101Command.Items.Count - 1;
            while (chListBoxChan101Command.CheckedItems.Count >= 15)
                chListBoxChan101Command.SetItemChecked(i--, false);
        }

        #endregion

        #region Load HEX

        /// <summary>
        /// Adds one configuration per chosen HEX file, skipping any file whose base name matches an
        /// existing child of the current object in treeViewObject.
        /// </summary>
        private void cmsiLoadEnkmFromHex_Click(object sender, EventArgs e)
        {

            // When doc already holds content, ReloadXml(false) is called first, and a non-empty
            // result is passed to beforeSelect with EnkmVersion before the dialog opens.
            if (doc.HasChildNodes)
            {
                string temp = ReloadXml(false);
                if (temp != "")
                {
                    beforeSelect(EnkmVersion, temp, true);
                }
            }

            // xmlN counts only the files actually added, and is passed to AddEnkmFromFile as each
            // file's ordinal.
            int xmlN = 0;
            openFile.Multiselect = true;
            openFile.DefaultExt = "*.hex";
            openFile.Filter = "HEX Files|*.hex";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // CheckPathExists reads the dialog's option flag, not the result of a per-file
                // test.
                if (openFile.CheckPathExists)
                {
                    for (int i = 0; i < openFile.FileNames.Length; i++)
                    {
                        // count is the tree index of the selected object (or of the selected
                        // configuration's object), and the file names are compared with its children.
                        int count = treeViewObject.SelectedNode.Level == 0 ? treeViewObject.SelectedNode.Index : treeViewObject.SelectedNode.Parent.Index;
                        int isGood = 0;

                        // Splits on both separator kinds, then rebuilds the folder with a trailing
                        // backslash so the next dialog opens there.
                        string[] name = openFile.FileNames[i].Split('\\', '/');

                        string path = "";
                        for (int y = 0; y < name.Length - 1; y++)
                        {
                            path = path + name[y] + "\\";
                        }

                        openFile.InitialDirectory = path;

                        for (int y = 0; y < treeViewObject.Nodes[count].Nodes.Count; y++)
                        {
                            // DefaultExt "*.hex" minus its first character is ".hex", and every
                            // occurrence of ".HEX" is removed from the upper-cased file name. For
                            // example, "C:\cfg\Meter1.hex" becomes "METER1", which is compared
                            // with each child's upper-cased text.
                            if (treeViewObject.Nodes[count].Nodes[y].Text.ToUpper()
                                == name[name.Length - 1].ToUpper().Replace(openFile.DefaultExt.Remove(0, 1).ToUpper(), ""))
                                isGood = 1;
                        }
                        if (isGood == 0)
                        {
                            FileInfo file = new FileInfo(openFile.FileNames[i]);
                            AddEnkmFromFile(file, xmlN);
                            xmlN++;
                        }
                        else
                        {
                            MessageBox.Show("Уже имеется файл конфигурации с названием, "
                                + name[name.Length - 1].ToUpper().Replace(openFile.DefaultExt.Remove(0, 1).ToUpper(), ""));
                        }

                    }
                }

            }
        }

        #endregion


        /// <summary>
        /// A 200 ms interval makes the status timer poll quickly while a link comes up. SettingPort
        /// runs before each channel call so that the current port settings are applied.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            connect.Interval = 200;
            SettingPort();
            channel.Connect();

           
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            SettingPort();
            channel.Disconnect();
        }

        /// <summary>
        /// Sends "ate0" with CR LF, the standard AT command that turns off command echo. Each char
        /// is converted to one byte, which works for these ASCII characters.
        /// </summary>
        private void btnConnectCSD_Click(object sender, EventArgs e)
        {
            connect.Interval = 200;
            SettingPort();
            ArrayList buff = new ArrayList();
            buff.Add('a');
            buff.Add('t');
            buff.Add('e');
            buff.Add('0');
            buff.Add('\r');
            buff.Add('\n');

            Byte[] buffer = new Byte[buff.Count];

            for (int i = 0; i < buff.Count; i++)
            {
                buffer[i] = Convert.ToByte(buff[i]);
            }

            channel.Send(buffer);
        }

        /// <summary>
        /// Sends the "+++" escape, waits two seconds, then sends "ath" to hang up. The standard
        /// escape needs a quiet guard time, and Thread.Sleep here blocks the UI thread for that
        /// time.
        /// </summary>
        private void btnDisconnectCSD_Click(object sender, EventArgs e)
        {
            SettingPort();
            Events(0,null, "Отсоединение модема...");
            channel.Send(new Byte[] { Convert.ToByte('+'), Convert.ToByte('+'), Convert.ToByte('+') });
            Thread.Sleep(2000);
            channel.Send(new Byte[]{Convert.ToByte('a'),Convert.ToByte('t'),Convert.ToByte('h'),Convert.ToByte('\r'),Convert.ToByte('\n') });
        }


        #region Status strip

        /// <summary>
        /// Invoke runs Elapsed on the UI thread, because button states may only be changed there.
        /// Exceptions, for example from a form that is already closed, are swallowed so the timer
        /// thread keeps going.
        /// </summary>
        public void connect_Elapsed(object source, ElapsedEventArgs e)
        {
            try
            {
                Invoke(new TimerEventHandler(Elapsed));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables either the connect or the disconnect buttons from channel's state and sets the
        /// poll interval to 200 ms when connected or 1000 ms otherwise. The tunnel block runs last,
        /// so its setting wins: a connected channel with no tunnel ends at 1000 ms.
        /// </summary>
        private void Elapsed()
        {
                if (channel != null)
                    if (channel.isConnect)
                    {
                        connect.Interval = 200;
                        btnTcpServerConnect.Enabled = false;
                        btnTcpClientConnect.Enabled = false;
                        btnConnectCSD.Enabled = false;

                        btnTcpServerDisconnect.Enabled = true;
                        btnTcpClientDisconnect.Enabled = true;
                        btnDisconnectCSD.Enabled = true;

                    }
                    else
                    {
                        connect.Interval = 1000;
                        btnTcpServerConnect.Enabled = true;
                        btnTcpClientConnect.Enabled = true;
                        btnConnectCSD.Enabled = true;

                        btnTcpServerDisconnect.Enabled = false;
                        btnTcpClientDisconnect.Enabled = false;
                        btnDisconnectCSD.Enabled = false;
                    }

                if (channel != null)
                    if (channel.isConnectTcpTunnel)
                    {
                        connect.Interval = 200;
                        btnConnectTcpTunnel.Enabled = false;

                        btnDisconnectTcpTunnel.Enabled = true;
                    }
                    else
                    {
                        connect.Interval = 1000;
                        btnConnectTcpTunnel.Enabled = true;

                        btnDisconnectTcpTunnel.Enabled = false;
                    }
        }

        #endregion
    }
}
