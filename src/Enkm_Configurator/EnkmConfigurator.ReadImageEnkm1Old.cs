/*
 * Builds an XML configuration document from a binary device image. The image is parsed by an
 * Enkm1_old object, and a template file from the program folder is loaded into the shared newDoc
 * field. The template's root attributes and its common, gsm, port and uart children are then
 * overwritten with values from the image or from the form. Finally, the template's answer and
 * command entries are replaced by ones built from the parsed arrays.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Enkms;
using Enkms.Devices;

namespace Enkm_Configurator
{
	public partial class EnkmConfigurator : Form
	{
		#region Constuctors and methods
		/// <summary>
		/// Returns the newDoc field in every case. If ReadBin returns false, that is a fresh empty
		/// document; if an exception occurs, it may be a partly filled one.
		/// </summary>
		private XmlDocument ReadBinaryEnkm1_old(System.Collections.ArrayList bin)
		{
			// Replacing the field on each call keeps values from an earlier read out of the
			// result.
			newDoc = new XmlDocument();
			var enkm = new Enkm1_old();
			try
			{
				if(enkm.ReadBin(bin))
				{
					try
					{
						newDoc.Load(PathEXE + "\\Версии ЭНКМ\\ЭНКМ-1 v0.1.enkm");
					}
					catch(Exception)
					{
						MessageBox.Show(this, "Данная модель ЭНКМ не поддерживается", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Cursor = Cursors.Default;
					}
					// Splits the packed integer into two-digit, two-digit and four-digit fields.
					// For example, 3071234 gives 3071234/1000000%100=3, 3071234/10000%100=7 and
					// 3071234%10000=1234, producing "03.07.1234".
					newDoc["enkmConfig"].Attributes["DateVer"].Value = string.Format("{0}.{1}.{2}",(enkm.data_proshivka / 1000000 % 100).ToString().PadLeft(2,'0'),(enkm.data_proshivka / 10000 % 100).ToString().PadLeft(2,'0'),(enkm.data_proshivka % 10000).ToString().PadLeft(4,'0'));
					newDoc["enkmConfig"].Attributes["enkmVersion"].Value = enkm.version.id_device + "." + enkm.version.ver_microprogramms + "." + enkm.version.subver_microprogramms + "." + enkm.version.ver_proshivka;
					newDoc["enkmConfig"].Attributes["version"].Value = enkm.version.ver_proshivka.ToString();
					newDoc["enkmConfig"].Attributes["commentEnkm"].Value = enkm.string_of_location;
					for(int i = 0; i < newDoc["enkmConfig"].ChildNodes.Count; ++i)
					{
						if(newDoc["enkmConfig"].ChildNodes[i].Name == "common")
						{
							newDoc["enkmConfig"].ChildNodes[i].Attributes["timeout"].Value = enkm.long_timeout.ToString();
							// The enum value is used as an index into the combo box items, so the
							// enum order must match the item order.
							newDoc["enkmConfig"].ChildNodes[i].Attributes["type"].Value = cmbType.Items[(int)enkm.csd_gprs.csd_gprs].ToString();
							// For image versions 2 and below, the template's skvoznoiRezim value
							// is kept.
							if(enkm.version.ver_proshivka > 2) newDoc["enkmConfig"].ChildNodes[i].Attributes["skvoznoiRezim"].Value = enkm.csd_gprs.enable_skvRez_or_104.ToString();
                        }
						else if(newDoc["enkmConfig"].ChildNodes[i].Name == "gsm")
						{
							newDoc["enkmConfig"].ChildNodes[i].Attributes["NumSingleAnswer"].Value = enkm.repeat_answer.ToString();
							newDoc["enkmConfig"].ChildNodes[i].Attributes["commandSend"].Value = enkm.reset_command_.ToString();
							newDoc["enkmConfig"].ChildNodes[i].Attributes["baudrate"].Value = enkm.BaudRateGSM.ToString();
							newDoc["enkmConfig"].ChildNodes[i].Attributes["time"].Value = enkm.TIMEOUT_TCP_MODBUS.ToString();
							newDoc["enkmConfig"].ChildNodes[i].Attributes["answerCount"].Value = enkm.numb_of_answer.ToString();
							newDoc["enkmConfig"].ChildNodes[i].Attributes["commandCount"].Value = enkm.numb_of_command.ToString();
						}
						else if(newDoc["enkmConfig"].ChildNodes[i].Name == "port")
						{
							newDoc["enkmConfig"].ChildNodes[i].Attributes["baudrate"].Value = enkm.BaudRate485.ToString();
						}
						else if(newDoc["enkmConfig"].ChildNodes[i].Name == "uart")
						{
							// These values come from the form's current port settings, not from
							// the binary image.
							newDoc["enkmConfig"].ChildNodes[i].Attributes["baudrate"].Value = cmbComPortSpeed.SelectedItem.ToString();
							newDoc["enkmConfig"].ChildNodes[i].Attributes["portNo"].Value = nudComPortNumber.Value.ToString();
						}
					}
					// Template answer and command entries are cleared first, so only the entries
					// from the image remain.
					for(int i = 0; i < newDoc["enkmConfig"].ChildNodes.Count; ++i)
					{
						if(newDoc["enkmConfig"].ChildNodes[i].Name == "answer" || newDoc["enkmConfig"].ChildNodes[i].Name == "command")
						{
							newDoc["enkmConfig"].RemoveChild(newDoc["enkmConfig"].ChildNodes[i]);
							// Removal shifts later children down by one, so the index is stepped
							// back. If children 3 and 4 are both answers, removing 3 moves the
							// other to 3, and the loop checks 3 again.
							--i;
						}
					}
					// Answers are numbered from 1. The absolut attribute is added with no value
					// set.
					for(int i = 0; i < enkm.numb_of_answer; ++i)
					{
						var el = newDoc.CreateElement("answer");
						var At1 = newDoc.CreateAttribute("answerNo");
						var At2 = newDoc.CreateAttribute("numb");
						var At3 = newDoc.CreateAttribute("command");
						var At4 = newDoc.CreateAttribute("time");
						var At5 = newDoc.CreateAttribute("absolut");
						var At6 = newDoc.CreateAttribute("length");
						var At7 = newDoc.CreateAttribute("note");
						el.Attributes.Append(At1).Value = (i + 1).ToString();
						el.Attributes.Append(At2);
						el.Attributes.Append(At3);
						el.Attributes.Append(At4);
						el.Attributes.Append(At5);
						el.Attributes.Append(At6);
						el.Attributes.Append(At7);
						el.Attributes["numb"].Value = enkm.Answer[i].answer_numb.ToString();
						el.Attributes["command"].Value = enkm.Answer[i].answer_command;
						el.Attributes["time"].Value = enkm.Answer[i].answer_timeout.ToString();
						el.Attributes["length"].Value = enkm.Answer[i].answer_length.ToString();
						el.Attributes["note"].Value = enkm.Answer[i].answer_rec;
						// Inserting after the current last child appends, so the entries stay in
						// array order.
						newDoc["enkmConfig"].InsertAfter(el,newDoc["enkmConfig"].LastChild);
					}
					for(int i = 0; i < enkm.numb_of_command; ++i)
					{
						var el = newDoc.CreateElement("command");
						var At1 = newDoc.CreateAttribute("commandNo");
						var At2 = newDoc.CreateAttribute("time");
						var At3 = newDoc.CreateAttribute("length");
						var At4 = newDoc.CreateAttribute("note");
						// Commands are numbered from 0, unlike answers.
						el.Attributes.Append(At1).Value = i.ToString();
						el.Attributes.Append(At2);
						el.Attributes.Append(At3);
						el.Attributes.Append(At4);
						el.Attributes["time"].Value = enkm.Command[i].command_timeout.ToString();
						el.Attributes["length"].Value = enkm.Command[i].command_length.ToString();
						el.Attributes["note"].Value = enkm.Command[i].command_send;
						newDoc["enkmConfig"].InsertAfter(el,newDoc["enkmConfig"].LastChild);
					}
				}
			}
			catch(Exception)
			{
				// Any exception from parsing or from the XML edits ends up here.
				MessageBox.Show(this, "При чтении bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return newDoc;
		}
		#endregion
	}
}
