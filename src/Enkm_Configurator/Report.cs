/*
 * Builds a human-readable configuration report in a WinForms RichTextBox from an XML device
 * configuration, as tab-aligned text tables separated by dashed rules. The constructor first
 * builds a device-type table: it reads config.c3 from the startup directory and matches each entry
 * to an XML model file in the models folder. Each public method appends one section to the
 * RichTextBox it receives and returns that same box, so callers can chain the calls. GetCommon or
 * GetCommonEnkm3_3 must run first on an instance, because they alone set the shared currentFont
 * and heading style that every other section reads. Long notes are wrapped by measuring their
 * pixel width with TextRenderer, and columns are aligned by adding one tab for each 50 pixels of
 * leftover width.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace Enkm_Configurator
{
	/// <summary>
	/// One instance keeps the device-type table loaded by its constructor and can produce several
	/// reports, but currentFont and newFontStyle carry over between calls.
	/// </summary>
	public class Report
	{
		/// <summary>
		/// The body-text font: Times New Roman at size all, in the control's own style. Only
		/// GetCommon and GetCommonEnkm3_3 assign it; until one of them runs it is null, and the
		/// first heading of any other section throws NullReferenceException.
		/// </summary>
		private Font currentFont;
		/// <summary>
		/// Scratch style recomputed right before each heading or sub-heading. The XOR toggles bits
		/// against the control's current style instead of simply setting them.
		/// </summary>
		private FontStyle newFontStyle;
		/// <summary>
		/// Point size for section headings.
		/// </summary>
		float common = 10.0f;
		/// <summary>
		/// Point size for body text, and for the fonts used to measure text width when wrapping.
		/// </summary>
		float all = 9.0f;
		/// <summary>
		/// One entry per child element of the Config root in config.c3, filled by the constructor.
		/// Report methods find an entry by comparing tag with a device's devTypeTag attribute.
		/// </summary>
		private struct type_param_peport
		{
			/// <summary>
			/// Parsed with Convert.ToByte, so a typeId above 255 or non-numeric text makes the
			/// constructor throw.
			/// </summary>
			public byte type;
			/// <summary>
			/// Bare file name of the matching model file, without a directory. GetChannel joins it
			/// with the models folder to reload the model. It stays null when no model file
			/// matched.
			/// </summary>
			public string name;
			/// <summary>
			/// Compared by exact, case-sensitive string equality with the model's tag attribute and
			/// with each device's devTypeTag.
			/// </summary>
			public string tag;
			/// <summary>
			/// modelName followed directly by version, with no separator: modelName "M" and version
			/// "2" give "M2". This text fills the device-type columns.
			/// </summary>
			public string PC;
			/// <summary>
			/// Set only when a model file matched; otherwise it keeps the default 0.
			/// </summary>
			public byte type_parametrsNumber;
			/// <summary>
			/// Set only when a model file matched; otherwise it keeps the default 0.
			/// </summary>
			public int versia;
		}

		/// <summary>
		/// Same order as the Config children. Lookups scan it from index 0 and stop at the first
		/// equal tag, so when tags repeat the earlier entry wins.
		/// </summary>
		type_param_peport[] t_p;
		/// <summary>
		/// Startup directory. Both config.c3 and the models folder are resolved relative to it.
		/// </summary>
		string PathEXE = "";
		/// <summary>
		/// Loads the device-type table once, eagerly. Every model file is parsed again for each
		/// Config entry, so the load cost grows with entries × files.
		/// </summary>
		public Report()
		{
			PathEXE = Application.StartupPath;
			XmlDocument xml_conf = new XmlDocument();
			
            // Any load failure, such as a missing file or malformed XML, is caught here. The
            // report then runs with an empty device-type table instead of failing.
            try
            {
                xml_conf.Load(PathEXE + @"\config.c3");                
            }
            catch
            {
                // Replaces whatever partial content exists with a bare Config root, so the loop
                // below runs zero times and t_p is empty.
                xml_conf.RemoveAll();
                xml_conf.AppendChild(xml_conf.CreateElement("Config"));
            }

			t_p = new type_param_peport[xml_conf["Config"].ChildNodes.Count];
			for (int i = 0; i < xml_conf["Config"].ChildNodes.Count; i++)
			{
                // Each Config child must carry both tagDevice and typeId. A missing attribute
                // gives a null and a NullReferenceException that nothing here catches.
                t_p[i].tag = xml_conf["Config"].ChildNodes[i].Attributes["tagDevice"].Value;
				t_p[i].type = Convert.ToByte(xml_conf["Config"].ChildNodes[i].Attributes["typeId"].Value);

				// The folder is listed again for every Config entry. A missing folder throws
				// DirectoryNotFoundException, and the constructor does not catch it.
				DirectoryInfo dir = new DirectoryInfo(PathEXE + @"\Модели устройств");
				FileInfo[] fil = dir.GetFiles("*.xml");
				// The first file whose tag matches wins, in the order GetFiles returns. Later
				// files with the same tag are ignored.
				for (int j = 0; j < fil.Length; j++)
				{
					XmlDocument xml = new XmlDocument();
					xml.Load(PathEXE + @"\Модели устройств\" + fil[j].Name);
					// Every .xml file in the folder must have a deviceModel root with a tag
					// attribute, even files that end up not matching. Otherwise this line throws.
					if (t_p[i].tag == xml["deviceModel"].Attributes["tag"].Value)
					{
						t_p[i].name = fil[j].Name;
						t_p[i].PC = xml["deviceModel"].Attributes["modelName"].Value + xml["deviceModel"].Attributes["version"].Value;
						// parameter and versia are read from the Config entry, not from the model,
						// and only after a model has matched.
						t_p[i].type_parametrsNumber = Convert.ToByte(xml_conf["Config"].ChildNodes[i].Attributes["parameter"].Value);
						t_p[i].versia = Convert.ToInt32(xml_conf["Config"].ChildNodes[i].Attributes["versia"].Value);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Writes the report title, the device description and the general-settings block, and sets
		/// currentFont and newFontStyle for all later sections. It reads the reset timeout from the
		/// common element's timeout attribute.
		/// </summary>
		public RichTextBox GetCommon(RichTextBox rtb, XmlDocument rdoc)
		{
			// With a regular control font this gives Bold|Underline. If the control font is
			// already bold, the XOR clears bold and leaves only underline.
			newFontStyle = rtb.Font.Style ^ FontStyle.Bold ^ FontStyle.Underline;
			// Only the style is taken from the control. The family is fixed to Times New Roman and
			// the size is all (9).
			currentFont = new Font("Times New Roman", all, rtb.Font.Style);
			
            // A SelectionFont set at the end of the text applies to the text appended next, until
            // it is set again.
            rtb.SelectionFont = new Font(currentFont.FontFamily, common, newFontStyle);
			rtb.AppendText("Протокол настройки ЭНКМ-3" + "\r\r");
			
            rtb.SelectionFont = currentFont;
			// CR and LF are removed so that a multi-line description stays on one report line. A
			// missing enkmConfig element or attribute throws here, uncaught.
			rtb.AppendText("Описание УСД:\t" + rdoc["enkmConfig"].Attributes["commentEnkm"].Value.Replace("\r","").Replace("\n","") + "\r");
			rtb.AppendText("Место установки УСД:\t_________________________________________________________" + "\r\r");
			rtb.SelectionFont = new Font(currentFont.FontFamily, common, newFontStyle);
			rtb.AppendText("Общие данные" + "\r");
			rtb.SelectionFont = currentFont;
			rtb.AppendText("Тип УСД:\t\t\t" + rdoc["enkmConfig"].Attributes["enkmVersion"].Value + "\t\tВерсия прошивки:\t\t" + rdoc["enkmConfig"].Attributes["version"].Value + "\tСерийный номер:____________" + "\r");
			rtb.AppendText("Дата конфигурации:\t\t" + rdoc["enkmConfig"].Attributes["DateVer"].Value + "\r");
			// The value goes through Convert.ToInt32 and is printed back in decimal, so "0500"
			// appears as 500. Non-numeric text throws FormatException, uncaught.
			rtb.AppendText("Таймаут до ресета, мс:\t\t" + Convert.ToInt32(rdoc["enkmConfig"]["common"].Attributes["timeout"].Value) + "\r");
			rtb.AppendText("Время ожидания полного modbus пакета, приходящего со стороны GSM, мс:\t\t" + Convert.ToInt32(rdoc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value) + "\r");
			rtb.AppendText("Периодичность опроса, мс:\t" + Convert.ToInt32(rdoc["enkmConfig"]["common"].Attributes["timeRefresh"].Value) + "\r");
			// Convert.ToBoolean accepts only text such as "True" or "false". Any other text, or a
			// missing attribute, throws; the empty catch swallows it, and the daylight-saving line
			// is then left out entirely.
			try
			{
				if (Convert.ToBoolean(rdoc["enkmConfig"]["common"].Attributes["dayLight"].Value)) rtb.AppendText("Авт. переход на летнее время:\tвкл." + "\r");
				else rtb.AppendText("Авт. переход на летнее время:\tвыкл." + "\r");
			}
			catch { }
			return rtb;
		}

		/// <summary>
		/// Same output as GetCommon, and it sets the same shared font state, so either one can open
		/// a report. The one difference is that the reset timeout comes from the common element's
		/// TCPtimeout attribute.
		/// </summary>
		public RichTextBox GetCommonEnkm3_3(RichTextBox rtb, XmlDocument rdoc)
		{
			newFontStyle = rtb.Font.Style ^ FontStyle.Bold ^ FontStyle.Underline;
			currentFont = new Font("Times New Roman", all, rtb.Font.Style);

			rtb.SelectionFont = new Font(currentFont.FontFamily, common, newFontStyle);
			rtb.AppendText("Протокол настройки ЭНКМ-3" + "\r\r");

			rtb.SelectionFont = currentFont;
			rtb.AppendText("Описание УСД:\t" + rdoc["enkmConfig"].Attributes["commentEnkm"].Value.Replace("\r", "").Replace("\n", "") + "\r");
			rtb.AppendText("Место установки УСД:\t_________________________________________________________" + "\r\r");
			rtb.SelectionFont = new Font(currentFont.FontFamily, common, newFontStyle);
			rtb.AppendText("Общие данные" + "\r");
			rtb.SelectionFont = currentFont;
			rtb.AppendText("Тип УСД:\t\t\t" + rdoc["enkmConfig"].Attributes["enkmVersion"].Value + "\t\tВерсия прошивки:\t\t" + rdoc["enkmConfig"].Attributes["version"].Value + "\tСерийный номер:____________" + "\r");
			rtb.AppendText("Дата конфигурации:\t\t" + rdoc["enkmConfig"].Attributes["DateVer"].Value + "\r");
			// TCPtimeout, unlike timeout in GetCommon. It goes through the same integer
			// normalisation.
			rtb.AppendText("Таймаут до ресета, мс:\t\t" + Convert.ToInt32(rdoc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value) + "\r");
			rtb.AppendText("Время ожидания полного modbus пакета, приходящего со стороны GSM, мс:\t\t" + Convert.ToInt32(rdoc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value) + "\r");
			rtb.AppendText("Периодичность опроса, мс:\t" + Convert.ToInt32(rdoc["enkmConfig"]["common"].Attributes["timeRefresh"].Value) + "\r");
			try
			{
				if (Convert.ToBoolean(rdoc["enkmConfig"]["common"].Attributes["dayLight"].Value)) rtb.AppendText("Авт. переход на летнее время:\tвкл." + "\r");
				else rtb.AppendText("Авт. переход на летнее время:\tвыкл." + "\r");
			}
			catch { }
			return rtb;
		}

		/// <summary>
		/// Appends the device-group table: one numbered block per group in enkmConfig/groups,
		/// showing its note and five settings. currentFont must already be set.
		/// </summary>
		public RichTextBox GetGroup(RichTextBox rtb, XmlDocument rdoc)
		{
			rtb.SelectionFont = new Font(currentFont.FontFamily, common, newFontStyle);
			rtb.AppendText("Настройка групп УСД" + "\r");
			rtb.SelectionFont = currentFont;
			rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
			rtb.AppendText("| \t|\t\t\t\t| \t| \t\t|  Адаптивный алгоритм\t|" + "\r");
			rtb.AppendText("| №\t| Группа УСД\t\t\t| Знак\t| Тип\t\t| абс.\t| отн.\t| лим.\t| Время" + "\r");
			rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
			// Row number shown for each group, starting at 0. It advances only on a group's first
			// printed row, so continuation rows stay unnumbered.
			int j = 0;
			// Widths are measured in the control's own font family at size all. The rows
			// themselves are written in currentFont, which is Times New Roman.
			Font myFont = new Font(rtb.Font.FontFamily, all, rtb.Font.Style);
			for (int i = 0; i < rdoc["enkmConfig"]["groups"].ChildNodes.Count; i++)
			{
				string absAdAl = "";
				string relAdAl = "";
				string limAdAl = "";
				string strt = "";
				string time_fixed = "";
				string typ = "";
				// Flags written as "True" or "False" parse directly. Text such as "1" makes
				// Convert.ToBoolean throw FormatException, and the catch then re-derives all five
				// flags by comparing each with "1": "1" prints as on, and anything else as off.
				try
				{
					if (Convert.ToBoolean(rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["absAdaptivAlg"].Value)) absAdAl = "вкл.";
					else absAdAl = "выкл.";
					if (Convert.ToBoolean(rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["relAdaptivAlg"].Value)) relAdAl = "вкл.";
					else relAdAl = "выкл.";
					if (Convert.ToBoolean(rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["limAdaptivAlg"].Value)) limAdAl = "вкл.";
					else limAdAl = "выкл.";
					if (Convert.ToBoolean(rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["sign"].Value)) strt = "вкл.";
					else strt = "выкл.";
					if (Convert.ToBoolean(rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["fixEnergyTime"].Value)) time_fixed = "Получасовки";
					else time_fixed = "Текущее";
				}
				catch
				{
					if (rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["absAdaptivAlg"].Value == "1") absAdAl = "вкл.";
					else absAdAl = "выкл.";
					if (rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["relAdaptivAlg"].Value == "1") relAdAl = "вкл.";
					else relAdAl = "выкл.";
					if (rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["limAdaptivAlg"].Value == "1") limAdAl = "вкл.";
					else limAdAl = "выкл.";
					if (rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["sign"].Value == "1") strt = "вкл.";
					else strt = "выкл.";
					if (rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["fixEnergyTime"].Value == "1") time_fixed = "Получасовки";
					else time_fixed = "Текущее";
				}

				// Maps the descriptor's type attribute, 0 to 3, to a label. Any other number
				// throws IndexOutOfRangeException, uncaught, and so does a missing attribute.
				string[] List_type = { "ТС", "Дискрет. информ", "Масштаб. сумма", "Инт. сумма" };
				typ = List_type[Convert.ToInt32(rdoc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value)];
				// Pads the type label to a 100-pixel column with one tab per full 50 pixels of
				// gap. A width of 40 gives (100−40)/50 = 1 tab. A width above 50 gives 0, and a
				// negative count skips the loop.
				int w_typ = TextRenderer.MeasureText(typ, myFont).Width;
				for (int k = 0; k < ((100 - w_typ) / 50); k++) typ = typ + "\t";

				// The group's note is required. An empty note skips the while loop, so that group
				// prints no row and j does not advance.
				string str = rdoc["enkmConfig"]["groups"].ChildNodes[i].Attributes["note"].Value;
				bool flg = true;
				// Wrapping loop. Each pass either emits one fragment that fits in 196 pixels and
				// keeps the rest in str, or, once the remainder fits, emits the final row and
				// clears str.
				while (str != "")
				{
					char[] new_str = str.ToCharArray();

					if (TextRenderer.MeasureText(str, myFont).Width > 196)
					{
						str = "";
						string s_tmp = "";
						// Grows a prefix one character at a time. s_tmp holds the longest prefix
						// that still fit when the next character pushes the width past the limit.
						for (int l = 0; l < new_str.Length; l++)
						{
							s_tmp = str;
							str = str + new_str[l];
							if (TextRenderer.MeasureText(str, myFont).Width > 196)
							{
								// Only the first fragment row carries the group number.
								// Intermediate rows carry just the name fragment with empty
								// setting cells.
								if (!flg)
								{
									rtb.AppendText("| \t| " + s_tmp + "\t|\t| \t\t| \t| \t| \t| " + "\r");
								}
								else
								{
									rtb.AppendText("| " + (j++) + "\t| " + s_tmp + "\t|\t| \t\t| \t| \t| \t| " + "\r");
								}
								str = "";

								// The remainder starts at the character that overflowed, so that
								// character opens the next row.
								for (int k = l; k < new_str.Length; k++)
								{
									str = str + new_str[k];
								}
								flg = false;
								break;
							}
						}
					}
					else
					{
						// The final fragment is padded toward 200 pixels: a width of 120 gets
						// (200−120)/50 = 1 tab. This row is the one that carries the group's
						// settings.
						int w = TextRenderer.MeasureText(str, myFont).Width;
						for (int k = 0; k < ((200 - w) / 50); k++) str = str + "\t";
						if (!flg)
						{
							rtb.AppendText("| \t| " + str + "\t| " + strt + "\t| " + typ + "\t| " + absAdAl + "\t| " + relAdAl + "\t| " + limAdAl + "\t| " + time_fixed + "\r");
						}
						else
						{
							rtb.AppendText("| " + (j++) + "\t| " + str + "\t| " + strt + "\t| " + typ + "\t| " + absAdAl + "\t| " + relAdAl + "\t| " + limAdAl + "\t| " + time_fixed + "\r");
						}
						str = "";
					}
				}
			}
			rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
			return rtb;
		}

		/// <summary>
		/// Appends one block per port in enkmConfig/ports: port number, baud rate, device count,
		/// the two filter flags, and a device table. Device types come from t_p.
		/// </summary>
		public RichTextBox GetPort(RichTextBox rtb, XmlDocument rdoc)
		{
			newFontStyle = rtb.Font.Style ^ FontStyle.Bold ^ FontStyle.Underline;
			rtb.SelectionFont = new Font(currentFont.FontFamily, common, newFontStyle);
			rtb.AppendText("Настройка портов УСД" + "\r");
			Font myFont = new Font(rtb.Font.FontFamily, all, rtb.Font.Style);
			for (int i = 0; i < rdoc["enkmConfig"]["ports"].ChildNodes.Count; i++)
			{
				// Device numbering restarts at 1 for every port.
				int num = 1;
				newFontStyle = rtb.Font.Style ^ FontStyle.Underline;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Порт №:");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("  " + rdoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["portNo"].Value + "\r");
				// A missing or non-integer baudrate prints "-" instead of stopping the report.
				try
				{
					rtb.AppendText("\tСкорость опроса устройств, бит/с:\t\t" + Convert.ToInt32(rdoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value) + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tСкорость опроса устройств, бит/с:\t\t-" + "\r");
				}
				// Every port must have a devices child. If it is missing, ChildNodes is read on
				// null and throws, uncaught.
				rtb.AppendText("\tКоличество устройств:\t\t\t" + rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count + "\r");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("\t\t\t\tНастройки фильтров порта:" + "\r");
				rtb.SelectionFont = currentFont;
				// Both filter flags share one try. The Boolean text must be "True" or
				// "False"-style; otherwise the two dash lines are written in the catch.
				try
				{
					if (Convert.ToBoolean(rdoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["volt_curr_cut"].Value)) rtb.AppendText("\tОтсечение малых токов и напряжений:\tвкл." + "\r");
					else rtb.AppendText("\tОтсечение малых токов и напряжений:\tвыкл." + "\r");
					if (Convert.ToBoolean(rdoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["freq_filtr"].Value)) rtb.AppendText("\tФильтрация частоты:\t\t\tвкл." + "\r");
					else rtb.AppendText("\tФильтрация частоты:\t\t\tвыкл." + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tОтсечение малых токов и напряжений:\t-" + "\r");
					rtb.AppendText("\tФильтрация частоты:\t\t\t-" + "\r");
				}
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("\t\t\t\tПеречень устройств:" + "\r");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| №\t| Тип устройства\t\t| Адрес (hex)\t| Адрес устройства\t" + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				int tip = 0;
				for (int j = 0; j < rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j++)
				{
					try
					{
						tip = 0;
						// Linear search by tag. If nothing matches, tip ends at t_p.Length and
						// t_p[tip] throws IndexOutOfRangeException. The catch below indexes t_p
						// the same way, so that exception leaves the method.
						for (tip = 0; tip < t_p.Length; tip++) if (t_p[tip].tag == rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devTypeTag"].Value) break;
						// A missing note attribute throws here, and the catch writes the device
						// row without a note column.
						string str = rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["note"].Value.Replace("\r", "").Replace("\n", "");
						bool flg = true;
						if (str != "")
						{
							while (str != "")
							{
								char[] new_str = str.ToCharArray();

								// Same wrap scheme as the group table, with a 290-pixel limit for
								// the note column.
								if (TextRenderer.MeasureText(str, myFont).Width > 290)
								{
									str = "";
									string s_tmp = "";
									for (int l = 0; l < new_str.Length; l++)
									{
										s_tmp = str;
										str = str + new_str[l];
										if (TextRenderer.MeasureText(str, myFont).Width > 290)
										{
											if (flg)
											{
												// The address is left-padded to two characters and
												// upper-cased: "a" gives "0x0A" and "1f" gives
												// "0x1F". Longer values are only upper-cased.
												rtb.AppendText("| " + (num++) + "\t| " + t_p[tip].PC + "\t| 0x" + rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devAddress"].Value.PadLeft(2, '0').ToUpper() + "\t\t| " + s_tmp + "\r");
											}
											else
											{
												rtb.AppendText("| \t| \t\t| \t\t| " + s_tmp + "\r");
											}
											str = "";

											for (int k = l; k < new_str.Length; k++)
											{
												str = str + new_str[k];
											}
											flg = false;
											break;
										}
									}
								}
								else
								{
									string pc = t_p[tip].PC;
									int w = TextRenderer.MeasureText(str, myFont).Width;
									// The tab count for the type column comes from (200 − note
									// width)/50, where w is the note's width.
									for (int k = 0; k < ((200 - w) / 50); k++) pc = pc + "\t";
									if (!flg)
									{
										rtb.AppendText("| \t| \t\t| \t\t| \t\t| " + str + "\r");
									}
									else
									{
										rtb.AppendText("| " + (num++) + "\t| " + pc + "\t| 0x" + rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devAddress"].Value.PadLeft(2, '0').ToUpper() + "\t\t| " + str + "\r");
									}
									str = "";
								}
							}
						}
						else
						{
							// With no note, the type text is padded by its own width toward 100
							// pixels, and the note cell is left empty.
							string pc = t_p[tip].PC;
							int w = TextRenderer.MeasureText(pc, myFont).Width;
							for (int k = 0; k < ((100 - w) / 50); k++) pc = pc + "\t";
							rtb.AppendText("| " + (num++) + "\t| " + pc + "\t\t| 0x" + rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devAddress"].Value.PadLeft(2, '0').ToUpper() + "\t\t| \t" + "\r");
						}
					}
					catch (Exception)
					{
						rtb.AppendText("| " + (num++) + "\t| " + t_p[tip].PC + "\t\t| 0x" + rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devAddress"].Value.PadLeft(2, '0').ToUpper() + "\t\t| \t" + "\r");
					}
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("\r");
			}
			return rtb;
		}

		/// <summary>
		/// A reduced port section. It has no filter settings, and every device is listed with the
		/// fixed type text IED101 and its hex address; t_p is not consulted.
		/// </summary>
		public RichTextBox GetPort26_3_1(RichTextBox rtb, XmlDocument rdoc)
		{
			newFontStyle = rtb.Font.Style ^ FontStyle.Bold ^ FontStyle.Underline;
			rtb.SelectionFont = new Font(currentFont.FontFamily, common, newFontStyle);
			rtb.AppendText("Настройка портов УСД" + "\r");

			for (int i = 0; i < rdoc["enkmConfig"]["ports"].ChildNodes.Count; i++)
			{
				int num = 1;
				newFontStyle = rtb.Font.Style ^ FontStyle.Underline;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Порт №:");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("  " + rdoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["portNo"].Value + "\r");
				try
				{
					rtb.AppendText("\tСкорость опроса устройств, бит/с:\t\t" + Convert.ToInt32(rdoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value) + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tСкорость опроса устройств, бит/с:\t\t-" + "\r");
				}
				rtb.AppendText("\tКоличество устройств:\t\t\t" + rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count + "\r");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("\t\t\t\tПеречень устройств:" + "\r");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| №\t| Тип устройства\t\t| Адрес устройства (hex)\t" + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				for (int j = 0; j < rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j++)
				{
					try
					{
						// A device whose address cannot be read produces no row, because the empty
						// catch skips it.
						rtb.AppendText("| " + (num++) + "\t| " + "IED101" + "\t\t\t| 0x" + rdoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devAddress"].Value.PadLeft(2, '0').ToUpper() + "\t\t\t" + "\r");
					}
					catch (Exception)
					{
						
					}
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("\r");
			}
			return rtb;
		}

		/// <summary>
		/// Appends, for each channel in enkmConfig/channels, the header settings, algorithm
		/// membership, command 100/101 groups, adaptive and data-type tables, and the address
		/// table. Group data is read per channel by position: group j's channels child at index i
		/// must describe channel i.
		/// </summary>
		public RichTextBox GetChannel(RichTextBox rtb, XmlDocument rdoc)
		{
			for (int i = 0; i < rdoc["enkmConfig"]["channels"].ChildNodes.Count; i++)
			{
				// Counter of rows that carry a parameter-name fragment in this channel's address
				// table. With address compression on, it supplies the next address.
				int num1 = 0;
				// Set only to 0 in this method, so the check further down always resets Indx for
				// each group.
				int code = 0;
				newFontStyle = rtb.Font.Style ^ FontStyle.Underline;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Канал №:");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("  " + rdoc["enkmConfig"]["channels"].ChildNodes[i].Attributes["channelNo"].Value + "\r");
				try
				{
					rtb.AppendText("\tСкорость опроса устройств, бит/с:\t\t" + Convert.ToInt32(rdoc["enkmConfig"]["channels"].ChildNodes[i].Attributes["baudrate"].Value) + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tСкорость опроса устройств, бит/с:\t\t-" + "\r");
				}
				try
				{
					rtb.AppendText("\tАдрес канального уровня:\t\t\t" + rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tАдрес канального уровня:\t\t\t-" + "\r");
				}
				try
				{
					// select_protocol "2" prints through addressing. Otherwise the bit widths from
					// groupVar and addrVar are printed. A missing header element or attribute
					// prints "не определён".
					if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["select_protocol"].Value == "2")
						rtb.AppendText("\tТип адресации элементов информации: \tСквозная адресация" + "\r");
					else
						rtb.AppendText("\tТип адресации элементов информации:\t" + rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["groupVar"].Value + " бит группа " + rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value + " бит параметры" + "\r");
					code = 0;
				}
				catch (Exception)
				{
					rtb.AppendText("\tТип адресации элементов информации:\tне определён" + "\r");
					code = 0;
				}
				// Lists the enabled validity bits, joined with "; ": IV "1" and NT "0" give "IV",
				// both "1" give "IV; NT", and neither gives an empty value after the label.
				try
				{
					string bit = "";
					// Convert.ToByte takes numeric text, and any non-zero byte counts as set.
					// Non-numeric text falls to the catch, which compares with "1". A missing
					// attribute throws again in the catch, and the outer catch prints "-".
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value)))
						{
							bit += "IV";
						}
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value)))
						{
							if (bit != "") bit = bit + "; ";
							bit = bit + "NT";
						}
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value == "1")
						{
							bit += "IV";
						}
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value == "1")
						{
							if (bit != "") bit = bit + "; ";
							bit += "NT";
						}
					}
					rtb.AppendText("\tИспользуемый бит достоверности:\t\t" + bit + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tИспользуемый бит достоверности:\t\t-" + "\r");
				}
				try
				{
					// The same two-level pattern as the validity bits. The outer catch turns a
					// missing attribute into a "-" line.
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value))) rtb.AppendText("\tРазрешение на телеуправление:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на телеуправление:\t\tвыкл." + "\r");
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value == "1") rtb.AppendText("\tРазрешение на телеуправление:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на телеуправление:\t\tвыкл." + "\r");
					}
				}
				catch (Exception)
				{
					rtb.AppendText("\tРазрешение на телеуправление:\t\t-" + "\r");
				}
				try
				{
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value))) rtb.AppendText("\tРазрешение на конфигурирование:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на конфигурирование:\t\tвыкл." + "\r");
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value == "1") rtb.AppendText("\tРазрешение на конфигурирование:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на конфигурирование:\t\tвыкл." + "\r");
					}
				}
				catch (Exception)
				{
					rtb.AppendText("\tРазрешение на конфигурирование:\t-" + "\r");
				}
				try
				{
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value))) rtb.AppendText("\tРазрешение на синхронизацию времени:\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на синхронизацию времени:\tвыкл." + "\r");
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value == "1") rtb.AppendText("\tРазрешение на синхронизацию времени:\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на синхронизацию времени:\tвыкл." + "\r");
					}
				}
				catch (Exception)
				{
					rtb.AppendText("\tРазрешение на синхронизацию времени:\t-" + "\r");
				}
				rtb.AppendText("\t\t\t\t");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Настройка алгоритмов:" + "\r");
				rtb.SelectionFont = currentFont;
				try
				{
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value))) rtb.AppendText("\tСверхадаптивный алгоритм у ТС:\t\tвкл." + "\r");
						else rtb.AppendText("\tСверхадаптивный алгоритм у ТС:\t\tвыкл." + "\r");
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value == "1") rtb.AppendText("\tСверхадаптивный алгоритм у ТС:\t\tвкл." + "\r");
						else rtb.AppendText("\tСверхадаптивный алгоритм у ТС:\t\tвыкл." + "\r");
					}
				}
				catch (Exception)
				{
					rtb.AppendText("\tСверхадаптивный алгоритм у ТС:\t\t-" + "\r");
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| Алгоритм\t\t| Группа УСД\t" + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				// Per-group settings for this channel, indexed by n1. n1 advances once per group,
				// so it equals the group's position j.
				int groupCount = rdoc["enkmConfig"]["groups"].ChildNodes.Count;
				string adaptAlg = "";
				string periodAlg = "";
				string backAlg = "";
				string[] minute = new string[groupCount];
				string[] shift = new string[groupCount];
				string[] deltaAbs = new string[groupCount];
				string[] deltaRel = new string[groupCount];
				string[] upper = new string[groupCount];
				string[] lower = new string[groupCount];
				string[] backgroundScan = new string[groupCount];
				string[] adaptivAlg = new string[groupCount];
				string[] periodAlg1 = new string[groupCount];
				string[] stationQuery = new string[groupCount];
				string[] query100101 = new string[groupCount];
				int n1 = 0;
				// Walks every group in document order. A group whose config lacks any of the
				// elements read below throws, and the exception leaves the method.
				for (int j = 0; j < rdoc["enkmConfig"]["groups"].ChildNodes.Count; j++)
				{
					try
					{
						// The enabled flag may be "0"/"1" or "True"/"False". A parse failure falls
						// back to a text comparison with "1" or "True".
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"].Attributes["enabled"].Value)))
						{
							// Collects the notes of groups with the algorithm enabled into one
							// string: enabled groups "A" and "B" give "A; B".
							if (adaptAlg != "") adaptAlg = adaptAlg + "; " + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
							else adaptAlg = adaptAlg + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
						}
					}
					catch
					{
						if (rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"].Attributes["enabled"].Value == "1" || rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"].Attributes["enabled"].Value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase))
						{
							if (adaptAlg != "") adaptAlg = adaptAlg + "; " + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
							else adaptAlg = adaptAlg + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
						}
					}
					try
					{
						// Periodic membership is collected the same way, with the same notation
						// handling as the adaptive flag.
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["periodicAlg"].Attributes["enabled"].Value)))
						{
							if (periodAlg != "") periodAlg = periodAlg + "; " + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
							else periodAlg = periodAlg + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
						}
					}
					catch
					{
						if (rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["periodicAlg"].Attributes["enabled"].Value == "1" || rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["periodicAlg"].Attributes["enabled"].Value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase))
						{
							if (periodAlg != "") periodAlg = periodAlg + "; " + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
							else periodAlg = periodAlg + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
						}
					}
					// The background flag is compared only as text: "1", or "true" in any case
					// after trimming. A missing element or attribute silently leaves the group
					// out.
					try
					{
						if (rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["backgndAlg"].Attributes["enabled"].Value == "1" || rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["backgndAlg"].Attributes["enabled"].Value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase))
						{
							if (backAlg != "") backAlg = backAlg + "; " + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
							else backAlg = backAlg + rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
						}
					}
					catch { }
					// These values are copied as raw text for the two tables below. A missing
					// element or attribute here is not caught.
					minute[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value;
					shift[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value;
					deltaAbs[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"].Attributes["deltaAbs"].Value;
					deltaRel[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"].Attributes["deltaRel"].Value;
					lower[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"]["bounds"].Attributes["lower"].Value;
					upper[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"]["bounds"].Attributes["upper"].Value;
					backgroundScan[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["backgndAlg"].Attributes["TI"].Value;
					adaptivAlg[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["adaptivAlg"].Attributes["TI"].Value;
					periodAlg1[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["periodicAlg"].Attributes["TI"].Value;
					stationQuery[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"].Attributes["queryTI"].Value;
					// Prefers the query100101TI attribute on config. If it is missing, the TI
					// attribute of the request_100_101 child is used instead.
					try
					{
						query100101[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"].Attributes["query100101TI"].Value;
					}
					catch
					{
						query100101[n1] = rdoc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[i]["config"]["request_100_101"].Attributes["TI"].Value;
					}
					n1++;
				}
				Font myFont = new Font(rtb.Font.FontFamily, all, rtb.Font.Style);
				bool flg = true;
				string str = adaptAlg;
				// Prints the adaptive row, wrapping the group list at 475 pixels. The algorithm
				// name appears only on the first wrapped row.
				while (str != "")
				{
					char[] new_str = str.ToCharArray();
					if (TextRenderer.MeasureText(str, myFont).Width > 475)
					{
						str = "";
						string s_tmp = "";
						for (int l = 0; l < new_str.Length; l++)
						{
							s_tmp = str;
							str = str + new_str[l];
							if (TextRenderer.MeasureText(str, myFont).Width > 475)
							{
								if (flg) rtb.AppendText("| Адаптивный\t\t| " + s_tmp + "\r");
								else rtb.AppendText("| \t\t\t| " + s_tmp + "\r");
								str = "";
								for (int k = l; k < new_str.Length; k++)
								{
									str = str + new_str[k];
								}
								flg = false;
								break;
							}
						}
					}
					else
					{
						if (flg) rtb.AppendText("| Адаптивный\t\t| " + str + "\r");
						else rtb.AppendText("| \t\t\t| " + str + "\r");
						n1++;
						str = "";
					}
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				flg = true;
				str = periodAlg;
				while (str != "")
				{
					char[] new_str = str.ToCharArray();
					if (TextRenderer.MeasureText(str, myFont).Width > 475)
					{
						str = "";
						string s_tmp = "";
						for (int l = 0; l < new_str.Length; l++)
						{
							s_tmp = str;
							str = str + new_str[l];
							if (TextRenderer.MeasureText(str, myFont).Width > 475)
							{
								if (flg) rtb.AppendText("| Периодический\t\t| " + s_tmp + "\r");
								else rtb.AppendText("| \t\t\t| " + s_tmp + "\r");
								str = "";
								for (int k = l; k < new_str.Length; k++)
								{
									str = str + new_str[k];
								}
								flg = false;
								break;
							}
						}
					}
					else
					{
						if (flg) rtb.AppendText("| Периодический\t\t| " + str + "\r");
						else rtb.AppendText("| \t\t\t| " + str + "\r");
						n1++;
						str = "";
					}
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				flg = true;
				str = backAlg;
				while (str != "")
				{
					char[] new_str = str.ToCharArray();
					if (TextRenderer.MeasureText(str, myFont).Width > 475)
					{
						str = "";
						string s_tmp = "";
						for (int l = 0; l < new_str.Length; l++)
						{
							s_tmp = str;
							str = str + new_str[l];
							if (TextRenderer.MeasureText(str, myFont).Width > 475)
							{
								if (flg) rtb.AppendText("| Фоновое сканирование\t| " + s_tmp + "\r");
								else rtb.AppendText("| \t\t\t| " + s_tmp + "\r");
								str = "";
								for (int k = l; k < new_str.Length; k++)
								{
									str = str + new_str[k];
								}
								flg = false;
								break;
							}
						}
					}
					else
					{
						if (flg) rtb.AppendText("| Фоновое сканирование\t| " + str + "\r");
						else rtb.AppendText("| \t\t\t| " + str + "\r");
						n1++;
						str = "";
					}
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("\t\t\t\t");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Настройка 100 команды:" + "\r");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| Группа 100 команды\t| Группа УСД\t" + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				// Groups gathers every distinct name from the algorithm and command lists. It
				// decides which groups appear in the data-type and address tables. PeriodAlg
				// decides which groups appear in the adaptive-settings table.
				ArrayList Groups = new ArrayList();
				ArrayList PeriodAlg = new ArrayList();
				bool flgset = false;
				// Splitting on ';' keeps the space that followed it: "A; B" gives "A" and " B".
				// This is why later matches accept a note with or without a leading space.
				string[] strValue = adaptAlg.Split(';');
				for (int j = 0; j < strValue.Length; j++)
				{
					for (int q = 0; q < Groups.Count; q++)
					{
						if (Groups[q].ToString() == strValue[j]) { flgset = true; break; }
					}
					// Stops at the first empty item. An empty list splits to [""], so nothing is
					// added from it.
					if (strValue[j] == "") break;
					if (!flgset) Groups.Add(strValue[j]);
					flgset = false;
				}
				// strValue still holds the adaptive split at this point, so PeriodAlg receives the
				// names from adaptAlg.
				for (int j = 0; j < strValue.Length; j++)
				{
					for (int q = 0; q < PeriodAlg.Count; q++)
					{
						if (PeriodAlg[q].ToString() == strValue[j]) { flgset = true; break; }
					}
					if (strValue[j] == "") break;
					if (!flgset) PeriodAlg.Add(strValue[j]);
					flgset = false;
				}
				strValue = periodAlg.Split(';');
				for (int j = 0; j < strValue.Length; j++)
				{
					for (int q = 0; q < Groups.Count; q++)
					{
						if (Groups[q].ToString() == strValue[j]) { flgset = true; break; }
					}
					if (strValue[j] == "") break;
					if (!flgset) Groups.Add(strValue[j]);
					flgset = false;
				}
				strValue = backAlg.Split(';');
				for (int j = 0; j < strValue.Length; j++)
				{
					for (int q = 0; q < Groups.Count; q++)
					{
						if (Groups[q].ToString() == strValue[j]) { flgset = true; break; }
					}
					if (strValue[j] == "") break;
					if (!flgset) Groups.Add(strValue[j]);
					flgset = false;
				}

				// One slot more than amount100, because slot 0 is the general query and groupNo
				// values 1..amount100 index directly. amount100 = 16 gives 17 slots.
				string[] query100;
				try
				{
					// The query child of the channel is tried first. If that element is missing,
					// the indexer yields null, this line throws, and the attribute on the channel
					// element is used instead.
					query100 = new string[Convert.ToInt32(rdoc["enkmConfig"]["channels"].ChildNodes[i]["query"].Attributes["amount100"].Value) + 1];
				}
				catch
				{
					query100 = new string[Convert.ToInt32(rdoc["enkmConfig"]["channels"].ChildNodes[i].Attributes["amount100"].Value) + 1];
				}
				string[] query101;
				try
				{
					// Exactly amount101 slots with no extra one, so every query101 groupNo must be
					// below amount101.
					query101 = new string[Convert.ToInt32(rdoc["enkmConfig"]["channels"].ChildNodes[i]["query"].Attributes["amount101"].Value)];
				}
				catch
				{
					query101 = new string[Convert.ToInt32(rdoc["enkmConfig"]["channels"].ChildNodes[i].Attributes["amount101"].Value)];
				}
				// A new string array holds nulls. Setting every slot to "" lets the != "" tests
				// and the concatenation below work.
				for (int p = 0; p < query100.Length; p++) query100[p] = "";
				for (int p = 0; p < query101.Length; p++) query101[p] = "";
				for (int p = 0; p < rdoc["enkmConfig"]["groups"].ChildNodes.Count; p++)
				{
					// groupNo indexes the slot directly. A number outside the array throws
					// IndexOutOfRangeException, and nothing catches it.
					for (int j = 0; j < rdoc["enkmConfig"]["groups"].ChildNodes[p]["channels"].ChildNodes[i]["query100"].ChildNodes.Count; j++)
					{
						int chEN = Convert.ToInt32(rdoc["enkmConfig"]["groups"].ChildNodes[p]["channels"].ChildNodes[i]["query100"].ChildNodes[j].Attributes["groupNo"].Value);
						if (query100[chEN] != "") query100[chEN] += "; " + rdoc["enkmConfig"]["groups"].ChildNodes[p].Attributes["note"].Value;
						else query100[chEN] = query100[chEN] + rdoc["enkmConfig"]["groups"].ChildNodes[p].Attributes["note"].Value;
					}
				}
				for (int p = 0; p < rdoc["enkmConfig"]["groups"].ChildNodes.Count; p++)
				{
					for (int j = 0; j < rdoc["enkmConfig"]["groups"].ChildNodes[p]["channels"].ChildNodes[i]["query101"].ChildNodes.Count; j++)
					{
						int chEN = Convert.ToInt32(rdoc["enkmConfig"]["groups"].ChildNodes[p]["channels"].ChildNodes[i]["query101"].ChildNodes[j].Attributes["groupNo"].Value);
						if (query101[chEN] != "") query101[chEN] += "; " + rdoc["enkmConfig"]["groups"].ChildNodes[p].Attributes["note"].Value;
						else query101[chEN] = query101[chEN] + rdoc["enkmConfig"]["groups"].ChildNodes[p].Attributes["note"].Value;
					}
				}
				// Every slot gets a dashed rule, but a slot with no groups prints no label row.
				for (int p = 0; p < query100.Length; p++)
				{
					string strCH100 = "";
					if (p == 0) strCH100 = "Общий запрос";
					else strCH100 = "Группа " + p;
					// Groups named in command 100 are added to Groups, so they also appear in the
					// data-type and address tables.
					strValue = query100[p].Split(';');
					for (int j = 0; j < strValue.Length; j++)
					{
						for (int q = 0; q < Groups.Count; q++)
						{
							if (Groups[q].ToString() == strValue[j]) { flgset = true; break; }
						}
						if (strValue[j] == "") break;
						if (!flgset) Groups.Add(strValue[j]);
						flgset = false;
					}
					flg = true;
					str = query100[p];
					while (str != "")
					{
						char[] new_str = str.ToCharArray();
						if (TextRenderer.MeasureText(str, myFont).Width > 475)
						{
							str = "";
							string s_tmp = "";
							for (int l = 0; l < new_str.Length; l++)
							{
								s_tmp = str;
								str = str + new_str[l];
								if (TextRenderer.MeasureText(str, myFont).Width > 475)
								{
									if (flg) rtb.AppendText("| " + strCH100 + "\t\t| " + s_tmp + "\r");
									else rtb.AppendText("| \t\t\t| " + s_tmp + "\r");
									str = "";
									for (int k = l; k < new_str.Length; k++)
									{
										str = str + new_str[k];
									}
									flg = false;
									break;
								}
							}
						}
						else
						{
							if (flg)
							{
								rtb.AppendText("| " + strCH100 + "\t\t| " + str + "\r");
							}
							else
							{
								rtb.AppendText("| \t\t\t| " + str + "\r");
							}
							n1++;
							str = "";
						}
					}
					rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				}


				int num2 = 0;
				rtb.AppendText("\t\t\t\t");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Настройка 101 команды:" + "\r");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| Группа 101 команды\t| Группа УСД\t" + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				for (int p = 0; p < query101.Length; p++)
				{
					string strCH101 = "";
					// Slot 0 of command 101 gets a fixed label; the other slots are labelled with
					// their index.
					if (p == 0) strCH101 = "Группа 5";
					else strCH101 = "Группа " + p;
					strValue = query101[p].Split(';');
					for (int j = 0; j < strValue.Length; j++)
					{
						for (int q = 0; q < Groups.Count; q++)
						{
							if (Groups[q].ToString() == strValue[j]) { flgset = true; break; }
						}
						if (strValue[j] == "") break;
						if (!flgset) Groups.Add(strValue[j]);
						flgset = false;
					}
					flg = true;
					str = query101[p];
					while (str != "")
					{
						char[] new_str = str.ToCharArray();
						if (TextRenderer.MeasureText(str, myFont).Width > 475)
						{
							str = "";
							string s_tmp = "";
							for (int l = 0; l < new_str.Length; l++)
							{
								s_tmp = str;
								str = str + new_str[l];
								if (TextRenderer.MeasureText(str, myFont).Width > 475)
								{
									if (flg) rtb.AppendText("| " + strCH101 + "\t\t| " + s_tmp + "\r");
									else rtb.AppendText("| \t\t\t| " + s_tmp + "\r");
									str = "";
									for (int k = l; k < new_str.Length; k++)
									{
										str = str + new_str[k];
									}
									flg = false;
									break;
								}
							}
						}
						else
						{
							if (flg)
							{
								rtb.AppendText("| " + strCH101 + "\t\t| " + str + "\r");
							}
							else
							{
								rtb.AppendText("| \t\t\t| " + str + "\r");
							}
							n1++;
							str = "";
						}
					}
					rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				}
				num2 = 0;
				rtb.AppendText("\t\t\t\t");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Таблица настройки адаптивных алгоритмов:" + "\r");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| \t| \t\t\t\t| Время\t| Сдвиг\t| Апертура\t| Апертура\t|     Предел\t" + "\r");
				rtb.AppendText("| №\t| Группа УСД\t\t\t| мин\t| время\t| абс.\t\t| отн.\t\t| Макс.\t| Мин." + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				myFont = new Font(rtb.Font.FontFamily, all, rtb.Font.Style);
				// n1 is reset and also advanced for groups that are skipped, so it stays equal to
				// j when the per-group arrays are read.
				n1 = 0;
				for (int j = 0; j < rdoc["enkmConfig"]["groups"].ChildNodes.Count; j++)
				{
					flg = true;
					str = rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
					flgset = true;
					for (int p = 0; p < PeriodAlg.Count; p++)
					{
						string s_tmp1 = (string)PeriodAlg[p];
						// A note matches either as the first list item or with the leading space
						// left by the split.
						if (s_tmp1 == str || s_tmp1 == " " + str)
						{
							flgset = false;
							break;
						}
					}
					if (flgset)
					{
						n1++;
						continue;
					}
					while (str != "")
					{
						char[] new_str = str.ToCharArray();
						if (TextRenderer.MeasureText(str, myFont).Width > 190)
						{
							str = "";
							string s_tmp = "";
							for (int l = 0; l < new_str.Length; l++)
							{
								s_tmp = str;
								str = str + new_str[l];
								if (TextRenderer.MeasureText(str, myFont).Width > 190)
								{
									if (flg) rtb.AppendText("| " + (num2++) + "\t| " + s_tmp + "\t|\t| \t| \t\t| \t\t| \t| \r");
									else rtb.AppendText("| \t| " + s_tmp + "\t|\t| \t| \t\t| \t\t| \t| \r");
									str = "";
									for (int k = l; k < new_str.Length; k++)
									{
										str = str + new_str[k];
									}
									flg = false;
									break;
								}
							}
						}
						else
						{
							// Pads the final name fragment toward 200 pixels. The settings are
							// written only on this last fragment row; earlier fragment rows carry
							// empty cells.
							int w = TextRenderer.MeasureText(str, myFont).Width;
							for (int k = 0; k < ((200 - w) / 50); k++) str = str + "\t";
							if (flg)
							{
								rtb.AppendText("| " + (num2++) + "\t| " + str + "\t| " + minute[n1] + "\t| " + shift[n1] + "\t| " + deltaAbs[n1] + "\t\t| " + deltaRel[n1] + "\t\t| " + upper[n1] + "\t| " + lower[n1] + "\r");
							}
							else
							{
								rtb.AppendText("| \t| " + str + "\t| " + minute[n1] + "\t| " + shift[n1] + "\t| " + deltaAbs[n1] + "\t\t| " + deltaRel[n1] + "\t\t| " + upper[n1] + "\t| " + lower[n1] + "\r");
							}
							n1++;
							str = "";
						}
					}
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				num2 = 0;
				rtb.AppendText("\t\t");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Настройки используемых типов блоков данных согласно ГОСТ Р МЭК 60870-5-101/104:" + "\r");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| \t| \t\t\t\t| Фоновое\t| Адаптивный\t| Периодич.\t| Коман\t| Команда" + "\r");
				rtb.AppendText("| №\t| Группа УСД\t\t\t| сканирование\t| алгоритм\t| алгоритм\t| да 102\t| 100/101" + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				myFont = new Font(rtb.Font.FontFamily, all, rtb.Font.Style);
				n1 = 0;
				for (int j = 0; j < rdoc["enkmConfig"]["groups"].ChildNodes.Count; j++)
				{
					flg = true;
					str = rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
					flgset = true;
					// Only groups named in an algorithm or command list get a row in the data-type
					// table.
					for (int tmp = 0; tmp < Groups.Count; tmp++)
					{
						string s_tmp = (string)Groups[tmp];
						if (s_tmp == str || s_tmp == " " + str)
						{
							flgset = false;
							break;
						}
					}
					if (flgset)
					{
						n1++;
						continue;
					}
					while (str != "")
					{
						char[] new_str = str.ToCharArray();
						if (TextRenderer.MeasureText(str, myFont).Width > 190)
						{
							str = "";
							string s_tmp = "";
							for (int l = 0; l < new_str.Length; l++)
							{
								s_tmp = str;
								str = str + new_str[l];
								if (TextRenderer.MeasureText(str, myFont).Width > 190)
								{
									if (flg) rtb.AppendText("| " + (num2++) + "\t| " + s_tmp + "\t|\t\t| \t\t| \t\t| \t| \r");
									else rtb.AppendText("| \t| " + s_tmp + "\t|\t\t| \t\t| \t\t| \t| \r");
									str = "";
									for (int k = l; k < new_str.Length; k++)
									{
										str = str + new_str[k];
									}
									flg = false;
									break;
								}
							}
						}
						else
						{
							int w = TextRenderer.MeasureText(str, myFont).Width;
							for (int k = 0; k < ((200 - w) / 50); k++) str = str + "\t";
							if (flg)
							{
								rtb.AppendText("| " + (num2++) + "\t| " + str + "\t| " + backgroundScan[n1] + "\t\t| " + adaptivAlg[n1] + "\t\t| " + periodAlg1[n1] + "\t\t| " + stationQuery[n1] + "\t| " + query100101[n1] + "\r");
							}
							else
							{
								rtb.AppendText("| \t| " + str + "\t| " + backgroundScan[n1] + "\t\t| " + adaptivAlg[n1] + "\t\t| " + periodAlg1[n1] + "\t\t| " + stationQuery[n1] + "\t| " + query100101[n1] + "\r");
							}
							n1++;
							str = "";
						}
					}
				}
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("\t\t\t\t");
				newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Адресация элементов информации:" + "\r");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				rtb.AppendText("| Группа\t| №\t| Тип устройства\t| Адрес устройства\t\t| Параметр\t\t| Адрес \t| Вес кванта" + "\r");
				rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				myFont = new Font(rtb.Font.FontFamily, all, rtb.Font.Style);
				// Starts at −1 and is incremented before any skip, so it equals the group position
				// j. It is the group multiplier in uncompressed addresses.
				int num9 = -1;
				int Indx = 1;
				int addr_dev = 0;
				for (int j = 0; j < rdoc["enkmConfig"]["groups"].ChildNodes.Count; j++)
				{
					if (code != 1)
					{
						Indx = 1;
					}
					num9++;
					List<string> str_list_new = new List<string>();
					// The group name is wrapped at 44 pixels into str_list_new without padding.
					// Output rows below use up one fragment each in the Группа column.
					str = rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["note"].Value;
					flgset = true;
					for (int p = 0; p < Groups.Count; p++)
					{
						string s_tmp1 = (string)Groups[p];
						if (s_tmp1 == str || s_tmp1 == " " + str)
						{
							flgset = false;
							break;
						}
					}
					if (flgset)
					{
						continue;
					}
					while (str != "")
					{
						char[] new_str = str.ToCharArray();
						if (TextRenderer.MeasureText(str, myFont).Width > 44)
						{
							str = "";
							string s_tmp = "";
							for (int l = 0; l < new_str.Length; l++)
							{
								s_tmp = str;
								str = str + new_str[l];
								if (TextRenderer.MeasureText(str, myFont).Width > 44)
								{
									str_list_new.Add(s_tmp);
									str = "";
									for (int k = l; k < new_str.Length; k++)
									{
										str = str + new_str[k];
									}
									break;
								}
							}
						}
						else
						{
							str_list_new.Add(str);
							str = "";
						}
					}
					XmlDocument xml = new XmlDocument();
					// For each listed group, every device of every port is scanned, and its model
					// file is reloaded for each device.
					for (int m = 0; m < rdoc["enkmConfig"]["ports"].ChildNodes.Count; m++)
					{
						if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].HasChildNodes)
						{
							for (int n = 0; n < rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes.Count; n++)
							{
								int tip = 0;
								tip = 0;
								// No matching tag leaves tip equal to t_p.Length, so t_p[tip]
								// throws.
								for (tip = 0; tip < t_p.Length; tip++) if (t_p[tip].tag == rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value) break;
								string pc = t_p[tip].PC;
								xml.Load(PathEXE + @"//Модели устройств//" + t_p[tip].name);
								for (int k = 0; k < rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes.Count; k++)
								{
									// Only children named convert are considered. encsAddress
									// group is compared as text with the group's groupNo, so "01"
									// and "1" do not match.
									if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes[k].Name == "convert")
									{
										if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes[k]["encsAddress"].Attributes["group"].Value == rdoc["enkmConfig"]["groups"].ChildNodes[j].Attributes["groupNo"].Value)
										{
											List<string> str_list_new_1 = new List<string>();
											string kvant = "-";
											// Quantum weight = koef of the model parameter with
											// the same paramId × dimen × scale, computed in
											// decimal. koef 0.01, dimen 1 and scale 10 give 0.1.
											// Parsing and printing use the current culture. Any
											// failure prints "-".
											try { kvant = Convert.ToSingle(Convert.ToDecimal(xml.SelectSingleNode("/deviceModel/parameter[@paramId=" + rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes[k].Attributes["paramId"].Value + "]").Attributes["koef"].Value)
																														* Convert.ToDecimal(rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes[k].Attributes["dimen"].Value)
																														* Convert.ToDecimal(rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes[k].Attributes["scale"].Value)
)
																														.ToString(); }
											catch (Exception) { kvant = "-"; }
											int NT = 0;

											string str3 = "";
											addr_dev = -1;
											try
											{
												// The device address is parsed as hex. Row output
												// uses addr_dev.ToString(), so it appears in
												// decimal, unlike the "0x" hex column in the port
												// table. If the parse fails, the address is shown
												// as "-".
												addr_dev = Convert.ToInt32(rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devAddress"].Value, 16);
												str3 = rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["note"].Value.Replace("\r", "").Replace("\n", "");

												// The device note is wrapped at 190 pixels and its
												// last fragment padded toward 194. These fragments
												// are not printed; their count only sets how many
												// rows repeat the device address.
												while (str3 != "")
												{
													char[] new_str = str3.ToCharArray();
													if (TextRenderer.MeasureText(str3, myFont).Width > 190)
													{
														str3 = "";
														string s_tmp = "";
														for (int l = 0; l < new_str.Length; l++)
														{
															s_tmp = str3;
															str3 = str3 + new_str[l];
															if (TextRenderer.MeasureText(str3, myFont).Width > 190)
															{
																str_list_new_1.Add(s_tmp);
																str3 = "";
																for (int kk = l; kk < new_str.Length; kk++)
																{
																	str3 = str3 + new_str[kk];
																}
																break;
															}
														}
													}
													else
													{
														int w = TextRenderer.MeasureText(str3, myFont).Width;
														for (int kk = 0; kk < ((194 - w) / 50); kk++) str3 = str3 + "\t";
														str_list_new_1.Add(str3);
														str3 = "";
													}
												}
											}
											catch (Exception) { }
											// Without compression: NT = encsAddress parameter + j
											// × 2^addrVar. With addrVar 8, group position 2 and
											// parameter 5, that is 5 + 2 × 256 = 517.
											// addressCompression must parse as a byte; otherwise
											// this throws, uncaught.
											if (!Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addressCompression"].Value)))
												NT = Convert.ToInt32(rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes[k]["encsAddress"].Attributes["parameter"].Value)
												+ ((num9) * Convert.ToInt32(Math.Exp(Math.Log(2) * Convert.ToDouble(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value))));
											else
												NT = num1 + 1;
											List<string> str_list = new List<string>();
											// The parameter's note from the model is wrapped at
											// 144 pixels into str_list, and its last fragment is
											// padded toward 150.
											string str1 = xml.SelectSingleNode("/deviceModel/parameter[@paramId=" + rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].ChildNodes[k].Attributes["paramId"].Value + "]").Attributes["note"].Value;
											while (str1 != "")
											{
												char[] new_str = str1.ToCharArray();
												if (TextRenderer.MeasureText(str1, myFont).Width > 144)
												{
													str1 = "";
													string s_tmp = "";
													for (int l = 0; l < new_str.Length; l++)
													{
														s_tmp = str1;
														str1 = str1 + new_str[l];
														if (TextRenderer.MeasureText(str1, myFont).Width > 144)
														{
															str_list.Add(s_tmp);
															str1 = "";
															for (int kk = l; kk < new_str.Length; kk++)
															{
																str1 = str1 + new_str[kk];
															}
															break;
														}
													}
												}
												else
												{
													int w = TextRenderer.MeasureText(str1, myFont).Width;
													for (int kk = 0; kk < ((150 - w) / 50); kk++) str1 = str1 + "\t";
													str_list.Add(str1);
													str1 = "";
												}
											}

											// Ensures at least one entry, so the RemoveAt(0) calls
											// after the first row always have something to remove.
											if (str_list_new_1.Count == 0)
											{ str_list_new_1.Add("\t\t\t"); }

											// Pads the decimal device address to two digits, so 5
											// prints as "05".
											string addr = addr_dev < 0 ? "-" : addr_dev.ToString().ToUpper().PadLeft(2, '0');
											int w1 = TextRenderer.MeasureText(pc, myFont).Width;
											for (int kk = 0; kk < ((100 - w1) / 50); kk++) pc = pc + "\t";
											// When group-name fragments remain, the first row also
											// takes one. Continuation rows then run until the
											// longer of the parameter fragments and the
											// device-note count is used up. Group-name fragments
											// fill the first column while they last, and the
											// address repeats on rows backed by a device-note
											// entry.
											if (str_list_new.Count > 0)
											{
												num1++;
												// The address is zero-padded to five digits, so 517
												// prints as "00517". Only this first row carries
												// Indx, the device type, the address and the quantum
												// weight.
												rtb.AppendText("| " + str_list_new[0] + "\t| " + Indx + "\t| " + pc + "\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| " + Convert.ToString(NT).ToUpper().PadLeft(5, '0') + "\t| " + kvant + "\r");
												str_list_new.RemoveAt(0);
												str_list.RemoveAt(0);
												str_list_new_1.RemoveAt(0);
												// The longer of the two lists drives the
												// continuation loop. The shorter one only decides
												// which cells are filled on each row.
												if (str_list.Count > str_list_new_1.Count)
												{
													while (str_list.Count > 0)
													{
														num1++;
														if (str_list_new.Count > 0)
														{
															if (str_list_new_1.Count > 0)
															{
																rtb.AppendText("| " + str_list_new[0] + "\t| \t| \t\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| \t|" + "\r");
																str_list_new.RemoveAt(0);
																str_list_new_1.RemoveAt(0);
															}
															else
															{
																rtb.AppendText("| " + str_list_new[0] + "\t| \t| \t\t| \t\t\t\t| " + str_list[0] + "\t| \t|" + "\r");
																str_list_new.RemoveAt(0);
															}
														}
														else
														{
															if (str_list_new_1.Count > 0)
															{
																rtb.AppendText("| \t| \t| \t\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| \t|" + "\r");
																str_list_new_1.RemoveAt(0);

															}
															else
															{
																rtb.AppendText("| \t| \t| \t\t| \t\t\t\t| " + str_list[0] + "\t| \t|" + "\r");
															}
														}
														str_list.RemoveAt(0);
													}
												}
												else
												{
													while (str_list_new_1.Count > 0)
													{
														if (str_list_new.Count > 0)
														{
															if (str_list.Count > 0)
															{
																num1++;
																rtb.AppendText("| " + str_list_new[0] + "\t| \t| \t\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| \t|" + "\r");
																str_list_new.RemoveAt(0);
																str_list.RemoveAt(0);
															}
															else
															{
																rtb.AppendText("| " + str_list_new[0] + "\t| \t| \t\t| \t\t\t" + addr + "\t| \t\t\t| \t|" + "\r");
																str_list_new.RemoveAt(0);
															}
														}
														else
														{
															if (str_list.Count > 0)
															{
																num1++;
																rtb.AppendText("| \t\t| \t| \t\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| \t|" + "\r");
																str_list.RemoveAt(0);
															}
															else
															{
																rtb.AppendText("| \t\t| \t| \t\t| \t\t\t" + addr + "\t| \t\t\t| \t|" + "\r");
															}
														}
														str_list_new_1.RemoveAt(0);
													}
												}
											}
											else
											{
												num1++;
												rtb.AppendText("| \t| " + Indx + "\t| " + pc + "\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| " + Convert.ToString(NT).ToUpper().PadLeft(5, '0') + "\t| " + kvant + "\r");
												str_list.RemoveAt(0);
												str_list_new_1.RemoveAt(0);
												if (str_list.Count > str_list_new_1.Count)
												{
													while (str_list.Count > 0)
													{
														num1++;
														if (str_list_new_1.Count > 0)
														{
															rtb.AppendText("| \t| \t| \t\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| \t|" + "\r");
															str_list_new_1.RemoveAt(0);
														}
														else
														{
															rtb.AppendText("| \t| \t| \t\t| \t\t\t\t| " + str_list[0] + "\t| \t|" + "\r");
														}

														str_list.RemoveAt(0);
													}
												}
												else
												{
													while (str_list_new_1.Count > 0)
													{
														if (str_list.Count > 0)
														{
															num1++;
															rtb.AppendText("| \t| \t| \t\t| \t\t\t" + addr + "\t| " + str_list[0] + "\t| \t|" + "\r");
															str_list.RemoveAt(0);
														}
														else
														{
															rtb.AppendText("| \t| \t| \t\t| \t\t\t" + addr + "\t| \t\t\t| \t|" + "\r");
														}
														str_list_new_1.RemoveAt(0);
													}
												}
											}
											// Indx numbers the parameters within the current
											// group, starting at 1.
											Indx++;
										}
									}
								}
							}
						}
					}

					// Group-name fragments left over after all parameters are printed alone. A
					// group with no matching parameter shows its whole name this way.
					for (int p = 0; p < str_list_new.Count; p++)
					{
						rtb.AppendText("| " + str_list_new[p] + "\t| \t| \t\t| \t\t\t\t| \t\t\t| \t|" + "\r");
					}
					rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
				}
			}


			return rtb;
		}

		/// <summary>
		/// Reduced channel section: for each channel it prints the link address, validity bits and
		/// the three permission flags. It uses the same parsing and fallbacks as GetChannel.
		/// </summary>
		public RichTextBox GetChannel26_3_1(RichTextBox rtb, XmlDocument rdoc)
		{
			for (int i = 0; i < rdoc["enkmConfig"]["channels"].ChildNodes.Count; i++)
			{
				newFontStyle = rtb.Font.Style ^ FontStyle.Underline;
				rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
				rtb.AppendText("Канал №:");
				rtb.SelectionFont = currentFont;
				rtb.AppendText("  " + rdoc["enkmConfig"]["channels"].ChildNodes[i].Attributes["channelNo"].Value + "\r");

				try
				{
					rtb.AppendText("\tАдрес канального уровня:\t\t\t" + rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tАдрес канального уровня:\t\t\t-" + "\r");
				}

				try
				{
					string bit = "";
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value)))
						{
							bit += "IV";
						}
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value)))
						{
							if (bit != "") bit = bit + "; ";
							bit = bit + "NT";
						}
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value == "1")
						{
							bit += "IV";
						}
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value == "1")
						{
							if (bit != "") bit = bit + "; ";
							bit += "NT";
						}
					}
					rtb.AppendText("\tИспользуемый бит достоверности:\t\t" + bit + "\r");
				}
				catch (Exception)
				{
					rtb.AppendText("\tИспользуемый бит достоверности:\t\t-" + "\r");
				}
				try
				{
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value))) rtb.AppendText("\tРазрешение на телеуправление:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на телеуправление:\t\tвыкл." + "\r");
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value == "1") rtb.AppendText("\tРазрешение на телеуправление:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на телеуправление:\t\tвыкл." + "\r");
					}
				}
				catch (Exception)
				{
					rtb.AppendText("\tРазрешение на телеуправление:\t\t-" + "\r");
				}
				try
				{
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value))) rtb.AppendText("\tРазрешение на конфигурирование:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на конфигурирование:\t\tвыкл." + "\r");
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value == "1") rtb.AppendText("\tРазрешение на конфигурирование:\t\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на конфигурирование:\t\tвыкл." + "\r");
					}
				}
				catch (Exception)
				{
					rtb.AppendText("\tРазрешение на конфигурирование:\t-" + "\r");
				}
				try
				{
					try
					{
						if (Convert.ToBoolean(Convert.ToByte(rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value))) rtb.AppendText("\tРазрешение на синхронизацию времени:\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на синхронизацию времени:\tвыкл." + "\r");
					}
					catch
					{
						if (rdoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value == "1") rtb.AppendText("\tРазрешение на синхронизацию времени:\tвкл." + "\r");
						else rtb.AppendText("\tРазрешение на синхронизацию времени:\tвыкл." + "\r");
					}
				}
				catch (Exception)
				{
					rtb.AppendText("\tРазрешение на синхронизацию времени:\t-" + "\r");
				}
			}
			return rtb;
		}

		/// <summary>
		/// Appends the telecontrol address table. It lists devices, across all ports, whose
		/// devTypeTag is one of seven fixed tags, with one row per telecontrol point and an address
		/// derived from the device's overall position.
		/// </summary>
		public RichTextBox GetAddressTU(RichTextBox rtb, XmlDocument rdoc)
		{
			// 1-based index of the telecontrol point within the current device. It is reset to 1
			// after each listed device.
			byte i_c_tu = 1;
			int num1 = 1;
			string d1 = "ТУ";
			string name = "ТУ";
			rtb.AppendText("\t\t\t\t");
			newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
			rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
			rtb.AppendText("Адресация телеуправления:" + "\r");
			rtb.SelectionFont = currentFont;
			rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
			rtb.AppendText("| Группа\t| №\t| Тип устройства\t| Адрес устройства\t\t\t\t| Параметр\t| Адрес " + "\r");
			rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
			for (int m = 0; m < rdoc["enkmConfig"]["ports"].ChildNodes.Count; m++)
			{
				for (int n = 0; n < rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes.Count; n++)
				{
					// The non-short-circuit | evaluates all seven comparisons. A device without
					// devTypeTag throws here.
					if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FF}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FA}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DC}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312AE}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FE}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312BA}")
					{
						name = "ТУ";
						string strn = "";
						int nn1 = 0;
						// num1 starts at 1 and only grows, so d1 is emptied for every listed
						// device, and the group column prints blank.
						if (num1 > 0)
							d1 = "";
						int tip = 0;
						tip = 0;
						for (tip = 0; tip < t_p.Length; tip++) if (t_p[tip].tag == rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value) break;
						string pc = t_p[tip].PC;
						byte itu = 1;
						// devAddress is parsed as hex and printed in decimal: "1A" prints as 26.
						// Invalid hex throws, uncaught.
						nn1 = Convert.ToInt32(rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devAddress"].Value, 16);
						if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FF}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FA}"
						| rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}")
							itu = 1;
						// Number of telecontrol points: 2 for four of the tags, 3 for the AE tag,
						// and the initial 1 otherwise.
						if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}")
							itu = 2;
						else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312BA}")
							itu = 2;
						else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FE}")
							itu = 2;
						else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DC}")
							itu = 2;
						else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312AE}")
							itu = 3;
						string note = "";
						try
						{
							// The note is optional; when it is missing, note stays empty and the
							// short branch below is used.
							note = rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["note"].Value.Replace("\r", "").Replace("\n", "");
						}
						catch { }

						// Here i_c_tu is 1, so the suffix is never set for the first row. After
						// the first point is printed, the DA tag gets the suffix on later points.
						if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}" && i_c_tu > 1) strn = " (внешн.)"; else strn = "\t";
						// For a long note, the note text itself is not written. Each wrapped
						// fragment only yields one row, and the remaining points are added after
						// the loop.
						if (TextRenderer.MeasureText(note, currentFont).Width > 282)
						{
							bool flg = true;
							while (note != "")
							{
								char[] new_note = note.ToCharArray();
								if (TextRenderer.MeasureText(note, currentFont).Width > 282)
								{
									note = "";
									string s_tmp = "";
									for (int l = 0; l < new_note.Length; l++)
									{
										s_tmp = note;
										note = note + new_note[l];
										if (TextRenderer.MeasureText(note, currentFont).Width > 281)
										{
											if (flg)
											{
												// Point address = 65020 + 4 × num1 + i_c_tu − 1.
												// Device 3, point 2 gives 65020 + 12 + 1 = 65033,
												// already five digits.
												rtb.AppendText("| " + d1 + "\t| " + num1 + "\t| " + pc + "\t| \t\t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| " + name + i_c_tu + strn + "\t\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
												i_c_tu++;
											}
											else
											{
												if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FF}"
								|  rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}"
								|  rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FA}"
								|  rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FE}")
													rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| \t\t|" + "\r");
												else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DC}")
												{
													if (i_c_tu < 3)
													{
														rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| " + name + i_c_tu + strn + "\t\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
														i_c_tu++;
													}
													else
													{
														rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| \t\t|" + "\r");
													}
												}
												else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312AE}")
												{
													if (i_c_tu < 4)
													{
														rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| " + name + i_c_tu + strn + "\t\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
														i_c_tu++;
													}
													else
													{
														rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| \t\t|" + "\r");
													}
												}
											}
											note = "";
											// The remainder resumes at l + 1, so the character at
											// index l is not carried into the next fragment.
											for (int k = (l + 1); k < new_note.Length; k++)
											{
												note = note + new_note[k];
											}
											flg = false;
											break;
										}
									}
								}
								else
								{
									int w = TextRenderer.MeasureText(note, currentFont).Width;
									for (int k = 0; k < ((348 - w) / 50); k++) note = note + "\t";
									if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FF}"
								|  rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}"
								|  rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FA}"
								|  rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312FE}")
										rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| \t\t|" + "\r");
									else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DC}")
									{
										if (i_c_tu < 3)
										{
											rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| " + name + i_c_tu + strn + "\t\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
											i_c_tu++;
										}
										else
										{
											rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| \t\t|" + "\r");
										}
									}
									else if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312AE}")
									{
										if (i_c_tu < 4)
										{
											rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| " + name + i_c_tu + strn + "\t\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
											i_c_tu++;
										}
										else
										{
											rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| \t\t|" + "\r");
										}
									}
									note = "";
								}
							}
							if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}" && i_c_tu > 1) strn = " (внешн.)"; else strn = "\t";
							// Tops up the points still missing up to itu. For an AE device whose
							// note wraps into two rows, TU1 and TU2 come from the fragment rows
							// and this loop adds TU3.
							for (int k = i_c_tu; k <= itu; k++)
							{
								rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t| " + name + i_c_tu + strn + "\t\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
								i_c_tu++;
							}
							rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
							i_c_tu = 1;
						}
						else
						{
							// Short note: one numbered row for point 1, then itu − 1 more rows. A
							// DC-tag device at position 2 gets addresses 65028 and 65029. The
							// padded note is not part of the row text.
							int w = TextRenderer.MeasureText(note, currentFont).Width;
							for (int k = 0; k < ((348 - w) / 50); k++) note = note + "\t";
							rtb.AppendText("| " + d1 + "\t| " + num1 + "\t| " + pc + "\t| \t\t\t" + nn1.ToString().ToUpper().PadLeft(2, '0') + "\t\t\t| " + name + i_c_tu + strn + "\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
							i_c_tu++;

							if (rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devTypeTag"].Value == "{0D2B463B-C102-4C3D-8E19-6780521312DA}" && i_c_tu > 1)
								strn = " (внешн.)"; else strn = "\t";
							for (int k = 1; k < itu; k++)
							{
								rtb.AppendText("| " + d1 + "\t| \t| \t\t| \t\t\t\t\t\t| " + name + i_c_tu + strn + "\t| " + Convert.ToString(65020 + 4 * num1 + i_c_tu - 1).ToUpper().PadLeft(5, '0') + "\r");
								i_c_tu++;
							}
							rtb.AppendText("-----------------------------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
							i_c_tu = 1;
						}
					}
					num1++;
				}
			}
			rtb.AppendText("\r");
			return rtb;
		}

		/// <summary>
		/// Simplified telecontrol table: one row per device of every port, showing IED101, the hex
		/// address and the device's startAddressTU attribute.
		/// </summary>
		public RichTextBox GetAddressTU26_3_1(RichTextBox rtb, XmlDocument rdoc)
		{
			rtb.AppendText("\t\t\t\t");
			newFontStyle = rtb.Font.Style ^ FontStyle.Italic;
			rtb.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
			rtb.AppendText("Адресация телеуправления:" + "\r");
			rtb.SelectionFont = currentFont;
			rtb.AppendText("-------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
			rtb.AppendText("| Тип устройства\t| Адрес устройства (hex)\t| Стартовый адрес ТУ" + "\r");
			rtb.AppendText("-------------------------------------------------------------------------------------------------------------------------------------------" + "\r");
			for (int m = 0; m < rdoc["enkmConfig"]["ports"].ChildNodes.Count; m++)
			{
				for (int n = 0; n < rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes.Count; n++)
				{
					string addressDev = rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["devAddress"].Value;
					// Every device must carry startAddressTU; otherwise .Value is read on null and
					// throws, uncaught.
					string startAddressTU = rdoc["enkmConfig"]["ports"].ChildNodes[m]["devices"].ChildNodes[n].Attributes["startAddressTU"].Value;
					// The address is padded but not upper-cased here, so "a" prints as "0x0a".
					rtb.AppendText("| IED101" + "\t\t| 0x" + addressDev.PadLeft(2, '0') + "\t\t\t| " + startAddressTU + "\t" + "\r");
				}
			}
			rtb.AppendText("\r");
			return rtb;
		}
		//Классы для настройки IED101
		public class IED101Adressing
		{
			public ushort numb;
			public ushort adr;
			public string desc;
			public ushort devAdr;
			/// <summary>
			/// Starts every field at zero or the empty string; nothing else is set up.
			/// </summary>
			public IED101Adressing()
			{
				numb = 0;
				adr = 0;
				desc = "";
				devAdr = 0;
			}
		};

	}
}
