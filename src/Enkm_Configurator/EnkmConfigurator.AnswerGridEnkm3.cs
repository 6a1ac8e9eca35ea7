/*
 * Keeps the form's XML configuration doc and several grids in step while the user edits an ENKM.
 * Adding a device from a context menu creates a grid row and a matching device element under the
 * port picked in the tree. Deleting removes both at the same positions and then renumbers
 * deviceNo. Changing the answer count grows or shrinks the answer grid and the answers node
 * together from the end, and prunes command entries that point past the new count. Grid rows and
 * XML children are matched by position, so their order must stay the same, and event handlers are
 * detached around programmatic edits so those edits do not re-enter them. Other helpers convert
 * socket sets between comma lists and a bit byte, switch the password encoding, save an RTF report
 * and set table cells.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Drawing.Imaging;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {        
        #region Создание ЭНКМ

        #region События элементов интерфейса
        /// <summary>
        /// Добавление новых устройств
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDevicesAdd_Click(object sender, EventArgs e)
        {
            //номер выбранного порта
            int nodeInd = treeViewObject.SelectedNode.Index + 1;
            //из контекстного меню обозначено добавляемое устройство
            ToolStripMenuItem cmsiAdd = sender as ToolStripMenuItem;

            //добавляем строку в таблицу устройств
            DataGridViewRow data = new DataGridViewRow();
            data.HeaderCell.Value = "";
            // The CellValueChanged handler is detached while the new row's number and name are
            // written, so these programmatic writes do not reach it; it is reattached once both
            // cells are filled.
            dgvListDeviceInPort.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListDeviceInPort_CellValueChanged);
            dgvListDeviceInPort.Rows.Add(data);
            //добавляем условный номер для cgListDeviceInPort
            //условный и рабочий номер может и должен быть разным
            if (dgvListDeviceInPort.Rows.Count > 1)
            {
                // Cell 0 holds a hex number one higher than the previous row's, so "0A" is
                // followed by "0B". Past 0xFFFE it wraps: after "FFFE" comes 0xFFFF - 0xFFFE = 1,
                // written "01". Values are upper-case and padded to at least two digits, and a
                // first row starts at "01". The previous row's cell must hold valid hex text, or
                // Convert.ToInt32 throws.
                if (Convert.ToInt32(Convert.ToString(dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 2].Cells[0].Value), 16) + 1 > 0xFFFE)
                    dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].Cells[0].Value = Convert.ToString(Convert.ToInt32(Convert.ToString(dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 2].Cells[0].Value), 16) + 1 - 0xFFFE, 16).ToUpper().PadLeft(2, '0');
                else
                    dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].Cells[0].Value = Convert.ToString(Convert.ToInt32(Convert.ToString(dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 2].Cells[0].Value), 16) + 1, 16).ToUpper().PadLeft(2, '0');
            }
            else
                dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].Cells[0].Value = Convert.ToString(1).ToUpper().PadLeft(2, '0');

            // Cell 1 gets the menu item's text, which is also the key used below to find the
            // device model in t_p.
            dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].Cells[1].Value = cmsiAdd.Text;
            dgvListDeviceInPort.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListDeviceInPort_CellValueChanged);

            //получаем модель устройства
            int dt;
            //индекс выбранного устройства для открытия
            for (dt = 0; dt < t_p.Length; dt++)
            {
                // The search stops at the first t_p entry whose PC matches the menu text; dt then
                // indexes that entry's file name, tag and type.
                if (t_p[dt].PC == cmsiAdd.Text)
                {
                    break;
                }
            }

            // doc2 is the device model file. It is only read, for its protocol, teleControlSupport
            // and amount_adr_TU attributes, and nothing is written back to it.
            XmlDocument doc2 = new XmlDocument();
            //отрываем файл модели устройства
            doc2.Load(PathEXE + "//Модели устройств//" + t_p[dt].name);

            //заносим данные в doc
            XmlElement newDev = doc.CreateElement("device");
            XmlAttribute devAdr = doc.CreateAttribute("devAddress");
            XmlAttribute devType = doc.CreateAttribute("devTypeTag");
            XmlAttribute devId = doc.CreateAttribute("deviceId");
            XmlAttribute devNo = doc.CreateAttribute("deviceNo");
            XmlAttribute disOpros = doc.CreateAttribute("disable_opros");
            XmlAttribute disSinh = doc.CreateAttribute("disable_synh");
            XmlAttribute enTU = doc.CreateAttribute("enableTU");
            // The selected tree node's index is used as the position among the ports children, so
            // tree nodes and port elements must be in the same order. Calling AppendChild again
            // with newDev moves it to the end, where it already is, so the element exists once and
            // only gains attributes. deviceNo is left empty here and is filled by the renumbering
            // loop below.
            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(devAdr).Value = dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].Cells[0].Value.ToString();
            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(devType).Value = t_p[dt].tag;
            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(devId).Value = t_p[dt].type.ToString();
            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(devNo);
            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(disOpros).Value = "0";
            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(disSinh).Value = "0";


            // The protocol column is filled from the model file's protocol attribute.
            dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].Cells[2].Value = doc2["deviceModel"].Attributes["protocol"].Value;
            DataGridViewCellStyle cellStyleRed = new DataGridViewCellStyle();
            cellStyleRed.BackColor = Color.Red;
            dgvListDeviceInPort.Rows[dgvListDeviceInPort.Rows.Count - 1].DefaultCellStyle = cellStyleRed;

            // enableTU is the model's amount_adr_TU when teleControlSupport parses as true, and
            // "0" otherwise. A missing attribute, or a value that is not a boolean string, throws
            // and lands in the catch, which also writes "0".
            try
            {
                if (Convert.ToBoolean(doc2["deviceModel"].Attributes["teleControlSupport"].Value))
                {

                    doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(enTU).Value = doc2["deviceModel"].Attributes["amount_adr_TU"].Value;
                }
                else
                {
                    doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(enTU).Value = "0";
                }
            }
            catch (Exception)
            {
                doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(enTU).Value = "0";
            }
            //выставляем пароль по умолчанию
            XmlAttribute devPas = doc.CreateAttribute("password");
            // The default password is twelve '0' characters.
            devPas.Value = "000000000000";
            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].AppendChild(newDev).Attributes.Append(devPas);
            //выставляем номер-порядка для всех устройств
            int deviceNumber = 1;
            // Every device of the port is renumbered 1, 2, 3 ... in document order, which gives
            // the new device the last number. Each device node must already carry a deviceNo
            // attribute, or the indexer returns null.
            for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].ChildNodes.Count; i++)
            {
                doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].ChildNodes[i].Attributes["deviceNo"].Value = deviceNumber.ToString();
                deviceNumber++;
            }
            //переопределяем количество устройств
            nudPortAmountDevice.Value += 1;
        }

        /// <summary>
        /// Удаление устройств
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsiDeleteDevice_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Удалить выделенные Устройства?", "",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                //номер выбранного порта
                int nodeInd = treeViewObject.SelectedNode.Index + 1;

                // The selected rows are counted first, so the removal loop stops acting once that
                // many rows are gone.
                int selAmount = 0;
                //проверяем количество выделенных объектов
                for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                {
                    if (dgvListDeviceInPort.Rows[i].Selected)
                    {
                        selAmount++;
                    }
                }
                //удаляем выделенные устройства
                for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                {
                    if (dgvListDeviceInPort.Rows[i].Selected && selAmount > 0)
                    {
                        // The device node at the same position as the grid row is removed, so grid
                        // rows and the port's device nodes must stay in the same order.
                        doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].RemoveChild(doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].ChildNodes[i]);
                        //удаляем строку в таблице устройств
                        dgvListDeviceInPort.CurrentCellChanged -= new System.EventHandler(this.dgvListDeviceInPort_CurrentCellChanged);
                        // CurrentCellChanged is detached only around the removal, so its handler
                        // does not react to the current cell moving while rows disappear.
                        dgvListDeviceInPort.Rows.RemoveAt(i);
                        dgvListDeviceInPort.CurrentCellChanged += new System.EventHandler(this.dgvListDeviceInPort_CurrentCellChanged);
                        // After RemoveAt the next row slides into index i, so i is stepped back to
                        // examine it. With rows 1 and 2 selected, row 1 is removed and the former
                        // row 2 is then checked at index 1.
                        i--;

                        //выставляем номер-порядка для всех устройств
                        No = 1;
                        // Renumbering after each removal keeps deviceNo contiguous from 1;
                        // removing the second of three devices leaves numbers 1 and 2.
                        for (int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].ChildNodes.Count; j++)
                        {
                            doc["enkmConfig"]["ports"].ChildNodes[nodeInd - 1]["devices"].ChildNodes[j].Attributes["deviceNo"].Value = No.ToString();
                            No++;
                        }
                        //переопределяем количество устройств
                        nudPortAmountDevice.Value -= 1;
                        //количество выделеных
                        selAmount--;
                    }
                }
                // The current cell is reset to the first row, and the parameter table shows its
                // device even when that row was already current (empty when no device is left).
                dgvPortSettingDevice.Rows.Clear();
                if (dgvListDeviceInPort.RowCount > 0)
                    dgvListDeviceInPort.CurrentCell = dgvListDeviceInPort.Rows[0].Cells[0];
                dgvListDeviceInPort_click();
            }
        }
        #endregion

        #region свойства пароля
        private void rbEncoding_CheckedChanged(object sender, EventArgs e)
        {
            // Hex mode shows the masked box. The plain text is then checked, and if it is not hex
            // the ASCII mode is restored.
            if (rbEncodingHex.Checked)
            {
                tbPassword.Visible = false;
                mtbPassword.Visible = true;

                //проверка содержимого tbPassword на "шестнадцатеричность"
                char[] ch = new char[16] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                //значение для проверяемого символа
                bool flag = true;
                //проверяемый состав
                char[] ch2 = tbPassword.Text.ToUpper().ToCharArray();

                // Each character of the upper-cased text is compared with the sixteen hex digits.
                // flag is reset before each comparison and set only on a match, so after the inner
                // loop it tells whether this character is a hex digit. An empty text passes.
                for (int i = 0; i < ch2.Length; i++)
                {
                    for (int j = 0; j < ch.Length; j++)
                    {
                        flag = false;
                        if (ch2[i] == ch[j])
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag == false)
                    {
                        MessageBox.Show(this, "\"" + tbPassword.Text + "\" имеет некорректное значение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tbPassword.Focus();
                        rbEncodingAscii.Checked = true;
                        tbPassword.Visible = true;
                        mtbPassword.Visible = false;
                    }
                }
            }
            else if (rbEncodingAscii.Checked)
            {
                tbPassword.Visible = true;
                mtbPassword.Visible = false;
                tbPassword.Text = "";
                // The plain box is rebuilt from the first six characters of the masked box,
                // upper-cased, so mtbPassword.Text must hold at least six characters.
                for (int i = 0; i < 6; i++)
                {
                    tbPassword.Text += mtbPassword.Text[i].ToString().ToUpper();
                }
            }
        }

        #endregion
        #endregion
        #region Создание Отчетов
        //событие создания отчёта
        private void tsBtnCreateReport_Click(object sender, EventArgs e) 
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //стиль или тип документа
                string report = "rtf";
                // FullPath is split on backslashes; the segments supply the ENKM root name below.
                string[] fullpath = treeViewObject.SelectedNode.FullPath.Split('\\');
                // Nodes with no image or with image 0 produce no report. Image 1 marks the ENKM
                // root, and the file is named after the root segment whether the selected node is
                // the root or one or two levels below it. Selecting a device with path
                // "Obj\Enkm1\Dev" gives "Enkm1.rtf". Any other depth keeps the name "ЭНКМ" with no
                // extension.
                if (treeViewObject.SelectedNode.ImageIndex != -1 && treeViewObject.SelectedNode.ImageIndex != 0)
                {
                    string nameFile = "ЭНКМ";
                    //для корня ЭНКМ
                    if (treeViewObject.SelectedNode.ImageIndex == 1)
                        nameFile = fullpath[fullpath.Length - 1] + "." + report;
                    //для устройства
                    else if (treeViewObject.SelectedNode.Parent.ImageIndex == 1)
                        nameFile = fullpath[fullpath.Length - 2] + "." + report;
                    //для корректирующей станции
                    else if (treeViewObject.SelectedNode.Parent.Parent.ImageIndex == 1)
                        nameFile = fullpath[fullpath.Length - 3] + "." + report;

                    saveFile.FileName = nameFile;
                    saveFile.DefaultExt = "*." + report;
                    saveFile.Filter = report + " Files|*." + report;
                    
                    // CreateReport receives the chosen path; a cancelled dialog or an empty name
                    // writes nothing.
                    if (saveFile.ShowDialog() == DialogResult.OK && saveFile.FileName.Length > 0)
                    {
                        CreateReport(saveFile.FileName.ToString());

                        //оставляем последнюю папку сохранения
                        string[] fnm = saveFile.FileName.Split('\\', '/');
                        // The folder of the saved file is rebuilt from every path segment but the
                        // last. It splits on both slash kinds and joins with backslashes, so
                        // "C:/Rep/a.rtf" gives "C:\Rep\" and the next dialog opens there.
                        string DirSave = "";
                        for (int i = 0; i < fnm.Length - 1; i++)
                        {
                            DirSave += fnm[i] + "\\";
                        }
                        saveFile.InitialDirectory = DirSave;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "При формировании отчёта произошла ошибка.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The cursor is restored on both outcomes, because the catch shows its message and
            // does not rethrow.
            this.Cursor = Cursors.Arrow;
        }
        #endregion
        #region Таблица канального соревнования
        private void cmsChanTableSettings_Click(object sender, EventArgs e)
        {
            // The current cell takes whatever the clicked item's ToString() returns; this method
            // writes nothing to the XML document.
            dgvChanTable.CurrentCell.Value = sender.ToString();
        }
        #endregion
        #region Команды и ответы ОП-63
        #region dgvComandSetting
        #region Функции работы с таблицами
        //конвертирование из байта в строку
        string GetIndexSockets(string str)
        {
            //содержание ответа
            byte indexSockets = GetByteIndexSockets(str);
            
            string value = "";
            //преобразуем в таблицу
            for (int i = 0; i < 8; i++)
            {
                // The byte decoded from the note is read bit by bit from the lowest. Each set bit
                // k (counting from 0) adds socket k+1 to a comma list, so 0x05 gives "1,3" and 0
                // gives an empty string.
                if (indexSockets % 2 == 1) // сравнение для "1"
                {
                    if (value == "") value += (i + 1).ToString();
                    else value += "," + (i + 1).ToString();
                }
                indexSockets /= 2;
            }
            return value;
        }
        
        //конвертирование из байта в строку
        string GetIndexSockets(byte indSock)
        {
            string value = "";

            //преобразуем в таблицу
                for (int i = 0; i < 8;i++ )
                {
                    // This is the same bit-to-list conversion as the string overload, taking the
                    // byte directly. The loop stops early once the remaining value is zero, which
                    // does not change the result; 0x82 gives "2,8".
                    if (indSock % 2 == 1) // сравнение для "1"
                    {
                        if (value == "") value += (i + 1).ToString();
                        else value += "," + (i + 1).ToString();
                    }
                    else if (indSock == 0)
                    {
                        break;
                    }
                    indSock /= 2;
                }
            return value;
        }

        //конвертирование из строки в байт
        byte GetByteIndexSockets(string str)
        {
            byte indexSockets = 0;
            // The note is split on commas. A piece whose first character has code 1 marks the
            // relay board, and the code of its second character is taken as the socket byte, with
            // the cast keeping its low eight bits. If several pieces carry the mark, the last one
            // wins, and with none the result is 0. An empty piece, or a marked piece of one
            // character, makes the indexing throw.
            string[] note = str.Split(',');
            for (int i = 0; i < note.Length; i++)
            {
                //1 для платы реле
                if (note[i].Substring(0, 1) == Convert.ToChar(1).ToString())
                    indexSockets = (byte)note[i][1];
            }
            return indexSockets;
        }

        #endregion

        #endregion
        #region dgvAnswerSettings ентри
        //конвертация значений num_answer
        string GetIndexNote(string str)
        {
            string value = "";
            //преобразуем в таблицу
            string[] note = str.Split(',');
            // A piece marked by a code-1 first character is shown as "*", and other pieces are
            // copied unchanged, with commas put back between pieces. A note of "2", a marked piece
            // and "4" reads "2,*,4". An empty piece makes Substring throw.
            for (int i = 0; i < note.Length; i++)
            {
                //1 для платы реле
                if (note[i].Substring(0,1) == Convert.ToChar(1).ToString())
                {
                    if (i != note.Length - 1)   value += "*,";
                    else value += "*";
                }
                else
                {
                    if (i != note.Length - 1)   value += note[i] + ",";
                    else value += note[i];
                }
            }
            return value;
        }
        //конвертирование из строки в байт
        byte GetSelectSockets(string str)
        {
            //содержание ответа 
            byte indexSockets = 0;
            //возможные сепаратор это "." и ","
            str = str.Replace(".", ",");
            //преобразуем в таблицу
            string[] note = str.Split(',');
            // After dots become commas, each piece is a socket number n that adds 1 << (n-1), so
            // "1.3" gives 1 + 4 = 5, which GetIndexSockets turns back into "1,3". For n from 1 to
            // 8 the % 255 leaves the bit unchanged. A piece that is not a number, or whose term
            // does not fit a byte (n = 0 yields a negative value), throws inside the try and is
            // skipped.
            for (int i = 0; i < note.Length; i++)
            {
                try
                {
                    indexSockets += Convert.ToByte((1 << (Convert.ToByte(note[i]) - 1)) % 255);
                }
                catch
                {

                }
            }
            return indexSockets;
        }
        # region dgvAnswerSettings_2
        //завершение изменения значения вроды как
        private void dgvAnswerSettingsEnkm3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When the edited cell is in the filter column, the current row's sockets cell becomes
            // editable and white if the box is checked, and read-only and grey otherwise, the same
            // state new rows start in. The handler reads CurrentCell and CurrentRow rather than
            // e.RowIndex, so it relies on the edited cell being the current one.
            if (dgvAnswerSettingsEnkm3.Columns[e.ColumnIndex] == dgvAnswerSettingsEnkm3.Columns["dgAnswerFiltrEnkm3"])
            {
                if (Convert.ToBoolean(dgvAnswerSettingsEnkm3.CurrentCell.Value))
                {
                    dgvAnswerSettingsEnkm3.CurrentRow.Cells["dgAnswerFiltrSocketsEnkm3"].ReadOnly = false;
                    dgvAnswerSettingsEnkm3.CurrentRow.Cells["dgAnswerFiltrSocketsEnkm3"].Style.BackColor = Color.White;
                }
                else
                {
                    dgvAnswerSettingsEnkm3.CurrentRow.Cells["dgAnswerFiltrSocketsEnkm3"].ReadOnly = true;
                    dgvAnswerSettingsEnkm3.CurrentRow.Cells["dgAnswerFiltrSocketsEnkm3"].Style.BackColor = Color.LightGray;
                }
            }
        }
        # endregion
        #endregion
        #region dgvComandSettingAdditional
        # region dgvAnswerSettings_3 ентри2
        //завершение изменения значения вроды как
        private void dgvAnswerSettingsEnkm3_3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion
        #endregion
        #region Основная страница. Ответы
        //при изминении кол-ва ответов
        private void nudAnswerCountEnkm3_ValueChanged(object sender, EventArgs e)
        {
            //добавление или удаление строчек в зависимости от перехода вниз или вверх
            while (dgvAnswerSettingsEnkm3.RowCount > nudAnswerCountEnkm3.Value)
            {
                // Shrinking removes grid rows and then answer nodes from the end, so the remaining
                // answers keep the numbers 1 to N. Growing appends rows and nodes one at a time,
                // driven by the grid's row count.
                dgvAnswerSettingsEnkm3.Rows.RemoveAt(dgvAnswerSettingsEnkm3.RowCount - 1);
            }
            while (doc["enkmConfig"]["answers"].ChildNodes.Count > nudAnswerCountEnkm3.Value)
            {
                doc["enkmConfig"]["answers"].RemoveChild(doc["enkmConfig"]["answers"].ChildNodes[doc["enkmConfig"]["answers"].ChildNodes.Count - 1]);
            }
            while (dgvAnswerSettingsEnkm3.RowCount < nudAnswerCountEnkm3.Value)
            {
                DataGridViewRow data = new DataGridViewRow();
                // The header uses the row count before Rows.Add and the Id cell the count after
                // it, so both equal the new row's 1-based number.
                data.HeaderCell.Value = (dgvAnswerSettingsEnkm3.RowCount+1).ToString();
                dgvAnswerSettingsEnkm3.Rows.Add(data);
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerIdEnkm3"].Value = dgvAnswerSettingsEnkm3.RowCount.ToString();
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerValueEnkm3"].Value = "Answer №" + dgvAnswerSettingsEnkm3.RowCount.ToString();
                // The length cell counts the characters of the cell at index 2.
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerLengthEnkm3"].Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells[2].Value.ToString().Length;
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerFiltrEnkm3"].Value = false;
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerFiltrEnkm3"].ToolTipText = "Опция показывает на какие сокеты распространяется ответ";
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerFiltrSocketsEnkm3"].Value = "";
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerFiltrSocketsEnkm3"].Style.BackColor = Color.LightGray;
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerFiltrSocketsEnkm3"].ReadOnly = true;
                XmlElement newAns = doc.CreateElement("answer");
                XmlAttribute ansAdr = doc.CreateAttribute("answerNo");
                XmlAttribute ansType = doc.CreateAttribute("length");
                XmlAttribute note = doc.CreateAttribute("note");
                XmlAttribute devId = doc.CreateAttribute("index_in_answer");
                XmlAttribute sockets = doc.CreateAttribute("sockets");
                doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(ansAdr).Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerIdEnkm3"].Value.ToString();
                doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(ansType).Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerValueEnkm3"].Value.ToString().Length.ToString();
                // index_in_answer stores the filter flag as a byte, which is "0" for a new row
                // because the flag starts false. length is the character count of the note, 9 for
                // "Answer №3", and sockets starts empty.
                doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(devId).Value = (Convert.ToByte(Convert.ToBoolean(dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerFiltrEnkm3"].Value.ToString()))).ToString();
                doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(note).Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerValueEnkm3"].Value.ToString();
                doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(sockets).Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerFiltrSocketsEnkm3"].Value.ToString();
                // The grid scrolls to the newly added row and selects it.
                dgvAnswerSettingsEnkm3.FirstDisplayedScrollingRowIndex = (dgvAnswerSettingsEnkm3.RowCount - 1);
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Selected = true;
            }
            // Any command's state_sockets entry whose num_answer is above the new count is
            // deleted, since it would refer to an answer that no longer exists. i is stepped back
            // after each removal so the next sibling is not skipped. Every command needs a
            // state_sockets child, and every entry a numeric num_answer.
            for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes.Count; j++)
            {
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].ChildNodes.Count; i++)
                {
                    if (nudAnswerCountEnkm3.Value < Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value))
                    {
                        doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].ChildNodes[i]);
                        i--;
                    }
                }
            }
            for (int i = 0; i < dgvComandSettingAdditionalEnkm3.Rows.Count; i++)
            {
                // Rows of the additional command grid whose answer number exceeds the count are
                // removed the same way; an empty cell converts to 0 and is kept.
                if (nudAnswerCountEnkm3.Value < Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value))
                {
                    dgvComandSettingAdditionalEnkm3.Rows.RemoveAt(i);
                    // The command-answer counter drops by one per removed row with its
                    // ValueChanged handler detached, so the handler does not run for a row already
                    // removed here.
                    this.nudCommandAnswerCountEnkm3.ValueChanged -= new System.EventHandler(this.nudCommandAnswerCountEnkm3_ValueChanged);
                    this.nudCommandAnswerCountEnkm3.Value--;
                    this.nudCommandAnswerCountEnkm3.ValueChanged += new System.EventHandler(this.nudCommandAnswerCountEnkm3_ValueChanged);
                    i--;
                }
            }
        }
        #region dgvAnswerSettings_3 ентри
        //при изминении кол-ва ответов
        private void nudAnswerCountEnkm3_3_ValueChanged(object sender, EventArgs e)
        {
            //добавление или удаление строчек в зависимости от перехода вниз или вверх
            while (dgvAnswerSettingsEnkm3.RowCount > nudAnswerCountEnkm3.Value)
            {
                // This resizes the answer grid and the answers node as the main handler does, but
                // new rows get only an id, a text and a length, and new answer nodes only
                // answerNo, length and note.
                dgvAnswerSettingsEnkm3.Rows.RemoveAt(dgvAnswerSettingsEnkm3.RowCount - 1);
            }
            while (doc["enkmConfig"]["answers"].ChildNodes.Count > nudAnswerCountEnkm3.Value)
            {
                doc["enkmConfig"]["answers"].RemoveChild(doc["enkmConfig"]["answers"].ChildNodes[doc["enkmConfig"]["answers"].ChildNodes.Count - 1]);
            }
            while (dgvAnswerSettingsEnkm3.RowCount < nudAnswerCountEnkm3.Value)
            {
                DataGridViewRow data = new DataGridViewRow();
                data.HeaderCell.Value = (dgvAnswerSettingsEnkm3.RowCount + 1).ToString();
                dgvAnswerSettingsEnkm3.Rows.Add(data);
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerIdEnkm3"].Value = dgvAnswerSettingsEnkm3.RowCount.ToString();
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerValueEnkm3"].Value = "Answer №" + dgvAnswerSettingsEnkm3.RowCount.ToString();
                dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerLengthEnkm3"].Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells[2].Value.ToString().Length;

                        XmlElement newAns = doc.CreateElement("answer");
                        XmlAttribute ansAdr = doc.CreateAttribute("answerNo");
                        XmlAttribute ansType = doc.CreateAttribute("length");
                        XmlAttribute note = doc.CreateAttribute("note");
                        doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(ansAdr).Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerIdEnkm3"].Value.ToString();
                        doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(ansType).Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerValueEnkm3"].Value.ToString().Length.ToString();
                        doc["enkmConfig"]["answers"].AppendChild(newAns).Attributes.Append(note).Value = dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Cells["dgAnswerValueEnkm3"].Value.ToString();
                        dgvAnswerSettingsEnkm3.FirstDisplayedScrollingRowIndex = (dgvAnswerSettingsEnkm3.RowCount - 1);
                        dgvAnswerSettingsEnkm3.Rows[dgvAnswerSettingsEnkm3.RowCount - 1].Selected = true;
                    }
                    // The no-carrier selection is clamped to the last remaining answer and written
                    // 1-based to NO_CARRIER_answer. Index 4 (answer 5) with a count of 3 becomes
                    // index 2 and "3". With a count of 0 the index becomes -1 and "0" is written.
                    if (cmbNoCarrierAnswer.SelectedIndex + 1 > nudAnswerCountEnkm3.Value)
                        cmbNoCarrierAnswer.SelectedIndex = (int)nudAnswerCountEnkm3.Value - 1;
                    doc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value = (cmbNoCarrierAnswer.SelectedIndex + 1).ToString();
                    // Command state_sockets entries above the count are pruned as in the main
                    // handler.
                    for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes.Count; j++)
                    {
                        for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].ChildNodes.Count; i++)
                        {
                            if (nudAnswerCountEnkm3.Value < Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].ChildNodes[i].Attributes["num_answer"].Value))
                            {
                                doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].RemoveChild(doc["enkmConfig"]["commands"].ChildNodes[j]["state_sockets"].ChildNodes[i]);
                                i--;
                            }
                        }
                    }
                    for (int i = 0; i < dgvComandSettingAdditionalEnkm3.Rows.Count; i++)
                    {
                        if (nudAnswerCountEnkm3.Value < Convert.ToByte(dgvComandSettingAdditionalEnkm3.Rows[i].Cells["dgCommandNumAnswerEnkm3"].Value))
                        {
                            dgvComandSettingAdditionalEnkm3.Rows.RemoveAt(i);
                            // Here the _3 counter handler is the one detached around each
                            // decrement.
                            this.nudCommandAnswerCountEnkm3.ValueChanged -= new System.EventHandler(this.nudCommandAnswerCountEnkm3_3_ValueChanged);
                            this.nudCommandAnswerCountEnkm3.Value--;
                            this.nudCommandAnswerCountEnkm3.ValueChanged += new System.EventHandler(this.nudCommandAnswerCountEnkm3_3_ValueChanged);
                            i--;
                        }
                    }
                }
        #endregion
        #endregion
        #region Основная страница. Команды
        //завершение изменения значения вроды как
        private void dgvCommandSettingsEnkm3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // In the command grid, the sockets-filter checkbox column switches the current row's
            // sockets cell between editable white and read-only grey, as in the answer grid.
            if (dgvCommandSettingsEnkm3.Columns[e.ColumnIndex] == dgvCommandSettingsEnkm3.Columns["dgCommandsFiltrSocketsEnkm3"])
            {
                if (Convert.ToBoolean(dgvCommandSettingsEnkm3.CurrentCell.Value))
                {
                    dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandSocketsEnkm3"].ReadOnly = false;
                    dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandSocketsEnkm3"].Style.BackColor = Color.White;
                }
                else
                {
                    dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandSocketsEnkm3"].ReadOnly = true;
                    dgvCommandSettingsEnkm3.CurrentRow.Cells["dgCommandSocketsEnkm3"].Style.BackColor = Color.LightGray;
                }
            }
        }

        #region dgvCommandSettings_3 ентри
        //завершение изменения значения вроды как
        private void dgvCommandSettingsEnkm3_3_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion
        #endregion

        #endregion
    }
}
