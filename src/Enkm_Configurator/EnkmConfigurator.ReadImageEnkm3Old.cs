/*
 * Turns a binary configuration image of an Enkm3_old device into an XmlDocument that the
 * configurator can edit. The ArrayList is parsed by Enkm3_old.ReadBin, and the firmware version it
 * reports picks a template .enkm file under PathEXE. The template's attributes are then
 * overwritten, and its port devices, answers, commands, groups, channel configs and query lists
 * are rebuilt from the parsed image. The device-type table t_p and the cmbTypeEnkm2 item list must
 * be filled before the call, because both are used as lookup tables. The result is kept in the
 * form's newDoc field and also returned, even when parsing or filling fails part way.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Net.Sockets;
using Transport;
using Transport.RS232;
using System.Threading;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Serialization;
using Enkms.Devices;









namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {



       

        /// <summary>
        /// Device-type table searched by numeric type code; the matching entry supplies the
        /// deviceId and devTypeTag written for each device. An unmatched code falls back to entry
        /// 0.
        /// </summary>
        private type_param[] t_p;
        


        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private ComboBox cmbTypeEnkm2;


        /// <summary>
        /// Fills and returns the template document for the given image. If ReadBin returns false,
        /// the result is a new, empty XmlDocument. If any step throws, an error box is shown and
        /// the partly filled document is returned. If the image has no devices, the method stops
        /// before the group section.
        /// </summary>
        private XmlDocument ReadBinaryEnkm3_old(ArrayList bin)
        {


            // The field is replaced on every call, so an earlier document is not reused.
            newDoc = new XmlDocument();


            Enkm3_old enkm = new Enkm3_old();
            try
            {
                // Every later step reads values parsed here, so nothing is written unless parsing
                // succeeds.
                if (enkm.ReadBin(bin))
                {
                    try
                    {
                        // The template name comes from ver_microprogramms and
                        // subver_microprogramms; for example, version 2 and subversion 5 select a
                        // file ending in " v2.5.enkm". The template supplies the skeleton that the
                        // rest of the method fills: fixed sections and the ports and channels
                        // child lists.
                        newDoc.Load(PathEXE + "\\Версии ЭНКМ\\" + "ЭНКМ-3" + " v" + enkm.version.ver_microprogramms.ToString() + "." + enkm.version.subver_microprogramms.ToString() + ".enkm");
                    }
                    catch (Exception e)
                    {
                        // Only a warning is shown here and the method goes on with the document as
                        // it stands.
                        MessageBox.Show(this, "Данная модель ЭНКМ не поддерживается", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                    }

                    // data_proshivka holds the date as the decimal digits DDMMYYYY: dividing by
                    // 1,000,000 and taking mod 100 gives the day, dividing by 10,000 and taking
                    // mod 100 gives the month, and mod 10,000 gives the year, formatted as
                    // DD.MM.YYYY.
                    newDoc["enkmConfig"].Attributes["DateVer"].Value = string.Format("{0:00}.{1:00}.{2:0000}", enkm.data_proshivka / 1000000 % 100, enkm.data_proshivka / 10000 % 100, enkm.data_proshivka % 10000);

                    // Four parts joined by dots: device id, microprogram version, microprogram
                    // subversion and firmware version.
                    newDoc["enkmConfig"].Attributes["enkmVersion"].Value = enkm.version.id_device.ToString() + "." + enkm.version.ver_microprogramms.ToString() + "." + enkm.version.subver_microprogramms.ToString() + "." + enkm.version.ver_proshivka.ToString();
                    newDoc["enkmConfig"].Attributes["commentEnkm"].Value = enkm.string_of_location;



                    newDoc["enkmConfig"]["common"].Attributes["timeout"].Value = enkm.long_timeout.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["type"].Value = cmbTypeEnkm2.Items[enkm.csd_gprs.csd_gprs].ToString();

                    newDoc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value = enkm.repeat_answer.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["resetCommand"].Value = enkm.reset_command_.ToString();

                    // Only the first channel node receives the GSM baud rate.
                    newDoc["enkmConfig"]["channels"].ChildNodes[0].Attributes["baudrate"].Value = enkm.BaudRateGSM.ToString();

                    newDoc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value = enkm.TIMEOUT_TCP_MODBUS.ToString();
                    
                    newDoc["enkmConfig"]["answers"].Attributes["amount"].Value = enkm.numb_of_answer.ToString();
                    newDoc["enkmConfig"]["commands"].Attributes["amount"].Value = enkm.numb_of_command.ToString();

                    newDoc["enkmConfig"]["modem"].Attributes["RING_answer"].Value = enkm.RING_answer.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value = enkm.RING_timeout.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value = enkm.NO_CARRIER_answer.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["RING_wait_timeout"].Value = enkm.RING_wait_timeout.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["TU_reset_modem"].Value = enkm.TU_reset_modem.ToString();



                    // Each port in the template is reset here. Port 0 takes BaudRate485, port 1
                    // takes BaudRate485_2, and any further ports keep the template baud rate.
                    // RemoveAll on "devices" clears its children and its attributes, so the
                    // devices written below are the only ones left.
                    for (int i = 0; i < newDoc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                    {
                        if (i == 0)
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = enkm.BaudRate485.ToString();
                        else if (i == 1)
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = enkm.BaudRate485_2.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].RemoveAll();
                    }


                    // Builds one device element for each device record in the image, under the
                    // port given by its 1-based port number (port - 1 is the node index).
                    for (int i = 0; i < enkm.amount_; i++)
                    {
                        string str = "";
                        // Types 4 and 5 keep their password bytes as text. For every other type,
                        // the first two password bytes are flags on the port, and the password
                        // written is a fixed string of twelve zeros.
                        if (enkm.theading_device[i].type_device != 4 && enkm.theading_device[i].type_device != 5)
                        {
                            // These flags live on the port, not on the device, so when several
                            // devices share a port the last one processed sets them.
                            if (enkm.theading_device[i].password[0] == 1)
                                newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1].Attributes["volt_curr_cut"].Value = "true";
                            else
                                newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1].Attributes["volt_curr_cut"].Value = "false";

                            if (enkm.theading_device[i].password[1] == 1)
                                newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1].Attributes["freq_filtr"].Value = "true";
                            else
                                newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1].Attributes["freq_filtr"].Value = "false";

                            str = "000000000000";
                        }
                        else
                        {
                            // Each byte's decimal text is padded to at least two characters and
                            // the pieces are joined. For example, bytes 1, 23, 5 give "012305";
                            // ToUpper has no effect on digits.
                            for (int j = 0; j < enkm.theading_device[i].password.Length; j++)
                            {
                                str += enkm.theading_device[i].password[j].ToString().PadLeft(2, '0').ToUpper();
                            }

                        }

                        XmlElement dev = newDoc.CreateElement("device");

                        XmlAttribute attribute = newDoc.CreateAttribute("devAddress");

                        XmlAttribute attribute1 = newDoc.CreateAttribute("devTypeTag");

                        XmlAttribute attribute2 = newDoc.CreateAttribute("deviceId");

                        XmlAttribute attribute3 = newDoc.CreateAttribute("deviceNo");

                        XmlAttribute attribute4 = newDoc.CreateAttribute("disable_opros");
                        XmlAttribute attribute5 = newDoc.CreateAttribute("disable_synh");
                        XmlAttribute attribute6 = newDoc.CreateAttribute("note");
                        XmlAttribute attribute7 = newDoc.CreateAttribute("password");


                        // Linear search for the t_p entry whose type equals the device's type
                        // code. j1 stays 0 when nothing matches, so an unknown type takes t_p[0]'s
                        // type and tag.
                        byte j1 = 0;
                        for (byte t = 0; t < t_p.Length; t++)
                        {
                            if (t_p[t].type == enkm.theading_device[i].type_device)
                            {
                                j1 = t;
                                break;
                            }
                        }




                        // AppendChild on a node that is already the last child moves it to the
                        // same place, so these repeated calls keep one device element and just add
                        // another attribute to it each time. The address is written in lowercase
                        // hexadecimal; for example, 26 becomes "1a".
                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute).Value = Convert.ToString(enkm.theading_device[i].address_device, 16);

                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute2).Value = t_p[j1].type.ToString();

                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute1).Value = t_p[j1].tag;

                        // deviceNo is 1-based and counts over all devices in the image, not per
                        // port.
                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute3).Value = ( i + 1).ToString();

                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute7).Value = str;
                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute6).Value = "";
                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute4).Value = "0";
                        newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild( dev ).Attributes.Append(attribute5).Value = "0";



                        // One convert element per used slot of the device's conversion table.
                        for (int j = 0; j < enkm.theading_device[i].convert_table.Length; j++)
                        {
                            // && binds tighter than ||, so a slot is skipped when group and
                            // parameter are both 0 or both 255. paramId uses the slot index, so
                            // skipped slots leave gaps: if slot 1 is skipped, slot 2 is written
                            // with paramId 3.
                            if (enkm.theading_device[i].convert_table[j].group == 0 && enkm.theading_device[i].convert_table[j].parameters == 0 || enkm.theading_device[i].convert_table[j].group == 255 && enkm.theading_device[i].convert_table[j].parameters == 255)
                                continue;

                            XmlElement con = newDoc.CreateElement("convert");

                            XmlAttribute attribute8 = newDoc.CreateAttribute("paramId");

                            XmlAttribute attribute9 = newDoc.CreateAttribute("scale");

                            XmlAttribute attribute10 = newDoc.CreateAttribute("dimen");

                            XmlElement encsAddress = newDoc.CreateElement("encsAddress");

                            XmlAttribute attribute11 = newDoc.CreateAttribute("group");
                            XmlAttribute attribute12 = newDoc.CreateAttribute("parameter");


                            newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild(dev).AppendChild(con).Attributes.Append(attribute8).Value = (j + 1).ToString();


                            // scale and dimen are always written as "1"; the image supplies no
                            // values for them.
                            newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild(dev).AppendChild(con).Attributes.Append(attribute9).Value = "1";


                            newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild(dev).AppendChild(con).Attributes.Append(attribute10).Value = "1";



                            // The ENCS group and parameter pair for this slot goes on a nested
                            // encsAddress element.
                            newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild(dev).AppendChild(con).AppendChild(encsAddress).Attributes.Append(attribute11).Value = enkm.theading_device[i].convert_table[j].group.ToString();


                            newDoc["enkmConfig"]["ports"].ChildNodes[enkm.theading_device[i].port - 1]["devices"].AppendChild(dev).AppendChild(con).AppendChild(encsAddress).Attributes.Append(attribute12).Value = enkm.theading_device[i].convert_table[j].parameters.ToString();
                        }
                    }


                    // Removes from the last child to the first because ChildNodes is live;
                    // removing by rising index would shift the later nodes and skip every other
                    // one.
                    for (int i = newDoc["enkmConfig"]["answers"].ChildNodes.Count - 1; i >= 0; i--)
                    {
                        newDoc["enkmConfig"]["answers"].RemoveChild(newDoc["enkmConfig"]["answers"].ChildNodes[i]);
                    }

                    // Rebuilds the answer list from the image, one element per answer, with
                    // answerNo 1-based.
                    for (int j = 0; j < enkm.numb_of_answer; j++)
                    {
                        XmlElement ans = newDoc.CreateElement("answer");

                        XmlAttribute attribute13 = newDoc.CreateAttribute("answerNo");

                        XmlAttribute attribute14 = newDoc.CreateAttribute("numb");

                        XmlAttribute attribute15 = newDoc.CreateAttribute("command");

                        XmlAttribute attribute16 = newDoc.CreateAttribute("time");
                        XmlAttribute attribute17 = newDoc.CreateAttribute("absolut");
                        XmlAttribute attribute18 = newDoc.CreateAttribute("length");
                        XmlAttribute attribute19 = newDoc.CreateAttribute("note");


                        newDoc["enkmConfig"]["answers"].AppendChild(ans).Attributes.Append(attribute13).Value = (j + 1).ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(ans).Attributes.Append(attribute14).Value = enkm.Answer[j].answer_numb.ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(ans).Attributes.Append(attribute15).Value = enkm.Answer[j].answer_command.ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(ans).Attributes.Append(attribute16).Value = enkm.Answer[j].answer_timeout.ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(ans).Attributes.Append(attribute17).Value = enkm.Answer[j].absolut_answer.ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(ans).Attributes.Append(attribute18).Value = enkm.Answer[j].answer_length.ToString();
                        // The answer_rec value is stored in the note attribute.
                        newDoc["enkmConfig"]["answers"].AppendChild(ans).Attributes.Append(attribute19).Value = enkm.Answer[j].answer_rec.ToString();
                    }

                    // Same backward removal as for answers, this time on the commands list.
                    for (int i = newDoc["enkmConfig"]["commands"].ChildNodes.Count - 1; i >= 0; i--)
                    {
                        newDoc["enkmConfig"]["commands"].RemoveChild(newDoc["enkmConfig"]["commands"].ChildNodes[i]);
                    }


                    // Rebuilds the command list. Unlike answers, commandNo is 0-based here.
                    for (int j = 0; j < enkm.numb_of_command; j++)
                    {
                        XmlElement com = newDoc.CreateElement("command");

                        XmlAttribute attribute20 = newDoc.CreateAttribute("commandNo");

                        XmlAttribute attribute21 = newDoc.CreateAttribute("time");

                        XmlAttribute attribute22 = newDoc.CreateAttribute("length");

                        XmlAttribute attribute23 = newDoc.CreateAttribute("note");


                        newDoc["enkmConfig"]["commands"].AppendChild(com).Attributes.Append(attribute20).Value = j.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(com).Attributes.Append(attribute21).Value = enkm.Command[j].command_timeout.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(com).Attributes.Append(attribute22).Value = enkm.Command[j].command_length.ToString();
                        // The command_send value is stored in the note attribute.
                        newDoc["enkmConfig"]["commands"].AppendChild(com).Attributes.Append(attribute23).Value = enkm.Command[j].command_send.ToString();
                    }


                    // The protocol 104 timers and message limits are written only to the first
                    // channel node.
                    newDoc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["timer1"].Value = enkm.TIMER1.ToString();
                    newDoc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["timer2"].Value = enkm.TIMER2.ToString();
                    newDoc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["timer3"].Value = enkm.TIMER3.ToString();


                    newDoc["enkmConfig"]["modem"].Attributes["connectionAnswer"].Value = enkm.connection_answer.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["spisokTcpClose"].Value = enkm.spisok_TCP_CLOSE.ToString();

                    newDoc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["maxNumbrOfMessage"].Value = enkm.max_numbr_of_message.ToString();
                    newDoc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["numbrOfUnconMessage"].Value = enkm.numbr_of_uncon_message.ToString();

                    // The flag is compared through its text, so only the value 1 gives "true"; 0
                    // or any other value gives "false". dayLight below follows the same rule.
                    if (enkm.time_refresh.main.ToString() == "1")
                        newDoc["enkmConfig"]["common"].Attributes["main"].Value = "true";
                    else
                        newDoc["enkmConfig"]["common"].Attributes["main"].Value = "false";

                    if (enkm.time_refresh.daylight.ToString() == "1")
                        newDoc["enkmConfig"]["common"].Attributes["dayLight"].Value = "true";
                    else
                        newDoc["enkmConfig"]["common"].Attributes["dayLight"].Value = "false";


                    newDoc["enkmConfig"]["common"].Attributes["timeRefresh"].Value = enkm.time_refresh.time_refresh.ToString();


                    // With no devices in the image, the template's groups, channel headers and
                    // query settings are left as loaded, and the document is returned after a
                    // warning.
                    if (enkm.amount_ == 0)
                    {
                        MessageBox.Show("Прошивка по умолчанию", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return newDoc;
                    }




                    // Clears the template's groups so that only the groups from the image remain.
                    newDoc["enkmConfig"]["groups"].RemoveAll();


                    // Creates one group element per group descriptor, with groupNo 0-based and a
                    // note made of fixed text and that number. Each group gets an empty channels
                    // element that the channel loop below fills.
                    for (int i = 0; i < enkm.amount_of_group; i++)
                    {
                        XmlElement gr = newDoc.CreateElement("group");

                        XmlElement desc = newDoc.CreateElement("descriptor");

                        XmlAttribute attribute23 = newDoc.CreateAttribute("groupNo");

                        XmlAttribute attribute24 = newDoc.CreateAttribute("note");

                        XmlAttribute attribute25 = newDoc.CreateAttribute("sign");

                        XmlAttribute attribute26 = newDoc.CreateAttribute("type");

                        XmlAttribute attribute27 = newDoc.CreateAttribute("relAdaptivAlg");

                        XmlAttribute attribute28 = newDoc.CreateAttribute("fixEnergyTime");

                        XmlAttribute attribute29 = newDoc.CreateAttribute("absAdaptivAlg");

                        XmlAttribute attribute30 = newDoc.CreateAttribute("limAdaptivAlg");

                        XmlElement chs = newDoc.CreateElement("channels");



                        newDoc["enkmConfig"]["groups"].AppendChild(gr).Attributes.Append(attribute23).Value = i.ToString();
                        newDoc["enkmConfig"]["groups"].AppendChild(gr).Attributes.Append(attribute24).Value = "Группа " + i.ToString();

                        // Numeric flags become "true" or "false" through Convert.ToBoolean, so any
                        // nonzero value gives "true". The three adaptive-algorithm flags are read
                        // from channel descriptor 0 only.
                        newDoc["enkmConfig"]["groups"].AppendChild( gr ).AppendChild( desc ).Attributes.Append(attribute25).Value = Convert.ToBoolean(enkm.group_descriptors_[i].common_descriptor.sign).ToString().ToLower();
                        newDoc["enkmConfig"]["groups"].AppendChild( gr ).AppendChild( desc ).Attributes.Append(attribute26).Value = enkm.group_descriptors_[i].common_descriptor.type.ToString();
                        newDoc["enkmConfig"]["groups"].AppendChild(gr).AppendChild(desc).Attributes.Append(attribute27).Value = Convert.ToBoolean(enkm.group_descriptors_[i].chanel_descriptor[0].relative_adaptiv_algoritm).ToString().ToLower();
                        // fixEnergyTime is always written as false; the image has no field for it.
                        newDoc["enkmConfig"]["groups"].AppendChild( gr ).AppendChild( desc ).Attributes.Append(attribute28).Value = false.ToString().ToLower();
                        newDoc["enkmConfig"]["groups"].AppendChild( gr ).AppendChild( desc ).Attributes.Append(attribute29).Value = Convert.ToBoolean(enkm.group_descriptors_[i].chanel_descriptor[0].absolut_adaptiv_algoritm).ToString().ToLower();
                        newDoc["enkmConfig"]["groups"].AppendChild( gr ).AppendChild( desc ).Attributes.Append(attribute30).Value = Convert.ToBoolean(enkm.group_descriptors_[i].chanel_descriptor[0].limit_adaptiv_algoritm).ToString().ToLower();


                        newDoc["enkmConfig"]["groups"].AppendChild(gr).AppendChild(chs);
                    }


                    // Updates each template channel header from head_chanel at the same index, so
                    // head_chanel must have at least as many entries as the template has channels.
                    for (int i = 0; i < newDoc["enkmConfig"]["channels"].ChildNodes.Count; i++)
                    {
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value = enkm.head_chanel[i].chanel_address.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value = Convert.ToBoolean(enkm.head_chanel[i].enable.enable_TU).ToString().ToLower();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value = Convert.ToBoolean( enkm.head_chanel[i].enable.enable_programming).ToString().ToLower();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value = Convert.ToBoolean(enkm.head_chanel[i].enable.enable_synh_time).ToString().ToLower();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value = Convert.ToBoolean(enkm.head_chanel[i].enable.enable_sverhadaptive).ToString().ToLower();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value = Convert.ToBoolean(enkm.head_chanel[i].enable.NT).ToString().ToLower();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value = Convert.ToBoolean(enkm.head_chanel[i].enable.IV).ToString().ToLower();
                        // addrVar and groupVar are stored one higher than the image value; for
                        // example, an adr of 0 is written as "1".
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value = (enkm.head_chanel[i].enable.adr + 1).ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["groupVar"].Value = (enkm.head_chanel[i].enable.group + 1).ToString();
                    }

                    // Every group gets one channel element for each template channel. All channels
                    // of a group get the same settings, because the values come from enkm.group[i]
                    // and not from a per-channel record.
                    for (int i = 0; i < enkm.amount_of_group; i++)
                    {
                        for (int j = 0; j < newDoc["enkmConfig"]["channels"].ChildNodes.Count; j++)
                        {
                            XmlElement ch = newDoc.CreateElement("channel");

                            XmlAttribute attribute33 = newDoc.CreateAttribute("channelNo");

                            XmlElement conf = newDoc.CreateElement("config");

                            XmlAttribute attribute38 = newDoc.CreateAttribute("query100101TI");

                            XmlAttribute attribute35 = newDoc.CreateAttribute("queryTI");

                            XmlAttribute attribute36 = newDoc.CreateAttribute("TI");

                            // Three separate "TI" attributes are made because each goes on a
                            // different element: adaptivAlg, periodicAlg and backgndAlg.
                            XmlAttribute attribute40 = newDoc.CreateAttribute("TI");


                            XmlAttribute attribute42 = newDoc.CreateAttribute("TI");

                            XmlAttribute attribute43 = newDoc.CreateAttribute("enabled");

                            XmlAttribute attribute46 = newDoc.CreateAttribute("enabled");

                            XmlAttribute attribute51 = newDoc.CreateAttribute("enabled");


                            XmlElement adaptiv = newDoc.CreateElement("adaptivAlg");

                            XmlAttribute attribute37 = newDoc.CreateAttribute("deltaAbs");

                            XmlAttribute attribute39 = newDoc.CreateAttribute("deltaRel");

                            XmlElement bounds = newDoc.CreateElement("bounds");

                            XmlAttribute attribute41 = newDoc.CreateAttribute("lower");

                            XmlAttribute attribute34 = newDoc.CreateAttribute("upper");


                            XmlElement periodic = newDoc.CreateElement("periodicAlg");



                            XmlElement timeT = newDoc.CreateElement("timeTransmit");

                            XmlAttribute attribute44 = newDoc.CreateAttribute("minute");

                            XmlAttribute attribute45 = newDoc.CreateAttribute("shift");



                            XmlElement back = newDoc.CreateElement("backgndAlg");

                            XmlElement query100 = newDoc.CreateElement("query100");

                            XmlElement query101 = newDoc.CreateElement("query101");



                            // channelNo is 1-based; the group index i selects the group element
                            // created above, in the same order.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).Attributes.Append(attribute33).Value = (j + 1).ToString();

                            // The five TI entries are spread in this order: TI[0] is queryTI,
                            // TI[1] is query100101TI, TI[2] is adaptive, TI[3] is periodic and
                            // TI[4] is background.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).Attributes.Append(attribute35).Value = enkm.group[i].TI[0].ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).Attributes.Append(attribute38).Value = enkm.group[i].TI[1].ToString();


                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(adaptiv).Attributes.Append(attribute37).Value = enkm.group[i].delta_absolut.ToString();

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(adaptiv).Attributes.Append(attribute39).Value = enkm.group[i].delta_relative.ToString();

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(adaptiv).Attributes.Append(attribute36).Value = enkm.group[i].TI[2].ToString();


                            // Each algorithm starts disabled; the composition loops below switch
                            // on only the groups listed in the image.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(adaptiv).Attributes.Append(attribute43).Value = false.ToString().ToLower();

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(adaptiv).AppendChild(bounds).Attributes.Append(attribute34).Value = enkm.group[i].upper_bound.ToString();

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(adaptiv).AppendChild(bounds).Attributes.Append(attribute41).Value = enkm.group[i].lower_bound.ToString();

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(periodic).Attributes.Append(attribute40).Value = enkm.group[i].TI[3].ToString();


                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(periodic).Attributes.Append(attribute46).Value = false.ToString().ToLower();

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(periodic).AppendChild(timeT).Attributes.Append(attribute44).Value = enkm.group[i].time_transmit.minute.ToString();

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(periodic).AppendChild(timeT).Attributes.Append(attribute45).Value = enkm.group[i].time_transmit.shift.ToString();



                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(back).Attributes.Append(attribute42).Value = enkm.group[i].TI[4].ToString();


                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(conf).AppendChild(back).Attributes.Append(attribute51).Value = false.ToString().ToLower();

                            // query100 and query101 start empty and are filled from the query
                            // group lists further down.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(query100);

                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(ch).AppendChild(query101);
                        }
                    }


                    // Composition members are 1-based group numbers, so member - 1 gives the
                    // group's index. Only the first channel of the group is enabled.
                    // Convert.ToByte throws for values above 255, and the outer catch handles
                    // that.
                    for (int i = 0; i < enkm.adaptive_composition1.amount; i++)
                    {
                        newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enkm.adaptive_composition1.member[i]) - 1]["channels"].ChildNodes[0]["config"]["adaptivAlg"].Attributes["enabled"].Value = "true";
                    }

                    for (int i = 0; i < enkm.background_composition1.amount; i++)
                    {
                        newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enkm.background_composition1.member[i]) - 1]["channels"].ChildNodes[0]["config"]["backgndAlg"].Attributes["enabled"].Value = "true";
                    }

                    for (int i = 0; i < enkm.periodic_composition1.amount; i++)
                    {
                        newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enkm.periodic_composition1.member[i]) - 1]["channels"].ChildNodes[0]["config"]["periodicAlg"].Attributes["enabled"].Value = "true";
                    }


                    // amount_100_group1 counts the common set plus the numbered sets, so one less
                    // is stored. For example, 3 gives amount100 "2": the common members get
                    // groupNo "0", and group1_100[0] and group1_100[1] get "1" and "2".
                    newDoc["enkmConfig"]["channels"].ChildNodes[0]["query"].Attributes["amount100"].Value = (enkm.amount_100_group1 - 1).ToString();

                    // Members of the common set get a query100 entry with groupNo "0" on their
                    // first channel.
                    for (int i = 0; i < enkm.common100_composition1.amount; i++)
                    {


                        XmlElement qu = newDoc.CreateElement("group");

                        XmlAttribute attribute = newDoc.CreateAttribute("groupNo");

                        newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enkm.common100_composition1.member[i]) - 1]["channels"].ChildNodes[0]["query100"].AppendChild(qu).Attributes.Append(attribute).Value = "0";
                    }


                    // Starts at 1 so that numbered sets get groupNo 1 and up, while reading
                    // group1_100 from index 0.
                    for (int i = 1; i < enkm.amount_100_group1; i++)
                    {
                        for (int j = 0; j < enkm.group1_100[i - 1].amount; j++)
                        {


                            XmlElement qu = newDoc.CreateElement("group");

                            XmlAttribute attribute = newDoc.CreateAttribute("groupNo");

                            newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enkm.group1_100[i - 1].member[j]) - 1]["channels"].ChildNodes[0]["query100"].AppendChild(qu).Attributes.Append(attribute).Value = i.ToString().ToLower();
                        }
                    }


                    // The 101 lists have no common set: amount_101_group1 is stored as is, and
                    // groupNo is the 0-based list index.
                    newDoc["enkmConfig"]["channels"].ChildNodes[0]["query"].Attributes["amount101"].Value = enkm.amount_101_group1.ToString();
                    for (int i = 0; i < enkm.amount_101_group1; i++)
                    {
                        for (int j = 0; j < enkm.group1_101[i].amount; j++)
                        {


                            XmlElement qu = newDoc.CreateElement("group");

                            XmlAttribute attribute = newDoc.CreateAttribute("groupNo");

                            newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enkm.group1_101[i].member[j]) - 1]["channels"].ChildNodes[0]["query101"].AppendChild(qu).Attributes.Append(attribute).Value = i.ToString().ToLower();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during parsing or filling ends up here; the partly filled document
                // is still returned below.
                MessageBox.Show(this, "При чтении bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return newDoc;
        }
    }
}
