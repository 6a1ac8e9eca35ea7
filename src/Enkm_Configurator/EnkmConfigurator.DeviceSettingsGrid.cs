/*
 * Fills the device-parameter grid for the device chosen in the port's device list and keeps its
 * computed result column up to date while the user edits it. The click routine finds the passport
 * in t_p whose PC matches the device type, loads that model's XML template, shows or hides the
 * Modbus-address, sync and password controls, and builds one row per template parameter from the
 * shared configuration document doc. The grid columns are: 0 name, 1 group, 2 dimension factor, 3
 * scale, 4 template koef, 5 result. The cell event handlers recompute column 5 as factor × scale ×
 * koef. CellBeginEdit saves the scale in koef_scale so that CellValidating can restore it when
 * zero is typed, and CellValueChanged records the edited row in CellValueChange, which CellEndEdit
 * checks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.Remoting.Messaging;
using Enkms;
using Enkms.Structurs;
using System.Linq;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {
        #region отображение настроек прибора ENKM

        #region сворачивание/разворачивание групп/устройств в дереве
        
        /// <summary>
        /// Rebuilds the parameter grid and the side panels from doc and the device's model template
        /// each time it runs, discarding earlier rows, so whatever was shown for the previously
        /// selected device is replaced rather than merged.
        /// </summary>
        private void dgvListDeviceInPort_click()
        {
            // The dimension factors, in the same order as the items of the column 2 combo box, so
            // an index found in one selects the value in the other. Index 1 is 0.001 and index 3
            // is 1000.
            decimal[] koef_sp = new decimal[5] { 0.000001M, 0.001M, 1, 1000, 1000000 };
            // Hides the encoding group and both password boxes first, so that a device with no
            // special parameters, or an empty selection, leaves none of them visible.
            gbEncoding.Visible = false;  //выключаем видимость
            mtbPassword.Visible = false;
            tbPassword.Visible = false;
            
            // Nothing else is rebuilt unless a device row is current and both its first cells have
            // values. Cell 1 holds the device type text that is matched against the passports.
            if ((dgvListDeviceInPort.CurrentRow != null) && (dgvListDeviceInPort.CurrentRow.Cells[0].Value != null) && (dgvListDeviceInPort.CurrentRow.Cells[1].Value != null))
            {
                // Each port is a child of the selected tree's root in the same order as in the
                // configuration, so the node index plus one is the port number. The code then uses
                // ChildNodes[num_port - 1] to reach that port's XML.
                int num_port = treeViewObject.SelectedNode.Index + 1; // получаем какой базы выбраны устройства
                int i = 0;

                // Stops at the first passport whose PC equals the device type text. The index i
                // that is left over selects the template file name and the parameter count.
                for (i = 0; i < t_p.Length; i++)
                {
                    if (t_p[i].PC == dgvListDeviceInPort.CurrentRow.Cells[1].Value.ToString())
                    {
                        break;
                    }
                }

                XmlDocument doc_scheme = new XmlDocument();
                // Each passport names a template file in the model folder beside the executable.
                // Its deviceModel root supplies the tag, the id and the parameter children read
                // below.
                doc_scheme.Load(PathEXE + "//Модели устройств//" + t_p[i].name); // загружаем шаблон схемной идентификации прибора в соответствии с выбранным паспортом в xml
                // Only models whose tag equals this fixed value get the Modbus address panel. The
                // same test at the address-loading step decides whether the password attribute is
                // read as addresses.
                if (doc_scheme["deviceModel"].Attributes["tag"].Value.ToString() == "{0D2B463B-C102-4C3D-8E19-6780521312FE}")
                    panelModbusAddress.Visible = true; // если в шаблоне прибора присутствует редактирование адреса по протоколу modbus - показываем панель
                else panelModbusAddress.Visible = false; // если в шаблоне прибора нет редактирования адреса по протоколу modbus - прячем панель
                // The sync checkbox panel is shown only for model id 17.
                if (doc_scheme["deviceModel"].Attributes["id"].Value.ToString() == "17")
                    panelA1800Synch.Visible = true; // если в шаблоне прибора присутствует редактирование синхронизации - показываем панель
                else panelA1800Synch.Visible = false; // если в шаблоне прибора нет редактирования синхронизации - прячем панель

                // The passport's parameter count limits how many parameter rows may be added.
                int num_param = t_p[i].type_parametrsNumber; //запоминаем количество строк параметров котрые нужно отобразить в таблице списка параметров для этого устройства
                // The rows are cleared before the template is walked, because rows are appended
                // one at a time with RowCount + 1.
                dgvPortSettingDevice.Rows.Clear(); // очищаем таблицу со списком параметров

                int num_device = doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes.Count; // получаем количество устройств на выбраной базе

                // The order of these type names matters: the index of a parameter's type here is
                // compared with each group's numeric descriptor type to decide which groups the
                // parameter can join.
                string[] koef_type_string = new string[4] { "TS", "DS", "TI", "Display" }; // виды коеффициэнтов для сравнения с шаблоном
                // Collects the ids of deviceSeries and parameter entries inside specialParameter.
                // A non-empty list switches on the password section.
                ArrayList type_param_koef_arr = new ArrayList(); // общий массив (идентификатор устроства, идентификаторы специальных параметров)
                int turn_ratio_kf = 0;
                int synhronizat_arr = 0; // коефициент синхронизации времени
                int speed_80_arr_kf = 0;
                // From here on, i counts only the parameter rows added so far; it no longer
                // indexes passports.
                i = 0; // счетчик перебора параметров

                // Only firmware with device id 25 and subversion 3 or later, or any device id
                // above 25, stores per-device polling and sync flags. Older firmware gets both
                // checkboxes cleared.
                if ((EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms >= 3) || EnkmVersion.id_device > 25)
                {
                    // The synch attribute is read only when the firmware version is also 2 or
                    // later. If the attribute is missing or malformed, the empty catch leaves the
                    // checkbox as it was.
                    if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms >= 3 && EnkmVersion.ver_proshivka >= 2)// проверка микропрограммы ЭНКМ-1800 на наличие отключения синхронизации
                    {
                        try
                        {
                            chbA1800Synch.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].Attributes["synch"].Value));
                        }
                        catch { }
                    }
                    // Flags are stored as numeric text and go through byte and then bool, so "0"
                    // becomes false and any other byte value becomes true. The device node is
                    // found by the current row index, which assumes the device list is in the same
                    // order as the XML devices.
                    chbPortDisablePolling.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].Attributes["disable_opros"].Value));
                    chbPortSynh.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].Attributes["disable_synh"].Value));
                }
                else
                {
                    chbPortDisablePolling.Checked = false;
                    chbPortSynh.Checked = false;
                }

                // Models 4, 5, 14 and 17 give the parameter grid the same height as the device
                // list. Every other model makes it 45 pixels taller, because for those models the
                // Modbus and sync panels are not both shown.
                if ((doc_scheme["deviceModel"].Attributes["id"].Value.ToString() == "4") || (doc_scheme["deviceModel"].Attributes["id"].Value.ToString() == "5") || (doc_scheme["deviceModel"].Attributes["id"].Value.ToString() == "14") || (doc_scheme["deviceModel"].Attributes["id"].Value.ToString() == "17"))
                {
                    dgvPortSettingDevice.Height = dgvListDeviceInPort.Height;
                }
                else
                    dgvPortSettingDevice.Height = dgvListDeviceInPort.Height + 45;

                if (doc_scheme["deviceModel"].Attributes["tag"].Value.ToString() == "{0D2B463B-C102-4C3D-8E19-6780521312FE}")
                {
                    // For this model the password attribute holds two big-endian 16-bit start
                    // addresses as hex text. Only the first four bytes are parsed.
                    byte[] bytes_modbus_address = new byte[6];
                    try
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            // Each pair of hex characters becomes one byte. If the attribute is
                            // missing, too short, or not hex, the catch zeroes every byte, so both
                            // addresses show 0.
                            bytes_modbus_address[j] = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].Attributes["password"].Value.Substring(j * 2, 2), 16);
                        } 
                    }
                    catch
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            bytes_modbus_address[j] = 0;
                        }
                    }
                    // Example: the password "00100020" gives bytes 00,10,00,20, so the start
                    // address is 0×256+16 = 16 and the TS start address is 0×256+32 = 32.
                    nudModbusStartAddress.Value = Convert.ToInt32(bytes_modbus_address[0] * 256 + bytes_modbus_address[1]);
                    nudModbusStartAddressTS.Value = Convert.ToInt32(bytes_modbus_address[2] * 256 + bytes_modbus_address[3]);
                }

                // j walks every child of the template root. Parameter children add rows;
                // specialParameter children feed the password list; any other children are
                // skipped.
                for (int j = 0; j < doc_scheme["deviceModel"].ChildNodes.Count; j++)
                {
                    // Rows are added only while speed_80_arr_kf is below the passport's parameter
                    // count.
                    if (doc_scheme["deviceModel"].ChildNodes[j].Name == "parameter" && speed_80_arr_kf < num_param) // если в шаблоне это не специальный параметр
                    {                        
                        int b;
                        // The row is appended by growing RowCount, so the new row is always at
                        // RowCount - 1, which is the index every following cell write uses.
                        dgvPortSettingDevice.RowCount = dgvPortSettingDevice.RowCount + 1; // добавляем строку параметра для этого устройства в таблицу параметров                   
                            // The name, koef and typeId are read from child i, the count of
                            // parameter rows added so far. The turn_ratio flag below is read from
                            // child j.
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[0].Value = doc_scheme["deviceModel"].ChildNodes[i].Attributes["note"].Value; // первый столбец: название параметра, берется из шаблона
                        // A parameter whose note is "-" still gets a row, so later row numbers
                        // keep matching paramId, but the row is hidden.
                        if (doc_scheme["deviceModel"].ChildNodes[i].Attributes["note"].Value == "-")
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Visible = false;
                        try
                        {
                            // Column 4 gets the template's koef, one of the three factors of the
                            // result in column 5.
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[4].Value = doc_scheme["deviceModel"].ChildNodes[i].Attributes["koef"].Value; //пятый столбец: размерность параметра, берется из шаблона
                            // When turn_ratio is false, column 2 is set to "-", column 3 to "1"
                            // and column 5 to "1", and columns 2 and 3 are greyed out and locked.
                            // When it is true, they stay editable. If the koef or turn_ratio
                            // attribute is missing, the catch locks them.
                            if (!Convert.ToBoolean(doc_scheme["deviceModel"].ChildNodes[j].Attributes["turn_ratio"].Value)) // если в шаблоне параметр отображения или редактирования коэффициентов параметра - блокируем столбцы под редактирование коэффициентов
                            {
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Value = "-"; // второй столбец: значение коэффициента трансформации
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Value = "1"; // третий столбец: значение коэффициента масштабирования

                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[5].Value = "1"; // шестой столбец: новое значение параметра равное (значение коэффициента трансформации)*(значение коэффициента масштабирования)*(значение коэффициента размерности)

                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].ReadOnly = true;
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Style.BackColor = SystemColors.ControlLight;
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].ReadOnly = true;
                            }
                            else
                            {
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Value = "-"; // второй столбец: значение коэффициента трансформации
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Value = "1"; // третий столбец: значение коэффициента масштабирования

                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Style.BackColor = SystemColors.Window;
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].ReadOnly = false;
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Style.BackColor = SystemColors.Window;
                                dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].ReadOnly = false;
                            }
                        }
                        catch (Exception)
                        {
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].ReadOnly = true;
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Style.BackColor = SystemColors.ControlLight;
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].ReadOnly = true;
                        }

                        // четвертый столбец: выпадающий список с группами(в который загружаем название всех групп) в первом столбце появляется перерчень групп в которые можно добавлять параметры данного типа
                        DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[1];
                        // Item 0 is always the empty string, so "no group" can be chosen. The list
                        // counts as populated only when it has more than one item.
                        comboBoxCell.Items.Clear();
                        comboBoxCell.Items.Add("");

                        // b becomes the index of this parameter's type, taken from ParamDict
                        // through its typeId. When no name matches, b ends at 4, which only a
                        // group of descriptor type 4 would equal.
                        for (b = 0; b < koef_type_string.Length; b++)
                        {
                            if (koef_type_string[b] == ParamDict.SelectSingleNode("/parameterTypeDict/parameterType[@typeId=" + doc_scheme["deviceModel"].ChildNodes[i].Attributes["typeId"].Value + "]").Attributes["type"].Value)
                            {
                                break;// получаем из полного перечня типов параметров техническое название этого параметра в шаблоне
                            }
                        }

                        try
                        {
                            // Offers every group whose descriptor type number equals b. For
                            // example, a parameter of type "TI" gives b = 2 and lists the groups
                            // with descriptor type "2". Groups with an empty type are skipped
                            // before the numeric conversion.
                            for (int n = 0; n < doc["enkmConfig"]["groups"].ChildNodes.Count; n++)
                            {
                                if (doc["enkmConfig"]["groups"].ChildNodes[n]["descriptor"].Attributes["type"].Value != "" && Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[n]["descriptor"].Attributes["type"].Value) == b)
                                {
                                    comboBoxCell.Items.Add(doc["enkmConfig"]["groups"].ChildNodes[n].Attributes["note"].Value.ToString()); // заполняем выпадающий список в совестии с тем к какой группе принадлежит данный параметр

                                    // The drop-down is widened to 7 pixels per character, plus one
                                    // character, of the longest offered group name. A 20-character
                                    // name gives 147 pixels.
                                    if (comboBoxCell.DropDownWidth < (doc["enkmConfig"]["groups"].ChildNodes[n].Attributes["note"].Value.ToCharArray().Length + 1) * 7)
                                        comboBoxCell.DropDownWidth = (doc["enkmConfig"]["groups"].ChildNodes[n].Attributes["note"].Value.ToCharArray().Length + 1) * 7;
                                }
                            }                            
                            // With no matching group, the else branch throws so that the catch
                            // below locks the coefficient cells and blanks the group.
                            if (comboBoxCell.Items.Count > 1)
                            {                                
                                    comboBoxCell.Value = ""; // если есть то пишим его что он первый в списке
                                    int m = 0;
                                    // Looks for this device's saved entry whose paramId equals the
                                    // row number counted from 1. The third row added matches
                                    // paramId "3". The entry's group attribute is an index into
                                    // the groups list.
                                    for (m = 0; m < doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].ChildNodes.Count; m++)
                                    {
                                        if (doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].ChildNodes[m].Attributes["paramId"].Value == dgvPortSettingDevice.RowCount.ToString())
                                        {
                                            comboBoxCell.Value = doc["enkmConfig"]["groups"].ChildNodes[Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].ChildNodes[m]["encsAddress"].Attributes["group"].Value)].Attributes["note"].Value; // если параметр есть заполняем его в таблицу из конфигурации
                                            break;
                                        }
                                    }
                                    // (заполняем столбцы с текущей настроенной размерностью масштабом и коэффициентом трансформации)
                                    try
                                    {
                                        if (Convert.ToBoolean(doc_scheme["deviceModel"].ChildNodes[j].Attributes["turn_ratio"].Value))
                                        {
                                            // The saved dimen text is compared with the text form
                                            // of each factor. The matching index picks the combo
                                            // item shown in column 2.
                                            string koef_sp_str = doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].ChildNodes[m].Attributes["dimen"].Value;

                                            for (int o = 0; o < koef_sp.Length; o++)
                                            {
                                                if (koef_sp[o].ToString() == koef_sp_str)
                                                {
                                                    // Column 2 takes the combo item at the same index as
                                                    // the factor, following the pairing between koef_sp
                                                    // and the combo items.
                                                    dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Value = ((DataGridViewComboBoxCell)dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2]).Items[o];
                                                    break;
                                                }
                                            }
                                            // Column 3 takes the saved scale. Column 5 is then
                                            // rebuilt from the saved dimen, the scale and the
                                            // template koef.
                                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Value = doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].ChildNodes[m].Attributes["scale"].Value;

                                            // Example: dimen 0.001, scale 2 and koef 1 give 0.002.
                                            // Going through float keeps only about seven
                                            // significant digits. If no saved entry matched, m
                                            // equals the child count, the node lookup fails, and
                                            // the catch locks columns 2 and 3.
                                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[5].Value = Convert.ToDecimal(Convert.ToSingle(Convert.ToDecimal(doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].ChildNodes[m].Attributes["dimen"].Value) * Convert.ToDecimal(dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Value) * Convert.ToDecimal(dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[4].Value)));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
                                        dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].ReadOnly = true;
                                        dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Style.BackColor = SystemColors.ControlLight;
                                        dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].ReadOnly = true;
                                    }
                            }
                            else { throw new Exception(); }
                        }
                        catch (Exception)
                        {
                            // Reached when no group fits or any group lookup fails. The row gets
                            // no group, and its coefficient cells are locked.
                            comboBoxCell.Value = "";
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].Style.BackColor = SystemColors.ControlLight;
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[2].ReadOnly = true;
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].Style.BackColor = SystemColors.ControlLight;
                            dgvPortSettingDevice.Rows[dgvPortSettingDevice.RowCount - 1].Cells[3].ReadOnly = true;
                        }

                        // i advances only for parameter children, keeping the template index for
                        // the next row's name and koef in step with the rows.
                        i++; // увеличиваем счетчик перебора параметров                       
                    }                    
                    else
                    {
                        // Both deviceSeries and nested parameter ids go into the same list.
                        // deviceSeries also sets turn_ratio_kf.
                        if (doc_scheme["deviceModel"].ChildNodes[j].Name == "specialParameter") // если в шаблоне присутствует специальный параметр
                        {
                            for (int z = 0; z < doc_scheme["deviceModel"].ChildNodes[j].ChildNodes.Count; z++)
                            {
                                if (doc_scheme["deviceModel"].ChildNodes[j].ChildNodes[z].Name == "deviceSeries")
                                {
                                    turn_ratio_kf = 1;
                                    type_param_koef_arr.Add(doc_scheme["deviceModel"].ChildNodes[j].ChildNodes[z].Attributes["id"].Value); //получаем идентификатор устройства и параметров для которых требуется ввод спец пароля                                                                    
                                }
                                else if (doc_scheme["deviceModel"].ChildNodes[j].ChildNodes[z].Name == "parameter")
                                {
                                    type_param_koef_arr.Add(doc_scheme["deviceModel"].ChildNodes[j].ChildNodes[z].Attributes["id"].Value); //получаем идентификатор устройства и параметров для которых требуется ввод спец пароля          
                                }
                            }
                            try
                            {
                                // The synchronizing attribute is read from the first
                                // specialParameter in the template. If it is missing or not a
                                // boolean, it is ignored.
                                if (Convert.ToBoolean(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/@synchronizing").Value))
                                {
                                    synhronizat_arr = 25;
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }
                // Any collected special id turns the password label on. The rest of the section
                // works out which password box and encoding to show.
                if (type_param_koef_arr.Count > 0)// если есть параметры для которых требуется открыть пароль - включаем пароль
                {
                    lblPassword.Visible = true;
                    if (type_param_koef_arr.Count > 0)// если есть пароль - приступаем к загрузке доступов
                    {
                        // Model 17 stores an 8-byte password, and every other model stores 6
                        // bytes. Each byte is two hex characters in the device's password
                        // attribute.
                        int password_size = doc_scheme["deviceModel"].Attributes["id"].Value == "17" ? 8:6;
                        string codeName_arr = "HEX"; //вид кодировки пароля
                        byte[] password = new byte[password_size];
                        try
                        {
                            for (int l = 0; l < password_size; l++)
                            {
                                // Example: "0A1B2C3D4E5F" parses to the bytes 0A,1B,2C,3D,4E,5F.
                                // Text that is not hex, or is shorter than twice the size, throws
                                // and falls through to the catch.
                                password[l] = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].Attributes["password"].Value.Substring(l * 2, 2), 16);
                            }
                            //считываем пароль могут быть случаи что пароль не в HEX формате а в ASCII
                        }
                        catch (Exception)
                        {
                            // On failure the bytes are zeroed, and a password attribute of "00"
                            // repeated size times is appended to the device node. Appending an
                            // attribute with an existing name replaces the old one, so the
                            // configuration now holds the zero password.
                            XmlAttribute password_arr_xml = doc.CreateAttribute("password");
                            string password_str = "";
                            for (int l = 0; l < password_size; l++)
                            {
                                password[l] = 0;
                                password_str += "00";
                            }
                            password_arr_xml.Value = password_str;
                            doc["enkmConfig"]["ports"].ChildNodes[num_port - 1]["devices"].ChildNodes[dgvListDeviceInPort.CurrentRow.Index].Attributes.Append(password_arr_xml);
                        }
                        // The ids are strings, so they sort as text. They are then visited from
                        // last to first.
                        type_param_koef_arr.Sort();
                        for (int i_arr = type_param_koef_arr.Count - 1; i_arr >= 0; i_arr--)
                        {
                            try
                            {
                                // Each pass hides all three password controls first, so only what
                                // the last visited id shows stays visible. An id with no matching
                                // parameter node throws after the hide, and the empty catch skips
                                // it.
                                gbEncoding.Visible = false; //выключаем видимость
                                tbPassword.Visible = false;
                                mtbPassword.Visible = false;

                                //заполняем название параметра
                                string param_note = doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["note"].Value + ":";
                                //если параметр разрешен для отображения
                                if (Convert.ToBoolean(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["show"].Value))
                                {
                                    //если в шаблоне для спец параметра указанно отображение в HEX
                                    if (doc_scheme.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count <= 1 && doc_scheme.SelectSingleNode("/deviceModel/specialParameter/encoding").FirstChild.Attributes["codeName"].Value == "HEX")
                                    {
                                        //отображать пароль как хекс                                        
                                        mtbPassword.Visible = true;

                                        // min_value is read here but not used in this branch.
                                        int min_value = Convert.ToInt32(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["minValue"].Value);

                                        string mask = "";
                                        // The mask gets one required-digit character for each
                                        // character of maxValue. A maxValue of "999999" gives the
                                        // mask "000000".
                                        for (int z = 0; z < doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["maxValue"].Value.Length; z++)
                                            mask += "0";
                                        mtbPassword.Mask = mask;
                                        mtbPassword.BringToFront();


                                        string pass = "";
                                        // The hex text is built from the last byte backwards, for
                                        // size bytes, with no zero padding. For example, a last
                                        // byte of 12 hex followed by a previous byte of 34 hex
                                        // with size 2 gives "1234", while a byte of 05 contributes
                                        // only "5".
                                        for (int z = 0; z < Convert.ToInt32(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["size"].Value); z++)
                                            pass += Convert.ToString(password[password.Length - 1 - z], 16);




                                        mtbPassword.Text = pass;
                                    }
                                    else // иначе отобрадать пароль как ASCII 
                                    {
                                        string end_pass_str = string.Empty;
                                        //если в шаблоне для спец параметра указанно отображение в ASCII
                                        if (doc_scheme.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count <= 1 && doc_scheme.SelectSingleNode("/deviceModel/specialParameter/encoding").FirstChild.Attributes["codeName"].Value == "ASCII")
                                        {
                                            tbPassword.Visible = true;
                                            string passEmpty = string.Empty;
                                            // Each of the first size bytes becomes one ASCII
                                            // character. A parallel string of NUL characters of
                                            // the same length is built to detect an all-zero
                                            // password.
                                            for (int z = 0; z < Convert.ToInt32(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["size"].Value); z++) // заполняем `имя пароля` как строку из байт ASCII
                                            {
                                                end_pass_str += System.Text.Encoding.ASCII.GetString(password, z, 1);
                                                passEmpty += "\0";
                                            }
                                            // An all-zero password shows the template's minValue
                                            // instead of NUL characters.
                                            if (end_pass_str != passEmpty)
                                                tbPassword.Text = end_pass_str;
                                            else
                                                tbPassword.Text = doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["minValue"].Value;
                                        }
                                        //если это сконфигурированный прибор с отключенным вводом пароля и выбранной кодировкой пароля ASCII, 
                                        //пароль называется HEX по умолчанию позволяем менять кодировку(чтоб перепрошить прибор)
                                        else
                                            if (doc_scheme.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count > 1)
                                            {
                                                // With more than one encoding in the template, the
                                                // user may switch encodings. The stored bytes decide
                                                // which one is preselected.
                                                gbEncoding.Visible = true; //включаем видимость

                                                int j = 0;
                                                // j stops at the first byte above 9. If every byte
                                                // is 0 to 9, j reaches the password length and the
                                                // password is treated as hex digits; otherwise it is
                                                // treated as ASCII text.
                                                for (j = 0; j < password.Length; j++)
                                                {
                                                    if (Convert.ToInt32(password[j]) > 9)
                                                    {
                                                        break;
                                                    }
                                                }//ищем цифры в password число которых равно длинне password
                                                //если не нашлось цифр то это пароль виде свойства
                                                if (j != password.Length)
                                                {
                                                    // Example: bytes that are ASCII letters, such as 41
                                                    // hex, exceed 9, so the password is shown as text in
                                                    // tbPassword and ASCII is marked as the encoding.
                                                    tbPassword.Visible = true;
                                                    //заполняем `имя пароля` как строку из байт ASCII
                                                    string passEmpty = string.Empty;
                                                    for (int z = 0; z < Convert.ToInt32(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["size"].Value); z++)
                                                    {
                                                        end_pass_str += System.Text.Encoding.ASCII.GetString(password, z, 1);
                                                        passEmpty += "\0";
                                                    }
                                                    if (end_pass_str != passEmpty)
                                                        tbPassword.Text = end_pass_str;
                                                    else
                                                        tbPassword.Text = doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["minValue"].Value;


                                                    // codeName_arr carries the chosen encoding out of
                                                    // the loop to the radio button selection below.
                                                    codeName_arr = "ASCII";
                                                }
                                                else
                                                {
                                                    // All bytes are between 0 and 9, so the password is
                                                    // shown in the masked hex box. This uses the same
                                                    // mask and byte-reversal rules as the hex branch
                                                    // above.
                                                    codeName_arr = "HEX";

                                                    mtbPassword.Visible = true; //включаем видимость

                                                    int min_value = Convert.ToInt32(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["minValue"].Value);

                                                    string mask = "";
                                                    for (int z = 0; z < doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["maxValue"].Value.Length; z++)
                                                        mask += "0";
                                                    mtbPassword.Mask = mask;
                                                    mtbPassword.BringToFront();


                                                    string pass = "";
                                                    // The digits are taken from the last byte backwards,
                                                    // as in the hex branch above.
                                                    for (int z = 0; z < Convert.ToInt32(doc_scheme.SelectSingleNode("/deviceModel/specialParameter/parameter[@id=" + type_param_koef_arr[i_arr].ToString() + "]").Attributes["size"].Value); z++)
                                                        pass += Convert.ToString(password[password.Length - 1 - z], 16);



                                                    mtbPassword.Text = pass;
                                                }
                                            }
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }

                        // The radio buttons are set only when the template offers more than one
                        // encoding. The button whose text equals codeName_arr is checked; the loop
                        // repeats the same test once per encoding child.
                        if (doc_scheme.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count > 1)
                        {
                            for (int y = 0; y < doc_scheme.SelectSingleNode("/deviceModel/specialParameter/encoding").ChildNodes.Count; y++)
                            {
                                if (rbEncodingAscii.Text == codeName_arr)
                                    rbEncodingAscii.Checked = true;
                                else
                                    if (rbEncodingHex.Text == codeName_arr)
                                        rbEncodingHex.Checked = true;
                            }
                        }
                    }
                }
                else
                {
                    // No special parameters were found, so the password label stays hidden, as do
                    // the boxes hidden at the start.
                    lblPassword.Visible = false; //выключаем видимость
                }
            }

        }

        //обрабатываем измения ячейки перед началом редактирования
        private void dgvPortSettingDevice_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                // The scale text before editing is kept in koef_scale, so CellValidating can put
                // it back if zero is entered. This handler therefore has to run before validation
                // for each edit of column 3.
                koef_scale = dgvPortSettingDevice.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(); //фиксируем значение 3й ячейки до начала изменений
            }
        }

        //пересчет размерности после редактирования
        private void dgvPortSettingDevice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Same dimension factors, in the same order as the column 2 combo items, as in the
            // grid fill routine.
            decimal[] koef_sp = new decimal[5] { 0.000001M, 0.001M, 1, 1000, 1000000 };
            // CellValueChange[1] holds the row of the last changed value, set in CellValueChanged.
            // The recomputation runs only when the finished edit is in that row.
            if (CellValueChange[1] == e.RowIndex) // если редактирование произошло не в той ячейке в которой мы начинали изменения - ничего не меняем
            {
                if (dgvListDeviceInPort.CurrentRow != null) // если в списке устройств есть хоть одно устройство
                {
                    // Recomputes only for devices whose type text in column 1 starts with the
                    // letter П or has Ц as its second character.
                    if ((dgvListDeviceInPort.CurrentRow.Cells[1].Value.ToString()[0] == 'П') || (dgvListDeviceInPort.CurrentRow.Cells[1].Value.ToString()[1] == 'Ц')) // проверяем тип выбранного устройства по первым символам названия
                    {
                        // Every row is recomputed, not just the edited one. Rows with a zero or
                        // empty scale keep their result.
                        for (int i = 0; i < dgvPortSettingDevice.RowCount; i++)
                        {
                            if (Convert.ToDecimal(dgvPortSettingDevice.Rows[i].Cells[3].Value) != 0)//проверка не равна ли 3я ячейка нулю                                                 
                            {
                                int j = 0;
                                // j is the index of the selected dimension item, and the factor at
                                // the same index in koef_sp is used.
                                for (j = 0; j < ((DataGridViewComboBoxCell)dgvPortSettingDevice.Rows[i].Cells[2]).Items.Count; j++)
                                {
                                    if (((DataGridViewComboBoxCell)dgvPortSettingDevice.Rows[i].Cells[2]).Items[j].ToString() == dgvPortSettingDevice.Rows[i].Cells[2].Value.ToString())
                                    {
                                        break;
                                    }
                                }// проверяем размерности для всех параметров и записываем их значения                             
                                // Example: scale 2, dimension item index 3 (factor 1000) and koef
                                // 0.5 give 1000. The result goes through float, keeping about
                                // seven significant digits.
                                dgvPortSettingDevice.Rows[i].Cells[5].Value = Convert.ToDecimal(Convert.ToSingle(Convert.ToDecimal(dgvPortSettingDevice.Rows[i].Cells[3].Value) * koef_sp[j] * Convert.ToDecimal(dgvPortSettingDevice.Rows[i].Cells[4].Value))); // 6й столбец: значение параметра которое записывается в конфигурацию (значение второго столбца)*(значение третьего столбца)*(значение четвертого столбца)
                            }
                        }
                    }
                }                
            }
        }

        //валидация входных данных
        private void dgvPortSettingDevice_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Same factor table; its order must match the column 2 items.
            decimal[] koef_sp = new decimal[5] { 0.000001M, 0.001M, 1, 1000, 1000000 };
            // Only scale edits are checked, and only when the row's dimension cell is unlocked,
            // meaning the parameter uses coefficients.
            if (e.ColumnIndex == 3) // если измения происходят в 3й ячейке таблицы устройства
            {
                if (!dgvPortSettingDevice.CurrentRow.Cells[2].ReadOnly)// если не только для чтения
                {
                    // A non-zero entry recomputes column 5 for the current row from the cell
                    // values, using the factor whose index matches the selected dimension item.
                    if (Convert.ToDecimal(e.FormattedValue) != 0)//проверка не равна ли 3я ячейка нулю                          
                    {
                        int i = 0;
                        for (i = 0; i < ((DataGridViewComboBoxCell)dgvPortSettingDevice.CurrentRow.Cells[2]).Items.Count; i++)
                        {
                            if (((DataGridViewComboBoxCell)dgvPortSettingDevice.CurrentRow.Cells[2]).Items[i].ToString() == dgvPortSettingDevice.CurrentRow.Cells[2].Value.ToString())
                            {
                                break;
                            }
                        }
                        // проверяем размерности для всех параметров и записываем их значения                             
                        dgvPortSettingDevice.CurrentRow.Cells[5].Value = Convert.ToDecimal(Convert.ToSingle(Convert.ToDecimal(dgvPortSettingDevice.CurrentRow.Cells[3].Value) * koef_sp[i] * Convert.ToDecimal(dgvPortSettingDevice.CurrentRow.Cells[4].Value))); // 6й столбец: значение параметра которое записывается в конфигурацию (значение второго столбца)*(значение третьего столбца)*(значение четвертого столбца)
                    }
                    else
                    {
                        // Zero is rejected by writing the saved scale back into both the cell and
                        // the open editor, so the typed zero is replaced rather than kept.
                        dgvPortSettingDevice.CurrentRow.Cells[3].Value = koef_scale;// блочим возможный ввод 0 (возвращаем значения до ввода некорректного значения)
                        if (dgvPortSettingDevice.EditingControl != null)
                            dgvPortSettingDevice.EditingControl.Text = koef_scale;
                    }
                }
            }            
        }

        //запоминаем ячейку, в которой произошло изменение значения
        private void dgvPortSettingDevice_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Records where the last value change happened. CellEndEdit compares the row with the
            // row of the edit that ends.
            CellValueChange[0] = e.ColumnIndex; //в который должен искать
            CellValueChange[1] = e.RowIndex; // пишем туда где изменения происходят
            
        }

        //пересчет размерности после редактирования(операции которые выполняются после изменения ячейки в вебоксе, при комбоксе сразу после выбора нужного пункта, но до отображения нового результата(если использовать вместе с dgvPortSettingDevice_CellEndEdit без этой функции значение будет отображаться с задержкой на 1 пункт))
        private void dgvPortSettingDevice_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Same factor table, indexed by the position of the selected dimension item.
            decimal[] koef_sp = new decimal[5] { 0.000001M, 0.001M, 1, 1000, 1000000 };

            // This event fires both when the cell becomes dirty and after it is committed. Acting
            // only once it is clean means that a combo selection updates column 5 at once.
            if (!dgvPortSettingDevice.IsCurrentCellDirty) // если текущая ячейка уже считает, что в ней нет новой информации - отправляем данные в DataGridView
            {
                // A changed dimension recomputes the current row, but only when the row's
                // coefficient cells are unlocked.
                if (dgvPortSettingDevice.CurrentCellAddress.X == 2) // если изменения произошли  во 2й ячейке
                {
                    if (!dgvPortSettingDevice.CurrentRow.Cells[2].ReadOnly) // если ячейка не только для чтения
                    {
                        int j = 0;
                        for (j = 0; j < ((DataGridViewComboBoxCell)dgvPortSettingDevice.CurrentRow.Cells[2]).Items.Count; j++)
                        {
                            if (((DataGridViewComboBoxCell)dgvPortSettingDevice.CurrentRow.Cells[2]).Items[j].ToString() == dgvPortSettingDevice.CurrentRow.Cells[2].Value.ToString())
                            {
                                break;
                            }
                        }                        
                        // проверяем размерности для всех параметров и записываем их значения                             
                        dgvPortSettingDevice.CurrentRow.Cells[5].Value = Convert.ToDecimal(Convert.ToSingle(Convert.ToDecimal(dgvPortSettingDevice.CurrentRow.Cells[3].Value) * koef_sp[j] * Convert.ToDecimal(dgvPortSettingDevice.CurrentRow.Cells[4].Value))); // 6й столбец: значение параметра которое записывается в конфигурацию (значение второго столбца)*(значение третьего столбца)*(значение четвертого столбца)
                    }
                }
                else
                {
                    if (dgvPortSettingDevice.CurrentCellAddress.X == 1) // если менятся 1й столбец
                    {
                        // An empty group choice locks the dimension and scale cells and blanks the
                        // result. The ReadOnly check keeps an already locked row from being
                        // processed again.
                        if (dgvPortSettingDevice.CurrentCell.Value == null) // если выбран("") - блочим поля комбобоксов и результат равен ""
                        {
                            if (!dgvPortSettingDevice.CurrentRow.Cells[2].ReadOnly) // чтоб не заблочит одну и туже строку несколько раз
                            {
                                dgvPortSettingDevice.CurrentRow.Cells[2].Style.BackColor = SystemColors.ControlLight;
                                dgvPortSettingDevice.CurrentRow.Cells[2].ReadOnly = true;
                                dgvPortSettingDevice.CurrentRow.Cells[3].Style.BackColor = SystemColors.ControlLight;
                                dgvPortSettingDevice.CurrentRow.Cells[3].ReadOnly = true;
                                dgvPortSettingDevice.CurrentRow.Cells[5].Value = "";
                            }
                        }
                        else // если выбранно просто какое либо значение - включаем 
                        {
                            // Choosing a group on a row whose result is empty unlocks the
                            // coefficient cells and computes the result. A row that already has a
                            // result is left as it is.
                            if (dgvPortSettingDevice.CurrentRow.Cells[5].Value == null || dgvPortSettingDevice.CurrentRow.Cells[5].Value.ToString() == "") // если в столбце `результат` не пусто то повторная активация пункта не нужна, для всех остальных случаев - делаем
                            {
                                try
                                {
                                    dgvPortSettingDevice.CurrentRow.Cells[2].Style.BackColor = SystemColors.Window;
                                    dgvPortSettingDevice.CurrentRow.Cells[2].ReadOnly = false;
                                    dgvPortSettingDevice.CurrentRow.Cells[3].Style.BackColor = SystemColors.Window;
                                    dgvPortSettingDevice.CurrentRow.Cells[3].ReadOnly = false;
                                    int d = 0;                                    
                                    // d is the index of the selected dimension item. If the
                                    // dimension value is missing, the lookup throws and the empty
                                    // catch leaves the cells unlocked with no result.
                                    for (d = 0; d < ((DataGridViewComboBoxCell)dgvPortSettingDevice.CurrentRow.Cells[2]).Items.Count; d++)
                                    {
                                        if (((DataGridViewComboBoxCell)dgvPortSettingDevice.CurrentRow.Cells[2]).Items[d].ToString() == dgvPortSettingDevice.CurrentRow.Cells[2].Value.ToString())
                                        {
                                            break;
                                        }
                                    }
                                    // проверяем размерности для всех параметров и записываем их значения                             
                                    dgvPortSettingDevice.CurrentRow.Cells[5].Value = Convert.ToDecimal(Convert.ToSingle(Convert.ToDecimal(dgvPortSettingDevice.CurrentRow.Cells[3].Value) * koef_sp[d] * Convert.ToDecimal(dgvPortSettingDevice.CurrentRow.Cells[4].Value))); // 6й столбец: значение параметра которое записывается в конфигурацию (значение второго столбца)*(значение третьего столбца)*(значение четвертого столбца)
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
            }
        }

        //функция контекстного меню (отображается в зависимости от совпадения первых параметров строки)
        private void dgvPortSettingDevice_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks clear the context menu. Elsewhere, the menu is attached only for the
            // dimension and scale columns, and its first item's text depends on the parameter
            // name.
            if (e.RowIndex >= 0)//если нажат не заголовок
            {
                if ((e.ColumnIndex == 2 || e.ColumnIndex == 3)) //если нажата 2 или 3я ячейка
                {
                    if (dgvPortSettingDevice.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "P" || dgvPortSettingDevice.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "Q" || dgvPortSettingDevice.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "S")
                    {
                        cmsDeviceSettings.Items[0].Text = "Установить для всех мощностей";
                        dgvPortSettingDevice.ContextMenuStrip = cmsDeviceSettings;
                    }
                    else if (dgvPortSettingDevice.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "I")
                    {
                        cmsDeviceSettings.Items[0].Text = "Установить для всех токов";
                        dgvPortSettingDevice.ContextMenuStrip = cmsDeviceSettings;
                    }
                    else if (dgvPortSettingDevice.Rows[e.RowIndex].Cells[0].Value.ToString().Substring(0, 1) == "U")
                    {
                        cmsDeviceSettings.Items[0].Text = "Установить для всех напряжений";
                        dgvPortSettingDevice.ContextMenuStrip = cmsDeviceSettings;
                    }
                    else dgvPortSettingDevice.ContextMenuStrip = null;
                }
                else dgvPortSettingDevice.ContextMenuStrip = null;
            }
            else
            {
                dgvPortSettingDevice.ContextMenuStrip = null;
            }

            // A right click on a cell that is not already selected selects that cell, so the menu
            // opens over the clicked cell rather than the previous selection.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && dgvPortSettingDevice != null && !dgvPortSettingDevice.Rows[e.RowIndex].Selected) //проверка что нажатие произошло не на заголовке и dataGridView не пустой
            {
                if (e.Button == MouseButtons.Right) // если кнопка правой клавиши мышки
                {
                    // выбираем строку на которой произошло нажатие 
                    dgvPortSettingDevice.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                }
            }

        }
        /// <summary>
        /// Attached to a grid's DataError event, an empty handler marks the error as handled, so
        /// the grid does not show its default error dialog.
        /// </summary>
        private void dgvGroupSettingsEnkm2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        //ошибка при установке коэффициентов во время выполнения программы
        private void dgvPortSettingDevice_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #endregion
        #endregion
    }
}
