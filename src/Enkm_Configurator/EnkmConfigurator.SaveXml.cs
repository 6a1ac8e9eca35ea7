/*
 * Keeps the group table (dgvGroupSettingsEnkm2) in step with the shared XML document doc, saves
 * configuration documents to .enkm files, and builds a binary image from doc. Moving groups
 * changes the grid rows, the children of enkmConfig/groups and every device's encsAddress group
 * reference together, so the three stay aligned by index. Clipboard copy and paste of group rows
 * and the grid's keyboard shortcuts all lead into these group routines. The save routines first
 * write the active tree node back to its edit file (ReloadXml, then beforeSelect). They then reuse
 * doc to load and save each edit file, and track each root node's target folder in objectFolder at
 * the same index as the node.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using Enkms.Structurs;
using Enkms.Devices;

using Enkm_Configurator;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        #region Кнопки Group
        /// <summary>
        /// Перемещение выделенной группы вниз
        /// </summary>
        private void GroupDownEnkm()
        {
            // Scans rows bottom-up, so each run of consecutive selected rows is first met at its
            // lowest row r. The run is shifted down by taking the unselected row just below it and
            // reinserting it just above it. Example with rows 0..4 and rows 2 and 3 selected: r=4
            // is skipped, r=3 starts the run, j stops at 1, and row 4 moves to index 2, giving
            // order 0,1,old4,old2,old3.
            for (int r = dgvGroupSettingsEnkm2.RowCount - 1; r >= 0; r--)
            {
                int j = 0;
                if (dgvGroupSettingsEnkm2.Rows[r].Selected)
                {
                    // The first selected row met is the lowest one in the grid, so if it is the
                    // last row the method returns before any run, including runs higher up, is
                    // moved.
                    if (r == dgvGroupSettingsEnkm2.RowCount - 1)
                        return;
                    j = r;
                    // Walks up through the run; j ends on the unselected row just above it, or at
                    // -1 when the run reaches row 0. The run therefore spans rows j+1..r.
                    while (j >= 0)
                    {
                        if (dgvGroupSettingsEnkm2.Rows[j].Selected==false)
                        {
                            break;
                        }
                        j--;
                    }
                    // The same index swap (remove r+1, insert at j+1) is applied to the grid and
                    // to the groups node, which keeps grid row k and groups child k describing the
                    // same group.
                    DataGridViewRow row = dgvGroupSettingsEnkm2.Rows[r + 1];
                    dgvGroupSettingsEnkm2.Rows.RemoveAt(r + 1);
                    dgvGroupSettingsEnkm2.Rows.Insert(j + 1, row);
                    
                    //Перемещение верви
                    XmlNode nd = doc["enkmConfig"]["groups"].ChildNodes[r+1];
                    // The node is held in nd before removal. Since r+1 is above every index
                    // j+1..r, removing it leaves those children in place, and InsertBefore child
                    // j+1 puts nd at index j+1.
                    doc["enkmConfig"]["groups"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[r + 1]);
                    doc["enkmConfig"]["groups"].InsertBefore(nd, doc["enkmConfig"]["groups"].ChildNodes[j + 1]);

                    // Cells[0] and the groupNo attribute hold the zero-based position, while the
                    // row header shows position+1. Only rows j+1..r+1 changed position, so only
                    // they are renumbered, here and in the loop below.
                    dgvGroupSettingsEnkm2.Rows[j + 1].Cells[0].Value = (j + 1).ToString();
                    dgvGroupSettingsEnkm2.Rows[j + 1].HeaderCell.Value =
                        (Convert.ToUInt16(dgvGroupSettingsEnkm2.Rows[j + 1].Cells[0].Value) + 1).ToString();

                    doc["enkmConfig"]["groups"].ChildNodes[j + 1].Attributes["groupNo"].Value = (j + 1).ToString();
                    
                    for (int i = j + 2; i <= r + 1; i++)
                    {
                        dgvGroupSettingsEnkm2.Rows[i].Cells[0].Value = i.ToString();
                        dgvGroupSettingsEnkm2.Rows[i].HeaderCell.Value =
                            (Convert.ToUInt16(dgvGroupSettingsEnkm2.Rows[i].Cells[0].Value) + 1).ToString();

                        doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value = i.ToString();
                    
                    }

                    // Updates group references in every ports/port/devices child. The group that
                    // moved up (r+1) becomes j+1, and groups j+1..r each gain one; other values
                    // stay. In the example, 4→2, 2→3 and 3→4. Each child of a device node is
                    // expected to hold an encsAddress element with a numeric group attribute.
                    for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                    {
                        for (int j5 = 0; j5 < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j5++)
                        {
                            for (int k5 = 0;
                                k5 < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j5].ChildNodes.Count;
                                k5++)
                            {
                                if (
                                    Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j5]
                                        .ChildNodes[k5]["encsAddress"].Attributes["group"].Value) == r + 1)
                                {
                                    doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j5].ChildNodes[k5][
                                        "encsAddress"].Attributes["group"].Value = (j + 1).ToString();
                                }
                                else
                                {

                                    // Finds whether the reference lies in j+1..r. The break
                                    // ensures a value is raised by exactly one, so a raised value
                                    // cannot be matched again by a later k2.
                                    for (int k2 = j + 1; k2 < r + 1; k2++)
                                    {
                                        if (
                                            Convert.ToInt32(
                                                doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j5]
                                                    .ChildNodes[k5]["encsAddress"].Attributes["group"].Value) == k2)
                                        {
                                            doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j5].ChildNodes[
                                                k5]["encsAddress"].Attributes["group"].Value = (k2 + 1).ToString();
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                    }

                    // After the for's r-- the scan resumes at j-1, above the unselected row j, so
                    // the run just moved is not met again.
                    r = j;
                }
            }
        }

        /// <summary>
        /// Finds each selected row after row 0 and the end of its selected run, clears that row's
        /// selection and removes the grid row two positions above it. Neither iRow nor the local
        /// row is read, and doc is left unchanged.
        /// </summary>
        private void GroupReplaceEnkm(int iRow)
        {
            for (int r = 0; r < dgvGroupSettingsEnkm2.RowCount; r++)
            {
                int j = 0;
                if (dgvGroupSettingsEnkm2.Rows[r].Selected)
                {
                    if (r == 0)
                        return;
                    j = r;
                    while (j < dgvGroupSettingsEnkm2.RowCount)
                    {
                        if (dgvGroupSettingsEnkm2.Rows[j].Selected == false)
                        {
                            break;
                        }
                        j++;
                    }
                    dgvGroupSettingsEnkm2.Rows[r].Selected = false;
                    DataGridViewRow row = dgvGroupSettingsEnkm2.Rows[r];
                    dgvGroupSettingsEnkm2.Rows.RemoveAt(r - 2);
                }
            }
        }

        private void GroupCopyEnkm()
        {
            // Acts only when whole rows are selected. While a cell is being edited only that
            // cell's value is placed on the clipboard; otherwise the grid's clipboard content for
            // the selection is used, which GroupInsertEnkm reads back as text.
            if (dgvGroupSettingsEnkm2.SelectedRows.Count > 0)
            {
                Clipboard.Clear();
                if (dgvGroupSettingsEnkm2.CurrentCell.IsInEditMode)
                    Clipboard.SetDataObject(dgvGroupSettingsEnkm2.CurrentCell.Value);
                else
                    Clipboard.SetDataObject(dgvGroupSettingsEnkm2.GetClipboardContent());
            }
        }


        private void GroupInsertEnkm()
        {
            // Splitting on both CR and LF with RemoveEmptyEntries turns a CRLF line end into a
            // single break and drops blank lines.
            char[] lineSplitter = { '\n', '\r' };
            char[] columnSplitter = { '\t' };

            IDataObject ido = Clipboard.GetDataObject();
            String tableInClipBoard = (String) ido.GetData(DataFormats.Text);
            if (tableInClipBoard == null)
                return;
            string[] lines = tableInClipBoard.Split(lineSplitter, StringSplitOptions.RemoveEmptyEntries);
            // Pasted rows are added starting at the current cell's row, and that row also anchors
            // the selection and renumbering afterwards.
            int curRow = dgvGroupSettingsEnkm2.CurrentCell.RowIndex;
            bool isNormalInsert;
            int nNumber = 0;
            for (int i = 0; i < dgvGroupSettingsEnkm2.RowCount; i++)
            {
                dgvGroupSettingsEnkm2.Rows[i].Selected = false;
            }
            isNormalInsert = true;
            for (int i = 0; i < lines.Length; i++)
            {
                nNumber = i;
                String stroka = lines[i];
                string[] columns = stroka.Split(columnSplitter);

                // Only lines of exactly eight tab-separated fields become groups through
                // GroupAddEnkm. Other lines are skipped but the loop goes on, so valid lines are
                // still added, and the final selection and renumbering are then skipped.
                if (columns.Length == 8)
                {
                    GroupAddEnkm(curRow + i, columns);
                    // The count is checked after each addition, so the row that brings the grid to
                    // 62 is kept and only the remaining lines are dropped. Example: 60 rows and 5
                    // pasted lines add two rows, show the message, and leave nNumber at 1.
                    if (dgvGroupSettingsEnkm2.Rows.Count >= 62)
                    {
                        MessageBox.Show("Количество групп не должно превышать 62", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    }
                }
                else
                    isNormalInsert = false;
            }
            // Selects the nNumber+1 pasted rows starting at curRow and renumbers that range. With
            // no non-empty line the loop never runs, and row curRow alone is selected and
            // renumbered with count 1.
            if (isNormalInsert)
            {
                dgvGroupSettingsEnkm2.CurrentCell = dgvGroupSettingsEnkm2.Rows[curRow].Cells[1];
                for (int i = 0; i <= nNumber; i++)
                {
                    dgvGroupSettingsEnkm2.Rows[i + curRow].Selected = true;
                }
                GroupRenumerationEnkm(curRow, nNumber+1);
            }
        }
        private void btnGroupUpEnkm2_Click(object sender, EventArgs e)
        {
            GroupUpEnkm();
        }
        private void btnGroupDownEnkm2_Click(object sender, EventArgs e)
        {
            GroupDownEnkm();
        }
        #endregion
        #region dgvGroupSettingsEnkm2
        private void dgvGroupSettingsEnkm2_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the event handled before checking the key means the grid's own processing is
            // skipped for every key that reaches this handler. Navigation is done here instead and
            // always lands in column 1.
            e.Handled = true;
            if (e.KeyCode == Keys.Up)
            {
                // Ctrl+Up moves the selected groups; plain Up moves to the row above, staying on
                // row 0 at the top.
                if (e.Control)
                    GroupUpEnkm();
                else
                    dgvGroupSettingsEnkm2.CurrentCell = dgvGroupSettingsEnkm2.CurrentRow.Index > 0
                        ? dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.CurrentRow.Index - 1].Cells[1]
                        : dgvGroupSettingsEnkm2.Rows[0].Cells[1];
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Ctrl+Down moves the selected groups; plain Down moves to the row below, staying
                // on the last row at the bottom.
                if (e.Control)
                    GroupDownEnkm();
                else
                    dgvGroupSettingsEnkm2.CurrentCell =
                        dgvGroupSettingsEnkm2.CurrentRow.Index < dgvGroupSettingsEnkm2.Rows.Count - 1
                            ? dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.CurrentRow.Index + 1].Cells[1]
                            : dgvGroupSettingsEnkm2.Rows[dgvGroupSettingsEnkm2.Rows.Count - 1].Cells[1];
            }
            else if (e.KeyCode == Keys.Insert)
            {
                GroupInsertEnkm();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                GroupDeleteEnkm();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                GroupCopyEnkm();
            }

        }
        #endregion
        /// <summary>
        /// Полное сохранение выделенного объекта
        /// </summary>
        private void saveXml()
        {
            treeViewObject.Focus();
            // With nothing selected in the tree, nothing is flushed or saved.
            if (treeViewObject.SelectedNode != null)
            {
                //Перезапись активного узла в edit-файл
                String strFilePath = ReloadXml(false);
                //Сохранение данных объекта во временый Edit-файл
                if (strFilePath != "")
                    beforeSelect(EnkmVersion, strFilePath, false);
                //Присвоение новой версии Enkm
                doc["enkmConfig"].Attributes["DateVer"].Value =
                    string.Format("{0}.{1}.{2}", DateTime.Now.Day.ToString().PadLeft(2, '0'),
                        DateTime.Now.Month.ToString().PadLeft(2, '0'), DateTime.Now.Year.ToString().PadLeft(4, '0'));
                //отображение диалогового окна и сохранения файла объекта
                if (treeViewObject.SelectedNode.Level == 0)
                {
                    // A level-0 node stands for a whole object: each of its children is written as
                    // its own .enkm file into a folder named after the last segment of the node's
                    // text. The node text may already be a path shortened by Splitt, which is why
                    // only its last segment is used.
                    string[] strchangeName;
                    strchangeName = treeViewObject.SelectedNode.Text.Split('\\');
                    if (folderBrowser.ShowDialog() == DialogResult.OK)
                    {
                        if (folderBrowser.SelectedPath.Length > 0)
                        {
                            // Writes one file per child node into the chosen folder, each from
                            // its own working copy.
                            for (int i = 0; i < treeViewObject.SelectedNode.GetNodeCount(false); i++)
                            {
                                // doc is replaced by each child's edit file, so after the loop it
                                // holds the last child loaded, not the document shown before
                                // saving.
                                doc.Load(EditPath(treeViewObject.SelectedNode.Nodes[i]));
                                doc["enkmConfig"].Attributes["DateVer"].Value = DateTime.Now.ToString("dd.MM.yyyy");
                                // The folder is created on the first pass, so every later child
                                // finds it present and goes through the overwrite prompt.
                                // Declining that prompt stops the loop and leaves the remaining
                                // children unsaved.
                                DirectoryInfo dir =
                                    new DirectoryInfo(folderBrowser.SelectedPath + "\\" +
                                                      strchangeName[strchangeName.Length - 1]);
                                //Проверка существует ли файл с таким же имененм
                                if (!dir.Exists)
                                {
                                    //каталог не существует
                                    Directory.CreateDirectory(folderBrowser.SelectedPath + "\\" +
                                                              strchangeName[strchangeName.Length - 1]);
                                    doc.Save(folderBrowser.SelectedPath + "\\" +
                                             strchangeName[strchangeName.Length - 1] + "\\" +
                                             treeViewObject.SelectedNode.Nodes[i].Text + ".enkm");
                                    // The node caption is replaced by the shortened folder path
                                    // and objectFolder is updated at the node's index.
                                    // strchangeName was taken before the loop, so later passes
                                    // still build the same folder path.
                                    treeViewObject.SelectedNode.Text =
                                        Splitt(folderBrowser.SelectedPath + "\\" +
                                               strchangeName[strchangeName.Length - 1]);
                                    objectFolder.RemoveAt(treeViewObject.SelectedNode.Index);
                                    objectFolder.Insert(treeViewObject.SelectedNode.Index,
                                        folderBrowser.SelectedPath + "\\" +
                                        strchangeName[strchangeName.Length - 1]);
                                }
                                    //папка где создаем существует
                                else
                                {
                                    //запрос на перезапись
                                    if (
                                        MessageBox.Show("Объект с таким названием уже сохранен. \n Перезаписать его?",
                                            "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                                        DialogResult.Yes)
                                    {
                                        // перезапись 
                                        doc.Save(folderBrowser.SelectedPath + "\\" +
                                                 strchangeName[strchangeName.Length - 1] + "\\" +
                                                 treeViewObject.SelectedNode.Nodes[i].Text + ".enkm");
                                        treeViewObject.SelectedNode.Text =
                                            Splitt(folderBrowser.SelectedPath + "\\" +
                                                   strchangeName[strchangeName.Length - 1]);
                                        objectFolder.RemoveAt(treeViewObject.SelectedNode.Index);
                                        objectFolder.Insert(treeViewObject.SelectedNode.Index,
                                            folderBrowser.SelectedPath + "\\" +
                                            strchangeName[strchangeName.Length - 1]);
                                    }
                                    else
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The default file name comes from the nearest node, among the node itself,
                    // its parent and its grandparent, whose ImageIndex is 1. Example: with
                    // FullPath "Obj\Unit1\Ports" and the parent at ImageIndex 1, the name is
                    // "Unit1.enkm". If none matches, the name stays "ЭНКМ".
                    String[] strObject;
                    string name = "ЭНКМ";
                    strObject = treeViewObject.SelectedNode.FullPath.Split('\\');
                    if (treeViewObject.SelectedNode.ImageIndex == 1)
                        name = strObject[strObject.Length - 1] + ".enkm";
                    else if (treeViewObject.SelectedNode.Parent.ImageIndex == 1)
                        name = strObject[strObject.Length - 2] + ".enkm";
                    else if (treeViewObject.SelectedNode.Parent.Parent.ImageIndex == 1)
                        name = strObject[strObject.Length - 3] + ".enkm";
                    saveFile.FileName = name;
                    saveFile.DefaultExt = "*.enkm";
                    saveFile.Filter = "enkm Files|*.enkm";
                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        if (saveFile.FileName.Length > 0)
                        {
                            // Saves the in-memory doc, which now carries the new DateVer, to the
                            // chosen file.
                            doc.Save(saveFile.FileName.ToString());
                            // Rebuilds the directory part of the chosen path, with a trailing
                            // backslash, so the next save dialog opens there. For example,
                            // "C:\a\b.enkm" gives "C:\a\".
                            string[] strSaveFile=saveFile.FileName.Split('\\', '/');
                            string strAddSaveFile="";
                            for (int i=0; i<strSaveFile.Length-1; i++)
                            {
                                strAddSaveFile += strSaveFile[i] + "\\";                                                           
                            }
                            saveFile.InitialDirectory = strAddSaveFile;
                        }
                    }
                }
            }
        }/// <summary>
         /// Полное сохранение всех открытых объектов
         /// </summary>
        private void saveXmlAll()
        {

            try
            {
                // Saves every object in the tree: objects that already have a folder are written
                // straight to it, and for the others the user is asked for a folder.
                if (treeViewObject.Nodes.Count != 0)
                {
                    //Перезапись активного узла в edit-файл
                    String strFilePath = ReloadXml(false);
                    //Сохранение данных объекта во временый Edit-файл
                    if (strFilePath != "")
                        beforeSelect(EnkmVersion, strFilePath, true);

                    // Once the user cancels a folder choice, the flag stays set and every later
                    // object is skipped. Objects already written stay saved.
                    bool Cancelfolder = false;
                    //Перебор всех объектов и их сохраннение
                    for (int i = 0; i < treeViewObject.Nodes.Count; i++)
                    {
                        if (!Cancelfolder)
                        {
                            if (objectFolder[i].ToString() != "")
                            {
                                for (int j = 0; j < treeViewObject.Nodes[i].Nodes.Count; j++)
                                {
                                    // Each child's working copy is found by a name built from the
                                    // child's Name, the root index i and the child index j, so the
                                    // tree order must match the order used when these files were
                                    // written.
                                    doc.Load(PathEXE + "\\Версии ЭНКМ\\Edit\\" + treeViewObject.Nodes[i].Nodes[j].Name +
                                             "%" + i + "%" + j + "edit" + ".enkm");
                                    doc["enkmConfig"].Attributes["DateVer"].Value =
                                        string.Format("{0}.{1}.{2}", DateTime.Now.Day.ToString().PadLeft(2, '0'),
                                            DateTime.Now.Month.ToString().PadLeft(2, '0'),
                                            DateTime.Now.Year.ToString().PadLeft(4, '0'));
                                    doc.Save(objectFolder[i] + "\\" + treeViewObject.Nodes[i].Nodes[j].Text + ".enkm");
                                }
                                Cancelfolder = false;
                            }
                            else
                            {
                                // The dialog starts at PathEXE, and a subfolder named after the
                                // object's node text is created inside the chosen folder.
                                folderBrowser.Description = "Выберите папку для сохранения измениний объекта: " +
                                                            treeViewObject.Nodes[i].Text;
                                folderBrowser.SelectedPath = PathEXE;
                                if (folderBrowser.ShowDialog() == DialogResult.OK &&
                                    folderBrowser.SelectedPath.Length > 0)
                                {
                                    DirectoryInfo DirInfo = new DirectoryInfo(folderBrowser.SelectedPath + "\\" +
                                                                              treeViewObject.Nodes[i].Text);
                                    if (!DirInfo.Exists)
                                        DirInfo.Create();
                                    for (int j = 0; j < treeViewObject.Nodes[i].Nodes.Count; j++)
                                    {
                                        doc.Load(PathEXE + "\\Версии ЭНКМ\\Edit\\" +
                                                 treeViewObject.Nodes[i].Nodes[j].Name + "%" + i + "%" + j +
                                                 "edit" + ".enkm");
                                        doc["enkmConfig"].Attributes["DateVer"].Value =
                                            string.Format("{0}.{1}.{2}",
                                                DateTime.Now.Day.ToString().PadLeft(2, '0'),
                                                DateTime.Now.Month.ToString().PadLeft(2, '0'),
                                                DateTime.Now.Year.ToString().PadLeft(4, '0'));
                                        doc.Save(folderBrowser.SelectedPath + "\\" + treeViewObject.Nodes[i].Text +
                                                 "\\" + treeViewObject.Nodes[i].Nodes[j].Text + ".enkm");
                                    }
                                    objectFolder.RemoveAt(i);
                                    objectFolder.Insert(i,
                                        folderBrowser.SelectedPath + "\\" + treeViewObject.Nodes[i].Text);
                                    treeViewObject.Nodes[i].Text =
                                        Splitt(folderBrowser.SelectedPath + "\\" + treeViewObject.Nodes[i].Text);
                                    Cancelfolder = false;
                                }
                                else
                                    Cancelfolder = true;
                            }
                        }
                    }
                }
            }
            catch(Exception)
            {
                // Any exception during flushing, loading or saving ends the whole loop with this
                // message. The selected node is then re-selected, which reloads doc and the panel
                // after the loop loaded other files into doc.
                MessageBox.Show("Изменения не сохранены.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            //doc и панель - снова выделенного узла
            treeViewObject_AfterSelect(treeViewObject, new TreeViewEventArgs(treeViewObject.SelectedNode));

        }
        /// <summary>
        /// Сохранение всех объектов при закрытии формы
        /// </summary>
        /// <returns>
        /// true - закрыть форму
        /// false - отменить закрытие формы
        /// </returns>
        private bool saveXmlAllClose()
        {            
            // Works like saveXmlAll but reports the result for closing the form. Cancelling a
            // folder choice or any exception returns false, and the finally block re-selects the
            // current node on every exit path, returns included.
            try
            {
                if (treeViewObject.Nodes.Count != 0)
                {
                    //Перезапись активного узла в edit-файл
                    String strFilePath = ReloadXml(false);
                    //Сохранение данных объекта во временый Edit-файл
                    if (strFilePath != "")
                        beforeSelect(EnkmVersion, strFilePath, true);

                    bool Cancelfolder = false;
                    //Перебор всех объектов и их сохраннение
                    for (int i = 0; i < treeViewObject.Nodes.Count; i++)
                    {
                        if (!Cancelfolder)
                        {
                            if (objectFolder[i].ToString() != "")
                            {
                                for (int j = 0; j < treeViewObject.Nodes[i].Nodes.Count; j++)
                                {
                                    doc.Load(PathEXE + "\\Версии ЭНКМ\\Edit\\" + treeViewObject.Nodes[i].Nodes[j].Name +
                                             "%" + i + "%" + j + "edit" + ".enkm");
                                    doc["enkmConfig"].Attributes["DateVer"].Value =
                                        string.Format("{0}.{1}.{2}", DateTime.Now.Day.ToString().PadLeft(2, '0'),
                                            DateTime.Now.Month.ToString().PadLeft(2, '0'),
                                            DateTime.Now.Year.ToString().PadLeft(4, '0'));
                                    if (objectFolder[i] != "")
                                        doc.Save(objectFolder[i] + "\\" + treeViewObject.Nodes[i].Nodes[j].Text +
                                                 ".enkm");
                                    else
                                        doc.Save(PathEXE + "\\Версии ЭНКМ\\Edit\\" + treeViewObject.Nodes[i].Nodes[j].Name +
                                                 "%" + i + "%" + j + "edit" + ".enkm");
                                }
                                Cancelfolder = false;
                            }
                            else
                            {
                                folderBrowser.Description = "Выберите папку для сохранения измениний объекта: " +
                                                            treeViewObject.Nodes[i].Text;
                                folderBrowser.SelectedPath = PathEXE;
                                if (folderBrowser.ShowDialog() == DialogResult.OK &&
                                    folderBrowser.SelectedPath.Length > 0)
                                {
                                    DirectoryInfo DirInfo = new DirectoryInfo(folderBrowser.SelectedPath + "\\" +
                                                                              treeViewObject.Nodes[i].Text);
                                    if (!DirInfo.Exists)
                                        DirInfo.Create();
                                    for (int j = 0; j < treeViewObject.Nodes[i].Nodes.Count; j++)
                                    {
                                        doc.Load(PathEXE + "\\Версии ЭНКМ\\Edit\\" +
                                                 treeViewObject.Nodes[i].Nodes[j].Name + "%" + i + "%" + j +
                                                 "edit" + ".enkm");
                                        doc["enkmConfig"].Attributes["DateVer"].Value =
                                            string.Format("{0}.{1}.{2}",
                                                DateTime.Now.Day.ToString().PadLeft(2, '0'),
                                                DateTime.Now.Month.ToString().PadLeft(2, '0'),
                                                DateTime.Now.Year.ToString().PadLeft(4, '0'));
                                        doc.Save(folderBrowser.SelectedPath + "\\" + treeViewObject.Nodes[i].Text +
                                                 "\\" + treeViewObject.Nodes[i].Nodes[j].Text + ".enkm");
                                    }
                                    objectFolder.RemoveAt(i);
                                    objectFolder.Insert(i,
                                        folderBrowser.SelectedPath + "\\" + treeViewObject.Nodes[i].Text);
                                    treeViewObject.Nodes[i].Text =
                                        Splitt(folderBrowser.SelectedPath + "\\" + treeViewObject.Nodes[i].Text);
                                    Cancelfolder = false;
                                }
                                else
                                {
                                    Cancelfolder = true;
                                    // Returns at once, so objects after this one are not saved,
                                    // while those before it have already been written.
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Изменения не сохранены.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Returning false here keeps the form open after a failed save.
                return false;
            }            
            finally
            {
                //doc и панель - снова выделенного узла
                treeViewObject_AfterSelect(treeViewObject, new TreeViewEventArgs(treeViewObject.SelectedNode));
            }
            // Reached only when every object was saved or the tree was empty.
            return true;
        }
        /// <summary>
        /// Склеивание строк(Корневой папки и подпадок)
        /// </summary>
        /// <param name="str">Исходная строка</param>
        /// <returns>Сас заплееные строки</returns>
        private String Splitt(String str)
        {
            String s = "";
            string[] h = str.Split('\\', '/');
            // Builds a short display form of a path. With more than two segments it keeps the
            // first segment, "..." and the last two segments, normalising '/' to '\'. Example:
            // "C:\Work\Objects\Station" becomes "C:\...\Objects\Station" (22 characters).
            if (h.Length > 2)
            {
                s += h[0] + "\\";
                s = s + "...";
                for (int i = h.Length - 2; i < h.Length; i++)
                {
                    s = s + "\\" + h[i];
                }
                // Above 32 characters the middle segment is dropped too, giving first segment,
                // "..." and last segment, such as "C:\...\Station".
                if (s.Length > 32)
                {
                    s = "";
                    s = s + h[0] + "\\" + "..." + "\\" + h[h.Length - 1];
                }
            }
            else
                s = str;
            // Paths of one or two segments are returned unchanged, separators included.
            return s;
        }
        private void CreateHEX(ArrayList array_binary, String fileName) //Загрузка и создание ХЕКС файла
        {
            // Delegates writing the HEX file from the binary data to HexStructur.CreateHex.
            HexStructur operation_ = new HexStructur();
            operation_.CreateHex(array_binary, fileName);
        }
        #region Создание bin-файлов
        private ArrayList CreateBinaryEnkm1_old()
        {
            Enkm1_old hexEnkm = new Enkm1_old();
            try
            {
                byte sizeAnswer = 0;
                // Packs the version parts into decimal digit fields: id_device×10^8 +
                // ver_microprogramms×10^5 + subver_microprogramms×10^3 + ver_proshivka. Example:
                // 1, 2, 3, 4 gives 100203004. The sum exceeds the UInt32 range once id_device
                // reaches 43.
                EnkmStructur.Version v = hexStr.GetVersion(doc["enkmConfig"].Attributes["enkmVersion"].Value);
                hexEnkm.ver_proshivka =
                    Convert.ToUInt32(v.id_device)*100000000 + Convert.ToUInt32(v.ver_microprogramms)*100000 +
                    Convert.ToUInt32(v.subver_microprogramms)*1000 + Convert.ToUInt32(v.ver_proshivka);
                // Packs the current day, month and year as the decimal digits DDMMYYYY, with no
                // leading zero for days below 10.
                hexEnkm.data_proshivka =
                    Convert.ToUInt32(DateTime.Now.Day*1000000 + DateTime.Now.Month*10000 + DateTime.Now.Year);
                hexEnkm.string_of_location = doc["enkmConfig"].Attributes["commentEnkm"].Value.ToString();

                // Scans the direct children of enkmConfig by name. If a name such as "gsm" appears
                // more than once, the later node's values overwrite the earlier ones.
                for (int i1 = 0; i1 < doc["enkmConfig"].ChildNodes.Count; i1++)
                {
                    if (doc["enkmConfig"].ChildNodes[i1].Name == "common")
                    {
                        hexEnkm.long_timeout = Convert.ToUInt32(doc["enkmConfig"].ChildNodes[i1].Attributes["timeout"].Value);
                        // The channel type is taken from the cmbType combo box index rather than
                        // from doc, so the form's current selection goes into the image.
                        hexEnkm.csd_gprs.csd_gprs = Convert.ToByte(cmbType.SelectedIndex);
                        // The skvoznoiRezim attribute is read only when the firmware version part
                        // is above 2; otherwise that field keeps its default.
                        if (v.ver_proshivka > 2)
                            hexEnkm.csd_gprs.enable_skvRez_or_104 = Convert.ToByte(doc["enkmConfig"].ChildNodes[i1].Attributes["skvoznoiRezim"].Value);
                    }
                    else if (doc["enkmConfig"].ChildNodes[i1].Name == "port")
                    {
                        hexEnkm.BaudRate485 = Convert.ToUInt32(doc["enkmConfig"].ChildNodes[i1].Attributes["baudrate"].Value);
                    }
                    else if (doc["enkmConfig"].ChildNodes[i1].Name == "gsm")
                    {
                        hexEnkm.repeat_answer = Convert.ToByte(doc["enkmConfig"].ChildNodes[i1].Attributes["NumSingleAnswer"].Value);
                        hexEnkm.reset_command_ = Convert.ToByte(doc["enkmConfig"].ChildNodes[i1].Attributes["commandSend"].Value);
                        hexEnkm.BaudRateGSM = Convert.ToUInt32(doc["enkmConfig"].ChildNodes[i1].Attributes["baudrate"].Value);
                        hexEnkm.TIMEOUT_TCP_MODBUS = Convert.ToUInt32(doc["enkmConfig"].ChildNodes[i1].Attributes["time"].Value);
                        hexEnkm.numb_of_answer = Convert.ToUInt16(doc["enkmConfig"].ChildNodes[i1].Attributes["answerCount"].Value);
                        hexEnkm.numb_of_command = Convert.ToUInt16(doc["enkmConfig"].ChildNodes[i1].Attributes["commandCount"].Value);
                    }
                }
                // Answer entries are filled in document order from index 0. The counter is a byte
                // and the entries go into the fixed Answer array, so too many answer nodes end in
                // the catch below.
                sizeAnswer = 0;
                for (int i2 = 0; i2 < doc["enkmConfig"].ChildNodes.Count; i2++)
                {
                    if (doc["enkmConfig"].ChildNodes[i2].Name == "answer")
                    {
                        hexEnkm.Answer[sizeAnswer].answer_numb = Convert.ToByte(doc["enkmConfig"].ChildNodes[i2].Attributes["numb"].Value);
                        hexEnkm.Answer[sizeAnswer].answer_command = doc["enkmConfig"].ChildNodes[i2].Attributes["command"].Value;
                        hexEnkm.Answer[sizeAnswer].answer_timeout = Convert.ToUInt32(doc["enkmConfig"].ChildNodes[i2].Attributes["time"].Value);
                        hexEnkm.Answer[sizeAnswer].answer_length = Convert.ToByte(doc["enkmConfig"].ChildNodes[i2].Attributes["length"].Value);
                        hexEnkm.Answer[sizeAnswer].answer_rec = doc["enkmConfig"].ChildNodes[i2].Attributes["note"].Value;
                        sizeAnswer++;
                    }
                }
                // The same counter is reset and reused for command nodes, which fill the Command
                // array from index 0 in document order.
                sizeAnswer = 0;
                for (int i3 = 0; i3 < doc["enkmConfig"].ChildNodes.Count; i3++)
                {
                    if (doc["enkmConfig"].ChildNodes[i3].Name == "command")
                    {
                        hexEnkm.Command[sizeAnswer].command_timeout = Convert.ToUInt32(doc["enkmConfig"].ChildNodes[i3].Attributes["time"].Value);
                        hexEnkm.Command[sizeAnswer].command_length = Convert.ToByte(doc["enkmConfig"].ChildNodes[i3].Attributes["length"].Value);
                        hexEnkm.Command[sizeAnswer].command_send = doc["enkmConfig"].ChildNodes[i3].Attributes["note"].Value;
                        sizeAnswer++;
                    }
                }

            }
            catch (Exception)
            {
                // Any missing attribute, bad number or overflowing entry lands here. The cursor is
                // reset and null is returned, so callers must check for null before using the
                // result.
                Cursor = Cursors.Arrow;
                MessageBox.Show(this, "При формировании bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }
            // The image is produced only after every field has been filled without error.
            return hexEnkm.GetBin();
        }
        #endregion
    }
}
