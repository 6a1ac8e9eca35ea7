/*
 * Copies one channel's settings from another ENKM device's saved edit file into the channel
 * selected in the tree, and repairs TI attributes in the groups when a settings grid reports a
 * data error. Picking a source device in cmbEnkmListChannels loads that device's file and fills
 * cmbChanListChannels with one entry per channel. The copy button asks for confirmation and then
 * calls CopyChannel. CopyChannel writes imported copies into the shared XmlDocument doc, first in
 * its channels list and then in each group, renumbers them, and passes the target index to
 * ChannelAfterselect. The target is always the tree's selected node index minus the number of port
 * elements in doc. Both DataError handlers walk every group in doc, reset TI values outside the
 * set allowed for the group's descriptor type, and then call dgvChanSetting_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Enkm_Configurator.Channels_modules;
using System.Text.RegularExpressions;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        #region CopyCanal

        //-------------------------------------------------------------------------------
        // Копирование канала из одной выборки ЭНКМ в другачю.
        //-------------------------------------------------------------------------------
        private void CopyChannel()
        {
            // Any exception from the load, the XML lookups or the replacements lands in the catch
            // at the end, which only shows a message. The catch does not roll anything back, so a
            // channel replaced before the failure stays replaced in doc.
            try
            {
                 //Буфферный документ
                XmlDocument config = new XmlDocument();

                // When a source device is chosen, its edit file is loaded. The path is built from
                // the device node's Name and its root and child positions, so a node named N at
                // root 1, child 0 gives ...\Версии ЭНКМ\Edit\N%1%0edit.enkm. If no tree node is
                // the selected item, config stays empty and the first config["enkmConfig"] lookup
                // below throws into the catch. In the else branch config refers to doc itself, not
                // a copy.
                if (cmbEnkmListChannels.SelectedItem != null & cmbEnkmListChannels.Text != "")
                {
                    //Поиск в ветвь
                    for (int d = 0; d < treeViewObject.Nodes.Count; d++)
                    {
                        //Поиск ЭНКМ
                        for (int z = 0; z < treeViewObject.Nodes[d].Nodes.Count; z++)
                            if (treeViewObject.Nodes[d].Nodes[z] == cmbEnkmListChannels.SelectedItem)
                            {
                                //Загрузка конфигурации
                                config.Load(PathEXE + "\\Версии ЭНКМ\\Edit\\" + treeViewObject.Nodes[d].Nodes[z].Name + "%" + d + "%" + z + "edit.enkm");
                                // The break leaves only the inner loop. The outer loop goes on
                                // through the later root nodes, but a TreeNode object sits at one
                                // place in the tree, so no second load can happen.
                                break;
                            }

                    }
                }
                else
                    //Загрузка конфигурации
                    config = doc; 

                //Кол-во каналов
                for (int i = 0; i < config["enkmConfig"]["channels"].ChildNodes.Count; i++)
                {
                    //Сравнение номеров каналов
                    if (config["enkmConfig"]["channels"].ChildNodes[i].Attributes["channelNo"].Value == cmbChanListChannels.SelectedIndex.ToString())
                    {

                        //Основной документ
                        XmlNode ch = doc["enkmConfig"]["channels"];

                        //Буфферный документ
                        XmlNode chCopy = config["enkmConfig"]["channels"].ChildNodes[i];
                        // ImportNode with deep set to true builds a copy owned by doc, with all
                        // attributes and descendants. ReplaceChild accepts only nodes of the same
                        // document, so a node taken straight from the loaded file could not be
                        // inserted. If the target index is negative or past the last channel, no
                        // node is found there and ReplaceChild throws into the catch.
                        XmlNode chCopyIm = doc.ImportNode(chCopy, true);

                        //Замена канала
                        ch.ReplaceChild(chCopyIm, doc["enkmConfig"]["channels"].ChildNodes[treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count]);
                        // The tree lists port nodes before channel nodes, so subtracting the port
                        // count turns the tree index into a zero-based channel index. For example,
                        // with 2 ports and selected node index 5, channel child 3 is replaced and
                        // gets channelNo "3". The copied node keeps the source device's number
                        // until this line renumbers it to match its new slot.
                        doc["enkmConfig"]["channels"].ChildNodes[treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count].Attributes["channelNo"].Value = (treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count).ToString();

                        // Only the first channel whose channelNo equals the source combo's index
                        // is copied. If none matches, doc's channels list is left as it was, but
                        // the group pass below still runs.
                        break;
                    }

                }

                //group преобразование
                for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                {
                    //group канал
                    for (int g = 0; g < config["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; g++)
                    {
                        //Сравнение номеров каналов
                        if (config["enkmConfig"]["channels"].ChildNodes[g].Attributes["channelNo"].Value == cmbChanListChannels.SelectedIndex.ToString())
                        {

                            //Основной документ
                            XmlNode ch = doc["enkmConfig"]["groups"].ChildNodes[i]["channels"];

                            //Буфферный документ
                            XmlNode chCopy = config["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[g];
                            // Groups are matched by position: doc's group i takes from config's
                            // group i. Both files must therefore list their groups in the same
                            // order. If config has fewer groups, its lookup is null and throws,
                            // after the top-level channel was already replaced. The test above
                            // reads config's top-level channel g, not the group's own channel g.
                            // So group channel g is copied when top-level channel g carries the
                            // selected number.
                            XmlNode chCopyIm = doc.ImportNode(chCopy, true);

                            //Замена канала
                            ch.ReplaceChild(chCopyIm, doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count]);
                            // Group copies get a one-based channelNo. With 2 ports and selected
                            // node index 5, group child 3 is replaced and its channelNo becomes
                            // "4", while the top-level copy got "3".
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count].Attributes["channelNo"].Value = (treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count + 1).ToString();

                            // Ends the search in this group, so each group gets at most one
                            // replacement before the outer loop moves on to the next group.
                            break;
                        }

                    }
                }

                //Загрузка скаченнего канала в конфигурации
                for (int i = 0; i < doc["enkmConfig"]["channels"].ChildNodes.Count; i++)
                {
                    //Сравнение номера канала со слушашейся веткой TreeView
                    if (doc["enkmConfig"]["channels"].ChildNodes[i].Attributes["channelNo"].Value == (treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count).ToString())
                    {
                        // This zero-based index is the channelNo attribute compared just above.
                        int selectedChan = treeViewObject.SelectedNode.Index - doc["enkmConfig"]["ports"].ChildNodes.Count;

                        //Заполняем скорость для GSM
                        cmbChanBaudRate.Items.AddRange(bodGSM);

                       // Reading this flag has its own try. A channel without a header element or
                       // an enableSuperAdaptiv attribute then only greys out the option instead of
                       // aborting the rest of the refresh.
                       try
                        {
                            //Оптимиз. адапт. алгоритм GAFA
                            chbChanOptimizAdaptAlgForTS.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[selectedChan]["header"].Attributes["enableSuperAdaptiv"].Value));
                            // Convert.ToByte accepts decimal text from 0 to 255. "0" gives false
                            // and any other accepted value, such as "1" or "2", gives true. The
                            // box is enabled only after both conversions succeed.
                            chbChanOptimizAdaptAlgForTS.Enabled = true;
                        }
                        catch (Exception)
                        {
                            // Reached on a missing element or attribute, or on text that ToByte
                            // rejects, such as "yes" or "300".
                            chbChanOptimizAdaptAlgForTS.Enabled = false;
                            chbChanOptimizAdaptAlgForTS.Checked = false;
                        }

                        //Треды
                        // The channel's views (socket, IEC 104, throughput mode, 104 timers) read
                        // from doc, so they run after every replacement has been made.
                        ChannelAfterselect(selectedChan);

                        // If no channel in doc carries the target number, the loop ends without
                        // refreshing any control and without a message.
                        break;
                    }
                }
            }
            catch
            {
                // Every failure in CopyChannel ends here with the same message box, whatever its
                // cause. The exception object is discarded.
                MessageBox.Show("Ошибка чтения КАНАЛА");
            }
        }
        #endregion

        #region btnChanSelectConfig_Click
        /// <summary>
        /// The confirmation is the only guard against mismatched groups: CopyChannel copies group
        /// channels by position and never compares the two devices' group descriptors.
        /// </summary>
        private void btnChanSelectConfig_Click(object sender, EventArgs e)
        {
            //Проверка действий пользователя
            if (DialogResult.Yes == MessageBox.Show("Если настройки групп ЭНКМ не совпадают, копирование будет неккоректно! Продолжить?", "Копирование настроек на каналах", MessageBoxButtons.YesNo))
            {

                // CopyChannel is called only when a source device is chosen. So from this button
                // it always takes the file-loading branch, never the branch that uses doc as the
                // source.
                if (cmbEnkmListChannels.SelectedItem != null & cmbEnkmListChannels.Text != "")
                    //Чтение канала ЭНКМ
                    CopyChannel();
            }


        }
        #endregion

        #region cmbEnkmListChannels_SelectedIndexChanged

        /// <summary>
        /// Rebuilds the source-channel list whenever another device is picked. An entry's index in
        /// this list is the channelNo that CopyChannel later searches for.
        /// </summary>
        private void cmbEnkmListChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            

            //Проверка на пустой выбор каналов
            if (cmbEnkmListChannels.Text != "")
            {
                // Failures are swallowed without a message. A missing file, or an item matching no
                // tree node, throws before the Clear below, so the previous device's entries
                // remain in the list.
                try
                {


                    // Counter of channel elements in the source file. For example, 4 channels give
                    // a = 4 and the entries КАНАЛ 1 to КАНАЛ 4.
                    int a = 0;

                    //Буфферный документ
                    XmlDocument config = new XmlDocument();

                    // The enclosing check already requires non-empty text, so only a null
                    // SelectedItem reaches the else branch. In that case the list is built from
                    // doc's own channels.
                    if (cmbEnkmListChannels.SelectedItem != null & cmbEnkmListChannels.Text != "")
                    {
                        //Поиск в ветвь
                        for (int u = 0; u < treeViewObject.Nodes.Count; u++)
                        {
                            //Поаск ЭНКМ
                            for (int i = 0; i < treeViewObject.Nodes[u].Nodes.Count; i++)
                                if (treeViewObject.Nodes[u].Nodes[i] == cmbEnkmListChannels.SelectedItem)
                                {
                                    //Загрузка конфигурации
                                    config.Load(PathEXE + "\\Версии ЭНКМ\\Edit\\" + treeViewObject.Nodes[u].Nodes[i].Name + "%" + u + "%" + i + "edit.enkm");
                                    // The same lookup as in CopyChannel, so both methods load the
                                    // same file for the same selected item.
                                    break;
                                }

                        }
                    }
                    else
                        //Загрузка конфигурации
                        config = doc; 

                    //Кол-во каналов
                    for (int i = 0; i < config["enkmConfig"]["channels"].ChildNodes.Count; i++)
                    {
                        // Only counts the elements; the same total is also
                        // config["enkmConfig"]["channels"].ChildNodes.Count.
                        a++;
                    }
                    // The list is cleared only after the load and the count have succeeded.
                    cmbChanListChannels.Items.Clear();

                    // The items are numbered from 1 as in the tree: "КАНАЛ 1" (index 0) is the
                    // channel with channelNo "0".
                    for (int i = 1; i <= a; i++)
                        cmbChanListChannels.Items.Add("КАНАЛ " + i);
                    // Channel 1 becomes the default copy source. With zero channels there is no
                    // entry, so this assignment throws ArgumentOutOfRangeException and the catch
                    // leaves the list empty.
                    cmbChanListChannels.SelectedIndex = 0;
                }
                catch
                {

                }
            }
        }
        #endregion

        #region cmbChanSocketProtocol_SelectedIndexChanged

        private void cmbChanSocketProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            GroupAddEnkm( 2, null);
        }

        //-----------------------------------------------------------------------------------------------------------------------------------
        // Проверка данных таблицы (группы)
        //-----------------------------------------------------------------------------------------------------------------------------------
        private void dgvChanSettingOneType_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The handler repairs doc instead of the failing cell and does not read the event
            // arguments. Every group is scanned, and each TI outside the set allowed for the
            // group's descriptor type is reset to that set's first value. Groups whose type is not
            // "0" to "3" are left untouched. With no try here, a group without a descriptor, or a
            // channel missing one of the four config elements, throws a NullReferenceException out
            // of this handler.
            for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
            {
                // Type "0" allows a TI of 1, 2 or 30 and falls back to 1.
                if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "0")
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // The four elements adaptivAlg, periodicAlg, backgndAlg and
                        // request_100_101 are each checked on their own, so one channel can have
                        // several values reset. For example, an adaptivAlg TI of "5" becomes "1",
                        // while a periodicAlg TI of "30" stays.
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "30")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "1";


                        // The test compares exact text, so " 2" or "02" also count as not allowed
                        // and become "1".
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "30")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "1";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "30")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "1";


                        // request_100_101 follows the same rule as the three algorithm elements.
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "30")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "1";

                    }
                }
                else if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "1")
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // Type "1" allows 5, 6 or 32 and falls back to 5. For example, a TI of "1"
                        // left over from a type "0" group becomes "5".
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "5";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "5";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "5";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "5";

                    }
                }
                else if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "2")
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // Type "2" allows 11, 12 or 35 and falls back to 11.
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "11";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "11";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "11";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "11";

                    }
                }
                else if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "3")
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // Type "3" allows 15, 16 or 37 and falls back to 15.
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "15";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "15";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "15";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "15";

                    }
                }

             
            }

            // Runs once, after every group has been checked, so it sees all the corrected values.
            dgvChanSetting_Click();
        }

        /// <summary>
        /// Performs the same repair as dgvChanSettingOneType_DataError, line for line, for the
        /// other grid. Any change to an allowed TI set or its fallback value must be made in both
        /// handlers.
        /// </summary>
        private void dgvChanSetting_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

            // The outer loop walks the groups by index. It adds and removes no nodes, so the count
            // stays fixed while it runs.
            for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
            {
                // Type "0": allowed values 1, 2 and 30, fallback 1.
                if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "0" )
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // An absent TI attribute makes Attributes["TI"] null, and reading Value
                        // then throws. Nothing here catches it.
                        if ( doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "30") 
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "1";
                        

                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "30") 
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "1";
                        

                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "30") 
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "1";
                        

                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "1" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "2" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "30") 
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "1";

                    }
                }
                else if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "1")
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // Type "1": allowed values 5, 6 and 32, fallback 5.
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "5";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "5";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "5";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "5" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "6" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "32")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "5";

                    }
                }
                else if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "2")
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // Type "2": allowed values 11, 12 and 35, fallback 11.
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "11";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "11";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "11";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "11" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "12" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "35")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "11";

                    }
                }
                else if (doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value == "3")
                {
                    //Кол-во каналов
                    for (int c = 0; c < doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes.Count; c++)
                    {

                        // Type "3": allowed values 15, 16 and 37, fallback 15.
                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["adaptivAlg"].Attributes["TI"].Value = "15";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["periodicAlg"].Attributes["TI"].Value = "15";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["backgndAlg"].Attributes["TI"].Value = "15";


                        if (doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "15" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "16" && doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value != "37")
                            doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[c]["config"]["request_100_101"].Attributes["TI"].Value = "15";

                    }
                }
            }

            // Called after the whole document has been corrected, just as in the other DataError
            // handler.
            dgvChanSetting_Click();
        }
    }
}
