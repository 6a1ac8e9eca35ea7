/*
 * Writes the values shown in the form's controls back into the in-memory XML configuration `doc`,
 * saves it to a file, and handles the menu and toolbar actions that add objects, open `.enkm`
 * files and prepare the flasher panel. `beforeSelectV25_2_3` and `beforeSelect26_3_1` both branch
 * on the selected tree node's `ImageIndex`, which decides which part of `doc` is written: device
 * tabs, groups, a port, a channel, or a channel sub-page. Both end with `doc.Save`. `LoadToEnkm3`
 * first calls `ReloadXml` and `beforeSelect`, so the form's values reach the file before any
 * binary is built. It then builds the byte array `ar` for the device family in `EnkmVersion` and
 * writes it as a `.hex` file beside the configuration. `treeViewObject`'s selection, `doc`,
 * `EnkmVersion` and `ar` are the state these methods share.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Enkm_Configurator
{
	public partial class EnkmConfigurator : System.Windows.Forms.Form
	{
        #region Начало и конец всей работы.
        #region Выбор первоначального режима работы при запуске.
        /// <summary>
        /// Requires a non-null `treeViewObject.SelectedNode`, since its `ImageIndex` is read at
        /// once. Index 0 or -1 writes nothing. Index 1 saves device tabs and the group grid, 2 a
        /// port, 3 a channel, and 4 a channel sub-page chosen by the node text. Each branch falls
        /// through to `doc.Save(PathENKM)`, including those whose errors were caught and only
        /// reported in a message box.
        /// </summary>
        private void beforeSelectV25_2_3(string PathENKM, bool withPanelVisible)
        {
            // Nodes with image 0 or -1 carry no settings of their own here, so only the panel call
            // runs, and only when `withPanelVisible` is set.
            if (treeViewObject.SelectedNode.ImageIndex == 0 || treeViewObject.SelectedNode.ImageIndex == -1)
            {
                if (withPanelVisible) PanelVisible_Enkm3_3(0,false);
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 1)
            {
                // The chain is exclusive, so only the tab that is selected right now has its saver
                // run.
                if (tabControlMainSettingsEnkm2.SelectedTab == tabPageQuickSettingsEnkm3) QsBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageCommonSettingsEnkm2) CommonBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageModemSettingsEnkm3)
                {
                    ModemBeforeselect3_3();
                    // Each version field is tested on its own. For example, 25/3/1 saves ping
                    // settings, 25/2/5 does not (subversion below 3), and 25/4/0 does not either
                    // (firmware 0 is below 1).
                    if (EnkmVersion.id_device == 25 && EnkmVersion.subver_microprogramms >= 3 && EnkmVersion.ver_proshivka >= 1)
                        PingBeforeselect();
                }
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageCommandSettingsEnkm3) CommandBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageAnswersSettingsEnkm3) AnswerBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageMessageSettingsEnkm3) MessageBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageStatusSettingsEnkm3) StatusBeforeselect3_3();
                // new группы сохранение
                string[] GroupTypeWithNames = { "ТС", "Дискретная информ.", "Масштаб. сумма", "Инт. сумма" };
                // Grid row `i` is matched to group node `i` by position. Group nodes with no
                // matching row, because the grid is shorter, keep their earlier attribute values.
                for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                {
                    if (i < dgvGroupSettingsEnkm2.Rows.Count)
                    {
                        // `groupNo` is stored in lower case. A null cell here throws outside any
                        // try, so the method exits before `doc.Save` runs.
                        doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value = dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupID"].Value.ToString().ToLower();
                        doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["note"].Value = dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupTitle"].Value.ToString();
                        try
                        {
                            // The cell is converted to bool and then to byte, so `True` is stored
                            // as "1" and `False` as "0". Text that `Convert.ToBoolean` rejects,
                            // such as "1", throws, and the catch stores the raw cell text instead.
                            doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["sign"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupSign"].Value)).ToString();
                        }
                        catch { doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["sign"].Value = dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupSign"].Value.ToString(); }
                        // A null type cell leaves the `type` attribute unchanged.
                        if (dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupType"].Value != null)
                        {
                            // The stored type is the position of the matching display name:
                            // "Масштаб. сумма" gives "2". Text that matches no name leaves the
                            // attribute as it was.
                            for (int j = 0; j < GroupTypeWithNames.Length; j++)
                                if (GroupTypeWithNames[j] == dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupType"].Value.ToString())
                                    doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value = j.ToString();
                        }
                        // Same bool-to-byte pattern as `sign`, but with no fallback. A null cell
                        // gives `false` and so "0", while text that is not boolean throws out of
                        // the method.
                        doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["relAdaptivAlg"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupOtnAlg"].Value)).ToString();
                        doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["limAdaptivAlg"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupLimAlg"].Value)).ToString();
                        doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["absAdaptivAlg"].Value = Convert.ToByte(Convert.ToBoolean(dgvGroupSettingsEnkm2.Rows[i].Cells["dgGroupAbsAlg"].Value)).ToString();
                    }
                }
                // The panel switch happens only after every group has been written from the grid.
                if (withPanelVisible) PanelVisible_Enkm3_3(1,false);
                // такой if не требуется, но может спасти неудачный релиз.
                if (tabControlMainSettingsEnkm2.Visible)
                {
                    try
                    {
                        // Quick settings are saved a second time here, matched by the tab's `Name`
                        // rather than by reference. Any exception is swallowed so that the save
                        // still reaches `doc.Save`.
                        if (tabControlMainSettingsEnkm2.SelectedTab.Name == "tabPageQuickSettingsEnkm3")
                            QsBeforeselect3_3();
                    }
                    catch { }
                }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 2)
            {
                if (withPanelVisible) PanelVisible_Enkm3_3(2,false);
                // port configure
                try
                {
                    // Starts empty. If row 0's cell is null it stays empty, and the later rows are
                    // compared against "".
                    string oneDualLine = "";

                    // Reads column 2 of the port's device list, taking row 0's text and stopping
                    // at the first row whose text differs. Null cells are skipped.
                    for (int i = 0; i < dgvListDeviceInPort.RowCount; i++)
                    {
                        if (dgvListDeviceInPort.Rows[i].Cells[2].Value != null)
                            if (i == 0)
                                oneDualLine = dgvListDeviceInPort.Rows[i].Cells[2].Value.ToString();
                            else if (oneDualLine != dgvListDeviceInPort.Rows[i].Cells[2].Value.ToString())
                            {
                                break;
                            }
                    }
                    //доп. функции
                    int portNumer = treeViewObject.SelectedNode.Index + 1;
                    // `portNumer` is the 1-based tree position. Attributes are written only if the
                    // XML port at that position carries the same `portNo`: for example, the node
                    // at `Index` 2 needs `portNo` "3". On a mismatch the writes are skipped, but
                    // `SaveDev` still runs.
                    if (doc["enkmConfig"]["ports"].ChildNodes[portNumer - 1].Attributes["portNo"].Value == portNumer.ToString())
                    {
                        // Each attribute is written only while its control is enabled, so disabled
                        // options keep their stored value. `Checked` goes to the string
                        // "True"/"False", back to bool, and is stored as "1"/"0".
                        if (chbPortCutSmallCurrAndVoltage.Enabled) doc["enkmConfig"]["ports"].ChildNodes[portNumer - 1].Attributes["volt_curr_cut"].Value = Convert.ToByte(Convert.ToBoolean(chbPortCutSmallCurrAndVoltage.Checked.ToString())).ToString();
                        if (chbPortFiltrFrequency.Enabled) doc["enkmConfig"]["ports"].ChildNodes[portNumer - 1].Attributes["freq_filtr"].Value = Convert.ToByte(Convert.ToBoolean(chbPortFiltrFrequency.Checked.ToString())).ToString();
                        // A null `SelectedItem` throws here. The catch then shows the port error,
                        // and `SaveDev` and the `clicer` reset are skipped.
                        if (cmbPortBaud.Enabled) doc["enkmConfig"]["ports"].ChildNodes[portNumer - 1].Attributes["baudrate"].Value = cmbPortBaud.SelectedItem.ToString();
                    }
                    // `clicer` is reset to false only after every port write and `SaveDev` have
                    // succeeded.
                    SaveDev();
                    clicer = false;
                }
                catch { MessageBox.Show("При сохранении настроек порта произошла ошибка"); }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 3)
            {
                // Channel nodes come after the port nodes among their siblings, so the port count
                // is subtracted. With 2 ports, a node at `Index` 3 is channel 1 (zero-based).
                int channelIndex = treeViewObject.SelectedNode.Index - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                // `channelsMain` is taken out of the form's controls before it writes its values,
                // and the panel is switched only after that.
                this.Controls.Remove(channelsMain);//Общие
                // This call sits outside the try, so an exception from it skips the IEC104 and
                // through-mode saves, and the file save as well.
                channelsMain.BeforeSelect(channelIndex, doc);
                if (withPanelVisible) PanelVisible_Enkm3_3(3,false);
                // channel configure
                try
                {
                    // The IEC104 and through-mode controls write only when the XML channel at this
                    // position has a `channelNo` equal to the zero-based index, for example "1"
                    // for index 1.
                    if (doc["enkmConfig"]["channels"].ChildNodes[channelIndex].Attributes["channelNo"].Value == channelIndex.ToString())
                    {
                        channel_IEC104_Settings.BeforeSelect(channelIndex, doc);// IEC104
                        channel_ThroughtMode.BeforeSelect(channelIndex, doc); // Сквозного режима
                    }
                }
                    catch (Exception) { System.Windows.Forms.MessageBox.Show("Ошибка сохранения каналов"); }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 4)
            {
                // Unlike the other branches, the panel switch here ignores `withPanelVisible`.
                PanelVisible_Enkm3_3(4,false);
                // The sub-page is chosen by exact node text. Each `if` is independent, but only
                // one text can match.
                if (treeViewObject.SelectedNode.Text == "Алгоритмы")
                {
                    // 4 - Алгоритмы
                    try
                    {
                        // Parent position plus 1 minus the port count gives a 1-based channel
                        // number: with 2 ports and a parent at `Index` 3 it is 2, which is then
                        // used as `ChildNodes[1]`.
                        int channelIndex = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                        // A disabled checkbox forces `enableSuperAdaptiv` to "0" whatever its
                        // checked state.
                        if (chbChanOptimizAdaptAlgForTS.Enabled)
                            doc["enkmConfig"]["channels"].ChildNodes[channelIndex - 1]["header"].Attributes["enableSuperAdaptiv"].Value = Convert.ToByte(Convert.ToBoolean(chbChanOptimizAdaptAlgForTS.Checked.ToString())).ToString(); //опт.алг.адпт.для ТС
                        else
                            doc["enkmConfig"]["channels"].ChildNodes[channelIndex - 1]["header"].Attributes["enableSuperAdaptiv"].Value = "0";
                        // All three algorithm flags are cleared for every group, and then only the
                        // checked ones are set. A group left unchecked in a list therefore ends at
                        // "0" and does not keep an old "1".
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["enabled"].Value = "0";//Адаптивный алгоритм
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"].Attributes["enabled"].Value = "0";//По времени
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["backgndAlg"].Attributes["enabled"].Value = "0";//Фоновый опрос
                        }
                        // A checked-list index is used directly as a group position, so each
                        // list's items must follow the order of the group nodes.
                        foreach (int GroupIndex in chListBoxChanAdaptAlg.CheckedIndices)
                            doc["enkmConfig"]["groups"].ChildNodes[GroupIndex]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["enabled"].Value = "1";//Адаптивный алгоритм
                        foreach (int GroupIndex in chListBoxChanPeriodAlg.CheckedIndices)
                            doc["enkmConfig"]["groups"].ChildNodes[GroupIndex]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"].Attributes["enabled"].Value = "1";//По времени
                        foreach (int GroupIndex in chListBoxChanFonScanAlg.CheckedIndices)
                            doc["enkmConfig"]["groups"].ChildNodes[GroupIndex]["channels"].ChildNodes[channelIndex - 1]["config"]["backgndAlg"].Attributes["enabled"].Value = "1";//Фоновый опрос
                    }
                    catch (Exception) { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек алгоритмов"); }
                }
                if (treeViewObject.SelectedNode.Text == "Команды 100/101")
                {
                    // 4.1 - Команды
                    try
                    {
                        // The 100 list is saved first. If it throws, the 101 save is skipped and a
                        // single message is shown.
                        ChanListGroupFor100CommandSave();
                        ChanListGroupFor101CommandSave();
                    }
                    catch { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек команды 100/101"); }
                }
                if (treeViewObject.SelectedNode.Text == "Таблица")
                {
                    // 4.2 - Таблица
                    try
                    {
                        // Same 1-based channel number as in the algorithms page. Table row `i` is
                        // group `i`, so a table with fewer rows than groups throws inside the
                        // loop; groups already written keep their new values.
                        int channelIndex = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                        {
                            string Key = dgvChanTable.Rows[i].HeaderCell.Value.ToString();
                            Decimal div = 1;
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value = dgvChanTable.Rows[i].Cells[0].Value.ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value = dgvChanTable.Rows[i].Cells[1].Value.ToString();
                            // `div` is 1, so the value is only converted. `Convert.ToInt32` rounds
                            // half to even: 2.5 is stored as "2" and 3.5 as "4".
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["deltaAbs"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[2].Value) / div).ToString();
                            // The relative delta is not rounded like the other cells; it is passed
                            // through `PercentToPopugai` with `true`, and that result is stored.
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["deltaRel"].Value = PercentToPopugai(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[3].Value), true).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"]["bounds"].Attributes["upper"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[4].Value) / div).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"]["bounds"].Attributes["lower"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[5].Value) / div).ToString();
                        }
                    }
                    catch { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек в таблице устройств"); }
                }
                if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных")
                {
                    // 4.3 - Настройка типа блока данных
                    try
                    {
                        // The current cell of `dgvChanSetting` is passed with the parent node's
                        // position. `X_coord` and `Y_coord` are set to -1 only if this call
                        // returns normally.
                        cellendedit6(treeViewObject.SelectedNode.Parent.Index, dgvChanSetting.CurrentCellAddress.X, dgvChanSetting.CurrentCellAddress.Y);
                        X_coord = -1;
                        Y_coord = -1;
                    }
                    catch { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек блоков данных"); }
                }
            }
            // Nothing here catches errors from the save, so if it throws, the cursor reset on the
            // next line does not run.
            doc.Save(PathENKM);
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Same shape as `beforeSelectV25_2_3`, with these differences: common settings use
        /// `CommonBeforeselect26_3_1`, an internal-measurement tab is added, ping depends on
        /// 26/≥1/≥2, no group grid is written, and the port branch hands its saving to
        /// `panelIEC101`.
        /// </summary>
        private void beforeSelect26_3_1(string PathENKM, bool withPanelVisible)
        {
            if (treeViewObject.SelectedNode.ImageIndex == 0 || treeViewObject.SelectedNode.ImageIndex == -1)
            {
                if (withPanelVisible) PanelVisible_Enkm26_3_1(0,false);
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 1)
            {
                // Apart from the common-settings and internal-measurement tabs, the tab savers are
                // the same `3_3` methods that `beforeSelectV25_2_3` uses.
                if (tabControlMainSettingsEnkm2.SelectedTab == tabPageQuickSettingsEnkm3) QsBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageCommonSettingsEnkm2) CommonBeforeselect26_3_1();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageModemSettingsEnkm3)
                {
                    ModemBeforeselect3_3();
                    // For example, 26/1/2 saves ping settings, while 26/2/1 does not because
                    // firmware 1 is below 2.
                    if (EnkmVersion.id_device == 26 && EnkmVersion.subver_microprogramms >= 1 && EnkmVersion.ver_proshivka >= 2)
                        PingBeforeselect();
                }
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageCommandSettingsEnkm3) CommandBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageAnswersSettingsEnkm3) AnswerBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageMessageSettingsEnkm3) MessageBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageStatusSettingsEnkm3) StatusBeforeselect3_3();
                else if (tabControlMainSettingsEnkm2.SelectedTab == tabPageInternalMeasurement) InternalMeasurementBeforeselect();
                // Unlike `beforeSelectV25_2_3`, this branch does not copy the group grid into
                // `doc` before switching the panel.
                if (withPanelVisible) PanelVisible_Enkm26_3_1(1,false);
                // такой if не требуется, но может спасти неудачный релиз.
                if (tabControlMainSettingsEnkm2.Visible)
                {
                    try
                    {
                        if (tabControlMainSettingsEnkm2.SelectedTab.Name == "tabPageQuickSettingsEnkm3")
                            QsBeforeselect3_3();
                    }
                    catch { }
                }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 2)
            {
                // Port values are written by `panelIEC101.BeforeSelect` instead of the inline port
                // code above. Its exceptions produce the same port error message.
                if (withPanelVisible) PanelVisible_Enkm26_3_1(2,false);
                // port configure
                try
                {
                    // сохранение
                    panelIEC101.BeforeSelect();
                }
                catch { MessageBox.Show("При сохранении настроек порта произошла ошибка"); }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 3)
            {
                // Zero-based channel position, counted after the port nodes, as in
                // `beforeSelectV25_2_3`.
                int channelIndex = treeViewObject.SelectedNode.Index - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                this.Controls.Remove(channelsMain);//Общие
                channelsMain.BeforeSelect(channelIndex, doc);
                if (withPanelVisible) PanelVisible_Enkm26_3_1(3,false);
                // channel configure
                try
                {
                    // The channel sub-controls write only when the XML `channelNo` matches the
                    // zero-based position.
                    if (doc["enkmConfig"]["channels"].ChildNodes[channelIndex].Attributes["channelNo"].Value == channelIndex.ToString())
                    {
                        channel_IEC104_Settings.BeforeSelect(channelIndex, doc);// IEC104
                        channel_ThroughtMode.BeforeSelect(channelIndex, doc); // Сквозного режима
                    }
                }
                    catch (Exception) { System.Windows.Forms.MessageBox.Show("Ошибка сохранения каналов"); }
            }
            else if (treeViewObject.SelectedNode.ImageIndex == 4)
            {
                // The panel is switched regardless of `withPanelVisible`, as in
                // `beforeSelectV25_2_3`.
                PanelVisible_Enkm26_3_1(4,false);
                if (treeViewObject.SelectedNode.Text == "Алгоритмы")
                {
                    // 4 - Алгоритмы
                    try
                    {
                        // 1-based channel number; `channelIndex - 1` below gives back the
                        // zero-based XML position.
                        int channelIndex = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                        if (chbChanOptimizAdaptAlgForTS.Enabled)
                            doc["enkmConfig"]["channels"].ChildNodes[channelIndex - 1]["header"].Attributes["enableSuperAdaptiv"].Value = Convert.ToByte(Convert.ToBoolean(chbChanOptimizAdaptAlgForTS.Checked.ToString())).ToString(); //опт.алг.адпт.для ТС
                        else
                            doc["enkmConfig"]["channels"].ChildNodes[channelIndex - 1]["header"].Attributes["enableSuperAdaptiv"].Value = "0";
                        // Clear-then-set, so only the groups checked in each list end with the
                        // flag "1".
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                        {
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["enabled"].Value = "0";//Адаптивный алгоритм
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"].Attributes["enabled"].Value = "0";//По времени
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["backgndAlg"].Attributes["enabled"].Value = "0";//Фоновый опрос
                        }
                        foreach (int GroupIndex in chListBoxChanAdaptAlg.CheckedIndices)
                            doc["enkmConfig"]["groups"].ChildNodes[GroupIndex]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["enabled"].Value = "1";//Адаптивный алгоритм
                        foreach (int GroupIndex in chListBoxChanPeriodAlg.CheckedIndices)
                            doc["enkmConfig"]["groups"].ChildNodes[GroupIndex]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"].Attributes["enabled"].Value = "1";//По времени
                        foreach (int GroupIndex in chListBoxChanFonScanAlg.CheckedIndices)
                            doc["enkmConfig"]["groups"].ChildNodes[GroupIndex]["channels"].ChildNodes[channelIndex - 1]["config"]["backgndAlg"].Attributes["enabled"].Value = "1";//Фоновый опрос
                    }
                    catch (Exception) { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек алгоритмов"); }
                }
                if (treeViewObject.SelectedNode.Text == "Команды 100/101")
                {
                    // 4.1 - Команды
                    try
                    {
                        ChanListGroupFor100CommandSave();
                        ChanListGroupFor101CommandSave();
                    }
                    catch { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек команды 100/101"); }
                }
                if (treeViewObject.SelectedNode.Text == "Таблица")
                {
                    // 4.2 - Таблица
                    try
                    {
                        // Table row `i` maps to group `i`. Values go through `Convert.ToInt32`
                        // with banker's rounding, except the relative delta.
                        int channelIndex = treeViewObject.SelectedNode.Parent.Index + 1 - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                        {
                            string Key = dgvChanTable.Rows[i].HeaderCell.Value.ToString();
                            Decimal div = 1;
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value = dgvChanTable.Rows[i].Cells[0].Value.ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value = dgvChanTable.Rows[i].Cells[1].Value.ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["deltaAbs"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[2].Value) / div).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"].Attributes["deltaRel"].Value = PercentToPopugai(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[3].Value), true).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"]["bounds"].Attributes["upper"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[4].Value) / div).ToString();
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[channelIndex - 1]["config"]["adaptivAlg"]["bounds"].Attributes["lower"].Value = Convert.ToInt32(Convert.ToDecimal(dgvChanTable.Rows[i].Cells[5].Value) / div).ToString();
                        }
                    }
                    catch { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек в таблице устройств"); }
                }
                if (treeViewObject.SelectedNode.Text == "Настройка типа блока данных")
                {
                    // 4.3 - Настройка типа блока данных
                    try
                    {
                        // `X_coord` and `Y_coord` are reset to -1 only when `cellendedit6` does
                        // not throw.
                        cellendedit6(treeViewObject.SelectedNode.Parent.Index, dgvChanSetting.CurrentCellAddress.X, dgvChanSetting.CurrentCellAddress.Y);
                        X_coord = -1;
                        Y_coord = -1;
                    }
                    catch { System.Windows.Forms.MessageBox.Show("Ошибка сохранения настроек блоков данных"); }
                }
            }

            // Every branch reaches this save, so the file reflects whatever writes succeeded
            // before any caught error.
            doc.Save(PathENKM);
            this.Cursor = Cursors.Arrow;
        }
        #endregion
        /// <summary>
        /// If a configuration is loaded, its form values are first saved through `beforeSelect`.
        /// Then the user picks one or more `.enkm` files, and each one whose name is not already a
        /// configuration under the target object is added.
        /// </summary>
        private void cmsiAddEnkmConfigFromFile_Click(object sender, System.EventArgs e)
		{
			int n;
            if (doc.HasChildNodes)
            {
                string pathenkm = ReloadXml(false);
                // An empty path from `ReloadXml` means there is no file to save into, so
                // `beforeSelect` is skipped.
                if (pathenkm != "")
                {
                    beforeSelect(EnkmVersion, pathenkm, true);
                }
            }
			n = 0;
			openFile.Multiselect = true;
			openFile.DefaultExt = "*.enkm";
			openFile.Filter = "enkm Files|*.enkm";
			// `CheckPathExists` is the dialog's option flag, not a result, so this test depends on
			// `OK` unless that option has been turned off.
			if (openFile.ShowDialog() == DialogResult.OK && openFile.CheckPathExists)
			{
				for (int i = 0; i < openFile.FileNames.Length; i++)
				{
					// The target object is the selected node itself at level 0, or its parent
					// otherwise. A selection must exist.
					int index = treeViewObject.SelectedNode.Level == 0 ? treeViewObject.SelectedNode.Index : treeViewObject.SelectedNode.Parent.Index;
					int n1 = 0;
					// The directory is rebuilt with backslashes from either kind of separator:
					// "C:/cfg/a.enkm" gives "C:\cfg\", and the next dialog opens there.
					string[] echo = openFile.FileNames[i].Split('\\', '/');
					string echo2 = "";
					for (int j = 0; j < echo.Length - 1; j++)
					{
						echo2 = echo2 + echo[j] + "\\";
					}
					openFile.InitialDirectory = echo2;
					for (int j = 0; j < treeViewObject.Nodes[index].Nodes.Count; j++)
					{
						// The node title and the file name with ".ENKM" removed are compared in upper
						// case. Replace removes that text anywhere in the name, not only at the end.
						// index is the selected object (or the selected configuration's object).
						if (treeViewObject.Nodes[index].Nodes[j].Text.ToUpper() == echo[echo.Length - 1].ToUpper().Replace(openFile.DefaultExt.Remove(0, 1).ToUpper(), "")) n1 = 1;
					}
					// `n` counts only the files actually added during this click. For three files
					// where the second is a duplicate, `AddEnkmFromFile` receives 0 and then 1.
					if (n1 == 0)
					{
						FileInfo f = new FileInfo(openFile.FileNames[i]);
						AddEnkmFromFile(f, n);
						n++;
					}
					else System.Windows.Forms.MessageBox.Show("Уже имеется файл конфигурации с названием, " + echo[echo.Length - 1].ToUpper().Replace(openFile.DefaultExt.Remove(0, 1).ToUpper(), ""));
				}
			}
		}
		private void tsButtonAddNewObject_Click(object sender, System.EventArgs e)
		{
			// Tries "Объект(0)", "Объект(1)", and so on, stopping at the first name for which
			// `nameControl` does not return 1. If 0 and 1 are taken, the new node is "Объект(2)".
			int n = 0;
			while (nameControl("Объект(" + n.ToString() + ")") == 1) n++;
			objectFolder.Add("");
			treeViewObject.Nodes.Add("Объект(" + n.ToString() + ")");
			treeViewObject.Nodes[treeViewObject.Nodes.Count - 1].ContextMenuStrip = cmsInObject;
			treeViewObject.LabelEdit = true;
			treeViewObject.Nodes[treeViewObject.Nodes.Count - 1].BeginEdit();
		}
		private void btnSaveAs_Click(object sender, System.EventArgs e)
		{
			saveXml();
		}
		private void BtnSaveAll_Click(object sender, System.EventArgs e)
		{
			saveXmlAllClose();
		}
		private void btnOpenObject_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog result is not checked. Loading goes ahead whenever `FileName` is
				// non-empty, and that includes a name left over from an earlier use of `openFile`.
				openFile.ShowDialog();
				if (openFile.FileName != null && openFile.FileName != "")
				{
                    System.IO.FileInfo file = new System.IO.FileInfo(openFile.FileName);
                    // The position argument is always 0 here, unlike the multi-file add, which
                    // counts upward.
                    AddEnkmFromFile(file, 0);
                }
			}
			catch (Exception)
			{
				MessageBox.Show("Ошибка при выполнении открытия файла");
			}
		}
		private void tsBtnReadFromEnkm_Click(object sender, System.EventArgs e)
		{
			// Selecting the first top-level node makes the selection test in `ReadFromEnkm3` look
			// at that node, and "output" is passed as the folder.
			if (treeViewObject.Nodes.Count != 0) treeViewObject.SelectedNode = treeViewObject.Nodes[0];
			ReadFromEnkm3("output");
		}
		private void cmsiLoadConfigToEnkm_Click(object sender, System.EventArgs e)
		{
			LoadToEnkm3();
		}
		/// <summary>
		/// Switches the form to the flasher panel with cleared fields and the device buttons
		/// hidden. `folder` is stored in `defaultOutFolder`, and the load button disabled, only
		/// when there is no selection or its image is 0 or -1.
		/// </summary>
		private void ReadFromEnkm3(string folder)
		{
			AllUnVisible();
			panelChanCommon.Visible = false;
			panelPort.Visible = false;
			panelCommandSettings.Visible = false;
			panelCommon.Visible = false;
			panelMainEnkm.Visible = false;
			panelMainEnkm2.Visible = false;
			panelChanSetting.Visible = false;
			panelChanTable.Visible = false;
			panelChanAlgoritm.Visible = false;
			panelChanCommand.Visible = false;
			panelFlasher.Visible = true;
			tbLoadToEnkm.Text = "";
			tbReadToEnkm.Text = "";
			chbLoadToEnkm.Checked = false;
			chbReadToEnkm.Checked = false;
			btnSkvoznoiCanalPost.Visible = false;
			btnSkvoznoiCanalCancel.Visible = false;
			btnResetEnkm.Visible = false;
			btnResetController.Visible = false;
			if (treeViewObject.SelectedNode == null || treeViewObject.SelectedNode.ImageIndex == 0 || treeViewObject.SelectedNode.ImageIndex == -1)
			{
				btnLoadToEnkm.Enabled = false;
                defaultOutFolder = folder;
            }
        }
		private void tsBtnLoadToEnkm_Click(object sender, System.EventArgs e)
		{
			LoadToEnkm3();
		}
		private void cmsiReadConfigFromEnkm_Click(object sender, System.EventArgs e)
		{
            // The selected node's text is used as the output folder name, so a selection is
            // required.
            ReadFromEnkm3(treeViewObject.SelectedNode.Text);
        }
		/// <summary>
		/// Shows the flasher panel and, for a configuration node, saves the form into its file,
		/// builds the binary for the device family and writes a `.hex` file beside the
		/// configuration. Unlike `ReadFromEnkm3`, it neither calls `AllUnVisible` nor hides
		/// `panelMainEnkm2`.
		/// </summary>
		private void LoadToEnkm3()
		{
			panelChanCommon.Visible = false;
			panelPort.Visible = false;
			panelCommandSettings.Visible = false;
			panelCommon.Visible = false;
			panelMainEnkm.Visible = false;
			panelChanSetting.Visible = false;
			panelChanTable.Visible = false;
			panelChanAlgoritm.Visible = false;
			panelChanCommand.Visible = false;
			panelFlasher.Visible = true;
			tbLoadToEnkm.Text = "";
			tbReadToEnkm.Text = "";
			chbLoadToEnkm.Checked = false;
			chbReadToEnkm.Checked = false;
			btnSkvoznoiCanalPost.Visible = false;
			btnSkvoznoiCanalCancel.Visible = false;
			btnResetEnkm.Visible = false;
			btnResetController.Visible = false;
			if (treeViewObject.SelectedNode != null && treeViewObject.SelectedNode.ImageIndex != 0 && treeViewObject.SelectedNode.ImageIndex != -1)
			{
				// `beforeSelect` writes the current form values and saves them to the reloaded
				// path before any binary builder runs.
				string pathEnkm = ReloadXml(false);
                beforeSelect(EnkmVersion, pathEnkm, true);
				btnLoadToEnkm.Enabled = true;
				panelFlasher.Visible = true;
                if (EnkmVersion.id_device == 0)
                {
                    if (EnkmVersion.subver_microprogramms == 1)
                    {
                        // Drops the last five characters, ".enkm": "C:\cfg\a.enkm" becomes
                        // "C:\cfg\a", so the hex file is "C:\cfg\a.hex". A path shorter than five
                        // characters, such as an empty one, makes `Substring` throw, and nothing
                        // here catches it.
                        pathEnkm = pathEnkm.Substring(0, pathEnkm.Length - 5);
                        ar = CreateBinaryEnkm1_old();
                        // In the device 0 branches, `CreateHEX` is called before `ar` is tested
                        // for null, unlike in the device 25 and 26 branches.
                        CreateHEX(ar, pathEnkm + ".hex");
                        if (ar != null)
                            tbLoadToEnkm.Text = pathEnkm + ".hex";
                    }
                    else if (EnkmVersion.subver_microprogramms == 2)
                    {
                        //shrink fileName to data none            
                        pathEnkm = pathEnkm.Substring(0, pathEnkm.Length - 5);
                        //send config to binary
                        ar = CreateBinaryEnkm3_old();
                        //create hex file
                        CreateHEX(ar, pathEnkm + ".hex");

                        //text => to hex path
                        if (ar != null)
                            tbLoadToEnkm.Text = pathEnkm + ".hex";
                    }
                }
                // This is a separate `if`, not an `else`, but device 0 fails it. Device ids other
                // than 0, 2, 25 and 26 build nothing and leave the device buttons hidden.
                if (EnkmVersion.id_device == 2)
                {
                    //shrink fileName to data none            
                    pathEnkm = pathEnkm.Substring(0, pathEnkm.Length - 5);
                    //send config to binary
                    ar = CreateBinaryEnkm3_old();
                    //create hex file
                    CreateHEX(ar, pathEnkm + ".hex");

                    //text => to hex path
                    if (ar != null)
                        tbLoadToEnkm.Text = pathEnkm + ".hex";
                }
                else if (EnkmVersion.id_device == 25)
				{
                    // Subversions below 3 use the `V25_2` builder and subversion 3 uses `V25_2_3`.
                    // Above 3 nothing is built and the buttons stay hidden.
                    if (EnkmVersion.subver_microprogramms<3)
                    {
                    //shrink fileName to data none            
                        pathEnkm = pathEnkm.Substring(0, pathEnkm.Length - 5);
                    //send config to binary
                        ar = CreateBinaryEnkm3V25_2();
                        //create hex file
                        if (ar != null)
                        {
                            CreateHEX(ar, pathEnkm + ".hex");
                            //text => to hex path
                            tbLoadToEnkm.Text = pathEnkm + ".hex";
                        }
                        // The device buttons are shown and enabled even when the builder returned
                        // null and no hex file was written.
                        btnSkvoznoiCanalPost.Visible = true;
                        btnSkvoznoiCanalCancel.Visible = true;
                        btnResetEnkm.Visible = true;
                        btnResetController.Visible = true;
                        btnSkvoznoiCanalPost.Enabled = true;
                        btnSkvoznoiCanalCancel.Enabled = true;
                        btnResetEnkm.Enabled = true;
                        btnResetController.Enabled = true;
                    }
                    else if(EnkmVersion.subver_microprogramms==3)
                    {
                        //shrink fileName to data none            
                        pathEnkm = pathEnkm.Substring(0, pathEnkm.Length - 5);
                        //send config to binary
                        ar = CreateBinaryEnkm3V25_2_3();
                        //create hex file
                        if (ar != null)
                        {
                            // The hex file is written and its path shown only when the builder
                            // returned a non-null array.
                            CreateHEX(ar, pathEnkm + ".hex");
                            //text => to hex path
                            tbLoadToEnkm.Text = pathEnkm + ".hex";
                        }
                        btnSkvoznoiCanalPost.Visible = true;
                        btnSkvoznoiCanalCancel.Visible = true;
                        btnResetEnkm.Visible = true;
                        btnResetController.Visible = true;
                        btnSkvoznoiCanalPost.Enabled = true;
                        btnSkvoznoiCanalCancel.Enabled = true;
                        btnResetEnkm.Enabled = true;
                        btnResetController.Enabled = true;
                    }
                }
                else if (EnkmVersion.id_device == 26)
                {
                    //shrink fileName to data none            
                    pathEnkm = pathEnkm.Substring(0, pathEnkm.Length - 5);
                    //send config to binary
                    ar = CreateBinaryEnkm26_3_1();
                    //create hex file
                    if (ar != null)
                    {
                        // Same null guard as the device 25 branches, so a null array leaves
                        // `tbLoadToEnkm` empty.
                        CreateHEX(ar, pathEnkm + ".hex");
                        //text => to hex path
                        tbLoadToEnkm.Text = pathEnkm + ".hex";
                    }
                    btnSkvoznoiCanalPost.Visible = true;
                    btnSkvoznoiCanalCancel.Visible = true;
                    btnResetEnkm.Visible = true;
                    btnResetController.Visible = true;
                    btnSkvoznoiCanalPost.Enabled = true;
                    btnSkvoznoiCanalCancel.Enabled = true;
                    btnResetEnkm.Enabled = true;
                    btnResetController.Enabled = true;
                }
            }
			else
			{
				// Objects and an empty selection have no configuration to flash, so loading stays
				// disabled.
				btnLoadToEnkm.Enabled = false;
			}
        }
        #endregion
    }
}
