namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Создание и настройка компонент
        /// </summary>
        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnkmConfigurator));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle173 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle174 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle175 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle176 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle177 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle178 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle179 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle180 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle181 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle182 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle183 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle184 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewNumericUpDownGridColumn172.ToolTipText = "Сдвиг время ";
            dataGridViewNumericUpDownGridColumn172.Width = 47;
            // 
            // dataGridViewNumericUpDownGridColumn173
            // 
            this.dataGridViewNumericUpDownGridColumn173.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn173.HeaderText = "Апертура абс. ";
            this.dataGridViewNumericUpDownGridColumn173.Name = "dataGridViewNumericUpDownGridColumn173";
            this.dataGridViewNumericUpDownGridColumn173.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn173.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            this.dataGridViewNumericUpDownGridColumn173.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn174
            // 
            this.dataGridViewNumericUpDownGridColumn174.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn174.HeaderText = "Апертура отн., %";
            this.dataGridViewNumericUpDownGridColumn174.Name = "dataGridViewNumericUpDownGridColumn174";
            this.dataGridViewNumericUpDownGridColumn174.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn174.ToolTipText = "Апертура относительная (проценты)";
            this.dataGridViewNumericUpDownGridColumn174.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn175
            // 
            this.dataGridViewNumericUpDownGridColumn175.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn175.HeaderText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn175.Name = "dataGridViewNumericUpDownGridColumn175";
            this.dataGridViewNumericUpDownGridColumn175.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn175.ToolTipText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn175.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn176
            // 
            this.dataGridViewNumericUpDownGridColumn176.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn176.HeaderText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn176.Name = "dataGridViewNumericUpDownGridColumn176";
            this.dataGridViewNumericUpDownGridColumn176.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn176.ToolTipText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn176.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn177
            // 
            dataGridViewCellStyle173.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle173.Format = "N0";
            this.dataGridViewNumericUpDownGridColumn177.DefaultCellStyle = dataGridViewCellStyle173;
            this.dataGridViewNumericUpDownGridColumn177.FillWeight = 113.7056F;
            this.dataGridViewNumericUpDownGridColumn177.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn177.Name = "dataGridViewNumericUpDownGridColumn177";
            this.dataGridViewNumericUpDownGridColumn177.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn177.Width = 130;
            // 
            // dataGridViewNumericUpDownGridColumn178
            // 
            dataGridViewCellStyle174.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle174.Format = "N0";
            dataGridViewCellStyle174.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn178.DefaultCellStyle = dataGridViewCellStyle174;
            this.dataGridViewNumericUpDownGridColumn178.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn178.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn178.Name = "dataGridViewNumericUpDownGridColumn178";
            this.dataGridViewNumericUpDownGridColumn178.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn178.Width = 131;
            // 
            // dataGridViewNumericUpDownGridColumn179
            // 
            this.dataGridViewNumericUpDownGridColumn179.FillWeight = 71.20609F;
            this.dataGridViewNumericUpDownGridColumn179.HeaderText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn179.MinimumWidth = 60;
            this.dataGridViewNumericUpDownGridColumn179.Name = "dataGridViewNumericUpDownGridColumn179";
            this.dataGridViewNumericUpDownGridColumn179.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn179.ToolTipText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn179.Width = 85;
            // 
            // dataGridViewNumericUpDownGridColumn180
            // 
            dataGridViewCellStyle175.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle175.Format = "N0";
            dataGridViewCellStyle175.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn180.DefaultCellStyle = dataGridViewCellStyle175;
            this.dataGridViewNumericUpDownGridColumn180.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn180.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn180.Name = "dataGridViewNumericUpDownGridColumn180";
            this.dataGridViewNumericUpDownGridColumn180.ReadOnly = true;
            this.dataGridViewNumericUpDownGridColumn180.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn180.Visible = false;
            // 
            // dataGridViewNumericUpDownGridColumn181
            // 
            this.dataGridViewNumericUpDownGridColumn181.FillWeight = 65F;
            this.dataGridViewNumericUpDownGridColumn181.HeaderText = "Время, мин";
            this.dataGridViewNumericUpDownGridColumn181.Name = "dataGridViewNumericUpDownGridColumn181";
            this.dataGridViewNumericUpDownGridColumn181.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn181.ToolTipText = "Время, мин";
            this.dataGridViewNumericUpDownGridColumn181.Width = 65;
            // 
            // dataGridViewNumericUpDownGridColumn182
            // 
            this.dataGridViewNumericUpDownGridColumn182.FillWeight = 46F;
            this.dataGridViewNumericUpDownGridColumn182.HeaderText = "Сдвиг время ";
            this.dataGridViewNumericUpDownGridColumn182.Name = "dataGridViewNumericUpDownGridColumn182";
            this.dataGridViewNumericUpDownGridColumn182.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn182.ToolTipText = "Сдвиг время ";
            this.dataGridViewNumericUpDownGridColumn182.Width = 47;
            // 
            // dataGridViewNumericUpDownGridColumn183
            // 
            this.dataGridViewNumericUpDownGridColumn183.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn183.HeaderText = "Апертура абс. ";
            this.dataGridViewNumericUpDownGridColumn183.Name = "dataGridViewNumericUpDownGridColumn183";
            this.dataGridViewNumericUpDownGridColumn183.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn183.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            this.dataGridViewNumericUpDownGridColumn183.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn184
            // 
            this.dataGridViewNumericUpDownGridColumn184.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn184.HeaderText = "Апертура отн., %";
            this.dataGridViewNumericUpDownGridColumn184.Name = "dataGridViewNumericUpDownGridColumn184";
            this.dataGridViewNumericUpDownGridColumn184.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn184.ToolTipText = "Апертура относительная (проценты)";
            this.dataGridViewNumericUpDownGridColumn184.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn185
            // 
            this.dataGridViewNumericUpDownGridColumn185.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn185.HeaderText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn185.Name = "dataGridViewNumericUpDownGridColumn185";
            this.dataGridViewNumericUpDownGridColumn185.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn185.ToolTipText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn185.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn186
            // 
            this.dataGridViewNumericUpDownGridColumn186.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn186.HeaderText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn186.Name = "dataGridViewNumericUpDownGridColumn186";
            this.dataGridViewNumericUpDownGridColumn186.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn186.ToolTipText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn186.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn187
            // 
            dataGridViewCellStyle176.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle176.Format = "N0";
            this.dataGridViewNumericUpDownGridColumn187.DefaultCellStyle = dataGridViewCellStyle176;
            this.dataGridViewNumericUpDownGridColumn187.FillWeight = 113.7056F;
            this.dataGridViewNumericUpDownGridColumn187.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn187.Name = "dataGridViewNumericUpDownGridColumn187";
            this.dataGridViewNumericUpDownGridColumn187.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn187.Width = 130;
            // 
            // dataGridViewNumericUpDownGridColumn188
            // 
            dataGridViewCellStyle177.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle177.Format = "N0";
            dataGridViewCellStyle177.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn188.DefaultCellStyle = dataGridViewCellStyle177;
            this.dataGridViewNumericUpDownGridColumn188.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn188.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn188.Name = "dataGridViewNumericUpDownGridColumn188";
            this.dataGridViewNumericUpDownGridColumn188.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn188.Width = 131;
            // 
            // dataGridViewNumericUpDownGridColumn189
            // 
            this.dataGridViewNumericUpDownGridColumn189.FillWeight = 71.20609F;
            this.dataGridViewNumericUpDownGridColumn189.HeaderText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn189.MinimumWidth = 60;
            this.dataGridViewNumericUpDownGridColumn189.Name = "dataGridViewNumericUpDownGridColumn189";
            this.dataGridViewNumericUpDownGridColumn189.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn189.ToolTipText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn189.Width = 85;
            // 
            // dataGridViewNumericUpDownGridColumn190
            // 
            dataGridViewCellStyle178.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle178.Format = "N0";
            dataGridViewCellStyle178.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn190.DefaultCellStyle = dataGridViewCellStyle178;
            this.dataGridViewNumericUpDownGridColumn190.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn190.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn190.Name = "dataGridViewNumericUpDownGridColumn190";
            this.dataGridViewNumericUpDownGridColumn190.ReadOnly = true;
            this.dataGridViewNumericUpDownGridColumn190.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn190.Visible = false;
            // 
            // dataGridViewNumericUpDownGridColumn191
            // 
            this.dataGridViewNumericUpDownGridColumn191.FillWeight = 65F;
            this.dataGridViewNumericUpDownGridColumn191.HeaderText = "Время, мин";
            this.dataGridViewNumericUpDownGridColumn191.Name = "dataGridViewNumericUpDownGridColumn191";
            this.dataGridViewNumericUpDownGridColumn191.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn191.ToolTipText = "Время, мин";
            this.dataGridViewNumericUpDownGridColumn191.Width = 65;
            // 
            // dataGridViewNumericUpDownGridColumn192
            // 
            this.dataGridViewNumericUpDownGridColumn192.FillWeight = 46F;
            this.dataGridViewNumericUpDownGridColumn192.HeaderText = "Сдвиг время ";
            this.dataGridViewNumericUpDownGridColumn192.Name = "dataGridViewNumericUpDownGridColumn192";
            this.dataGridViewNumericUpDownGridColumn192.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn192.ToolTipText = "Сдвиг время ";
            this.dataGridViewNumericUpDownGridColumn192.Width = 47;
            // 
            // dataGridViewNumericUpDownGridColumn193
            // 
            this.dataGridViewNumericUpDownGridColumn193.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn193.HeaderText = "Апертура абс. ";
            this.dataGridViewNumericUpDownGridColumn193.Name = "dataGridViewNumericUpDownGridColumn193";
            this.dataGridViewNumericUpDownGridColumn193.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn193.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            this.dataGridViewNumericUpDownGridColumn193.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn194
            // 
            this.dataGridViewNumericUpDownGridColumn194.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn194.HeaderText = "Апертура отн., %";
            this.dataGridViewNumericUpDownGridColumn194.Name = "dataGridViewNumericUpDownGridColumn194";
            this.dataGridViewNumericUpDownGridColumn194.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn194.ToolTipText = "Апертура относительная (проценты)";
            this.dataGridViewNumericUpDownGridColumn194.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn195
            // 
            this.dataGridViewNumericUpDownGridColumn195.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn195.HeaderText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn195.Name = "dataGridViewNumericUpDownGridColumn195";
            this.dataGridViewNumericUpDownGridColumn195.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn195.ToolTipText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn195.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn196
            // 
            this.dataGridViewNumericUpDownGridColumn196.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn196.HeaderText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn196.Name = "dataGridViewNumericUpDownGridColumn196";
            this.dataGridViewNumericUpDownGridColumn196.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn196.ToolTipText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn196.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn197
            // 
            dataGridViewCellStyle179.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle179.Format = "N0";
            this.dataGridViewNumericUpDownGridColumn197.DefaultCellStyle = dataGridViewCellStyle179;
            this.dataGridViewNumericUpDownGridColumn197.FillWeight = 113.7056F;
            this.dataGridViewNumericUpDownGridColumn197.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn197.Name = "dataGridViewNumericUpDownGridColumn197";
            this.dataGridViewNumericUpDownGridColumn197.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn197.Width = 130;
            // 
            // dataGridViewNumericUpDownGridColumn198
            // 
            dataGridViewCellStyle180.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle180.Format = "N0";
            dataGridViewCellStyle180.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn198.DefaultCellStyle = dataGridViewCellStyle180;
            this.dataGridViewNumericUpDownGridColumn198.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn198.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn198.Name = "dataGridViewNumericUpDownGridColumn198";
            this.dataGridViewNumericUpDownGridColumn198.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn198.Width = 131;
            // 
            // dataGridViewNumericUpDownGridColumn199
            // 
            this.dataGridViewNumericUpDownGridColumn199.FillWeight = 71.20609F;
            this.dataGridViewNumericUpDownGridColumn199.HeaderText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn199.MinimumWidth = 60;
            this.dataGridViewNumericUpDownGridColumn199.Name = "dataGridViewNumericUpDownGridColumn199";
            this.dataGridViewNumericUpDownGridColumn199.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn199.ToolTipText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn199.Width = 85;
            // 
            // dataGridViewNumericUpDownGridColumn200
            // 
            dataGridViewCellStyle181.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle181.Format = "N0";
            dataGridViewCellStyle181.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn200.DefaultCellStyle = dataGridViewCellStyle181;
            this.dataGridViewNumericUpDownGridColumn200.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn200.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn200.Name = "dataGridViewNumericUpDownGridColumn200";
            this.dataGridViewNumericUpDownGridColumn200.ReadOnly = true;
            this.dataGridViewNumericUpDownGridColumn200.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn200.Visible = false;
            // 
            // dataGridViewNumericUpDownGridColumn201
            // 
            this.dataGridViewNumericUpDownGridColumn201.FillWeight = 65F;
            this.dataGridViewNumericUpDownGridColumn201.HeaderText = "Время, мин";
            this.dataGridViewNumericUpDownGridColumn201.Name = "dataGridViewNumericUpDownGridColumn201";
            this.dataGridViewNumericUpDownGridColumn201.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn201.ToolTipText = "Время, мин";
            this.dataGridViewNumericUpDownGridColumn201.Width = 65;
            // 
            // dataGridViewNumericUpDownGridColumn202
            // 
            this.dataGridViewNumericUpDownGridColumn202.FillWeight = 46F;
            this.dataGridViewNumericUpDownGridColumn202.HeaderText = "Сдвиг время ";
            this.dataGridViewNumericUpDownGridColumn202.Name = "dataGridViewNumericUpDownGridColumn202";
            this.dataGridViewNumericUpDownGridColumn202.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn202.ToolTipText = "Сдвиг время ";
            this.dataGridViewNumericUpDownGridColumn202.Width = 47;
            // 
            // dataGridViewNumericUpDownGridColumn203
            // 
            this.dataGridViewNumericUpDownGridColumn203.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn203.HeaderText = "Апертура абс. ";
            this.dataGridViewNumericUpDownGridColumn203.Name = "dataGridViewNumericUpDownGridColumn203";
            this.dataGridViewNumericUpDownGridColumn203.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn203.ToolTipText = "Апертура абсолютная (учитывается коэффициент передачи данных нижнего уровня)";
            this.dataGridViewNumericUpDownGridColumn203.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn204
            // 
            this.dataGridViewNumericUpDownGridColumn204.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn204.HeaderText = "Апертура отн., %";
            this.dataGridViewNumericUpDownGridColumn204.Name = "dataGridViewNumericUpDownGridColumn204";
            this.dataGridViewNumericUpDownGridColumn204.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn204.ToolTipText = "Апертура относительная (проценты)";
            this.dataGridViewNumericUpDownGridColumn204.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn205
            // 
            this.dataGridViewNumericUpDownGridColumn205.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn205.HeaderText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn205.Name = "dataGridViewNumericUpDownGridColumn205";
            this.dataGridViewNumericUpDownGridColumn205.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn205.ToolTipText = "Макс. предел";
            this.dataGridViewNumericUpDownGridColumn205.Width = 72;
            // 
            // dataGridViewNumericUpDownGridColumn206
            // 
            this.dataGridViewNumericUpDownGridColumn206.FillWeight = 72F;
            this.dataGridViewNumericUpDownGridColumn206.HeaderText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn206.Name = "dataGridViewNumericUpDownGridColumn206";
            this.dataGridViewNumericUpDownGridColumn206.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn206.ToolTipText = "Мин. предел";
            this.dataGridViewNumericUpDownGridColumn206.Width = 73;
            // 
            // dataGridViewNumericUpDownGridColumn207
            // 
            dataGridViewCellStyle182.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle182.Format = "N0";
            this.dataGridViewNumericUpDownGridColumn207.DefaultCellStyle = dataGridViewCellStyle182;
            this.dataGridViewNumericUpDownGridColumn207.FillWeight = 113.7056F;
            this.dataGridViewNumericUpDownGridColumn207.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn207.Name = "dataGridViewNumericUpDownGridColumn207";
            this.dataGridViewNumericUpDownGridColumn207.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn207.Width = 130;
            // 
            // dataGridViewNumericUpDownGridColumn208
            // 
            dataGridViewCellStyle183.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle183.Format = "N0";
            dataGridViewCellStyle183.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn208.DefaultCellStyle = dataGridViewCellStyle183;
            this.dataGridViewNumericUpDownGridColumn208.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn208.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn208.Name = "dataGridViewNumericUpDownGridColumn208";
            this.dataGridViewNumericUpDownGridColumn208.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn208.Width = 131;
            // 
            // dataGridViewNumericUpDownGridColumn209
            // 
            this.dataGridViewNumericUpDownGridColumn209.FillWeight = 71.20609F;
            this.dataGridViewNumericUpDownGridColumn209.HeaderText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn209.MinimumWidth = 60;
            this.dataGridViewNumericUpDownGridColumn209.Name = "dataGridViewNumericUpDownGridColumn209";
            this.dataGridViewNumericUpDownGridColumn209.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn209.ToolTipText = "Номер ответа";
            this.dataGridViewNumericUpDownGridColumn209.Width = 85;
            // 
            // dataGridViewNumericUpDownGridColumn210
            // 
            dataGridViewCellStyle184.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle184.Format = "N0";
            dataGridViewCellStyle184.NullValue = null;
            this.dataGridViewNumericUpDownGridColumn210.DefaultCellStyle = dataGridViewCellStyle184;
            this.dataGridViewNumericUpDownGridColumn210.FillWeight = 85.71429F;
            this.dataGridViewNumericUpDownGridColumn210.HeaderText = "Время исполнения, мс";
            this.dataGridViewNumericUpDownGridColumn210.Name = "dataGridViewNumericUpDownGridColumn210";
            this.dataGridViewNumericUpDownGridColumn210.ReadOnly = true;
            this.dataGridViewNumericUpDownGridColumn210.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownGridColumn210.Visible = false;
            // 
            // EnkmConfigurator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.panelPort);
            this.Controls.Add(this.panelMainEnkm2);
            this.Controls.Add(this.panelFlasher);
            this.Controls.Add(this.panelChanCommon);
            this.Controls.Add(this.panelChanSetting);
            this.Controls.Add(this.panelChanCommand);
            this.Controls.Add(this.panelChanAlgoritm);
            this.Controls.Add(this.panelChanTable);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.gbPropertiesMain);
            this.Controls.Add(this.gbObjectMain);
            this.Controls.Add(this.treeViewObject);
            this.Controls.Add(this.menuStripMain);
            this.Controls.Add(this.panelMainEnkm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "EnkmConfigurator";
            this.Text = "ЭНКМ Конфигуратор";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnkmConfigurator_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EnkmConfigurator_FormClosed);
            this.Load += new System.EventHandler(this.EnkmConfigurator_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.gbObjectMain.ResumeLayout(false);
            this.gbObjectMain.PerformLayout();
            this.gbPropertiesMain.ResumeLayout(false);
            this.gbPropertiesMain.PerformLayout();
            this.gbCommonSettings.ResumeLayout(false);
            this.gbCommonSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).EndInit();
            this.panelCommonEnkm2.ResumeLayout(false);
            this.gbCommonSettingsEnkm2.ResumeLayout(false);
            this.gbCommonSettingsEnkm2.PerformLayout();
            this.gb104Protocol.ResumeLayout(false);
            this.gb104Protocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud104ProtocolNumbrOfUnconMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud104ProtocolMaxNumbrOfMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud104ProtocolTimer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud104ProtocolTimer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud104ProtocolTimer1)).EndInit();
            this.gbTcpSettings.ResumeLayout(false);
            this.gbTcpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortsRangeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortsRangeFrom)).EndInit();
            this.panelAutorization.ResumeLayout(false);
            this.gbAutorization.ResumeLayout(false);
            this.gbAutorization.PerformLayout();
            this.gbTimeZoneSettingsEnkm2.ResumeLayout(false);
            this.gbTimeZoneSettingsEnkm2.PerformLayout();
            this.panelRing.ResumeLayout(false);
            this.panelRing.PerformLayout();
            this.panelRingProperties.ResumeLayout(false);
            this.panelRingProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTuResetModem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoCarrierAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRingTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRingAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRingWaitTimeout)).EndInit();
            this.gbTimeZoneSettingsEnkm3.ResumeLayout(false);
            this.gbTimeZoneSettingsEnkm3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudShiftFromUTC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeRefreshEnkm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutEnkm2)).EndInit();
            this.panelCommon.ResumeLayout(false);
            this.gbGSMsettings.ResumeLayout(false);
            this.gbGSMsettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGSMWaitTime)).EndInit();
            this.cmsInObject.ResumeLayout(false);
            this.panelMainEnkm2.ResumeLayout(false);
            this.tabControlMainSettingsEnkm2.ResumeLayout(false);
            this.tabPageStatusSettingsEnkm3.ResumeLayout(false);
            this.gbSocketState.ResumeLayout(false);
            this.gbSocketState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitRingState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRingState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutResetWismo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSocketStateDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSocketStateClose)).EndInit();
            this.tabPageQuickSettingsEnkm3.ResumeLayout(false);
            this.tabPageQuickSettingsEnkm3.PerformLayout();
            this.gbQsSettingsServer.ResumeLayout(false);
            this.gbQsSettingsServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQsPortConnection)).EndInit();
            this.gbQsSettingsClient.ResumeLayout(false);
            this.gbQsSettingsClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQsPortClient)).EndInit();
            this.gbQsSettingOperatorConnection.ResumeLayout(false);
            this.gbQsSettingOperatorConnection.PerformLayout();
            this.tabPageCommonSettingsEnkm2.ResumeLayout(false);
            this.tabPageModemSettingsEnkm3.ResumeLayout(false);
            this.gbGSMsettingsEnkm2.ResumeLayout(false);
            this.gbGSMsettingsEnkm2.PerformLayout();
            this.gbPingSettings.ResumeLayout(false);
            this.gbPingSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingResetTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingUnanswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPingTime)).EndInit();
            this.gbGSMadditionalSettingsEnkm3.ResumeLayout(false);
            this.gbGSMadditionalSettingsEnkm3.PerformLayout();
            this.panelModemAdditionalSettings.ResumeLayout(false);
            this.panelModemAdditionalSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataTransmitState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTuWaitRingModem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataReadyState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRingTimeout_)).EndInit();
            this.gbGSMadditionalSettingsEnkm2.ResumeLayout(false);
            this.gbGSMadditionalSettingsEnkm2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandGprsOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpisokTcpClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumAnswerEnkm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGSMWaitTimeEnkm2)).EndInit();
            this.tabPageCommandSettingsEnkm2.ResumeLayout(false);
            this.panelCommandSettingsEnkm2.ResumeLayout(false);
            this.gbAnswerSettingsEnkm2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxAnswerEnkm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnswerSettingsEnkm2)).EndInit();
            this.gbCommandSettingsEnkm2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCommandEnkm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommandSettingsEnkm2)).EndInit();
            this.tabPageAnswersSettingsEnkm3.ResumeLayout(false);
            this.gbAnswersEnkm3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAnswerCountEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnswerSettingsEnkm3)).EndInit();
            this.tabPageCommandSettingsEnkm3.ResumeLayout(false);
            this.gbCommandsEnkm3.ResumeLayout(false);
            this.gbComandSettingAdditionalEnkm3.ResumeLayout(false);
            this.gbComandSettingAdditionalEnkm3.PerformLayout();
            this.gbAnswerSettingsEnkm3.ResumeLayout(false);
            this.gbAnswerSettingsEnkm3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandTimeoutToNextCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandNewStateSockets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandNewStateGPRS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandNewIndex104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandAnswerCountEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComandSettingAdditionalEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandCountToResetEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandTimeoutEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandCountEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommandSettingsEnkm3)).EndInit();
            this.tabPageMessageSettingsEnkm3.ResumeLayout(false);
            this.gbMessagesEnkm3.ResumeLayout(false);
            this.gbMessageSettingsEnkm3.ResumeLayout(false);
            this.gbMessageSettingsEnkm3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMessageTimeoutEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMessageNewStateSocketsEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMessageNewStateGPRSEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMessageNewState104ProtocolEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMessagesCountEnkm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessagesSettingsEnkm3)).EndInit();
            this.tabPageGroupSettingsEnkm2.ResumeLayout(false);
            this.panelGroupSettingsEnkm2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupSettingsEnkm2)).EndInit();
            this.tabPageInternalMeasurement.ResumeLayout(false);
            this.tabPageInternalMeasurement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalRetransmitTimeTI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalRetransmitTimeTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalRelativeDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalAbsoluteDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalCoeffCurrent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalCoeffCurrent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalAddressCurrent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalAddressCurrent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalAddressTs4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalAddressTs3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalAddressTs2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInternalAddressTs1)).EndInit();
            this.panelPort.ResumeLayout(false);
            this.gbPortPolling.ResumeLayout(false);
            this.gbPortPolling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListDeviceInPort)).EndInit();
            this.tabControlPortEnkm2.ResumeLayout(false);
            this.tabPagePortSettingsEnkm2.ResumeLayout(false);
            this.gbPortAdressing.ResumeLayout(false);
            this.gbPortAdressing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortStartAdrDevice)).EndInit();
            this.gbPortFiltrSettings.ResumeLayout(false);
            this.gbPortFiltrSettings.PerformLayout();
            this.gbPortParametrs.ResumeLayout(false);
            this.gbPortParametrs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortAmountDevice)).EndInit();
            this.tabPageDeviceSettingEnkm2.ResumeLayout(false);
            this.tabPageDeviceSettingEnkm2.PerformLayout();
            this.gbEncoding.ResumeLayout(false);
            this.gbEncoding.PerformLayout();
            this.panelModbusAddress.ResumeLayout(false);
            this.panelModbusAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudModbusStartAddressTS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudModbusStartAddress)).EndInit();
            this.panelA1800Synch.ResumeLayout(false);
            this.panelA1800Synch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortSettingDevice)).EndInit();
            this.panelMainEnkm.ResumeLayout(false);
            this.tabControlMainSettings.ResumeLayout(false);
            this.tabPageCommonSettings.ResumeLayout(false);
            this.tabPageCommandSettings.ResumeLayout(false);
            this.panelCommandSettings.ResumeLayout(false);
            this.gbAnswerSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnswerSettings)).EndInit();
            this.gbCommandSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommandSettings)).EndInit();
            this.panelChanAlgoritm.ResumeLayout(false);
            this.panelChanAlgoritm.PerformLayout();
            this.gbChanAdaptAlg.ResumeLayout(false);
            this.gbChanPeriodAlg.ResumeLayout(false);
            this.gbChanFonScanAlg.ResumeLayout(false);
            this.panelChanCommand.ResumeLayout(false);
            this.gbChan101Command.ResumeLayout(false);
            this.gbChan101Command.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanAmountGroupFor101Command)).EndInit();
            this.gbChan100Command.ResumeLayout(false);
            this.gbChan100Command.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanAmountGroupFor100Command)).EndInit();
            this.panelChanCommon.ResumeLayout(false);
            this.gbChanExportSettings.ResumeLayout(false);
            this.panelChanTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChanTable)).EndInit();
            this.panelChanSetting.ResumeLayout(false);
            this.panelChanSetting.PerformLayout();
            this.gbChanSettingInfo3.ResumeLayout(false);
            this.gbChanSettingInfo3.PerformLayout();
            this.gbChanSettingInfo1.ResumeLayout(false);
            this.gbChanSettingInfo1.PerformLayout();
            this.gbChanSettingInfo2.ResumeLayout(false);
            this.gbChanSettingInfo4.ResumeLayout(false);
            this.gbChanSettingInfo4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChanSettingOneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChanSetting)).EndInit();
            this.cmsContextMenuInDeviceList.ResumeLayout(false);
            this.panelFlasher.ResumeLayout(false);
            this.gbFlasher.ResumeLayout(false);
            this.gbFlasher.PerformLayout();
            this.gbTcpClient.ResumeLayout(false);
            this.gbTcpClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcpClientPort)).EndInit();
            this.gbCOM.ResumeLayout(false);
            this.gbCOM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRingNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudComPortNumber)).EndInit();
            this.gbSkvozKanal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutFlasher)).EndInit();
            this.gbTcpServer.ResumeLayout(false);
            this.gbTcpServer.PerformLayout();
            this.gbTcpTunnel.ResumeLayout(false);
            this.gbTcpTunnel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcpPortTunnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTcpServerPort)).EndInit();
            this.cmsDeviceSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
