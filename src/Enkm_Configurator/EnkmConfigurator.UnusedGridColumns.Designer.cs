#region
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Enkm_Configurator {
    public partial class EnkmConfigurator : Form {

        private void InitializeComponentPart9 () {

            var dataGridViewCellStyle35 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle36 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle37 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle38 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle39 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle40 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle41 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle42 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle43 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle44 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle45 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle46 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle47 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle48 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle49 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle50 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle51 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle52 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle53 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle54 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle55 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle56 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle57 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle58 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle59 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle60 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle61 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle62 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle63 = new DataGridViewCellStyle ();
            var dataGridViewCellStyle64 = new DataGridViewCellStyle ();


            dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            dataGridViewTextBoxColumn35.ReadOnly = true;
            dataGridViewTextBoxColumn35.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn35.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn35.Visible = false;

            dataGridViewTextBoxColumn36.HeaderText = "Новое состояние GPRS";
            dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            dataGridViewTextBoxColumn36.ReadOnly = true;
            dataGridViewTextBoxColumn36.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn36.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn36.Visible = false;

            dataGridViewCellStyle35.NullValue = null;
            dataGridViewTextBoxColumn37.DefaultCellStyle = dataGridViewCellStyle35;
            dataGridViewTextBoxColumn37.HeaderText = "Новое состояние сокета";
            dataGridViewTextBoxColumn37.MinimumWidth = 20;
            dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            dataGridViewTextBoxColumn37.ReadOnly = true;
            dataGridViewTextBoxColumn37.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn37.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn37.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn37.Visible = false;

            dataGridViewTextBoxColumn38.HeaderText = "Выбранные сокеты";
            dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            dataGridViewTextBoxColumn38.ReadOnly = true;
            dataGridViewTextBoxColumn38.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn38.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn38.Visible = false;

            dataGridViewTextBoxColumn39.FillWeight = 158.4606F;
            dataGridViewTextBoxColumn39.HeaderText = "Новый индекс 104 протокола";
            dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            dataGridViewTextBoxColumn39.ReadOnly = true;
            dataGridViewTextBoxColumn39.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn39.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn39.ToolTipText = "Команда";
            dataGridViewTextBoxColumn39.Visible = false;
            dataGridViewTextBoxColumn39.Width = 175;

            dataGridViewCellStyle36.NullValue = null;
            dataGridViewTextBoxColumn40.DefaultCellStyle = dataGridViewCellStyle36;
            dataGridViewTextBoxColumn40.FillWeight = 107.7199F;
            dataGridViewTextBoxColumn40.HeaderText = "ID";
            dataGridViewTextBoxColumn40.MinimumWidth = 20;
            dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            dataGridViewTextBoxColumn40.ReadOnly = true;
            dataGridViewTextBoxColumn40.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn40.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn40.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn40.Visible = false;
            dataGridViewTextBoxColumn40.Width = 118;

            dataGridViewTextBoxColumn41.FillWeight = 94.52944F;
            dataGridViewTextBoxColumn41.HeaderText = "Длина";
            dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            dataGridViewTextBoxColumn41.ReadOnly = true;
            dataGridViewTextBoxColumn41.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn41.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn41.Visible = false;
            dataGridViewTextBoxColumn41.Width = 104;

            dataGridViewTextBoxColumn42.FillWeight = 158.4606F;
            dataGridViewTextBoxColumn42.HeaderText = "Команда";
            dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            dataGridViewTextBoxColumn42.ReadOnly = true;
            dataGridViewTextBoxColumn42.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn42.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn42.ToolTipText = "Команда";
            dataGridViewTextBoxColumn42.Visible = false;
            dataGridViewTextBoxColumn42.Width = 174;

            dataGridViewTextBoxColumn43.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn43.FillWeight = 107.7199F;
            dataGridViewTextBoxColumn43.HeaderText = "Описание";
            dataGridViewTextBoxColumn43.MinimumWidth = 20;
            dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            dataGridViewTextBoxColumn43.ReadOnly = true;
            dataGridViewTextBoxColumn43.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn43.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn43.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn43.Visible = false;
            dataGridViewTextBoxColumn43.Width = 119;

            dataGridViewCellStyle37.NullValue = null;
            dataGridViewTextBoxColumn44.DefaultCellStyle = dataGridViewCellStyle37;
            dataGridViewTextBoxColumn44.FillWeight = 94.52944F;
            dataGridViewTextBoxColumn44.HeaderText = "Фильтр сокетов";
            dataGridViewTextBoxColumn44.MinimumWidth = 20;
            dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
            dataGridViewTextBoxColumn44.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn44.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn44.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn44.Visible = false;
            dataGridViewTextBoxColumn44.Width = 104;

            dataGridViewTextBoxColumn45.FillWeight = 184.9003F;
            dataGridViewTextBoxColumn45.HeaderText = "Количество до ресета";
            dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            dataGridViewTextBoxColumn45.ReadOnly = true;
            dataGridViewTextBoxColumn45.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn45.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn45.Visible = false;
            dataGridViewTextBoxColumn45.Width = 293;

            dataGridViewTextBoxColumn46.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn46.FillWeight = 158.4606F;
            dataGridViewTextBoxColumn46.HeaderText = "ID";
            dataGridViewTextBoxColumn46.MinimumWidth = 20;
            dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            dataGridViewTextBoxColumn46.ReadOnly = true;
            dataGridViewTextBoxColumn46.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn46.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn46.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn46.Visible = false;
            dataGridViewTextBoxColumn46.Width = 175;

            dataGridViewCellStyle38.ForeColor = Color.DodgerBlue;
            dataGridViewCellStyle38.SelectionForeColor = Color.DodgerBlue;
            dataGridViewTextBoxColumn47.DefaultCellStyle = dataGridViewCellStyle38;
            dataGridViewTextBoxColumn47.FillWeight = 107.7199F;
            dataGridViewTextBoxColumn47.HeaderText = "Длина";
            dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            dataGridViewTextBoxColumn47.ReadOnly = true;
            dataGridViewTextBoxColumn47.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn47.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn47.Visible = false;
            dataGridViewTextBoxColumn47.Width = 118;

            dataGridViewTextBoxColumn48.FillWeight = 184.9003F;
            dataGridViewTextBoxColumn48.HeaderText = "Сообщение";
            dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            dataGridViewTextBoxColumn48.ReadOnly = true;
            dataGridViewTextBoxColumn48.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn48.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn48.Visible = false;
            dataGridViewTextBoxColumn48.Width = 294;

            dataGridViewTextBoxColumn49.FillWeight = 65.39724F;
            dataGridViewTextBoxColumn49.HeaderText = "Фильтр сокетов";
            dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            dataGridViewTextBoxColumn49.ReadOnly = true;
            dataGridViewTextBoxColumn49.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn49.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn49.Visible = false;
            dataGridViewTextBoxColumn49.Width = 104;

            dataGridViewCellStyle39.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle39.Format = "N0";
            dataGridViewCellStyle39.NullValue = null;
            dataGridViewNumericUpDownGridColumn10.DefaultCellStyle = dataGridViewCellStyle39;
            dataGridViewNumericUpDownGridColumn10.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn10.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn10.Name = "dataGridViewNumericUpDownGridColumn10";
            dataGridViewNumericUpDownGridColumn10.ReadOnly = true;
            dataGridViewNumericUpDownGridColumn10.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn10.Visible = false;


            dataGridViewTextBoxColumn50.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewTextBoxColumn50.HeaderText = "GPRS состояние";
            dataGridViewTextBoxColumn50.MinimumWidth = 20;
            dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            dataGridViewTextBoxColumn50.ReadOnly = true;
            dataGridViewTextBoxColumn50.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn50.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn50.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn50.Visible = false;

            dataGridViewTextBoxColumn51.HeaderText = "Состояние сокетов";
            dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            dataGridViewTextBoxColumn51.ReadOnly = true;
            dataGridViewTextBoxColumn51.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn51.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn51.Visible = false;

            dataGridViewTextBoxColumn52.FillWeight = 184.9003F;
            dataGridViewTextBoxColumn52.HeaderText = "Сокеты";
            dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            dataGridViewTextBoxColumn52.ReadOnly = true;
            dataGridViewTextBoxColumn52.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn52.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn52.Visible = false;
            dataGridViewTextBoxColumn52.Width = 293;

            dataGridViewTextBoxColumn53.FillWeight = 65.39724F;
            dataGridViewTextBoxColumn53.HeaderText = "Индекс 104 протокола";
            dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
            dataGridViewTextBoxColumn53.ReadOnly = true;
            dataGridViewTextBoxColumn53.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn53.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn53.Visible = false;
            dataGridViewTextBoxColumn53.Width = 103;

            dataGridViewTextBoxColumn54.HeaderText = "Таймаут";
            dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            dataGridViewTextBoxColumn54.ReadOnly = true;
            dataGridViewTextBoxColumn54.Visible = false;

            dataGridViewTextBoxColumn55.FillWeight = 20F;
            dataGridViewTextBoxColumn55.HeaderText = "ID";
            dataGridViewTextBoxColumn55.MaxInputLength = 3;
            dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            dataGridViewTextBoxColumn55.ReadOnly = true;
            dataGridViewTextBoxColumn55.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn55.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn55.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn55.Visible = false;

            dataGridViewTextBoxColumn56.FillWeight = 53.36431F;
            dataGridViewTextBoxColumn56.HeaderText = "Название";
            dataGridViewTextBoxColumn56.MaxInputLength = 100;
            dataGridViewTextBoxColumn56.MinimumWidth = 20;
            dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            dataGridViewTextBoxColumn56.ReadOnly = true;
            dataGridViewTextBoxColumn56.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn56.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn56.ToolTipText = "Название";
            dataGridViewTextBoxColumn56.Visible = false;
            dataGridViewTextBoxColumn56.Width = 149;

            dataGridViewTextBoxColumn57.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle40.BackColor = Color.Black;
            dataGridViewCellStyle40.SelectionBackColor = Color.Black;
            dataGridViewTextBoxColumn57.DefaultCellStyle = dataGridViewCellStyle40;
            dataGridViewTextBoxColumn57.FillWeight = 2F;
            dataGridViewTextBoxColumn57.HeaderText = "";
            dataGridViewTextBoxColumn57.MinimumWidth = 2;
            dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            dataGridViewTextBoxColumn57.ReadOnly = true;
            dataGridViewTextBoxColumn57.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn57.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn57.Visible = false;
            dataGridViewTextBoxColumn57.Width = 2;

            dataGridViewTextBoxColumn58.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle41.BackColor = Color.Black;
            dataGridViewCellStyle41.SelectionBackColor = Color.Black;
            dataGridViewTextBoxColumn58.DefaultCellStyle = dataGridViewCellStyle41;
            dataGridViewTextBoxColumn58.FillWeight = 2F;
            dataGridViewTextBoxColumn58.HeaderText = "";
            dataGridViewTextBoxColumn58.MinimumWidth = 2;
            dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            dataGridViewTextBoxColumn58.ReadOnly = true;
            dataGridViewTextBoxColumn58.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn58.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn58.Visible = false;
            dataGridViewTextBoxColumn58.Width = 2;

            dataGridViewCellStyle42.Format = "d";
            dataGridViewCellStyle42.NullValue = null;
            dataGridViewCellStyle42.WrapMode = DataGridViewTriState.True;
            dataGridViewTextBoxColumn59.DefaultCellStyle = dataGridViewCellStyle42;
            dataGridViewTextBoxColumn59.FillWeight = 50F;
            dataGridViewTextBoxColumn59.HeaderText = "Индекс 104 актуальность";
            dataGridViewTextBoxColumn59.MaxInputLength = 4;
            dataGridViewTextBoxColumn59.Name = "dataGridViewTextBoxColumn59";
            dataGridViewTextBoxColumn59.ReadOnly = true;
            dataGridViewTextBoxColumn59.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn59.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn59.ToolTipText = "Адрес (hex)";
            dataGridViewTextBoxColumn59.Visible = false;
            dataGridViewTextBoxColumn59.Width = 56;

            dataGridViewTextBoxColumn60.FillWeight = 60F;
            dataGridViewTextBoxColumn60.HeaderText = "Индекс 104 протокола";
            dataGridViewTextBoxColumn60.Name = "dataGridViewTextBoxColumn60";
            dataGridViewTextBoxColumn60.ReadOnly = true;
            dataGridViewTextBoxColumn60.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn60.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn60.Visible = false;
            dataGridViewTextBoxColumn60.Width = 66;

            dataGridViewCellStyle43.BackColor = SystemColors.Control;
            dataGridViewTextBoxColumn61.DefaultCellStyle = dataGridViewCellStyle43;
            dataGridViewTextBoxColumn61.FillWeight = 89.98035F;
            dataGridViewTextBoxColumn61.HeaderText = "Таймаут";
            dataGridViewTextBoxColumn61.Name = "dataGridViewTextBoxColumn61";
            dataGridViewTextBoxColumn61.ReadOnly = true;
            dataGridViewTextBoxColumn61.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn61.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn61.Visible = false;
            dataGridViewTextBoxColumn61.Width = 72;

            dataGridViewTextBoxColumn62.FillWeight = 20F;
            dataGridViewTextBoxColumn62.HeaderText = "ID";
            dataGridViewTextBoxColumn62.MaxInputLength = 3;
            dataGridViewTextBoxColumn62.Name = "dataGridViewTextBoxColumn62";
            dataGridViewTextBoxColumn62.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn62.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn62.ToolTipText = "Идентификатор";
            dataGridViewTextBoxColumn62.Visible = false;

            dataGridViewCellStyle44.BackColor = SystemColors.ControlLight;
            dataGridViewTextBoxColumn63.DefaultCellStyle = dataGridViewCellStyle44;
            dataGridViewTextBoxColumn63.FillWeight = 53.36431F;
            dataGridViewTextBoxColumn63.HeaderText = "Название";
            dataGridViewTextBoxColumn63.MaxInputLength = 100;
            dataGridViewTextBoxColumn63.MinimumWidth = 20;
            dataGridViewTextBoxColumn63.Name = "dataGridViewTextBoxColumn63";
            dataGridViewTextBoxColumn63.ReadOnly = true;
            dataGridViewTextBoxColumn63.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn63.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn63.ToolTipText = "Название";
            dataGridViewTextBoxColumn63.Width = 147;

            dataGridViewTextBoxColumn64.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle45.BackColor = Color.Black;
            dataGridViewCellStyle45.SelectionBackColor = Color.Black;
            dataGridViewTextBoxColumn64.DefaultCellStyle = dataGridViewCellStyle45;
            dataGridViewTextBoxColumn64.FillWeight = 2F;
            dataGridViewTextBoxColumn64.HeaderText = "";
            dataGridViewTextBoxColumn64.MinimumWidth = 2;
            dataGridViewTextBoxColumn64.Name = "dataGridViewTextBoxColumn64";
            dataGridViewTextBoxColumn64.ReadOnly = true;
            dataGridViewTextBoxColumn64.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn64.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn64.ToolTipText = "Вес кванта";
            dataGridViewTextBoxColumn64.Width = 2;

            dataGridViewTextBoxColumn65.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle46.BackColor = Color.Black;
            dataGridViewCellStyle46.SelectionBackColor = Color.Black;
            dataGridViewTextBoxColumn65.DefaultCellStyle = dataGridViewCellStyle46;
            dataGridViewTextBoxColumn65.FillWeight = 2F;
            dataGridViewTextBoxColumn65.HeaderText = "";
            dataGridViewTextBoxColumn65.MinimumWidth = 2;
            dataGridViewTextBoxColumn65.Name = "dataGridViewTextBoxColumn65";
            dataGridViewTextBoxColumn65.ReadOnly = true;
            dataGridViewTextBoxColumn65.Resizable = DataGridViewTriState.False;
            dataGridViewTextBoxColumn65.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn65.Visible = false;
            dataGridViewTextBoxColumn65.Width = 2;
            //
            // panelPort26_3_1
            //
            panelPort26_3_1.BackColor = Color.White;
            panelPort26_3_1.BorderStyle = BorderStyle.FixedSingle;
            panelPort26_3_1.Location = new Point (0, 0);
            panelPort26_3_1.Name = "panelPort26_3_1";
            panelPort26_3_1.Size = new Size (523, 473);
            panelPort26_3_1.TabIndex = 0;



            dataGridViewNumericUpDownGridColumn11.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn11.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn11.Name = "dataGridViewNumericUpDownGridColumn11";
            dataGridViewNumericUpDownGridColumn11.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn11.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn11.Width = 65;
            dataGridViewNumericUpDownGridColumn12.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn12.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn12.Name = "dataGridViewNumericUpDownGridColumn12";
            dataGridViewNumericUpDownGridColumn12.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn12.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn12.Width = 47;
            dataGridViewNumericUpDownGridColumn13.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn13.HeaderText = "Апертура абс. ";
            dataGridViewNumericUpDownGridColumn13.Name = "dataGridViewNumericUpDownGridColumn13";
            dataGridViewNumericUpDownGridColumn13.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn13.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            dataGridViewNumericUpDownGridColumn13.Width = 72;
            dataGridViewNumericUpDownGridColumn14.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn14.HeaderText = "Апертура отн., %";
            dataGridViewNumericUpDownGridColumn14.Name = "dataGridViewNumericUpDownGridColumn14";
            dataGridViewNumericUpDownGridColumn14.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn14.ToolTipText = "Апертура относительная (проценты)";
            dataGridViewNumericUpDownGridColumn14.Width = 73;
            dataGridViewNumericUpDownGridColumn15.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn15.HeaderText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn15.Name = "dataGridViewNumericUpDownGridColumn15";
            dataGridViewNumericUpDownGridColumn15.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn15.ToolTipText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn15.Width = 72;
            dataGridViewNumericUpDownGridColumn16.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn16.HeaderText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn16.Name = "dataGridViewNumericUpDownGridColumn16";
            dataGridViewNumericUpDownGridColumn16.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn16.ToolTipText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn16.Width = 73;

            dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle47.Format = "N0";
            dataGridViewNumericUpDownGridColumn17.DefaultCellStyle = dataGridViewCellStyle47;
            dataGridViewNumericUpDownGridColumn17.FillWeight = 113.7056F;
            dataGridViewNumericUpDownGridColumn17.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn17.Name = "dataGridViewNumericUpDownGridColumn17";
            dataGridViewNumericUpDownGridColumn17.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn17.Width = 130;

            dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle48.Format = "N0";
            dataGridViewCellStyle48.NullValue = null;
            dataGridViewNumericUpDownGridColumn18.DefaultCellStyle = dataGridViewCellStyle48;
            dataGridViewNumericUpDownGridColumn18.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn18.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn18.Name = "dataGridViewNumericUpDownGridColumn18";
            dataGridViewNumericUpDownGridColumn18.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn18.Width = 131;

            dataGridViewNumericUpDownGridColumn19.FillWeight = 71.20609F;
            dataGridViewNumericUpDownGridColumn19.HeaderText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn19.MinimumWidth = 60;
            dataGridViewNumericUpDownGridColumn19.Name = "dataGridViewNumericUpDownGridColumn19";
            dataGridViewNumericUpDownGridColumn19.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn19.ToolTipText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn19.Width = 85;

            dataGridViewCellStyle49.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle49.Format = "N0";
            dataGridViewCellStyle49.NullValue = null;
            dataGridViewNumericUpDownGridColumn20.DefaultCellStyle = dataGridViewCellStyle49;
            dataGridViewNumericUpDownGridColumn20.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn20.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn20.Name = "dataGridViewNumericUpDownGridColumn20";
            dataGridViewNumericUpDownGridColumn20.ReadOnly = true;
            dataGridViewNumericUpDownGridColumn20.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn20.Visible = false;


            dataGridViewNumericUpDownGridColumn21.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn21.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn21.Name = "dataGridViewNumericUpDownGridColumn21";
            dataGridViewNumericUpDownGridColumn21.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn21.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn21.Width = 65;
            dataGridViewNumericUpDownGridColumn22.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn22.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn22.Name = "dataGridViewNumericUpDownGridColumn22";
            dataGridViewNumericUpDownGridColumn22.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn22.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn22.Width = 47;
            dataGridViewNumericUpDownGridColumn23.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn23.HeaderText = "Апертура абс. ";
            dataGridViewNumericUpDownGridColumn23.Name = "dataGridViewNumericUpDownGridColumn23";
            dataGridViewNumericUpDownGridColumn23.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn23.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            dataGridViewNumericUpDownGridColumn23.Width = 72;
            dataGridViewNumericUpDownGridColumn24.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn24.HeaderText = "Апертура отн., %";
            dataGridViewNumericUpDownGridColumn24.Name = "dataGridViewNumericUpDownGridColumn24";
            dataGridViewNumericUpDownGridColumn24.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn24.ToolTipText = "Апертура относительная (проценты)";
            dataGridViewNumericUpDownGridColumn24.Width = 73;
            dataGridViewNumericUpDownGridColumn25.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn25.HeaderText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn25.Name = "dataGridViewNumericUpDownGridColumn25";
            dataGridViewNumericUpDownGridColumn25.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn25.ToolTipText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn25.Width = 72;
            dataGridViewNumericUpDownGridColumn26.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn26.HeaderText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn26.Name = "dataGridViewNumericUpDownGridColumn26";
            dataGridViewNumericUpDownGridColumn26.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn26.ToolTipText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn26.Width = 73;

            dataGridViewCellStyle50.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle50.Format = "N0";
            dataGridViewNumericUpDownGridColumn27.DefaultCellStyle = dataGridViewCellStyle50;
            dataGridViewNumericUpDownGridColumn27.FillWeight = 113.7056F;
            dataGridViewNumericUpDownGridColumn27.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn27.Name = "dataGridViewNumericUpDownGridColumn27";
            dataGridViewNumericUpDownGridColumn27.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn27.Width = 130;

            dataGridViewCellStyle51.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle51.Format = "N0";
            dataGridViewCellStyle51.NullValue = null;
            dataGridViewNumericUpDownGridColumn28.DefaultCellStyle = dataGridViewCellStyle51;
            dataGridViewNumericUpDownGridColumn28.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn28.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn28.Name = "dataGridViewNumericUpDownGridColumn28";
            dataGridViewNumericUpDownGridColumn28.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn28.Width = 131;

            dataGridViewNumericUpDownGridColumn29.FillWeight = 71.20609F;
            dataGridViewNumericUpDownGridColumn29.HeaderText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn29.MinimumWidth = 60;
            dataGridViewNumericUpDownGridColumn29.Name = "dataGridViewNumericUpDownGridColumn29";
            dataGridViewNumericUpDownGridColumn29.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn29.ToolTipText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn29.Width = 85;

            dataGridViewCellStyle52.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle52.Format = "N0";
            dataGridViewCellStyle52.NullValue = null;
            dataGridViewNumericUpDownGridColumn30.DefaultCellStyle = dataGridViewCellStyle52;
            dataGridViewNumericUpDownGridColumn30.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn30.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn30.Name = "dataGridViewNumericUpDownGridColumn30";
            dataGridViewNumericUpDownGridColumn30.ReadOnly = true;
            dataGridViewNumericUpDownGridColumn30.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn30.Visible = false;


            dataGridViewNumericUpDownGridColumn31.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn31.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn31.Name = "dataGridViewNumericUpDownGridColumn31";
            dataGridViewNumericUpDownGridColumn31.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn31.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn31.Width = 65;
            dataGridViewNumericUpDownGridColumn32.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn32.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn32.Name = "dataGridViewNumericUpDownGridColumn32";
            dataGridViewNumericUpDownGridColumn32.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn32.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn32.Width = 47;
            dataGridViewNumericUpDownGridColumn33.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn33.HeaderText = "Апертура абс. ";
            dataGridViewNumericUpDownGridColumn33.Name = "dataGridViewNumericUpDownGridColumn33";
            dataGridViewNumericUpDownGridColumn33.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn33.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            dataGridViewNumericUpDownGridColumn33.Width = 72;
            dataGridViewNumericUpDownGridColumn34.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn34.HeaderText = "Апертура отн., %";
            dataGridViewNumericUpDownGridColumn34.Name = "dataGridViewNumericUpDownGridColumn34";
            dataGridViewNumericUpDownGridColumn34.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn34.ToolTipText = "Апертура относительная (проценты)";
            dataGridViewNumericUpDownGridColumn34.Width = 73;
            dataGridViewNumericUpDownGridColumn35.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn35.HeaderText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn35.Name = "dataGridViewNumericUpDownGridColumn35";
            dataGridViewNumericUpDownGridColumn35.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn35.ToolTipText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn35.Width = 72;
            dataGridViewNumericUpDownGridColumn36.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn36.HeaderText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn36.Name = "dataGridViewNumericUpDownGridColumn36";
            dataGridViewNumericUpDownGridColumn36.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn36.ToolTipText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn36.Width = 73;

            dataGridViewCellStyle53.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle53.Format = "N0";
            dataGridViewNumericUpDownGridColumn37.DefaultCellStyle = dataGridViewCellStyle53;
            dataGridViewNumericUpDownGridColumn37.FillWeight = 113.7056F;
            dataGridViewNumericUpDownGridColumn37.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn37.Name = "dataGridViewNumericUpDownGridColumn37";
            dataGridViewNumericUpDownGridColumn37.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn37.Width = 130;

            dataGridViewCellStyle54.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle54.Format = "N0";
            dataGridViewCellStyle54.NullValue = null;
            dataGridViewNumericUpDownGridColumn38.DefaultCellStyle = dataGridViewCellStyle54;
            dataGridViewNumericUpDownGridColumn38.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn38.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn38.Name = "dataGridViewNumericUpDownGridColumn38";
            dataGridViewNumericUpDownGridColumn38.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn38.Width = 131;

            dataGridViewNumericUpDownGridColumn39.FillWeight = 71.20609F;
            dataGridViewNumericUpDownGridColumn39.HeaderText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn39.MinimumWidth = 60;
            dataGridViewNumericUpDownGridColumn39.Name = "dataGridViewNumericUpDownGridColumn39";
            dataGridViewNumericUpDownGridColumn39.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn39.ToolTipText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn39.Width = 85;

            dataGridViewCellStyle55.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle55.Format = "N0";
            dataGridViewCellStyle55.NullValue = null;
            dataGridViewNumericUpDownGridColumn40.DefaultCellStyle = dataGridViewCellStyle55;
            dataGridViewNumericUpDownGridColumn40.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn40.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn40.Name = "dataGridViewNumericUpDownGridColumn40";
            dataGridViewNumericUpDownGridColumn40.ReadOnly = true;
            dataGridViewNumericUpDownGridColumn40.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn40.Visible = false;





            dataGridViewNumericUpDownGridColumn41.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn41.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn41.Name = "dataGridViewNumericUpDownGridColumn41";
            dataGridViewNumericUpDownGridColumn41.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn41.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn41.Width = 65;
            dataGridViewNumericUpDownGridColumn42.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn42.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn42.Name = "dataGridViewNumericUpDownGridColumn42";
            dataGridViewNumericUpDownGridColumn42.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn42.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn42.Width = 47;
            dataGridViewNumericUpDownGridColumn43.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn43.HeaderText = "Апертура абс. ";
            dataGridViewNumericUpDownGridColumn43.Name = "dataGridViewNumericUpDownGridColumn43";
            dataGridViewNumericUpDownGridColumn43.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn43.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            dataGridViewNumericUpDownGridColumn43.Width = 72;
            dataGridViewNumericUpDownGridColumn44.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn44.HeaderText = "Апертура отн., %";
            dataGridViewNumericUpDownGridColumn44.Name = "dataGridViewNumericUpDownGridColumn44";
            dataGridViewNumericUpDownGridColumn44.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn44.ToolTipText = "Апертура относительная (проценты)";
            dataGridViewNumericUpDownGridColumn44.Width = 73;
            dataGridViewNumericUpDownGridColumn45.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn45.HeaderText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn45.Name = "dataGridViewNumericUpDownGridColumn45";
            dataGridViewNumericUpDownGridColumn45.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn45.ToolTipText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn45.Width = 72;
            dataGridViewNumericUpDownGridColumn46.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn46.HeaderText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn46.Name = "dataGridViewNumericUpDownGridColumn46";
            dataGridViewNumericUpDownGridColumn46.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn46.ToolTipText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn46.Width = 73;

            dataGridViewCellStyle56.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle56.Format = "N0";
            dataGridViewNumericUpDownGridColumn47.DefaultCellStyle = dataGridViewCellStyle56;
            dataGridViewNumericUpDownGridColumn47.FillWeight = 113.7056F;
            dataGridViewNumericUpDownGridColumn47.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn47.Name = "dataGridViewNumericUpDownGridColumn47";
            dataGridViewNumericUpDownGridColumn47.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn47.Width = 130;

            dataGridViewCellStyle57.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle57.Format = "N0";
            dataGridViewCellStyle57.NullValue = null;
            dataGridViewNumericUpDownGridColumn48.DefaultCellStyle = dataGridViewCellStyle57;
            dataGridViewNumericUpDownGridColumn48.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn48.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn48.Name = "dataGridViewNumericUpDownGridColumn48";
            dataGridViewNumericUpDownGridColumn48.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn48.Width = 131;

            dataGridViewNumericUpDownGridColumn49.FillWeight = 71.20609F;
            dataGridViewNumericUpDownGridColumn49.HeaderText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn49.MinimumWidth = 60;
            dataGridViewNumericUpDownGridColumn49.Name = "dataGridViewNumericUpDownGridColumn49";
            dataGridViewNumericUpDownGridColumn49.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn49.ToolTipText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn49.Width = 85;

            dataGridViewCellStyle58.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle58.Format = "N0";
            dataGridViewCellStyle58.NullValue = null;
            dataGridViewNumericUpDownGridColumn50.DefaultCellStyle = dataGridViewCellStyle58;
            dataGridViewNumericUpDownGridColumn50.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn50.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn50.Name = "dataGridViewNumericUpDownGridColumn50";
            dataGridViewNumericUpDownGridColumn50.ReadOnly = true;
            dataGridViewNumericUpDownGridColumn50.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn50.Visible = false;



            dataGridViewNumericUpDownGridColumn51.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn51.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn51.Name = "dataGridViewNumericUpDownGridColumn51";
            dataGridViewNumericUpDownGridColumn51.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn51.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn51.Width = 65;
            dataGridViewNumericUpDownGridColumn52.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn52.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn52.Name = "dataGridViewNumericUpDownGridColumn52";
            dataGridViewNumericUpDownGridColumn52.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn52.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn52.Width = 47;
            dataGridViewNumericUpDownGridColumn53.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn53.HeaderText = "Апертура абс. ";
            dataGridViewNumericUpDownGridColumn53.Name = "dataGridViewNumericUpDownGridColumn53";
            dataGridViewNumericUpDownGridColumn53.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn53.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            dataGridViewNumericUpDownGridColumn53.Width = 72;
            dataGridViewNumericUpDownGridColumn54.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn54.HeaderText = "Апертура отн., %";
            dataGridViewNumericUpDownGridColumn54.Name = "dataGridViewNumericUpDownGridColumn54";
            dataGridViewNumericUpDownGridColumn54.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn54.ToolTipText = "Апертура относительная (проценты)";
            dataGridViewNumericUpDownGridColumn54.Width = 73;
            dataGridViewNumericUpDownGridColumn55.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn55.HeaderText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn55.Name = "dataGridViewNumericUpDownGridColumn55";
            dataGridViewNumericUpDownGridColumn55.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn55.ToolTipText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn55.Width = 72;
            dataGridViewNumericUpDownGridColumn56.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn56.HeaderText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn56.Name = "dataGridViewNumericUpDownGridColumn56";
            dataGridViewNumericUpDownGridColumn56.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn56.ToolTipText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn56.Width = 73;

            dataGridViewCellStyle59.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle59.Format = "N0";
            dataGridViewNumericUpDownGridColumn57.DefaultCellStyle = dataGridViewCellStyle59;
            dataGridViewNumericUpDownGridColumn57.FillWeight = 113.7056F;
            dataGridViewNumericUpDownGridColumn57.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn57.Name = "dataGridViewNumericUpDownGridColumn57";
            dataGridViewNumericUpDownGridColumn57.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn57.Width = 130;

            dataGridViewCellStyle60.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle60.Format = "N0";
            dataGridViewCellStyle60.NullValue = null;
            dataGridViewNumericUpDownGridColumn58.DefaultCellStyle = dataGridViewCellStyle60;
            dataGridViewNumericUpDownGridColumn58.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn58.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn58.Name = "dataGridViewNumericUpDownGridColumn58";
            dataGridViewNumericUpDownGridColumn58.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn58.Width = 131;

            dataGridViewNumericUpDownGridColumn59.FillWeight = 71.20609F;
            dataGridViewNumericUpDownGridColumn59.HeaderText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn59.MinimumWidth = 60;
            dataGridViewNumericUpDownGridColumn59.Name = "dataGridViewNumericUpDownGridColumn59";
            dataGridViewNumericUpDownGridColumn59.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn59.ToolTipText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn59.Width = 85;

            dataGridViewCellStyle61.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle61.Format = "N0";
            dataGridViewCellStyle61.NullValue = null;
            dataGridViewNumericUpDownGridColumn60.DefaultCellStyle = dataGridViewCellStyle61;
            dataGridViewNumericUpDownGridColumn60.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn60.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn60.Name = "dataGridViewNumericUpDownGridColumn60";
            dataGridViewNumericUpDownGridColumn60.ReadOnly = true;
            dataGridViewNumericUpDownGridColumn60.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn60.Visible = false;



            dataGridViewNumericUpDownGridColumn61.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn61.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn61.Name = "dataGridViewNumericUpDownGridColumn61";
            dataGridViewNumericUpDownGridColumn61.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn61.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn61.Width = 65;
            dataGridViewNumericUpDownGridColumn62.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn62.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn62.Name = "dataGridViewNumericUpDownGridColumn62";
            dataGridViewNumericUpDownGridColumn62.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn62.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn62.Width = 47;
            dataGridViewNumericUpDownGridColumn63.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn63.HeaderText = "Апертура абс. ";
            dataGridViewNumericUpDownGridColumn63.Name = "dataGridViewNumericUpDownGridColumn63";
            dataGridViewNumericUpDownGridColumn63.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn63.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            dataGridViewNumericUpDownGridColumn63.Width = 72;
            dataGridViewNumericUpDownGridColumn64.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn64.HeaderText = "Апертура отн., %";
            dataGridViewNumericUpDownGridColumn64.Name = "dataGridViewNumericUpDownGridColumn64";
            dataGridViewNumericUpDownGridColumn64.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn64.ToolTipText = "Апертура относительная (проценты)";
            dataGridViewNumericUpDownGridColumn64.Width = 73;
            dataGridViewNumericUpDownGridColumn65.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn65.HeaderText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn65.Name = "dataGridViewNumericUpDownGridColumn65";
            dataGridViewNumericUpDownGridColumn65.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn65.ToolTipText = "Макс. предел";
            dataGridViewNumericUpDownGridColumn65.Width = 72;
            dataGridViewNumericUpDownGridColumn66.FillWeight = 72F;
            dataGridViewNumericUpDownGridColumn66.HeaderText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn66.Name = "dataGridViewNumericUpDownGridColumn66";
            dataGridViewNumericUpDownGridColumn66.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn66.ToolTipText = "Мин. предел";
            dataGridViewNumericUpDownGridColumn66.Width = 73;

            dataGridViewCellStyle62.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle62.Format = "N0";
            dataGridViewNumericUpDownGridColumn67.DefaultCellStyle = dataGridViewCellStyle62;
            dataGridViewNumericUpDownGridColumn67.FillWeight = 113.7056F;
            dataGridViewNumericUpDownGridColumn67.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn67.Name = "dataGridViewNumericUpDownGridColumn67";
            dataGridViewNumericUpDownGridColumn67.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn67.Width = 130;

            dataGridViewCellStyle63.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle63.Format = "N0";
            dataGridViewCellStyle63.NullValue = null;
            dataGridViewNumericUpDownGridColumn68.DefaultCellStyle = dataGridViewCellStyle63;
            dataGridViewNumericUpDownGridColumn68.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn68.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn68.Name = "dataGridViewNumericUpDownGridColumn68";
            dataGridViewNumericUpDownGridColumn68.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn68.Width = 131;

            dataGridViewNumericUpDownGridColumn69.FillWeight = 71.20609F;
            dataGridViewNumericUpDownGridColumn69.HeaderText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn69.MinimumWidth = 60;
            dataGridViewNumericUpDownGridColumn69.Name = "dataGridViewNumericUpDownGridColumn69";
            dataGridViewNumericUpDownGridColumn69.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn69.ToolTipText = "Номер ответа";
            dataGridViewNumericUpDownGridColumn69.Width = 85;

            dataGridViewCellStyle64.Alignment = DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle64.Format = "N0";
            dataGridViewCellStyle64.NullValue = null;
            dataGridViewNumericUpDownGridColumn70.DefaultCellStyle = dataGridViewCellStyle64;
            dataGridViewNumericUpDownGridColumn70.FillWeight = 85.71429F;
            dataGridViewNumericUpDownGridColumn70.HeaderText = "Время исполнения, мс";
            dataGridViewNumericUpDownGridColumn70.Name = "dataGridViewNumericUpDownGridColumn70";
            dataGridViewNumericUpDownGridColumn70.ReadOnly = true;
            dataGridViewNumericUpDownGridColumn70.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn70.Visible = false;



            dataGridViewNumericUpDownGridColumn71.FillWeight = 65F;
            dataGridViewNumericUpDownGridColumn71.HeaderText = "Время, мин";
            dataGridViewNumericUpDownGridColumn71.Name = "dataGridViewNumericUpDownGridColumn71";
            dataGridViewNumericUpDownGridColumn71.Resizable = DataGridViewTriState.False;
            dataGridViewNumericUpDownGridColumn71.ToolTipText = "Время, мин";
            dataGridViewNumericUpDownGridColumn71.Width = 65;
            dataGridViewNumericUpDownGridColumn72.FillWeight = 46F;
            dataGridViewNumericUpDownGridColumn72.HeaderText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn72.Name = "dataGridViewNumericUpDownGridColumn72";
            dataGridViewNumericUpDownGridColumn72.Resizable = DataGridViewTriState.False;

        }
    }
}
