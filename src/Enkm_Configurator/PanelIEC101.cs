using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Enkm_Configurator.Controls;

namespace Enkm_Configurator
{
    /// <summary>
    /// Port view of ENKM 26.3.1: the port's baud rate, parity and time sync, its devices and the
    /// parameter rows of the selected device. Values are kept as the XML strings, and an
    /// attribute is written only when its value was changed, so a save without edits leaves the
    /// document as it was.
    /// </summary>
    public partial class PanelIEC101 : UserControl
    {
        private XmlNode port;
        private XmlDocument doc;
        // Device row whose parameters dgvParameters shows now.
        private DataGridViewRow paramsRow;

        public PanelIEC101()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads port (a child of d's enkmConfig/ports) and remembers both for BeforeSelect. Any
        /// exception becomes a message box, as in ChannelsMain.
        /// </summary>
        public void AfterSelect(XmlNode port, XmlDocument d)
        {
            this.port = port;
            this.doc = d;
            paramsRow = null;
            dgvDevices.Rows.Clear();
            dgvParameters.Rows.Clear();
            try
            {
                // Baud rate not in the list is added, so that it is shown and saved unchanged.
                string baud = Attr(port, "baudrate");
                cmbBaudrate.Enabled = baud != null;
                if (baud != null && !cmbBaudrate.Items.Contains(baud)) cmbBaudrate.Items.Add(baud);
                cmbBaudrate.SelectedItem = baud;
                LoadFlag(chbEven, Attr(port, "Uart_485_even"));
                LoadFlag(chbSendSynh, Attr(port, "send_synh_on_port"));

                if (port["devices"] != null)
                    foreach (XmlNode dev in port["devices"].ChildNodes)
                    {
                        // The row has its device before it is added: adding it can make it current.
                        DataGridViewRow row = new DataGridViewRow();
                        row.Tag = dev;
                        row.CreateCells(dgvDevices, dgvDevices.Rows.Count, Attr(dev, "devAddress"), false, false,
                            Attr(dev, "startAddressTU"), Attr(dev, "startAddressTS"), Attr(dev, "startAddressTI"), Attr(dev, "timeout_after_receive"),
                            dev["parameters"] == null ? 0 : dev["parameters"].ChildNodes.Count);
                        dgvDevices.Rows.Add(row);
                        LoadFlag(row.Cells[colDisableOpros.Index], Attr(dev, "disable_opros"));
                        LoadFlag(row.Cells[colDisableSynh.Index], Attr(dev, "disable_synh"));
                        Stripe(row.Cells[colTU.Index], Color.Orange);
                        Stripe(row.Cells[colTS.Index], Color.Green);
                        Stripe(row.Cells[colTI.Index], Color.RoyalBlue);
                    }
                ShowParameters();
            }
            catch (Exception)
            {
                MessageBox.Show("Ошибка чтения настроек порта");
            }
        }

        /// <summary>
        /// Writes the panel back into the port remembered by AfterSelect: its devices are those of
        /// the rows, in their order. Exceptions reach the caller, which reports them
        /// (EnkmConfigurator.BeforeSelectV25_2_3.cs, beforeSelect26_3_1).
        /// </summary>
        public void BeforeSelect()
        {
            if (doc == null || port == null) return;
            dgvDevices.EndEdit();
            dgvParameters.EndEdit();
            if (cmbBaudrate.Enabled && cmbBaudrate.SelectedItem != null) Write(port, "baudrate", cmbBaudrate.SelectedItem);
            if (chbEven.Enabled) Write(port, "Uart_485_even", FlagText(chbEven.Tag, chbEven.Checked));
            if (chbSendSynh.Enabled) Write(port, "send_synh_on_port", FlagText(chbSendSynh.Tag, chbSendSynh.Checked));
            port["devices"].RemoveAll();
            foreach (DataGridViewRow row in dgvDevices.Rows)
            {
                if (row.IsNewRow) continue;
                XmlNode dev = port["devices"].AppendChild(Device(row));
                Write(dev, "devAddress", row.Cells[colAddress.Index].Value);
                Write(dev, "disable_opros", FlagText(row.Cells[colDisableOpros.Index].Tag, row.Cells[colDisableOpros.Index].Value));
                Write(dev, "disable_synh", FlagText(row.Cells[colDisableSynh.Index].Tag, row.Cells[colDisableSynh.Index].Value));
                Write(dev, "startAddressTU", row.Cells[colTU.Index].Value);
                Write(dev, "startAddressTS", row.Cells[colTS.Index].Value);
                Write(dev, "startAddressTI", row.Cells[colTI.Index].Value);
                Write(dev, "timeout_after_receive", row.Cells[colTimeout.Index].Value);
            }
            SaveParameters();
        }

        private static string Attr(XmlNode node, string name)
        {
            return node.Attributes[name] == null ? null : node.Attributes[name].Value;
        }

        /// <summary>
        /// Sets the attribute only if its text differs; an empty value (a cell of an added row
        /// left blank) writes nothing.
        /// </summary>
        private static void Write(XmlNode node, string name, object value)
        {
            string s = value == null ? "" : value.ToString();
            if (s == "") return;
            XmlAttribute a = node.Attributes[name];
            if (a == null) a = node.Attributes.Append(node.OwnerDocument.CreateAttribute(name));
            if (a.Value != s) a.Value = s;
        }

        /// <summary>
        /// Device of a device row; a row the user added gets a new device with the attributes the
        /// builder (EnkmConfigurator.ImageEnkm26_3_1.cs) reads, all "0", and an empty parameter list.
        /// </summary>
        private XmlNode Device(DataGridViewRow row)
        {
            if (row.Tag == null) row.Tag = NewNode("device", "devAddress", "disable_opros", "disable_synh", "startAddressTU", "startAddressTS", "startAddressTI", "timeout_after_receive").AppendChild(doc.CreateElement("parameters")).ParentNode;
            return (XmlNode)row.Tag;
        }

        private XmlNode NewNode(string name, params string[] attributes)
        {
            XmlNode node = doc.CreateElement(name);
            foreach (string a in attributes) node.Attributes.Append(doc.CreateAttribute(a)).Value = "0";
            return node;
        }

        // 0/1 flags: any text but "0" shows checked. A missing attribute disables the box.
        private static void LoadFlag(CheckBox chb, string value)
        {
            chb.Tag = value;
            chb.Enabled = value != null;
            chb.Checked = value != null && value != "0";
        }

        private static void LoadFlag(DataGridViewCell cell, string value)
        {
            cell.Tag = value;
            cell.Value = value != null && value != "0";
        }

        /// <summary>
        /// Text a flag saves: the loaded text while its state is unchanged, else "1" or "0". A
        /// missing attribute left unchecked gives null, which writes nothing.
        /// </summary>
        private static string FlagText(object loaded, object now)
        {
            string old = loaded as string;
            bool on = Convert.ToBoolean(now);
            if (on == (old != null && old != "0")) return old;
            return on ? "1" : "0";
        }

        private static void Stripe(DataGridViewCell cell, Color color)
        {
            ((DataGridViewIoaIedCell)cell).Color = color;
            cell.Style.ForeColor = SystemColors.ControlText;
            cell.Style.SelectionForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Saves the parameter rows shown now into their device (its parameters are those of the
        /// rows, in their order), then shows the parameters of the current device row.
        /// </summary>
        private void ShowParameters()
        {
            SaveParameters();
            dgvParameters.Rows.Clear();
            paramsRow = dgvDevices.CurrentRow;
            if (paramsRow == null && dgvDevices.Rows.Count > 0) paramsRow = dgvDevices.Rows[0];
            if (paramsRow == null || paramsRow.IsNewRow || Device(paramsRow)["parameters"] == null) return;
            foreach (XmlNode p in Device(paramsRow)["parameters"].ChildNodes)
            {
                DataGridViewRow row = dgvParameters.Rows[dgvParameters.Rows.Add(Attr(p, "numb"), Attr(p, "value"))];
                row.Tag = p;
                row.Cells[colParamValue.Index].Style.ForeColor = SystemColors.ControlText;
            }
        }

        private void SaveParameters()
        {
            if (paramsRow == null || paramsRow.IsNewRow) return;
            XmlNode list = Device(paramsRow)["parameters"];
            list.RemoveAll();
            foreach (DataGridViewRow row in dgvParameters.Rows)
            {
                if (row.IsNewRow) continue;
                if (row.Tag == null) row.Tag = NewNode("parameter", "numb", "value");
                list.AppendChild((XmlNode)row.Tag);
                Write((XmlNode)row.Tag, "numb", row.Cells[colParamNumb.Index].Value);
                Write((XmlNode)row.Tag, "value", row.Cells[colParamValue.Index].Value);
            }
        }

        private void dgvDevices_SelectionChanged(object sender, EventArgs e)
        {
            if (doc != null && dgvDevices.CurrentRow != null && dgvDevices.CurrentRow != paramsRow) ShowParameters();
        }

        /// <summary>
        /// Refuses a value the 26.3.1 builder (EnkmConfigurator.ImageEnkm26_3_1.cs) could not parse: the
        /// device address is hexadecimal, the timeout a byte, the rest 16-bit numbers.
        /// </summary>
        private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (!dgv.IsCurrentCellInEditMode || dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            string s = Convert.ToString(e.FormattedValue);
            ushort u;
            byte b;
            bool ok;
            if (dgv == dgvDevices && e.ColumnIndex == colAddress.Index)
            {
                try { Convert.ToUInt16(s, 16); ok = true; }
                catch (Exception) { ok = false; }
            }
            else if (dgv == dgvDevices && e.ColumnIndex == colTimeout.Index) ok = byte.TryParse(s, out b);
            else ok = ushort.TryParse(s, out u);
            if (!ok)
            {
                MessageBox.Show("Неверное значение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
