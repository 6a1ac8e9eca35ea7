/*
 * Writes the device being edited in the port's device grid back into the XML configuration held in
 * doc, renumbers group parameters across all ports, builds a text report of the configuration, and
 * handles the device grid's mouse and edit events. A mouse press that leaves a grid row calls
 * SaveDev, which rewrites that device's attributes and convert children from the form controls and
 * the device model file, then walks every group and port to assign consecutive parameter numbers.
 * Cell edits go through CurrentCellDirtyStateChanged, which commits at once and sets clicer, and
 * then CellValueChanged, which normalises hex addresses and restores cellbeforvaluer, the text
 * saved in CellBeginEdit. Grid row i is paired by index with the i-th devices child of the
 * selected port, where the port is the tree node index plus one.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.Text;
using Enkms.Structurs;
using System.Xml.Schema;
using System.Security.Cryptography;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        #region Сохранение конфигурации
        /// <summary>
        /// Saves only the device in the grid's current row of the selected port, then renumbers the
        /// encsAddress parameters of the whole configuration. An exception inside the main try
        /// shows one message and skips the remaining device steps, but the renumbering pass still
        /// runs.
        /// </summary>
        private void SaveDev()
        {
            // Without a current cell there is no row to save, so the renumbering pass is skipped
            // as well.
            if (dgvListDeviceInPort.CurrentCell == null) return;
            
            // NumPort is one-based from the selected tree node, so the port element is
            // ChildNodes[NumPort - 1]. iPort is reused later as the running parameter counter, and
            // iDevice becomes an index into t_p.
            int iPort = 1, iDevice = 0, NumPort = treeViewObject.SelectedNode.Index + 1;
            // These are the multipliers written as the dimen attribute, chosen by the position of
            // the selected item in the row's dimension combo box. Item 0 gives 0.000001, item 2
            // gives 1 and item 4 gives 1000000.
            decimal[] pow = new decimal[] { 0.000001M, 0.001M, 1, 1000, 1000000 };
            // Grid row i is paired with devices child i throughout, so a count mismatch stops the
            // method before anything is written, including the renumbering pass.
            if (doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes.Count != dgvListDeviceInPort.Rows.Count)
            {
                MessageBox.Show("Ошибка сохранения устройств (не соответствие количества устройств)");
                return;
            }
            if(dgvListDeviceInPort.RowCount!=0)
            {
                // NumDevice serves both as the grid row and as the index of the devices child.
                int NumDevice = dgvListDeviceInPort.CurrentCell.RowIndex;
                // deviceNo is rewritten from the row position, so the device in grid row 0 becomes
                // "1".
                doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["deviceNo"].Value = (NumDevice + 1).ToString();
                iDevice = 0;
                // Picks the first t_p entry whose PC text equals the type shown in grid column 1.
                // Its tag, type and name feed devTypeTag, deviceId and the model file path below.
                for (iDevice = 0; iDevice < t_p.Length; iDevice++)
                {
                    if (t_p[iDevice].PC == dgvListDeviceInPort.Rows[NumDevice].Cells[1].Value.ToString())
                        break;
                }
                doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["devTypeTag"].Value = t_p[iDevice].tag;
                doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["deviceId"].Value = t_p[iDevice].type.ToString();
                // The address cell is read as hexadecimal and written back through
                // Convert.ToString(value, 16), which gives lowercase digits with no leading zeros.
                // A cell holding "0A" is stored as "a".
                doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["devAddress"].Value = Convert.ToString(Convert.ToInt32(Convert.ToString(dgvListDeviceInPort.Rows[NumDevice].Cells[0].Value), 16), 16);
                try
                {
                    // By operator precedence this reads as (id 25 with subversion 3 or more) or id
                    // 26 and above. Only then are the polling and sync flags written.
                    if ((EnkmVersion.id_device == 25) && (EnkmVersion.subver_microprogramms>=3) || (EnkmVersion.id_device >= 26))
                    {
                        // synch is written only for id 25 with subversion 3 or more and
                        // ver_proshivka 2 or more. The checkbox state is stored as "1" or "0".
                        if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms>=3 && EnkmVersion.ver_proshivka >= 2)
                        {
                            try
                            {
                                // The attribute indexer yields null when synch is absent, so the
                                // resulting exception sends control to the catch, which creates
                                // and appends the attribute instead.
                                doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["synch"].Value = Convert.ToByte(chbA1800Synch.Checked).ToString();
                            }
                            catch
                            {
                                XmlAttribute xmlAttribute3 = doc.CreateAttribute("synch");
                                doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes.Append(xmlAttribute3).Value = Convert.ToByte(chbA1800Synch.Checked).ToString();
                            }
                        }
                        // Unlike synch, these two attributes have no fallback. A device element
                        // lacking them throws to the outer handler, which skips every later step
                        // for this device.
                        doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["disable_opros"].Value = Convert.ToByte(chbPortDisablePolling.Checked).ToString();
                        doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["disable_synh"].Value = Convert.ToByte(chbPortSynh.Checked).ToString();
                    }

                    // Deletes every child of the device element, walking from the last index down
                    // so removals do not shift nodes still to be visited. The converts are then
                    // rebuilt from dgvPortSettingDevice.
                    for (int i = doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].ChildNodes.Count;i>0;i--)
                    {
                        doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].ChildNodes[i-1]);
                    }
                   
                    // Builds one convert element per settings row whose group cell (column 1) is
                    // filled. paramId is the row position plus one, so filled rows 0 and 2 give
                    // paramId 1 and 3.
                    for (int i = 0; i < dgvPortSettingDevice.Rows.Count; i++)
                    {
                        if (dgvPortSettingDevice.Rows[i].Cells[1].Value != null && dgvPortSettingDevice.Rows[i].Cells[1].Value.ToString() != "")
                        {
                            XmlElement xmlElement1 = doc.CreateElement("convert");
                            XmlAttribute xmlAttribute1 = doc.CreateAttribute("paramId");
                            XmlAttribute xmlAttribute2 = doc.CreateAttribute("scale");
                            XmlAttribute xmlAttribute4 = doc.CreateAttribute("dimen");
                            XmlElement xmlElement2 = doc.CreateElement("encsAddress");
                            XmlAttribute xmlAttribute5 = doc.CreateAttribute("group");
                            XmlAttribute xmlAttribute6 = doc.CreateAttribute("parameter");
                            // Appending a node that is already in the tree moves it rather than
                            // copying it. Repeating AppendChild(xmlElement1) on the next lines
                            // therefore keeps a single convert child and simply returns it so more
                            // attributes can be added.
                            doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].AppendChild(xmlElement1).Attributes.Append(xmlAttribute1).Value = (i+1).ToString();
                            doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].AppendChild(xmlElement1).Attributes.Append(xmlAttribute2).Value = dgvPortSettingDevice.Rows[i].Cells[3].Value.ToString();

                            int jj=0;
                            // Finds the index of the selected dimension text among the combo box
                            // items; that index selects the pow multiplier below.
                            for (jj = 0; jj < ((DataGridViewComboBoxCell)dgvPortSettingDevice.Rows[i].Cells[2]).Items.Count; jj++)
                            {
                                if (((DataGridViewComboBoxCell)dgvPortSettingDevice.Rows[i].Cells[2]).Items[jj].ToString() == dgvPortSettingDevice.Rows[i].Cells[2].Value.ToString())
                                    break;
                            }
                            doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].AppendChild(xmlElement1).Attributes.Append(xmlAttribute4).Value = pow[jj].ToString();

                            // The group is found by matching its note to the row's group cell. On
                            // the first match, encsAddress gets that groupNo and an empty
                            // parameter attribute, which the renumbering pass at the end fills in.
                            // If no group matches, the convert stays without children and that
                            // pass deletes it.
                            for (int j = 0; j < doc["enkmConfig"]["groups"].ChildNodes.Count; j++)
                            {
                                if (doc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value == dgvPortSettingDevice.Rows[i].Cells[1].Value.ToString())
                                {
                                    doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].AppendChild(xmlElement1).AppendChild(xmlElement2).Attributes.Append(xmlAttribute5).Value = doc["enkmConfig"]["groups"].ChildNodes[j].Attributes["groupNo"].Value;
                                    doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].AppendChild(xmlElement1).AppendChild(xmlElement2).Attributes.Append(xmlAttribute6);
                                    break;
                                }
                            }
                        }
                    }
                    // For device types 4, 5 and 17, the password attribute is assembled as a hex
                    // string from the model file's specialParameter section and the password
                    // controls.
                    if (t_p[iDevice].type == 4 || t_p[iDevice].type == 5 || t_p[iDevice].type == 17)
                    {
                        XmlDocument tempXml = new XmlDocument();
                        tempXml.XmlResolver = null;
                        tempXml.Load(PathEXE + "//Модели устройств//" + t_p[iDevice].name);
                        string sTemp = "";
                        ArrayList La = new ArrayList();
                        // Gathers the id attributes of every deviceSeries and parameter node under
                        // each specialParameter element into La.
                        for (int i = 0; i < tempXml["deviceModel"].ChildNodes.Count; i++)
                        {
                            if (tempXml["deviceModel"].ChildNodes[i].Name == "specialParameter")
                            {
                                for (int ii = 0; ii < tempXml["deviceModel"].ChildNodes[i].ChildNodes.Count; ii++)
                                {
                                    if (tempXml["deviceModel"].ChildNodes[i].ChildNodes[ii].Name == "deviceSeries")
                                    {
                                        La.Add(tempXml["deviceModel"].ChildNodes[i].ChildNodes[ii].Attributes["id"].Value);
                                    }
                                    else if (tempXml["deviceModel"].ChildNodes[i].ChildNodes[ii].Name == "parameter")
                                    {
                                        La.Add(tempXml["deviceModel"].ChildNodes[i].ChildNodes[ii].Attributes["id"].Value);
                                    }
                                }
                            }
                        }
                        if (La.Count > 0)
                        {
                            // La holds strings, so Sort orders them as text. Ids "1", "2" and "10"
                            // come out as "1", "10", "2", and their pieces are appended in that
                            // order.
                            La.Sort();
                            for (int j = 0; j < La.Count; j++)
                            {
                                string note = "";
                                // startLen marks the string length before this id. If any lookup
                                // for the id throws, for instance for an id that belongs only to a
                                // deviceSeries, where the parameter query returns null, the catch
                                // cuts sTemp back so that id adds nothing.
                                int startLen = sTemp.Length;
                                try
                                {
                                    note = tempXml.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + La[j].ToString() + "]").Attributes["note"].Value;
                                    if (Convert.ToBoolean(tempXml.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + La[j].ToString() + "]").Attributes["show"].Value))
                                    {
                                        // With a single encoding child named HEX, each of the
                                        // first size characters of mtbPassword becomes two
                                        // characters by left-padding with '0'. Text "1234" with
                                        // size 4 gives "01020304".
                                        if (tempXml.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count <= 1 && tempXml.SelectSingleNode("/deviceModel/specialParameter/encoding").FirstChild.Attributes["codeName"].Value == "HEX")
                                        {
                                            for (int jj = 0; jj < Convert.ToInt32(tempXml.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + La[j].ToString() + "]").Attributes["size"].Value); jj++)
                                                sTemp += (mtbPassword.Text.Substring(jj, 1).PadLeft(2, '0'));
                                        }
                                        else if (tempXml.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count <= 1 && tempXml.SelectSingleNode("/deviceModel/specialParameter/encoding").FirstChild.Attributes["codeName"].Value == "ASCII")
                                        {
                                            // ASCII encoding writes every byte of tbPassword as
                                            // two uppercase hex digits, whatever the size
                                            // attribute says. "AB" gives "4142".
                                            byte[] symbols1 = Encoding.ASCII.GetBytes(tbPassword.Text.ToCharArray());

                                            for (int jj = 0; jj < symbols1.Length; jj++)
                                                sTemp += Convert.ToString(symbols1[jj], 16).PadLeft(2, '0').ToUpper();
                                        }
                                        else
                                        {
                                            // When the model lists several encodings, the checked
                                            // radio button decides. Its Text must be exactly "HEX"
                                            // or "ASCII"; otherwise nothing is appended for this
                                            // id.
                                            if (tempXml.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count > 1)
                                            {
                                                string codeEn = "";
                                                if (rbEncodingAscii.Checked)
                                                    codeEn = rbEncodingAscii.Text;
                                                else if (rbEncodingHex.Checked)
                                                    codeEn = rbEncodingHex.Text;
                                                if (codeEn == "HEX")
                                                {
                                                    for (int jj = 0; jj < Convert.ToInt32(tempXml.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + La[j].ToString() + "]").Attributes["size"].Value); jj++)
                                                        sTemp += (mtbPassword.Text.Substring(jj, 1).PadLeft(2, '0'));
                                                }
                                                else if (codeEn == "ASCII")
                                                {
                                                    byte[] symbols1 = Encoding.ASCII.GetBytes(tbPassword.Text.ToCharArray());

                                                    for (int jj = 0; jj < symbols1.Length; jj++)
                                                        sTemp += Convert.ToString(symbols1[jj], 16).PadLeft(2, '0').ToUpper();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Parameters whose show attribute is false are taken from
                                        // mtbPassword in the HEX form, whatever the encoding.
                                        for (int jj = 0; jj < Convert.ToInt32(tempXml.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + La[j].ToString() + "]").Attributes["size"].Value); jj++)
                                            sTemp += (mtbPassword.Text.Substring(jj, 1).PadLeft(2, '0'));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    sTemp = sTemp.Substring(0, startLen);
                                }
                            }
                            // The password is written only when at least one id was found;
                            // otherwise the existing password value is left unchanged.
                            doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["password"].Value = sTemp;
                        }
                    }

                    // A device with no children is painted red unless its devTypeTag is one of the
                    // three listed tags. A device that has convert children is painted white.
                    if (doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].HasChildNodes == false)
                    {
                        DataGridViewCellStyle d = new DataGridViewCellStyle();
                        if (doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["devTypeTag"].Value.ToString() == "{0D2B463B-C102-4C3D-8E19-6780521312AE}")
                            d.BackColor = Color.White;
                        else if (doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["devTypeTag"].Value.ToString() == "{0D2B463B-C102-4C3D-8E19-6780521312BA}")
                            d.BackColor = Color.White;
                        else if (doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["devTypeTag"].Value.ToString() == "{0D2B463B-C102-4C3D-8E19-6780521312BC}")
                            d.BackColor = Color.White;
                        else
                            d.BackColor = Color.Red;
                        dgvListDeviceInPort.Rows[NumDevice].DefaultCellStyle = d;
                    }
                    else
                    {
                        DataGridViewCellStyle d = new DataGridViewCellStyle();
                        d.BackColor = Color.White;
                        dgvListDeviceInPort.Rows[NumDevice].DefaultCellStyle = d;
                    }


                    //Если модбас сохранить адреса
                XmlDocument modelXml = new XmlDocument();
                // The model file is loaded again for every device type, and only a model whose tag
                // matches the value below gets its start addresses stored.
                modelXml.XmlResolver = null;
                modelXml.Load(PathEXE + "//Модели устройств//" + t_p[iDevice].name);
                if (modelXml["deviceModel"].Attributes["tag"].Value.ToString() == "{0D2B463B-C102-4C3D-8E19-6780521312FE}")
                {
                    string sTemp = "";
                    // Each start address is written as two bytes, high then low, each as two
                    // lowercase hex digits, followed by two zero bytes. Addresses 300 and 16 give
                    // "012c" + "0010" + "0000" = "012c00100000", which replaces any password value
                    // set above.
                    sTemp += Convert.ToString(Convert.ToInt32(nudModbusStartAddress.Value) / 256, 16).PadLeft(2, '0');
                    sTemp += Convert.ToString(Convert.ToInt32(nudModbusStartAddress.Value) % 256, 16).PadLeft(2, '0');
                    sTemp += Convert.ToString(Convert.ToInt32(nudModbusStartAddressTS.Value) / 256, 16).PadLeft(2, '0');
                    sTemp += Convert.ToString(Convert.ToInt32(nudModbusStartAddressTS.Value) % 256, 16).PadLeft(2, '0');
                    sTemp += Convert.ToString(0, 16).PadLeft(2, '0');
                    sTemp += Convert.ToString(0, 16).PadLeft(2, '0');

                    try
                    {
                        // Uses the same create-on-missing pattern as synch: a null attribute
                        // throws, and the catch appends a new password attribute.
                        doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes["password"].Value = sTemp;
                    }
                    catch
                    {
                        XmlAttribute xmlAttribute3 = doc.CreateAttribute("password");
                        doc["enkmConfig"]["ports"].ChildNodes[NumPort - 1]["devices"].ChildNodes[NumDevice].Attributes.Append(xmlAttribute3).Value = sTemp;
                    }
                }


                }
                catch (Exception ex)
                {
                    // NumDevice in the message is zero-based, while NumPort is one-based.
                    MessageBox.Show("Ошибка сохранения устройства №"+NumDevice.ToString()+" на порту №"+NumPort.ToString());
                }
            }

            // Renumbers parameters across the whole configuration. For each group in document
            // order, the counter restarts at 1, and every convert of that group gets the next
            // number, taken port by port and device by device. Two group-1 converts on port 1 and
            // one on port 2 get parameters 1, 2 and 3. With no groups this pass does nothing, not
            // even the removal below.
            for(int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
            {
                iPort = 1;
                
                for(int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes.Count; j++)
                {
                    for(int m = 0; m < doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes.Count; m++)
                    {
                        for(int k = 0; k < doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[m].ChildNodes.Count; k++)
                        {
                            if(doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[m].ChildNodes[k].Name == "convert")
                            {
                                if (doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[m].ChildNodes[k].HasChildNodes == true)
                                {
                                    // Only the group attribute of the encsAddress child is
                                    // compared. A convert of another group is skipped here and
                                    // numbered during its own group's pass.
                                    if (doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[m].ChildNodes[k]["encsAddress"].Attributes["group"].Value == doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value)
                                    {
                                        doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[m].ChildNodes[k]["encsAddress"].Attributes["parameter"].Value = iPort.ToString();
                                        iPort += 1;
                                    }
                                }
                                else
                                {
                                    // Converts without encsAddress are removed here. The removal
                                    // shifts the following siblings down, so k is stepped back
                                    // to visit the next node in this pass.
                                    doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[m].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[m].ChildNodes[k]);
                                    k--;
                                }
                            }
                        }
                    }
                }

            }
        }
        
        #region проверка
        /// <summary>
        /// Builds the configuration report in an off-screen RichTextBox and saves it to path. Ids
        /// below 26 get the common, group, port, channel and TU address sections, using the Enkm3_3
        /// common section for id 25 from subversion 3. Id 26 gets the 26_3_1 set with no group
        /// section, and any higher id saves an empty report.
        /// </summary>
        void CreateReport(string path)
        {
            Report x = new Report();
            RichTextBox report = new RichTextBox();
            if (EnkmVersion.id_device < 26)
            {
                if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms>=3)
                    x.GetCommonEnkm3_3(report, doc);
                else
                    x.GetCommon(report, doc);

                x.GetGroup(report, doc);
                x.GetPort(report, doc);
                x.GetChannel(report, doc);
                x.GetAddressTU(report, doc);
            }

            if (EnkmVersion.id_device == 26)
            {
                x.GetCommonEnkm3_3(report, doc);
                x.GetPort26_3_1(report, doc);
                x.GetChannel26_3_1(report, doc);
                x.GetAddressTU26_3_1(report, doc);
            }
            
            

            try
            {
                // RichTextBox.SaveFile(string) writes rich text format; a write failure shows an
                // access error that names the path.
                report.SaveFile(path);
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Нет доступа к " + path + ".\nВозможно файл используется другим приложением.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region Вспомогательные функции

        #region Команды в логике К802
        /// <summary>
        /// Maps a K802 modem command to a short English description, comparing in upper case so
        /// case does not matter. Some entries need the whole command to match and others only a
        /// prefix; checks run in order, the first hit wins, and an unknown command gives "".
        /// Example: "at+wipbr=2,6,11,net" misses both 15-character prefixes because its 15th
        /// character is '1', not ',', and then matches the 16-character APN prefix.
        /// </summary>
        private string CommandComments(string command)
        {
            if (command.Length == 1)
                if (command.ToUpper() == "R")
                    return "Reset";
            if (command.Length == 2)
                if (command.ToUpper() == "AT")
                    return "AT command";
            if (command.Length == 3)
                if (command.ToUpper() == ("+++"))
                    return "Switch to AT-mode";
            if (command.Length >= 10)
                if (command.ToUpper() == ("AT+CGATT=1").ToUpper())
                    return "GPRS attach";
            if (command.Length >= 10)
                if (command.ToUpper() == ("AT+WOPEN=1").ToUpper())
                    return "Start Open AT application";
            if (command.Length >= 10)
                if (command.ToUpper().Substring(0, 10) == ("AT+WIPOPT=").ToUpper())
                    return "Read/configure parameters on sockets";
            if (command.Length >= 11)
                if (command.ToUpper() == ("AT+WIPCFG=1").ToUpper())
                    return "Start TCP/IP stack";
            if (command.Length >= 11)
                if (command.ToUpper() == ("AT+WIPBR=1,6").ToUpper())
                    return "Open GPRS bearer";
            if (command.Length >= 11)
                if (command.ToUpper().Substring(0, 11) == ("AT+WIPDATA=").ToUpper())
                    return "Send/read data (TCP)";
            if (command.Length >= 12)
                if (command.ToUpper().Substring(0, 12) == ("AT+WIPCLOSE=").ToUpper())
                    return "Close the TCP client socket";
            if (command.Length >= 13)
                if (command.ToUpper().Substring(0, 13) == ("AT+WIPCREATE=").ToUpper())
                    return "Create TCP server socket";
            if (command.Length >= 14)
                if (command.ToUpper() == ("AT+WIPBR=4,6,0").ToUpper())
                    return "Start GPRS bearer";
            if (command.Length >= 15)
                if (command.ToUpper().Substring(0, 15) == ("AT+WIPBR=2,6,0,").ToUpper())
                    return "Set GPRS username";
            if (command.Length >= 15)
                if (command.ToUpper().Substring(0, 15) == ("AT+WIPBR=2,6,1,").ToUpper())
                    return "Set GPRS password";
            if (command.Length >= 16)
                if (command.ToUpper().Substring(0, 16) == ("AT+WIPBR=2,6,11,").ToUpper())
                    return "Set GPRS APN";
            return "";
        }
        #endregion

        #endregion Вспомогательные функции

        /// <summary>
        /// Skips the refresh when the current cell has become null.
        /// </summary>
        private void dgvListDeviceInPort_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgvListDeviceInPort.CurrentCell != null)
                dgvListDeviceInPort_click();
        }
        /// <summary>
        /// Handling this event replaces the grid's default data error dialog with a fixed message;
        /// the event arguments are not examined.
        /// </summary>
        private void dgvListDeviceInPort_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Ошибка заполнения таблицы устройств");
        }
        /// <summary>
        /// Saves the cell's text before editing, uppercased and padded to two characters ("a"
        /// becomes "0A"), in cellbeforvaluer so CellValueChanged can restore it; null saves "". The
        /// address column then gets a limit of two characters when column 2 reads "Modbus" and four
        /// otherwise, whichever column is being edited.
        /// </summary>
        private void dgvListDeviceInPort_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dgvListDeviceInPort.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                cellbeforvaluer = dgvListDeviceInPort.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().ToUpper().PadLeft(2, '0');
            else
                cellbeforvaluer = "";

            if (dgvListDeviceInPort.Rows[e.RowIndex].Cells[2].Value.ToString() == "Modbus")
                ((DataGridViewTextBoxCell)dgvListDeviceInPort.Rows[e.RowIndex].Cells[0]).MaxInputLength = 2;
            else
                ((DataGridViewTextBoxCell)dgvListDeviceInPort.Rows[e.RowIndex].Cells[0]).MaxInputLength = 4;
        }
        private void dgvListDeviceInPort_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives row index -1 for headers and empty grid area, so a press there also
            // differs from the current row and triggers a save.
            if (dgvListDeviceInPort.CurrentCell != null)
            {
                // Moving to another row saves the row being left before the selection changes:
                // here in MouseDown, since Mono moves the current cell before CellMouseDown.
                if (dgvListDeviceInPort.CurrentCell.RowIndex != dgvListDeviceInPort.HitTest(e.X, e.Y).RowIndex)
                    SaveDev();
            }
        }
        /// <summary>
        /// Attaches the device context menu on every press. Presses on the column header hide the
        /// settings and delete items. A right press on an unselected row leaves that row as the
        /// only selection, so the menu acts on it.
        /// </summary>
        private void dgvListDeviceInPort_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvListDeviceInPort.ContextMenuStrip = cmsContextMenuInDeviceList;
            
            if (e.RowIndex < 0)//true если клик по заголовку строк
            {
                cmsiSetSettingsDevice.Visible = false;
                cmsiDeleteDevice.Visible = false;
            }
            else
            {
                cmsiSetSettingsDevice.Visible = true;
                cmsiDeleteDevice.Visible = true;
            }
            if (e.RowIndex >= 0 && dgvListDeviceInPort.Rows!=null && dgvListDeviceInPort.Rows[e.RowIndex].Selected == false)
            {
                if (e.Button == MouseButtons.Right)
                {
                    for (int i = 0; i < dgvListDeviceInPort.RowCount;i++ )
                    {
                        dgvListDeviceInPort.Rows[i].Selected = false;
                        dgvListDeviceInPort.Rows[e.RowIndex].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to committed edits in the device grid once doc has content. A type change in
        /// column 1, handled only while clicer is set, copies the model's protocol into column 2,
        /// stores the new devTypeTag and deletes every child of the device element so old converts
        /// do not outlive the type. An address change in column 0 is normalised to uppercase hex;
        /// parse failures, null values and, with chbPortBanSameAddr checked, addresses used by
        /// another row fall back to cellbeforvaluer.
        /// </summary>
        private void dgvListDeviceInPort_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvListDeviceInPort.Rows.Count!=0)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {                   
                    if (doc.HasChildNodes == true)
                    {
                        int iPort = treeViewObject.SelectedNode.Index + 1;

                        if (clicer)
                            if (e.ColumnIndex == 1)
                            {
                                int iDevice = 0;
                                // Uses the same first-match lookup of t_p by PC text as SaveDev.
                                for (iDevice = 0; iDevice < t_p.Length; iDevice++)
                                {
                                    if (t_p[iDevice].PC == dgvListDeviceInPort.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())
                                        break;
                                }

                                XmlDocument xmlDocument = new XmlDocument();
                                xmlDocument.XmlResolver = null;
                                xmlDocument.Load(PathEXE + "//Модели устройств//" + t_p[iDevice].name);
                                dgvListDeviceInPort.Rows[e.RowIndex].Cells[2].Value = xmlDocument["deviceModel"].Attributes["protocol"].Value;
                                doc["enkmConfig"]["ports"].ChildNodes[iPort - 1]["devices"].ChildNodes[e.RowIndex].Attributes["devTypeTag"].Value = t_p[iDevice].tag;
                                // Removes children from the end through LastChild, as many times
                                // as the count taken when the loop started.
                                for (int i = doc["enkmConfig"]["ports"].ChildNodes[iPort - 1]["devices"].ChildNodes[e.RowIndex].ChildNodes.Count; i > 0; i--)
                                    doc["enkmConfig"]["ports"].ChildNodes[iPort - 1]["devices"].ChildNodes[e.RowIndex].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[iPort - 1]["devices"].ChildNodes[e.RowIndex].LastChild);
                                dgvListDeviceInPort_click();
                            }
                        if(e.ColumnIndex==0)
                        {
                            if (dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value != null)
                            {
                                // Empty text and values that pad to "0000", such as "0" or "00",
                                // skip normalisation and are kept as typed; the duplicate check
                                // below still runs for them.
                                if (dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value.ToString() != "" && dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value.ToString().PadLeft(4, '0').ToUpper() != "0000")
                                {
                                    try
                                    {
                                        // Set only when it differs: Mono raises this event again for an equal value.
                                        string address = Convert.ToString(Convert.ToInt32(dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value.ToString(), 16), 16).PadLeft(2, '0').ToUpper();
                                        if (address != dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value.ToString()) dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value = address;
                                    }
                                    catch
                                    {
                                        // Text that is not valid hexadecimal, such as "G1", makes
                                        // Convert.ToInt32 throw, and the value from before the
                                        // edit is put back.
                                        dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value = cellbeforvaluer;
                                    }
                                }
                            }
                            else
                                dgvListDeviceInPort.Rows[e.RowIndex].Cells[0].Value = cellbeforvaluer;

                            if (chbPortBanSameAddr.Checked == true)
                            {
                                for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                                {
                                    // Compares padded, uppercased text, so "a" and "0A" count as
                                    // the same address. The first clash restores the old value and
                                    // stops the scan.
                                    if (i != e.RowIndex && dgvListDeviceInPort.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && dgvListDeviceInPort.Rows[i].Cells[e.ColumnIndex].Value != null)
                                        if (dgvListDeviceInPort.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().PadLeft(2, '0').ToUpper() == dgvListDeviceInPort.Rows[i].Cells[e.ColumnIndex].Value.ToString().PadLeft(2, '0').ToUpper())
                                        {
                                            dgvListDeviceInPort.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = cellbeforvaluer;
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables Up on every row but the first and Down on every row but the last, so a
        /// single-row grid disables both.
        /// </summary>
        private void dgvListDeviceInPort_Click(object sender, EventArgs e)
        {            
            if (dgvListDeviceInPort.CurrentRow != null)
            {
                if (dgvListDeviceInPort.CurrentRow.Index != 0)
                    btnDeviceUp.Enabled = true;
                else
                    btnDeviceUp.Enabled = false;

                if (dgvListDeviceInPort.CurrentRow.Index != dgvListDeviceInPort.Rows.Count - 1)
                    btnDeviceDown.Enabled = true;
                else
                    btnDeviceDown.Enabled = false;
            }
        }

        /// <summary>
        /// Committing as soon as the cell turns dirty makes CellValueChanged fire at once, for
        /// example on a combo box pick, instead of when the cell is left. clicer is set first so
        /// that handler's column 1 branch runs.
        /// </summary>
        private void dgvListDeviceInPort_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if(dgvListDeviceInPort.IsCurrentCellDirty)
            {
                clicer = true;
                dgvListDeviceInPort.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

    }

}
