using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Enkms.Structurs;

namespace Enkm_Configurator
{
    /// <summary>
    /// Дерево объектов: открытие, создание и удаление конфигураций ЭНКМ
    /// </summary>
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// Буфер копирования устройства
        /// </summary>
        XmlNode clipBoard;

        /// <summary>
        /// Скрытие всех панелей формы
        /// </summary>
        private void AllUnVisible()
        {
            panelMainEnkm.Visible = false;
            panelMainEnkm2.Visible = false;
            panelPort.Visible = false;
            panelChanTable.Visible = false;
            panelChanSetting.Visible = false;
            panelChanCommon.Visible = false;
            panelChanCommand.Visible = false;
            panelChanAlgoritm.Visible = false;
            panelFlasher.Visible = false;
            // These two are taken off the form rather than hidden, so showing them again means
            // adding them back to Controls.
            Controls.Remove(channelsMain);
            Controls.Remove(panelIEC101);
            // Всё, что показывают PanelVisible_* версий: каждая версия показывает только своё
            foreach (Control c in new Control[] { gbGSMadditionalSettingsEnkm2, gbGSMadditionalSettingsEnkm3, gbTimeZoneSettingsEnkm2, gbTimeZoneSettingsEnkm3,
                panelRing, panelAutorization, panelModemAdditionalSettings, gbPingSettings, gbQsSettingsClient, btnQsSet, lblQuickSettihgsTemplate, cmbQuickSettihgsTemplate,
                lblQsPortListening, nudQsPortConnection, lblQsSettingsServerIpComments, lblDataTransmitState, nudDataTransmitState, lblDataReadyState, nudDataReadyState,
                chbEnableGSMto485, chbEnableFlashProgammingFromGSM, chbTransparentMode485GSM, chbSynch26, lblTeleNumber, tbTeleNumber, lblRingState, nudRingState,
                lblWaitRingState, nudWaitRingState, lblMyIpEth, tbMyIpEth })
                c.Visible = false;
            tsBtnCreateReport.Visible = cmsiEnkmCreateHex.Visible = cmsiDeleteObject.Visible = cmsiLoadConfigToEnkm.Visible = false;
        }

        /// <summary>
        /// Путь к рабочей копии (edit-файлу) конфигурации выделенного ЭНКМ
        /// </summary>
        /// <param name="load">true - загрузить doc из рабочей копии</param>
        /// <returns>Путь к edit-файлу, "" - если ЭНКМ не выделен</returns>
        private string ReloadXml(bool load)
        {
            TreeNode enkmNode = treeViewObject.SelectedNode;
            while (enkmNode != null && enkmNode.ImageIndex != 1)
                enkmNode = enkmNode.Parent;
            // An ENKM node at the root has no object index for EditPath, so it counts as not
            // selected.
            if (enkmNode == null || enkmNode.Parent == null)
                return "";
            string path = EditPath(enkmNode);
            if (load)
                doc.Load(path);
            return path;
        }

        /// <summary>
        /// Рабочая копия (edit-файл) узла ЭНКМ: имя узла, индекс объекта и индекс узла
        /// </summary>
        private string EditPath(TreeNode enkmNode)
        {
            // The work copy is named by the node's name and its tree position, e.g. node "B" as
            // ENKM 2 of object 0 gives "B%0%2edit.enkm", so the file must be renamed whenever a
            // node's index changes.
            return PathEXE + "\\Версии ЭНКМ\\Edit\\" + enkmNode.Name + "%" + enkmNode.Parent.Index + "%" + enkmNode.Index + "edit.enkm";
        }

