namespace Enkm_Configurator
{
    using System.Windows.Forms;
    using Properties;

    /// <summary>
    /// Главная форма конфигуратора.
    /// </summary>
    public partial class EnkmConfigurator
    {
        private void InitializeComponentPart10()
        {
				DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle47 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle48 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle49 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle54 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle55 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle56 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle61 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle62 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle63 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle68 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle69 = new DataGridViewCellStyle();
				DataGridViewCellStyle dataGridViewCellStyle70 = new DataGridViewCellStyle();
             		dataGridViewNumericUpDownGridColumn72.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn72.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn73
				// 
				dataGridViewNumericUpDownGridColumn73.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn73.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn73.Name = "dataGridViewNumericUpDownGridColumn73";
				dataGridViewNumericUpDownGridColumn73.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn73.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn73.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn74
				// 
				dataGridViewNumericUpDownGridColumn74.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn74.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn74.Name = "dataGridViewNumericUpDownGridColumn74";
				dataGridViewNumericUpDownGridColumn74.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn74.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn74.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn75
				// 
				dataGridViewNumericUpDownGridColumn75.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn75.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn75.Name = "dataGridViewNumericUpDownGridColumn75";
				dataGridViewNumericUpDownGridColumn75.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn75.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn75.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn76
				// 
				dataGridViewNumericUpDownGridColumn76.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn76.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn76.Name = "dataGridViewNumericUpDownGridColumn76";
				dataGridViewNumericUpDownGridColumn76.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn76.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn76.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn77
				// 
				dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle8.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn77.DefaultCellStyle = dataGridViewCellStyle8;
				this.dataGridViewNumericUpDownGridColumn77.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn77.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn77.Name = "dataGridViewNumericUpDownGridColumn77";
				this.dataGridViewNumericUpDownGridColumn77.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn77.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn78
				// 
				dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle9.Format = "N0";
				dataGridViewCellStyle9.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn78.DefaultCellStyle = dataGridViewCellStyle9;
				this.dataGridViewNumericUpDownGridColumn78.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn78.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn78.Name = "dataGridViewNumericUpDownGridColumn78";
				this.dataGridViewNumericUpDownGridColumn78.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn78.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn79
				// 
				this.dataGridViewNumericUpDownGridColumn79.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn79.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn79.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn79.Name = "dataGridViewNumericUpDownGridColumn79";
				this.dataGridViewNumericUpDownGridColumn79.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn79.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn79.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn80
				// 
				dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle10.Format = "N0";
				dataGridViewCellStyle10.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn80.DefaultCellStyle = dataGridViewCellStyle10;
				this.dataGridViewNumericUpDownGridColumn80.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn80.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn80.Name = "dataGridViewNumericUpDownGridColumn80";
				this.dataGridViewNumericUpDownGridColumn80.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn80.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn80.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn81
				// 
				this.dataGridViewNumericUpDownGridColumn81.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn81.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn81.Name = "dataGridViewNumericUpDownGridColumn81";
				this.dataGridViewNumericUpDownGridColumn81.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn81.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn81.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn82
				// 
				dataGridViewNumericUpDownGridColumn82.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn82.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn82.Name = "dataGridViewNumericUpDownGridColumn82";
				dataGridViewNumericUpDownGridColumn82.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn82.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn82.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn83
				// 
				dataGridViewNumericUpDownGridColumn83.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn83.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn83.Name = "dataGridViewNumericUpDownGridColumn83";
				dataGridViewNumericUpDownGridColumn83.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn83.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn83.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn84
				// 
				dataGridViewNumericUpDownGridColumn84.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn84.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn84.Name = "dataGridViewNumericUpDownGridColumn84";
				dataGridViewNumericUpDownGridColumn84.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn84.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn84.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn85
				// 
				dataGridViewNumericUpDownGridColumn85.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn85.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn85.Name = "dataGridViewNumericUpDownGridColumn85";
				dataGridViewNumericUpDownGridColumn85.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn85.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn85.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn86
				// 
				dataGridViewNumericUpDownGridColumn86.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn86.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn86.Name = "dataGridViewNumericUpDownGridColumn86";
				dataGridViewNumericUpDownGridColumn86.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn86.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn86.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn87
				// 
				dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle12.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn87.DefaultCellStyle = dataGridViewCellStyle12;
				this.dataGridViewNumericUpDownGridColumn87.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn87.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn87.Name = "dataGridViewNumericUpDownGridColumn87";
				this.dataGridViewNumericUpDownGridColumn87.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn87.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn88
				// 
				dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle13.Format = "N0";
				dataGridViewCellStyle13.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn88.DefaultCellStyle = dataGridViewCellStyle13;
				this.dataGridViewNumericUpDownGridColumn88.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn88.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn88.Name = "dataGridViewNumericUpDownGridColumn88";
				this.dataGridViewNumericUpDownGridColumn88.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn88.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn89
				// 
				this.dataGridViewNumericUpDownGridColumn89.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn89.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn89.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn89.Name = "dataGridViewNumericUpDownGridColumn89";
				this.dataGridViewNumericUpDownGridColumn89.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn89.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn89.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn90
				// 
				dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle14.Format = "N0";
				dataGridViewCellStyle14.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn90.DefaultCellStyle = dataGridViewCellStyle14;
				this.dataGridViewNumericUpDownGridColumn90.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn90.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn90.Name = "dataGridViewNumericUpDownGridColumn90";
				this.dataGridViewNumericUpDownGridColumn90.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn90.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn90.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn91
				// 
				this.dataGridViewNumericUpDownGridColumn91.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn91.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn91.Name = "dataGridViewNumericUpDownGridColumn91";
				this.dataGridViewNumericUpDownGridColumn91.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn91.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn91.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn92
				// 
				dataGridViewNumericUpDownGridColumn92.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn92.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn92.Name = "dataGridViewNumericUpDownGridColumn92";
				dataGridViewNumericUpDownGridColumn92.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn92.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn92.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn93
				// 
				dataGridViewNumericUpDownGridColumn93.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn93.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn93.Name = "dataGridViewNumericUpDownGridColumn93";
				dataGridViewNumericUpDownGridColumn93.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn93.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn93.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn94
				// 
				dataGridViewNumericUpDownGridColumn94.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn94.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn94.Name = "dataGridViewNumericUpDownGridColumn94";
				dataGridViewNumericUpDownGridColumn94.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn94.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn94.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn95
				// 
				dataGridViewNumericUpDownGridColumn95.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn95.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn95.Name = "dataGridViewNumericUpDownGridColumn95";
				dataGridViewNumericUpDownGridColumn95.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn95.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn95.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn96
				// 
				dataGridViewNumericUpDownGridColumn96.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn96.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn96.Name = "dataGridViewNumericUpDownGridColumn96";
				dataGridViewNumericUpDownGridColumn96.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn96.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn96.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn97
				// 
				dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle19.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn97.DefaultCellStyle = dataGridViewCellStyle19;
				this.dataGridViewNumericUpDownGridColumn97.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn97.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn97.Name = "dataGridViewNumericUpDownGridColumn97";
				this.dataGridViewNumericUpDownGridColumn97.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn97.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn98
				// 
				dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle20.Format = "N0";
				dataGridViewCellStyle20.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn98.DefaultCellStyle = dataGridViewCellStyle20;
				this.dataGridViewNumericUpDownGridColumn98.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn98.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn98.Name = "dataGridViewNumericUpDownGridColumn98";
				this.dataGridViewNumericUpDownGridColumn98.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn98.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn99
				// 
				this.dataGridViewNumericUpDownGridColumn99.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn99.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn99.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn99.Name = "dataGridViewNumericUpDownGridColumn99";
				this.dataGridViewNumericUpDownGridColumn99.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn99.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn99.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn100
				// 
				dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle21.Format = "N0";
				dataGridViewCellStyle21.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn100.DefaultCellStyle = dataGridViewCellStyle21;
				this.dataGridViewNumericUpDownGridColumn100.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn100.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn100.Name = "dataGridViewNumericUpDownGridColumn100";
				this.dataGridViewNumericUpDownGridColumn100.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn100.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn100.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn101
				// 
				this.dataGridViewNumericUpDownGridColumn101.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn101.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn101.Name = "dataGridViewNumericUpDownGridColumn101";
				this.dataGridViewNumericUpDownGridColumn101.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn101.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn101.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn102
				// 
				dataGridViewNumericUpDownGridColumn102.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn102.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn102.Name = "dataGridViewNumericUpDownGridColumn102";
				dataGridViewNumericUpDownGridColumn102.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn102.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn102.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn103
				// 
				dataGridViewNumericUpDownGridColumn103.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn103.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn103.Name = "dataGridViewNumericUpDownGridColumn103";
				dataGridViewNumericUpDownGridColumn103.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn103.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn103.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn104
				// 
				dataGridViewNumericUpDownGridColumn104.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn104.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn104.Name = "dataGridViewNumericUpDownGridColumn104";
				dataGridViewNumericUpDownGridColumn104.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn104.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn104.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn105
				// 
				dataGridViewNumericUpDownGridColumn105.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn105.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn105.Name = "dataGridViewNumericUpDownGridColumn105";
				dataGridViewNumericUpDownGridColumn105.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn105.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn105.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn106
				// 
				dataGridViewNumericUpDownGridColumn106.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn106.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn106.Name = "dataGridViewNumericUpDownGridColumn106";
				dataGridViewNumericUpDownGridColumn106.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn106.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn106.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn107
				// 
				dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle26.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn107.DefaultCellStyle = dataGridViewCellStyle26;
				this.dataGridViewNumericUpDownGridColumn107.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn107.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn107.Name = "dataGridViewNumericUpDownGridColumn107";
				this.dataGridViewNumericUpDownGridColumn107.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn107.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn108
				// 
				dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle27.Format = "N0";
				dataGridViewCellStyle27.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn108.DefaultCellStyle = dataGridViewCellStyle27;
				this.dataGridViewNumericUpDownGridColumn108.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn108.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn108.Name = "dataGridViewNumericUpDownGridColumn108";
				this.dataGridViewNumericUpDownGridColumn108.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn108.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn109
				// 
				this.dataGridViewNumericUpDownGridColumn109.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn109.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn109.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn109.Name = "dataGridViewNumericUpDownGridColumn109";
				this.dataGridViewNumericUpDownGridColumn109.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn109.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn109.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn110
				// 
				dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle28.Format = "N0";
				dataGridViewCellStyle28.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn110.DefaultCellStyle = dataGridViewCellStyle28;
				this.dataGridViewNumericUpDownGridColumn110.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn110.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn110.Name = "dataGridViewNumericUpDownGridColumn110";
				this.dataGridViewNumericUpDownGridColumn110.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn110.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn110.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn111
				// 
				this.dataGridViewNumericUpDownGridColumn111.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn111.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn111.Name = "dataGridViewNumericUpDownGridColumn111";
				this.dataGridViewNumericUpDownGridColumn111.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn111.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn111.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn112
				// 
				dataGridViewNumericUpDownGridColumn112.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn112.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn112.Name = "dataGridViewNumericUpDownGridColumn112";
				dataGridViewNumericUpDownGridColumn112.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn112.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn112.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn113
				// 
				dataGridViewNumericUpDownGridColumn113.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn113.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn113.Name = "dataGridViewNumericUpDownGridColumn113";
				dataGridViewNumericUpDownGridColumn113.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn113.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn113.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn114
				// 
				dataGridViewNumericUpDownGridColumn114.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn114.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn114.Name = "dataGridViewNumericUpDownGridColumn114";
				dataGridViewNumericUpDownGridColumn114.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn114.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn114.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn115
				// 
				dataGridViewNumericUpDownGridColumn115.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn115.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn115.Name = "dataGridViewNumericUpDownGridColumn115";
				dataGridViewNumericUpDownGridColumn115.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn115.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn115.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn116
				// 
				dataGridViewNumericUpDownGridColumn116.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn116.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn116.Name = "dataGridViewNumericUpDownGridColumn116";
				dataGridViewNumericUpDownGridColumn116.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn116.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn116.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn117
				// 
				dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle33.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn117.DefaultCellStyle = dataGridViewCellStyle33;
				this.dataGridViewNumericUpDownGridColumn117.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn117.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn117.Name = "dataGridViewNumericUpDownGridColumn117";
				this.dataGridViewNumericUpDownGridColumn117.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn117.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn118
				// 
				dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle34.Format = "N0";
				dataGridViewCellStyle34.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn118.DefaultCellStyle = dataGridViewCellStyle34;
				this.dataGridViewNumericUpDownGridColumn118.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn118.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn118.Name = "dataGridViewNumericUpDownGridColumn118";
				this.dataGridViewNumericUpDownGridColumn118.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn118.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn119
				// 
				this.dataGridViewNumericUpDownGridColumn119.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn119.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn119.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn119.Name = "dataGridViewNumericUpDownGridColumn119";
				this.dataGridViewNumericUpDownGridColumn119.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn119.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn119.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn120
				// 
				dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle35.Format = "N0";
				dataGridViewCellStyle35.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn120.DefaultCellStyle = dataGridViewCellStyle35;
				this.dataGridViewNumericUpDownGridColumn120.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn120.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn120.Name = "dataGridViewNumericUpDownGridColumn120";
				this.dataGridViewNumericUpDownGridColumn120.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn120.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn120.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn121
				// 
				this.dataGridViewNumericUpDownGridColumn121.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn121.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn121.Name = "dataGridViewNumericUpDownGridColumn121";
				this.dataGridViewNumericUpDownGridColumn121.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn121.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn121.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn122
				// 
				dataGridViewNumericUpDownGridColumn122.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn122.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn122.Name = "dataGridViewNumericUpDownGridColumn122";
				dataGridViewNumericUpDownGridColumn122.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn122.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn122.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn123
				// 
				dataGridViewNumericUpDownGridColumn123.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn123.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn123.Name = "dataGridViewNumericUpDownGridColumn123";
				dataGridViewNumericUpDownGridColumn123.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn123.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn123.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn124
				// 
				dataGridViewNumericUpDownGridColumn124.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn124.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn124.Name = "dataGridViewNumericUpDownGridColumn124";
				dataGridViewNumericUpDownGridColumn124.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn124.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn124.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn125
				// 
				dataGridViewNumericUpDownGridColumn125.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn125.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn125.Name = "dataGridViewNumericUpDownGridColumn125";
				dataGridViewNumericUpDownGridColumn125.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn125.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn125.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn126
				// 
				dataGridViewNumericUpDownGridColumn126.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn126.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn126.Name = "dataGridViewNumericUpDownGridColumn126";
				dataGridViewNumericUpDownGridColumn126.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn126.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn126.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn127
				// 
				dataGridViewCellStyle40.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle40.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn127.DefaultCellStyle = dataGridViewCellStyle40;
				this.dataGridViewNumericUpDownGridColumn127.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn127.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn127.Name = "dataGridViewNumericUpDownGridColumn127";
				this.dataGridViewNumericUpDownGridColumn127.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn127.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn128
				// 
				dataGridViewCellStyle41.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle41.Format = "N0";
				dataGridViewCellStyle41.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn128.DefaultCellStyle = dataGridViewCellStyle41;
				this.dataGridViewNumericUpDownGridColumn128.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn128.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn128.Name = "dataGridViewNumericUpDownGridColumn128";
				this.dataGridViewNumericUpDownGridColumn128.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn128.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn129
				// 
				this.dataGridViewNumericUpDownGridColumn129.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn129.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn129.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn129.Name = "dataGridViewNumericUpDownGridColumn129";
				this.dataGridViewNumericUpDownGridColumn129.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn129.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn129.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn130
				// 
				dataGridViewCellStyle42.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle42.Format = "N0";
				dataGridViewCellStyle42.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn130.DefaultCellStyle = dataGridViewCellStyle42;
				this.dataGridViewNumericUpDownGridColumn130.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn130.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn130.Name = "dataGridViewNumericUpDownGridColumn130";
				this.dataGridViewNumericUpDownGridColumn130.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn130.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn130.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn131
				// 
				this.dataGridViewNumericUpDownGridColumn131.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn131.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn131.Name = "dataGridViewNumericUpDownGridColumn131";
				this.dataGridViewNumericUpDownGridColumn131.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn131.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn131.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn132
				// 
				dataGridViewNumericUpDownGridColumn132.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn132.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn132.Name = "dataGridViewNumericUpDownGridColumn132";
				dataGridViewNumericUpDownGridColumn132.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn132.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn132.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn133
				// 
				dataGridViewNumericUpDownGridColumn133.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn133.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn133.Name = "dataGridViewNumericUpDownGridColumn133";
				dataGridViewNumericUpDownGridColumn133.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn133.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn133.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn134
				// 
				dataGridViewNumericUpDownGridColumn134.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn134.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn134.Name = "dataGridViewNumericUpDownGridColumn134";
				dataGridViewNumericUpDownGridColumn134.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn134.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn134.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn135
				// 
				dataGridViewNumericUpDownGridColumn135.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn135.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn135.Name = "dataGridViewNumericUpDownGridColumn135";
				dataGridViewNumericUpDownGridColumn135.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn135.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn135.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn136
				// 
				dataGridViewNumericUpDownGridColumn136.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn136.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn136.Name = "dataGridViewNumericUpDownGridColumn136";
				dataGridViewNumericUpDownGridColumn136.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn136.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn136.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn137
				// 
				dataGridViewCellStyle47.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle47.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn137.DefaultCellStyle = dataGridViewCellStyle47;
				this.dataGridViewNumericUpDownGridColumn137.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn137.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn137.Name = "dataGridViewNumericUpDownGridColumn137";
				this.dataGridViewNumericUpDownGridColumn137.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn137.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn138
				// 
				dataGridViewCellStyle48.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle48.Format = "N0";
				dataGridViewCellStyle48.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn138.DefaultCellStyle = dataGridViewCellStyle48;
				this.dataGridViewNumericUpDownGridColumn138.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn138.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn138.Name = "dataGridViewNumericUpDownGridColumn138";
				this.dataGridViewNumericUpDownGridColumn138.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn138.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn139
				// 
				this.dataGridViewNumericUpDownGridColumn139.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn139.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn139.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn139.Name = "dataGridViewNumericUpDownGridColumn139";
				this.dataGridViewNumericUpDownGridColumn139.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn139.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn139.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn140
				// 
				dataGridViewCellStyle49.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle49.Format = "N0";
				dataGridViewCellStyle49.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn140.DefaultCellStyle = dataGridViewCellStyle49;
				this.dataGridViewNumericUpDownGridColumn140.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn140.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn140.Name = "dataGridViewNumericUpDownGridColumn140";
				this.dataGridViewNumericUpDownGridColumn140.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn140.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn140.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn141
				// 
				this.dataGridViewNumericUpDownGridColumn141.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn141.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn141.Name = "dataGridViewNumericUpDownGridColumn141";
				this.dataGridViewNumericUpDownGridColumn141.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn141.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn141.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn142
				// 
				dataGridViewNumericUpDownGridColumn142.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn142.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn142.Name = "dataGridViewNumericUpDownGridColumn142";
				dataGridViewNumericUpDownGridColumn142.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn142.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn142.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn143
				// 
				dataGridViewNumericUpDownGridColumn143.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn143.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn143.Name = "dataGridViewNumericUpDownGridColumn143";
				dataGridViewNumericUpDownGridColumn143.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn143.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn143.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn144
				// 
				dataGridViewNumericUpDownGridColumn144.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn144.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn144.Name = "dataGridViewNumericUpDownGridColumn144";
				dataGridViewNumericUpDownGridColumn144.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn144.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn144.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn145
				// 
				dataGridViewNumericUpDownGridColumn145.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn145.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn145.Name = "dataGridViewNumericUpDownGridColumn145";
				dataGridViewNumericUpDownGridColumn145.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn145.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn145.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn146
				// 
				dataGridViewNumericUpDownGridColumn146.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn146.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn146.Name = "dataGridViewNumericUpDownGridColumn146";
				dataGridViewNumericUpDownGridColumn146.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn146.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn146.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn147
				// 
				dataGridViewCellStyle54.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle54.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn147.DefaultCellStyle = dataGridViewCellStyle54;
				this.dataGridViewNumericUpDownGridColumn147.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn147.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn147.Name = "dataGridViewNumericUpDownGridColumn147";
				this.dataGridViewNumericUpDownGridColumn147.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn147.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn148
				// 
				dataGridViewCellStyle55.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle55.Format = "N0";
				dataGridViewCellStyle55.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn148.DefaultCellStyle = dataGridViewCellStyle55;
				this.dataGridViewNumericUpDownGridColumn148.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn148.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn148.Name = "dataGridViewNumericUpDownGridColumn148";
				this.dataGridViewNumericUpDownGridColumn148.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn148.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn149
				// 
				this.dataGridViewNumericUpDownGridColumn149.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn149.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn149.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn149.Name = "dataGridViewNumericUpDownGridColumn149";
				this.dataGridViewNumericUpDownGridColumn149.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn149.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn149.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn150
				// 
				dataGridViewCellStyle56.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle56.Format = "N0";
				dataGridViewCellStyle56.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn150.DefaultCellStyle = dataGridViewCellStyle56;
				this.dataGridViewNumericUpDownGridColumn150.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn150.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn150.Name = "dataGridViewNumericUpDownGridColumn150";
				this.dataGridViewNumericUpDownGridColumn150.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn150.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn150.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn151
				// 
				this.dataGridViewNumericUpDownGridColumn151.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn151.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn151.Name = "dataGridViewNumericUpDownGridColumn151";
				this.dataGridViewNumericUpDownGridColumn151.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn151.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn151.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn152
				// 
				dataGridViewNumericUpDownGridColumn152.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn152.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn152.Name = "dataGridViewNumericUpDownGridColumn152";
				dataGridViewNumericUpDownGridColumn152.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn152.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn152.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn153
				// 
				dataGridViewNumericUpDownGridColumn153.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn153.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn153.Name = "dataGridViewNumericUpDownGridColumn153";
				dataGridViewNumericUpDownGridColumn153.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn153.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn153.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn154
				// 
				dataGridViewNumericUpDownGridColumn154.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn154.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn154.Name = "dataGridViewNumericUpDownGridColumn154";
				dataGridViewNumericUpDownGridColumn154.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn154.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn154.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn155
				// 
				dataGridViewNumericUpDownGridColumn155.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn155.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn155.Name = "dataGridViewNumericUpDownGridColumn155";
				dataGridViewNumericUpDownGridColumn155.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn155.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn155.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn156
				// 
				dataGridViewNumericUpDownGridColumn156.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn156.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn156.Name = "dataGridViewNumericUpDownGridColumn156";
				dataGridViewNumericUpDownGridColumn156.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn156.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn156.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn157
				// 
				dataGridViewCellStyle61.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle61.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn157.DefaultCellStyle = dataGridViewCellStyle61;
				this.dataGridViewNumericUpDownGridColumn157.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn157.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn157.Name = "dataGridViewNumericUpDownGridColumn157";
				this.dataGridViewNumericUpDownGridColumn157.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn157.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn158
				// 
				dataGridViewCellStyle62.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle62.Format = "N0";
				dataGridViewCellStyle62.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn158.DefaultCellStyle = dataGridViewCellStyle62;
				this.dataGridViewNumericUpDownGridColumn158.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn158.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn158.Name = "dataGridViewNumericUpDownGridColumn158";
				this.dataGridViewNumericUpDownGridColumn158.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn158.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn159
				// 
				this.dataGridViewNumericUpDownGridColumn159.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn159.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn159.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn159.Name = "dataGridViewNumericUpDownGridColumn159";
				this.dataGridViewNumericUpDownGridColumn159.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn159.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn159.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn160
				// 
				dataGridViewCellStyle63.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle63.Format = "N0";
				dataGridViewCellStyle63.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn160.DefaultCellStyle = dataGridViewCellStyle63;
				this.dataGridViewNumericUpDownGridColumn160.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn160.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn160.Name = "dataGridViewNumericUpDownGridColumn160";
				this.dataGridViewNumericUpDownGridColumn160.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn160.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn160.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn161
				// 
				this.dataGridViewNumericUpDownGridColumn161.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn161.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn161.Name = "dataGridViewNumericUpDownGridColumn161";
				this.dataGridViewNumericUpDownGridColumn161.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn161.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn161.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn162
				// 
				dataGridViewNumericUpDownGridColumn162.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn162.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn162.Name = "dataGridViewNumericUpDownGridColumn162";
				dataGridViewNumericUpDownGridColumn162.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn162.ToolTipText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn162.Width = 47;
				// 
				// dataGridViewNumericUpDownGridColumn163
				// 
				dataGridViewNumericUpDownGridColumn163.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn163.HeaderText = "Апертура абс. ";
				dataGridViewNumericUpDownGridColumn163.Name = "dataGridViewNumericUpDownGridColumn163";
				dataGridViewNumericUpDownGridColumn163.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn163.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
				dataGridViewNumericUpDownGridColumn163.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn164
				// 
				dataGridViewNumericUpDownGridColumn164.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn164.HeaderText = "Апертура отн., %";
				dataGridViewNumericUpDownGridColumn164.Name = "dataGridViewNumericUpDownGridColumn164";
				dataGridViewNumericUpDownGridColumn164.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn164.ToolTipText = "Апертура относительная (проценты)";
				dataGridViewNumericUpDownGridColumn164.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn165
				// 
				dataGridViewNumericUpDownGridColumn165.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn165.HeaderText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn165.Name = "dataGridViewNumericUpDownGridColumn165";
				dataGridViewNumericUpDownGridColumn165.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn165.ToolTipText = "Макс. предел";
				dataGridViewNumericUpDownGridColumn165.Width = 72;
				// 
				// dataGridViewNumericUpDownGridColumn166
				// 
				dataGridViewNumericUpDownGridColumn166.FillWeight = 72F;
				dataGridViewNumericUpDownGridColumn166.HeaderText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn166.Name = "dataGridViewNumericUpDownGridColumn166";
				dataGridViewNumericUpDownGridColumn166.Resizable = DataGridViewTriState.False;
				dataGridViewNumericUpDownGridColumn166.ToolTipText = "Мин. предел";
				dataGridViewNumericUpDownGridColumn166.Width = 73;
				// 
				// dataGridViewNumericUpDownGridColumn167
				// 
				dataGridViewCellStyle68.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle68.Format = "N0";
				this.dataGridViewNumericUpDownGridColumn167.DefaultCellStyle = dataGridViewCellStyle68;
				this.dataGridViewNumericUpDownGridColumn167.FillWeight = 113.7056F;
				this.dataGridViewNumericUpDownGridColumn167.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn167.Name = "dataGridViewNumericUpDownGridColumn167";
				this.dataGridViewNumericUpDownGridColumn167.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn167.Width = 130;
				// 
				// dataGridViewNumericUpDownGridColumn168
				// 
				dataGridViewCellStyle69.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle69.Format = "N0";
				dataGridViewCellStyle69.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn168.DefaultCellStyle = dataGridViewCellStyle69;
				this.dataGridViewNumericUpDownGridColumn168.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn168.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn168.Name = "dataGridViewNumericUpDownGridColumn168";
				this.dataGridViewNumericUpDownGridColumn168.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn168.Width = 131;
				// 
				// dataGridViewNumericUpDownGridColumn169
				// 
				this.dataGridViewNumericUpDownGridColumn169.FillWeight = 71.20609F;
				this.dataGridViewNumericUpDownGridColumn169.HeaderText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn169.MinimumWidth = 60;
				this.dataGridViewNumericUpDownGridColumn169.Name = "dataGridViewNumericUpDownGridColumn169";
				this.dataGridViewNumericUpDownGridColumn169.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn169.ToolTipText = "Номер ответа";
				this.dataGridViewNumericUpDownGridColumn169.Width = 85;
				// 
				// dataGridViewNumericUpDownGridColumn170
				// 
				dataGridViewCellStyle70.Alignment = DataGridViewContentAlignment.TopRight;
				dataGridViewCellStyle70.Format = "N0";
				dataGridViewCellStyle70.NullValue = null;
				this.dataGridViewNumericUpDownGridColumn170.DefaultCellStyle = dataGridViewCellStyle70;
				this.dataGridViewNumericUpDownGridColumn170.FillWeight = 85.71429F;
				this.dataGridViewNumericUpDownGridColumn170.HeaderText = "Время исполнения, мс";
				this.dataGridViewNumericUpDownGridColumn170.Name = "dataGridViewNumericUpDownGridColumn170";
				this.dataGridViewNumericUpDownGridColumn170.ReadOnly = true;
				this.dataGridViewNumericUpDownGridColumn170.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn170.Visible = false;
				// 
				// dataGridViewNumericUpDownGridColumn171
				// 
				this.dataGridViewNumericUpDownGridColumn171.FillWeight = 65F;
				this.dataGridViewNumericUpDownGridColumn171.HeaderText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn171.Name = "dataGridViewNumericUpDownGridColumn171";
				this.dataGridViewNumericUpDownGridColumn171.Resizable = DataGridViewTriState.False;
				this.dataGridViewNumericUpDownGridColumn171.ToolTipText = "Время, мин";
				this.dataGridViewNumericUpDownGridColumn171.Width = 65;
				// 
				// dataGridViewNumericUpDownGridColumn172
				// 
				dataGridViewNumericUpDownGridColumn172.FillWeight = 46F;
				dataGridViewNumericUpDownGridColumn172.HeaderText = "Сдвиг время ";
				dataGridViewNumericUpDownGridColumn172.Name = "dataGridViewNumericUpDownGridColumn172";
				dataGridViewNumericUpDownGridColumn172.Resizable = DataGridViewTriState.False;
		}
    }
}
