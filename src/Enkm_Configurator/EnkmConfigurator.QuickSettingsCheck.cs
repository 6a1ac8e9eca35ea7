/*
 * Compares the working configuration document doc against a quick-settings template, and moves the
 * version 3.3 settings between doc and the form's controls. CheckQs walks the commands, answers,
 * programming_Wismo and messages sections node by node, in index order. When asked, it also checks
 * the quick-settings fields against values parsed from doc. QsBeforeselect uses that result to ask
 * whether to save, and otherwise may switch the template list to the user-settings entry.
 * CommonAfterselect3_3 loads doc attributes into controls and disables those whose attribute is
 * missing, and CommonBeforeselect3_3 writes back only enabled controls, so a load must precede a
 * save. Nearly every failure is caught, and in CheckQs a failure counts as a mismatch.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {
        //...................................................
        private bool CheckQs(bool beforeDeselect, string templateName)
        {
            // Any exception that escapes the section loops makes the check report a mismatch
            // (false), including a template file that fails to load and a missing section element
            // in either document.
            try
            {
                // When the template list has entries but none is chosen, the first entry is
                // selected. On an empty list the selection is left alone.
                if (cmbQuickSettihgsTemplate.Items.Count > 0 && cmbQuickSettihgsTemplate.SelectedItem == null)
                    cmbQuickSettihgsTemplate.SelectedIndex = 0;

                #region квик-версия

                #region переменные
                // str1 holds the current node's note split into pieces and str2 holds the template
                // node's note. Each branch below overwrites them before use.
                string[] str1, str2; 
                #endregion

                // With the user-settings entry, the template is doc itself, so every
                // document-to-template comparison matches and only the control checks made when
                // beforeDeselect is true can fail. Any other name loads a .templ file from the
                // templates folder under PathEXE, and a load error falls to the outer catch.
                XmlDocument doc_templQs = new XmlDocument();
                if (templateName == "Пользовательские настройки")
                    doc_templQs = doc;
                else
                    doc_templQs.Load(PathEXE + @"\Шаблоны настроек\" + templateName + ".templ");

                #region  команды

                // Nodes are paired purely by position: the template node at the same index i is
                // compared. If the template has fewer nodes, ChildNodes[i] is null, the access
                // throws and the result is false. Template nodes beyond doc's count are not
                // visited.
                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {
                    // Notes of 15 characters or fewer skip prefix recognition and are compared as
                    // whole nodes below. A command without a note attribute throws here, outside
                    // the inner try, and the outer catch returns false.
                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 15)
                    {
                        // Any exception while splitting, indexing or converting this command
                        // returns false, for example a template node lacking one of the compared
                        // attributes.
                        try
                        {
                            //создание новой сим-карты
                            if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 15) == "at+wipbr=2,6,11")
                            {
                                // Splitting on the single quote separates the fixed command text
                                // from the quoted value. For example, "at+wipbr=2,6,11,'abc'"
                                // gives "at+wipbr=2,6,11," then "abc" then "". Part 0 must match
                                // the template exactly, while part 1 is the user-editable value.
                                str1 = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                str2 = doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                // A differing fixed part means the command itself differs from the
                                // template. A note with no quote has no part 1, so the control
                                // check below throws and the result is false.
                                if (str1[0] != str2[0]) return false;
                                // The user value is checked only against the control, and only
                                // when beforeDeselect is true. With false, differing values inside
                                // the note are tolerated, because the note is never compared
                                // whole.
                                if (beforeDeselect)
                                    if ((tbQsApn.Text != str1[1])) return false;
                                // Each child of state_sockets is compared with the same-index
                                // template child by full XML text. If doc's command has no
                                // state_sockets element, the indexer yields null, the access
                                // throws and the result is false.
                                for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                                {
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml) return false;
                                }
                                // Because the note is compared only piecewise, the remaining
                                // attributes are compared one by one. Attributes not named in
                                // these four checks are not compared for this command.
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value) return false;
                            } // конец создания новой сим-карты
                            //создание нового логина
                            else if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 14) == "at+wipbr=2,6,0")
                            {
                                // Same pattern as the previous branch, with the quoted value
                                // checked against tbQsLogin.
                                str1 = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                str2 = doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                if (str1[0] != str2[0]) return false;
                                if (beforeDeselect)
                                    if ((tbQsLogin.Text != str1[1])) return false;
                                for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                                {
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml) return false;
                                }
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value) return false;
                            } // конец создания нового логина
                            //создание нового пароля
                            else if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 14) == "at+wipbr=2,6,1")
                            {
                                // The 14-character prefix tested here is also the start of the
                                // 15-character prefix tested first. That earlier test must stay
                                // ahead of this one, or those notes would be treated as this
                                // command and compared against tbQsPassword.
                                str1 = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                str2 = doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                if (str1[0] != str2[0]) return false;
                                // The password control is compared with the quoted part of the
                                // note, exactly as text.
                                if (beforeDeselect)
                                    if (tbQsPassword.Text != str1[1]) return false;
                                for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                                {
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml) return false;
                                }
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value) return false;
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value) return false;
                            } // конец создания нового пароля
                            //создание репортинга сервера 1-го и 2-го типа 
                            else if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Length > 16)
                            {
                                //новый параметр
                                if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 16) == "at+wipcreate=3,1")
                                {
                                    // This command carries its values as comma-separated fields
                                    // instead of a quoted string. For example,
                                    // "at+wipcreate=3,1,2000" gives "at+wipcreate=3", "1" and
                                    // "2000". The first two fields must match the template, and
                                    // the third is the port.
                                    str1 = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(',');
                                    str2 = doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(',');
                                    if ((str1[0] != str2[0]) ||
                                        (str1[1] != str2[1])) return false;
                                    // The port text is converted to an integer and compared with
                                    // the decimal control value. Non-numeric text throws
                                    // FormatException and the result is false.
                                    if (beforeDeselect)
                                        if (nudQsPortConnection.Value != Convert.ToInt32(str1[2])) return false;
                                    for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                                    {
                                        if (doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml) return false;
                                    }
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value) return false;
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value) return false;
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value) return false;
                                }
                                //старый параметр
                                else if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.Substring(0, 16) == "AT+WIPCREATE=2,5")
                                {
                                    // Prefix tests use ordinal comparison, so this upper-case
                                    // prefix and the lower-case one above are distinct cases. For
                                    // example, "AT+WIPCREATE=2,5,'host',80" gives fields whose
                                    // third is "'host'" and fourth is "80".
                                    str1 = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(',');
                                    str2 = doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value.ToString().Split(',');
                                    if ((str1[0] != str2[0]) ||
                                        (str1[1] != str2[1])) return false;

                                    //IP-адрес клиента
                                    if (beforeDeselect)
                                        if (tbQsIpClient.Text != str1[2].Replace("'", "")) return false;

                                    //порт клиента
                                    if (beforeDeselect)
                                        if (nudQsPortClient.Value != Convert.ToInt32(str1[3])) return false;

                                    // The state_sockets comparison and the four attribute checks
                                    // follow the same rules as in the earlier branches.
                                    for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                                    {
                                        if (doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml) return false;
                                    }
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value) return false;
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value) return false;
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value) return false;
                                }
                                //другие команды такой длины
                                else if (doc["enkmConfig"]["commands"].ChildNodes[i].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].OuterXml) return false;
                            } // конец создания репортинга сервера 1-го и 2-го типа 
                            //остальные команды
                            else
                            {
                                // Commands that matched no known prefix must equal the template
                                // node exactly, including every attribute, the note and all child
                                // content.
                                try
                                {
                                    if (doc["enkmConfig"]["commands"].ChildNodes[i].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].OuterXml) return false;
                                    for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                                    {
                                        if (doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml) return false;
                                    }
                                }
                                catch
                                {
                                    // A missing state_sockets element, or a template node missing
                                    // at this index, ends the check with false.
                                    return false;
                                }
                            } // конец остальные команды
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    //другой длины
                    else
                    {
                        // Short-note commands get the same whole-node comparison as unrecognised
                        // long ones.
                        try
                        {
                            if (doc["enkmConfig"]["commands"].ChildNodes[i].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i].OuterXml) return false;
                            for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                            {
                                if (doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml != doc_templQs["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].OuterXml) return false;
                            }
                        }
                        catch
                        {
                            // Any exception in the short-note comparison returns false.
                            return false;
                        }
                    }
                    // конец - другой длины
                }
                //конец - for
                #endregion конец команды

                #region ответы

                int count = 0;
                // count records how many recipient-parameter answers have been met so far in this
                // pass, and selects which server-address control the next one is checked against.
                for (int i = 0; i < doc["enkmConfig"]["answers"].ChildNodes.Count; i++)
                {
                    // Answers with notes of 12 characters or fewer are compared as whole nodes. A
                    // missing note attribute throws and is handled by the outer catch.
                    if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Length > 12)
                    {
                        // Errors while parsing a recognised answer return false.
                        try
                        {
                            //параметры реципиента
                            if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.Substring(0, 12) == "+WIPOPT: 2,2")
                            {
                                //в первых четырех ответах меняем айпи первого реципиента
                                switch (count)
                                {
                                    //от первого реципиента
                                    case 0:
                                        // The first answer with this prefix is checked against the
                                        // channel 1 control, the second against channel 2, and so
                                        // on up to the fourth. From the fifth on, no case matches,
                                        // so the answer is only counted. The note splits on the
                                        // single quote into fixed text and the address value.
                                        str1 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        str2 = doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        if (str1[0] != str2[0]) return false;
                                        if (beforeDeselect)
                                            if (tbQsIpServerChan1.Text != str1[1]) return false;
                                        // Apart from the note, only index_in_answer and sockets
                                        // are compared for these answers. No state_sockets
                                        // comparison is made in this section.
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value) return false;
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                        break;
                                    //от второго реципиента
                                    case 1:
                                        // Second matching answer: the address is compared with the
                                        // channel 2 control.
                                        str1 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        str2 = doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        if (str1[0] != str2[0]) return false;
                                        if (beforeDeselect)
                                            if (tbQsIpServerChan2.Text != str1[1]) return false;
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value) return false;
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                        break;
                                    //от третьего реципиента
                                    case 2:
                                        // Third matching answer: the address is compared with the
                                        // channel 3 control.
                                        str1 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        str2 = doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        if (str1[0] != str2[0]) return false;
                                        if (beforeDeselect)
                                            if (tbQsIpServerChan3.Text != str1[1]) return false;
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value) return false;
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                        break;
                                    //от четвертого реципиента
                                    case 3:
                                        // Fourth matching answer: the address is compared with the
                                        // channel 4 control.
                                        str1 = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        str2 = doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value.ToString().Split('\'');
                                        if (str1[0] != str2[0]) return false;
                                        if (beforeDeselect)
                                            if (tbQsIpServerChan4.Text != str1[1]) return false;
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value) return false;
                                        if (doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value) return false;
                                        break;
                                }
                                //конец switch(count)
                                count++;
                            }
                            //другой ответ одинакового значения
                            else
                            {
                                try
                                {
                                    // Long answers with any other prefix must equal the template
                                    // node exactly.
                                    if (doc["enkmConfig"]["answers"].ChildNodes[i].OuterXml != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].OuterXml) return false;
                                }
                                catch
                                {
                                    return false;
                                }
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    //другой ответ другого значения
                    else
                    {
                        try
                        {
                            // Short answers are compared as whole nodes, with any error counted as
                            // a mismatch.
                            if (doc["enkmConfig"]["answers"].ChildNodes[i].OuterXml != doc_templQs["enkmConfig"]["answers"].ChildNodes[i].OuterXml) return false;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
                //конец for
                #endregion ответы

                #region программирование обектов

                for (int i = 0; i < doc["enkmConfig"]["programming_Wismo"].ChildNodes.Count; i++)
                {
                    try
                    {
                        // Each programming_Wismo child must equal the template child in full. Its
                        // children's CommandNo attributes are then compared one by one.
                        if (doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].OuterXml != doc_templQs["enkmConfig"]["programming_Wismo"].ChildNodes[i].OuterXml) return false;
                        for (int j = 0; j < doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes.Count; j++)
                        {
                            // A child lacking CommandNo in either document makes the indexer yield
                            // null, so the access throws and the result is false.
                            if (doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value != doc_templQs["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value) return false;
                        }
                    }
                    catch
                    {
                        // Any error in this section ends the check with false.
                        return false;

                    }
                }
                #endregion

                #region сообщения
                // Messages are compared in full, and then their state_sockets elements. A message
                // without a state_sockets element throws here, so the check passes only if every
                // message has one.
                for (int i = 0; i < doc["enkmConfig"]["messages"].ChildNodes.Count; i++)
                {
                    try
                    {
                        if (doc["enkmConfig"]["messages"].ChildNodes[i].OuterXml != doc_templQs["enkmConfig"]["messages"].ChildNodes[i].OuterXml) return false;
                        if (doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].OuterXml != doc_templQs["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].OuterXml) return false;
                    }
                    catch
                    {
                        // Any error in the messages section returns false.
                        return false;
                    }
                }
                #endregion
                 

                #endregion квик-версия
            }
            catch
            {
                // Reached when an exception escapes the section loops. It is reported the same way
                // as a real difference.
                return false;
            }
            // True only when no section found a difference and, if requested, every quick-settings
            // control matched.
            return true;
        }
        //........................................................
        #region Версия - 3.3
        private bool CheckQs3_3(bool beforeDeselect, string templateName)
        {

            // Returns true for every input, without looking at the arguments or the document.
            return true;
        }
        #endregion
        //................................................
        private void QsBeforeselect()
        {
            // Every exception in this handler is swallowed, including a null SelectedItem, so a
            // failure leaves no prompt and no change of selection.
            try
            {
                // Passing true includes the quick-settings controls in the check. A false result
                // means either the controls or doc differ from the selected template, and the user
                // is asked whether to save the quick-settings changes.
                if (!CheckQs(true, cmbQuickSettihgsTemplate.SelectedItem.ToString()))
                    switch (MessageBox.Show("Некоторые параметры в окне быстрых настроек были изменены. Сохранить сделанные изменения?", "Конфигуратор ЭНКМ", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                                // On Yes, QsSet runs before the four Afterselect calls, which
                                // follow in this order.
                                QsSet();
                                AnswerAfterselect();
                                CommandAfterselect();
                                MessageAfterselect();
                                StatusAfterselect();
                            break;
                        case DialogResult.No:
                            // On No, the check is repeated without the controls. If doc itself no
                            // longer matches the template, the list is switched to the
                            // user-settings entry. If it does match, the selection stays and the
                            // unsaved control edits are not written.
                            if (!CheckQs(false, cmbQuickSettihgsTemplate.SelectedItem.ToString()))
                                cmbQuickSettihgsTemplate.SelectedItem = "Пользовательские настройки";
                            break;
                    }
            }
            catch
            {
            }
        }
        //................................................
        private void QsBeforeselect3_3()
        {
            try
            {
                // Calls QsSet3_3 directly, with no comparison and no prompt, and swallows any
                // error.
                QsSet3_3();
            }
            catch
            {
            }
        }
        //................................................
        #region Версия - 3.3
        private void CommonAfterselect3_3()
        {
            // DateVer is read outside any try, so a missing attribute throws to the caller and
            // none of the later controls are loaded.
            tbConfigDateEnkm2.Text = doc["enkmConfig"].Attributes["DateVer"].Value;
            cmbChanBaudRate.Items.Clear();
            // The baud list is cleared before refilling, so repeated loads do not accumulate
            // entries.
            cmbChanBaudRate.Items.AddRange(bodGSM);
            try
            {
                // A missing commentEnkm attribute makes the indexer yield null. The access throws
                // and the catch shows an empty comment.
                tbEnkm2Comment.Text = doc["enkmConfig"].Attributes["commentEnkm"].Value.ToString();
            }
            catch (Exception)
            {
                tbEnkm2Comment.Text = "";
            }
            try
            {
                // A missing user name attribute leaves the field empty.
                tbUserName.Text = doc["enkmConfig"]["common"].Attributes["user_name_string"].Value.ToString();
            }
            catch (Exception)
            {
                tbUserName.Text = "";
            }
            try
            {
                // A missing password attribute leaves the field empty.
                tbUserPassword.Text = doc["enkmConfig"]["common"].Attributes["password_string"].Value.ToString();
            }
            catch (Exception)
            {
                tbUserPassword.Text = "";
            }
            try
            {
                // The version list is rebuilt from verEnkm3_3 on every load.
                cmbConfigVerEnkm2.Items.Clear();
                for (int i = 0; i < verEnkm3_3.Count; i++)
                {
                    cmbConfigVerEnkm2.Items.Add(verEnkm3_3[i]);
                }
                cmbConfigVerEnkm2.Enabled = true;
                int Temp_s;
                Temp_s = cmbConfigVerEnkm2.FindString(doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[3]);
                cmbConfigVerEnkm2.SelectedIndex = Temp_s;
                // Index -1 clears the selection and disables the list. CommonBeforeselect3_3 then
                // leaves the stored version unchanged.
                if (Temp_s == -1)
                    cmbConfigVerEnkm2.Enabled = false;
            }
            catch (Exception)
            {
                // In this path the list stays enabled, because Enabled was already set to true
                // above.
                cmbConfigVerEnkm2.SelectedIndex = 0;
            }
            try
            {
                // A missing attribute, non-numeric text, or a value outside the control's
                // Minimum–Maximum all throw, and the control falls back to 0.
                nudTimeoutEnkm2.Value = Convert.ToInt32(doc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value);
            }
            catch (Exception)
            {
                nudTimeoutEnkm2.Value = Convert.ToUInt32(0);
            }
            try
            {
                // Stored as a number: "0" unchecks the box, any other byte value checks it, and
                // text that is not a byte leaves it unchecked.
                chbEnable104Enkm3.Checked = Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_104"].Value));
            }
            catch (Exception)
            {
                chbEnable104Enkm3.Checked = false;
            }
            try
            {
                // A missing modem element or attribute, or an out-of-range offset, gives 0.
                nudShiftFromUTC.Value = Convert.ToInt32(doc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value);
            }
            catch (Exception)
            {
                nudShiftFromUTC.Value = Convert.ToInt32(0);
            }
            try
            {
                // For each protocol104 field, a missing section or attribute, or an out-of-range
                // value, disables the control instead of setting a default. That disabled state
                // stops CommonBeforeselect3_3 from writing the field, so absent attributes are
                // never created.
                nud104ProtocolTimer1.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value);
                nud104ProtocolTimer1.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolTimer1.Enabled = false;
            }
            try
            {
                // Timer 2 follows the same enable-or-disable rule.
                nud104ProtocolTimer2.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value);
                nud104ProtocolTimer2.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolTimer2.Enabled = false;
            }
            try
            {
                // Timer 3 follows the same enable-or-disable rule.
                nud104ProtocolTimer3.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value);
                nud104ProtocolTimer3.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolTimer3.Enabled = false;
            }
            try
            {
                // The port-range start follows the same rule, and is not checked against the end.
                nudPortsRangeFrom.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value);
                nudPortsRangeFrom.Enabled = true;
            }
            catch (Exception)
            {
                nudPortsRangeFrom.Enabled = false;
            }
            try
            {
                // The port-range end follows the same rule.
                nudPortsRangeTo.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value);
                nudPortsRangeTo.Enabled = true;
            }
            catch (Exception)
            {
                nudPortsRangeTo.Enabled = false;
            }
            try
            {
                // The message limit follows the same rule.
                nud104ProtocolMaxNumbrOfMessage.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value);
                nud104ProtocolMaxNumbrOfMessage.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolMaxNumbrOfMessage.Enabled = false;
            }
            try
            {
                // The unconfirmed-message count follows the same rule.
                nud104ProtocolNumbrOfUnconMessage.Value = Convert.ToDecimal(doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value);
                nud104ProtocolNumbrOfUnconMessage.Enabled = true;
            }
            catch (Exception)
            {
                nud104ProtocolNumbrOfUnconMessage.Enabled = false;
            }
            try
            {
                // The Ethernet address text is taken as stored. The field is disabled when the
                // attribute is absent.
                tbMyIpEth.Text = doc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value;
                tbMyIpEth.Enabled = true;
            }
            catch (Exception)
            {
                tbMyIpEth.Enabled = false;
            }
            try
            {
                // Unlike the other protocol104 fields, the control stays enabled and falls back to
                // 1, and the save creates the attribute if needed.
                nudTimeRefreshEnkm2.Value = Convert.ToInt32(doc["enkmConfig"]["protocol104"].Attributes["timeRefresh"].Value);
            }
            catch (Exception)
            {
                nudTimeRefreshEnkm2.Value = Convert.ToUInt32(1);
            }
            // The quick-settings view is loaded last, after all the common fields.
            QsAfterselect3_3();
        }
        #endregion
        //................................................
        #region Версия - 3.3
        private void CommonBeforeselect3_3()
        {
            // The whole save runs in one try. Attributes written before a failure stay in doc, and
            // QsSet3_3 is skipped.
            try
            {
                // The date is written back only when tbConfigDate is enabled. The value itself
                // comes from tbConfigDateEnkm2.
                if (tbConfigDate.Enabled)
                    doc["enkmConfig"].Attributes["DateVer"].Value = tbConfigDateEnkm2.Text;

                if (cmbConfigVerEnkm2.Enabled)
                {
                    doc["enkmConfig"].Attributes["enkmVersion"].Value = doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] + "." +
                    doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[1] + "." +
                    doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[2] + "." +
                    cmbConfigVerEnkm2.Text;
                }

                try
                {
                    // A missing attribute makes the indexer yield null, so the assignment throws
                    // and the catch creates the attribute.
                    doc["enkmConfig"].Attributes["commentEnkm"].Value = tbEnkm2Comment.Text;
                }
                catch (Exception)
                {
                    // Append returns the attribute it added, so its Value can be set in the same
                    // expression.
                    XmlAttribute AttrData = doc.CreateAttribute("commentEnkm");
                    doc["enkmConfig"].Attributes.Append(AttrData).Value = tbEnkm2Comment.Text;
                }
                try
                {
                    doc["enkmConfig"]["common"].Attributes["user_name_string"].Value = tbUserName.Text;
                }
                catch (Exception)
                {
                    // Same create-on-missing rule for the user name.
                    XmlAttribute AttrData = doc.CreateAttribute("user_name_string");
                    doc["enkmConfig"]["common"].Attributes.Append(AttrData).Value = tbUserName.Text;
                }
                try
                {
                    doc["enkmConfig"]["common"].Attributes["password_string"].Value = tbUserPassword.Text;
                }
                catch (Exception)
                {
                    // Same create-on-missing rule for the password.
                    XmlAttribute AttrData = doc.CreateAttribute("password_string");
                    doc["enkmConfig"]["common"].Attributes.Append(AttrData).Value = tbUserPassword.Text;
                }
                try
                {
                    doc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value = nudTimeoutEnkm2.Value.ToString();
                }
                catch (Exception)
                {
                    // The timeout is stored as the control's decimal value in text.
                    XmlAttribute AttrData = doc.CreateAttribute("TCPtimeout");
                    doc["enkmConfig"]["common"].Attributes.Append(AttrData).Value = nudTimeoutEnkm2.Value.ToString();
                }
                try
                {
                    // The checkbox is saved as "1" or "0", which the load converts back through
                    // Convert.ToByte.
                    doc["enkmConfig"]["common"].Attributes["enable_104"].Value = Convert.ToByte(chbEnable104Enkm3.Checked).ToString();
                }
                catch (Exception)
                {
                    XmlAttribute AttrData = doc.CreateAttribute("enable_104");
                    doc["enkmConfig"]["common"].Attributes.Append(AttrData).Value = Convert.ToByte(chbEnable104Enkm3.Checked).ToString();
                }
                // If shift_from_UTC is missing, it is created in the modem section.
                doc["enkmConfig"]["modem"].SetAttribute("shift_from_UTC", nudShiftFromUTC.Value.ToString());
                // These fields are written only when enabled. Because the load disabled any
                // control whose attribute was missing, only attributes present at load time are
                // touched. If one has been removed since, the write throws to the outer catch.
                if (nud104ProtocolTimer1.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value = nud104ProtocolTimer1.Value.ToString();
                if (nud104ProtocolTimer2.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value = nud104ProtocolTimer2.Value.ToString();
                if (nud104ProtocolTimer3.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value = nud104ProtocolTimer3.Value.ToString();
                if (nudPortsRangeFrom.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value = nudPortsRangeFrom.Value.ToString();
                if (nudPortsRangeTo.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value = nudPortsRangeTo.Value.ToString();
                if (nud104ProtocolMaxNumbrOfMessage.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value = nud104ProtocolMaxNumbrOfMessage.Value.ToString();
                if (nud104ProtocolNumbrOfUnconMessage.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value = nud104ProtocolNumbrOfUnconMessage.Value.ToString();
                if (tbMyIpEth.Enabled)
                    doc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value = tbMyIpEth.Text;
                // timeRefresh is the only protocol104 attribute created here when missing. If the
                // protocol104 element itself is missing, the catch's access also throws, to the
                // outer catch.
                try
                {
                    doc["enkmConfig"]["protocol104"].Attributes["timeRefresh"].Value = nudTimeRefreshEnkm2.Value.ToString();
                }
                catch (Exception)
                {
                    XmlAttribute AttrData = doc.CreateAttribute("timeRefresh");
                    doc["enkmConfig"]["protocol104"].Attributes.Append(AttrData).Value = nudTimeRefreshEnkm2.Value.ToString();
                }
                // The quick-settings values are saved last, after the common attributes are in
                // doc.
                QsSet3_3();
            }
            catch (Exception)
            {
                string test;
                // The error text includes the selected tree node's ToString text, followed by
                // ".enkm".
                test = treeViewObject.SelectedNode.ToString();
                MessageBox.Show("Ошибка сохранения файла (общие)" + test + ".enkm");
            }
        }
        #endregion
        //................................................
    }
}