        /// <summary>
        /// Добавление конфигурации ЭНКМ из файла (.enkm или .hex) в выделенный объект
        /// (или в новый объект, если объект не выделен)
        /// </summary>
        private void AddEnkmFromFile(FileInfo file, int n)
        {
            TreeNode objectNode = treeViewObject.SelectedNode;
            while (objectNode != null && objectNode.Parent != null)
                objectNode = objectNode.Parent;
            try
            {
                // Изменения выделенного ЭНКМ сохраняются до загрузки нового doc
                if (objectNode != null)
                    treeViewObject.SelectedNode = objectNode;
                if (file.Extension.ToLower() == ".hex")
                    doc = HexToXml(file.FullName);
                else
                {
                    doc = new XmlDocument();
                    // No external DTD or entity is fetched while the file loads.
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                }
                // A missing enkmConfig element or enkmVersion attribute throws here, before any
                // node is added, and the catch only shows a message.
                EnkmStructur.Version ver = hexStr.GetVersion(doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString());

                if (objectNode == null)
                {
                    // objectFolder is kept in step with the root nodes by index; delete removes
                    // the entry at the same index.
                    objectFolder.Add(file.DirectoryName);
                    objectNode = treeViewObject.Nodes.Add(Splitt(file.DirectoryName));
                    objectNode.ImageIndex = 0;
                    objectNode.ContextMenuStrip = cmsInObject;
                    treeViewObject.SelectedNode = objectNode;
                }

                //Имя ЭНКМ
                string name = file.Name.Substring(0, file.Name.Length - file.Extension.Length);
                TreeNode tn = objectNode.Nodes.Add(name, name, 1, 1);
                tn.ContextMenuStrip = cmsInObject;
                objectNode.Expand();

                // The work copy is written for the new node's position before its branch is built.
                doc.Save(EditPath(tn));
                EnkmVersion = ver;
                XML(ver, doc, objectNode.Index, tn.Index);
            }
            catch
            {
                MessageBox.Show("Ошибка при открытии файла: " + file.FullName, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Построение ветви ЭНКМ: порты, каналы и настройки каналов
        /// </summary>
        private void XML(EnkmStructur.Version ver, XmlDocument d, int objectIndex, int enkmIndex)
        {
            TreeNode enkmNode = treeViewObject.Nodes[objectIndex].Nodes[enkmIndex];
            // The branch is rebuilt from scratch, so calling this again does not duplicate ports
            // or channels.
            enkmNode.Nodes.Clear();
            // A missing section adds no nodes; node names count from 0 and the texts count from 1.
            if (d["enkmConfig"]["ports"] != null)
                for (int i = 0; i < d["enkmConfig"]["ports"].ChildNodes.Count; i++)
                    enkmNode.Nodes.Add("port" + i, "Порт " + (i + 1), 2, 2);
            if (d["enkmConfig"]["channels"] != null)
                for (int i = 0; i < d["enkmConfig"]["channels"].ChildNodes.Count; i++)
                {
                    TreeNode chan = enkmNode.Nodes.Add("channel" + i, "Канал " + (i + 1), 3, 3);
                    foreach (string leaf in new string[] { "Алгоритмы", "Команды 100/101", "Таблица", "Настройка типа блока данных" })
                        chan.Nodes.Add(leaf, leaf, 4, 4);
                }
        }

        /// <summary>
        /// Создание новой конфигурации ЭНКМ по шаблону из меню "Создать"
        /// </summary>
        private void EnkmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddEnkmFromFile(new FileInfo(PathEXE + "\\Версии ЭНКМ\\" + ((ToolStripMenuItem)sender).Name + ".enkm"), 0);
            TreeNode objectNode = treeViewObject.SelectedNode;
            // AddEnkmFromFile leaves the object selected and appends to it, so the last child is
            // the one just added.
            if (objectNode != null && objectNode.Nodes.Count > 0)
            {
                treeViewObject.LabelEdit = true;
                objectNode.Nodes[objectNode.Nodes.Count - 1].BeginEdit();
            }
        }

        /// <summary>
        /// Добавление конфигурации ЭНКМ, считанной из контроллера, в объект folder
        /// </summary>
        private void CreateNode_Output(EnkmStructur.Version ver, string folder)
        {
            TreeNode objectNode = null;
            // Objects are matched by text; with several equal texts the last one wins.
            foreach (TreeNode tn in treeViewObject.Nodes)
                if (tn.Text == folder)
                    objectNode = tn;
            if (objectNode == null)
            {
                // An empty entry keeps objectFolder aligned with the root nodes for an object read
                // from the controller.
                objectFolder.Add("");
                objectNode = treeViewObject.Nodes.Add(folder);
                objectNode.ContextMenuStrip = cmsInObject;
            }
            treeViewObject.SelectedNode = objectNode;
            AddEnkmFromFile(new FileInfo(SavePath), 0);
        }

        /// <summary>
        /// Удаление объекта или конфигурации ЭНКМ вместе с их рабочими копиями
        /// </summary>
        private void cmsiDeleteObject_Click(object sender, EventArgs e)
        {
            TreeNode node = treeViewObject.SelectedNode;
            // Only objects at level 0 and ENKMs at level 1 can be deleted; ports and channels are
            // ignored.
            if (node == null || node.Level > 1)
                return;
            // Moving the selection first raises BeforeSelect, which writes the current panel to
            // the work copy while its path still matches.
            if (node.Level == 1)
                treeViewObject.SelectedNode = node.Parent;

            // Рабочие копии названы по положению в дереве: копии следующих ЭНКМ сдвигаются
            List<string> files = new List<string>();
            List<TreeNode> enkms = new List<TreeNode>();
            // Paths are taken before Remove, while the old indices still hold; after Remove the
            // same nodes give new paths.
            foreach (TreeNode objectNode in treeViewObject.Nodes)
                foreach (TreeNode enkmNode in objectNode.Nodes)
                {
                    files.Add(EditPath(enkmNode));
                    enkms.Add(enkmNode);
                }
            int objectIndex = node.Index;
            bool isObject = node.Level == 0;
            node.Remove();
            if (isObject)
                objectFolder.RemoveAt(objectIndex);
            for (int i = 0; i < enkms.Count; i++)
            {
                // A node with no TreeView was removed, either itself or as a child of the removed
                // object.
                if (enkms[i].TreeView == null)
                    File.Delete(files[i]);
                else
                {
                    string newFile = EditPath(enkms[i]);
                    // Nodes are visited in tree order, so a removed ENKM's file is deleted before
                    // a later one moves down into its index, e.g. "B%0%2edit.enkm" becomes
                    // "B%0%1edit.enkm".
                    if (newFile != files[i] && File.Exists(files[i]))
                        File.Move(files[i], newFile);
                }
            }
        }

        /// <summary>
        /// Переименование выделенного узла
        /// </summary>
        private void cmsiRenameObject_Click(object sender, EventArgs e)
        {
            if (treeViewObject.SelectedNode == null)
                return;
            treeViewObject.LabelEdit = true;
            treeViewObject.SelectedNode.BeginEdit();
        }

        private void treeViewObject_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get an effect; anything else is refused by the tree.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Добавление перетащенных файлов конфигурации в выделенный объект
        /// </summary>
        private void treeViewObject_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo f = new FileInfo(files[i]);
                string name = f.Name.Substring(0, f.Name.Length - f.Extension.Length).ToUpper();
                TreeNode objectNode = treeViewObject.SelectedNode;
                while (objectNode != null && objectNode.Parent != null)
                    objectNode = objectNode.Parent;
                bool exists = false;
                if (objectNode != null)
                    foreach (TreeNode tn in objectNode.Nodes)
                        if (tn.Text.ToUpper() == name)
                            exists = true;
                if (exists)
                    MessageBox.Show("Уже имеется файл конфигурации с названием, " + name);
                else
                    AddEnkmFromFile(f, i);
            }
        }

        /// <summary>
        /// Сохранение покидаемой панели в рабочую копию
        /// </summary>
        private void treeViewObject_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Nothing is saved until a configuration has been loaded into doc.
            if (doc.HasChildNodes)
            {
                // In BeforeSelect the selection is still the node being left, so its work copy is
                // the one written.
                string path = ReloadXml(false);
                if (path != "")
                    beforeSelect(EnkmVersion, path, true);
            }
        }

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            saveXmlAll();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
