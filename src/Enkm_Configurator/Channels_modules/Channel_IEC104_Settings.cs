/*
 * Shows and edits the header attributes of one channel in an enkmConfig XML document. AfterSelect
 * copies the attributes of the header under channels child number chanNo into the controls, and
 * BeforeSelect writes the controls back into that same node and undoes the layout changes
 * AfterSelect made. A control whose attribute cannot be read is disabled, and BeforeSelect skips
 * every disabled control, so unreadable attributes are left untouched. The device id parsed from
 * enkmVersion decides which controls take part: id 26 uses the two background-scan checkboxes, and
 * other ids use the validity bits, the address bit widths and, on newer firmware, address
 * compression.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Enkm_Configurator.Channels_modules
{
    public partial class Channel_IEC104_Settings : UserControl
    {
        public Channel_IEC104_Settings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads channel chanNo's header attributes into the controls. Each control is read in its
        /// own try, so one bad attribute only disables that control. A missing attribute makes
        /// Attributes[...] return null, and the .Value access then throws into the same catch.
        /// </summary>
        public void AfterSelect(int chanNo, XmlDocument d)
        {
            Enkms.Structurs.HexStructur convertHEX = new Enkms.Structurs.HexStructur();
            // The version is parsed before the try, so a missing enkmVersion attribute or a
            // failure in GetVersion reaches the caller rather than the message box.
            Enkms.Structurs.EnkmStructur.Version verMicroProgramms = convertHEX.GetVersion(Convert.ToString(d["enkmConfig"].Attributes["enkmVersion"].Value));
            try
            {
                try
                {
                    // NumericUpDown throws on values outside 1..254, so an out-of-range or
                    // non-numeric chanAddress disables the field, and the field keeps its previous
                    // value.
                    nudChanAddr.Value = Convert.ToDecimal(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["chanAddress"].Value);
                    nudChanAddr.Enabled = true;
                }
                catch (Exception)
                {
                    nudChanAddr.Enabled = false;
                }

                try
                {
                    // Flags are first read as numbers: "0" gives false, and any other byte such as
                    // "1" or "2" gives true.
                    chbChanTU.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableTU"].Value));
                    chbChanTU.Enabled = true;
                }
                catch (Exception)
                {
                    // Fallback for text flags: Convert.ToBoolean accepts "True" or "False" in any
                    // case. Anything else leaves the box disabled and unchecked.
                    try
                    {
                        chbChanTU.Checked = Convert.ToBoolean(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableTU"].Value);
                        chbChanTU.Enabled = true;
                    }
                    catch (Exception)
                    {
                        chbChanTU.Enabled = false;
                        chbChanTU.Checked = false;
                    }
                }
                try
                {
                    chbChanProgrammAbility.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableProg"].Value));
                    chbChanProgrammAbility.Enabled = true;
                }
                catch (Exception)
                {
                    try
                    {
                        chbChanProgrammAbility.Checked = Convert.ToBoolean(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableProg"].Value);
                        chbChanProgrammAbility.Enabled = true;
                    }
                    catch (Exception)
                    {
                        chbChanProgrammAbility.Enabled = false;
                        chbChanProgrammAbility.Checked = false;
                    }
                }
                try
                {
                    chbChanSynhTime.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableTimesync"].Value));
                    chbChanSynhTime.Enabled = true;
                }
                catch (Exception)
                {
                    try
                    {
                        chbChanSynhTime.Checked = Convert.ToBoolean(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableTimesync"].Value);
                        chbChanSynhTime.Enabled = true;
                    }
                    catch (Exception)
                    {
                        chbChanSynhTime.Enabled = false;
                        chbChanSynhTime.Checked = false;
                    }
                }

                // Device 26 disables the addressing group. Its validity, bit-width and compression
                // controls are neither loaded here nor saved in BeforeSelect, so they keep
                // whatever the previous channel left in them.
                if (verMicroProgramms.id_device == 26)
                {
                    gbChanCommonTypeAdr.Enabled = false;
                    chbDisable_background_TI.Visible = true;
                    chbDisable_background_TC.Visible = true;
                    // Both background flags share one try, so if TI parses but TC fails, both end
                    // up disabled and unchecked, and neither is saved.
                    try
                    {
                        chbDisable_background_TI.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["disable_background_TI"].Value));
                        chbDisable_background_TI.Enabled = true;
                        chbDisable_background_TC.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["disable_background_TC"].Value));
                        chbDisable_background_TC.Enabled = true;
                    }
                    catch (Exception)
                    {
                        chbDisable_background_TI.Enabled = false;
                        chbDisable_background_TI.Checked = false;
                        chbDisable_background_TC.Enabled = false;
                        chbDisable_background_TC.Checked = false;
                    }
                }
                else
                {
                    try
                    {
                        chbChanBitValidNT.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["NT"].Value));
                        chbChanBitValidNT.Enabled = true;
                    }
                    catch (Exception)
                    {
                        try
                        {
                            chbChanBitValidNT.Checked = Convert.ToBoolean(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["NT"].Value);
                            chbChanBitValidNT.Enabled = true;
                        }
                        catch (Exception)
                        {
                            chbChanBitValidNT.Enabled = false;
                            chbChanBitValidNT.Checked = false;
                        }
                    }
                    try
                    {
                        chbChanBitValidIV.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["IV"].Value));
                        chbChanBitValidIV.Enabled = true;
                    }
                    catch (Exception)
                    {
                        try
                        {
                            chbChanBitValidIV.Checked = Convert.ToBoolean(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["IV"].Value);
                            chbChanBitValidIV.Enabled = true;
                        }
                        catch (Exception)
                        {
                            chbChanBitValidIV.Enabled = false;
                            chbChanBitValidIV.Checked = false;
                        }
                    }
                    try
                    {
                        // The field's range is 1..16; a value outside it throws and disables the
                        // field.
                        nudChanBitAdrParam.Value = Convert.ToDecimal(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["addrVar"].Value);
                        nudChanBitAdrParam.Enabled = true;
                    }
                    catch (Exception)
                    {
                        nudChanBitAdrParam.Enabled = false;
                    }
                    try
                    {
                        nudChanBitGroupParam.Value = Convert.ToDecimal(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["groupVar"].Value);
                        nudChanBitGroupParam.Enabled = true;
                    }
                    catch (Exception)
                    {
                        // Setting Maximum (6) before disabling raises ValueChanged when the value
                        // differs, so the group label shows the count for 6 bits. The disabled
                        // field is not written back.
                        nudChanBitGroupParam.Value = nudChanBitGroupParam.Maximum;
                        nudChanBitGroupParam.Enabled = false;
                    }

                    // Address compression needs device 25 with version 2.3 or later, or any
                    // device above 25.
                    if ((verMicroProgramms.id_device == 25 && (verMicroProgramms.ver_microprogramms > 2 || (verMicroProgramms.ver_microprogramms == 2 && verMicroProgramms.subver_microprogramms >= 3))) || verMicroProgramms.id_device > 25)
                    {
                        // Example: device 25 at version 2.2 leaves the checkbox hidden, while 2.3
                        // or 3.0 shows it, and device 27 shows it at any version. It stays visible
                        // until BeforeSelect hides it again.
                        chbCompressAddress.Visible = true;
                        try
                        {
                            chbCompressAddress.Checked = Convert.ToBoolean(Convert.ToByte(d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["addressCompression"].Value));
                            chbCompressAddress.Enabled = true;
                        }
                        catch (Exception)
                        {
                            // An unreadable addressCompression attribute leaves the box visible
                            // but disabled, so BeforeSelect will not change it.
                            chbCompressAddress.Enabled = false;
                            chbCompressAddress.Checked = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Reached only by exceptions outside the per-control tries; controls already set
                // keep their values.
                MessageBox.Show("Ошибка чтения каналов");
            }
        }

        /// <summary>
        /// Writes the enabled controls back into the header of channel chanNo in d. Flags are
        /// always stored as "0" or "1", so a header that held "True" becomes "1" after a round
        /// trip. It branches on the device id the same way AfterSelect does, because it also
        /// reverses that call's layout changes.
        /// </summary>
        public void BeforeSelect(int chanNo,XmlDocument d)
        {
            Enkms.Structurs.HexStructur convertHEX = new Enkms.Structurs.HexStructur();
            Enkms.Structurs.EnkmStructur.Version verMicroProgramms = convertHEX.GetVersion(Convert.ToString(d["enkmConfig"].Attributes["enkmVersion"].Value));
            try
            {
                // Checked.ToString() gives "True" or "False", which Convert.ToBoolean parses back,
                // and Convert.ToByte then turns true into 1 and false into 0.
                if (chbChanSynhTime.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableTimesync"].Value = Convert.ToByte(Convert.ToBoolean(chbChanSynhTime.Checked.ToString())).ToString();
                if (chbChanTU.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableTU"].Value = Convert.ToByte(Convert.ToBoolean(chbChanTU.Checked.ToString())).ToString();
                // Only enabled controls are written, so an attribute missing from the header is
                // never created here. Assigning to a missing one would throw anyway, since
                // Attributes[...] returns null.
                if (nudChanAddr.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["chanAddress"].Value = nudChanAddr.Value.ToString().ToLower();
                if (chbChanProgrammAbility.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["enableProg"].Value = Convert.ToByte(Convert.ToBoolean(chbChanProgrammAbility.Checked.ToString())).ToString();
                if (verMicroProgramms.id_device == 26)
                {
                    // These three lines reverse AfterSelect's device-26 layout so the control
                    // returns to its designer state for the next channel. They run before the
                    // writes, so a failed write does not skip them.
                    gbChanCommonTypeAdr.Enabled = true;
                    chbDisable_background_TI.Visible = false;
                    chbDisable_background_TC.Visible = false;
                    if (chbDisable_background_TI.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["disable_background_TI"].Value = Convert.ToByte(Convert.ToBoolean(chbDisable_background_TI.Checked.ToString())).ToString();
                    if (chbDisable_background_TC.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["disable_background_TC"].Value = Convert.ToByte(Convert.ToBoolean(chbDisable_background_TC.Checked.ToString())).ToString();
                }
                else
                {
                    if (chbChanBitValidIV.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["IV"].Value = Convert.ToByte(Convert.ToBoolean(chbChanBitValidIV.Checked.ToString())).ToString();
                    if (chbChanBitValidNT.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["NT"].Value = Convert.ToByte(Convert.ToBoolean(chbChanBitValidNT.Checked.ToString())).ToString();
                    // Convert.ToInt32 stores the bit widths as whole numbers. With the designer
                    // ranges, addrVar is 1..16 and groupVar is 1..6.
                    if (nudChanBitAdrParam.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["addrVar"].Value = Convert.ToInt32(nudChanBitAdrParam.Value).ToString().ToLower();
                    if (nudChanBitGroupParam.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["groupVar"].Value = Convert.ToInt32(nudChanBitGroupParam.Value).ToString().ToLower();

                    if ((verMicroProgramms.id_device == 25 && (verMicroProgramms.ver_microprogramms > 2 || (verMicroProgramms.ver_microprogramms == 2 && verMicroProgramms.subver_microprogramms >= 3))) || verMicroProgramms.id_device > 25)
                    {
                        // Hides the compression box again; it is hidden by default, and only
                        // AfterSelect shows it.
                        chbCompressAddress.Visible = false;
                        if (chbCompressAddress.Enabled) d["enkmConfig"]["channels"].ChildNodes[chanNo]["header"].Attributes["addressCompression"].Value = Convert.ToByte(Convert.ToBoolean(chbCompressAddress.Checked.ToString())).ToString();
                    }
                }
            }
            catch (Exception)
            {
                // A failure stops the remaining writes, so attributes after the failing one keep
                // their old values.
                MessageBox.Show("Ошибка сохранения канала");
            }
        }

        /// <summary>
        /// Shows how many parameter addresses the chosen bit width gives. e^(n·ln 2) − 1 equals 2^n
        /// − 1, so 3 bits show 7 and 16 bits show 65535.
        /// </summary>
        private void nudChanBitAdrParam_ValueChanged(object sender, EventArgs e)
        {
            // Math.Round removes the small error of computing 2^n through Exp and Log; the
            // division by 1 changes nothing.
            lblChanBitAdrParamComment.Text = "Количество параметров в группе: " +
                        ((Math.Round(Math.Exp(Convert.ToDouble(nudChanBitAdrParam.Value) * Math.Log(2)) - 1)) / 1).ToString();
        }

        /// <summary>
        /// Same formula for the group count: 1 bit shows 1, and 6 bits show about 63.
        /// </summary>
        private void nudChanBitGroupParam_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the parameter label, this result is not rounded, so the text shows the raw
            // double as ToString formats it.
            lblChanBitGroupParamComment.Text = "Максимальное количество групп: " +
             ((Math.Exp(Convert.ToDouble(nudChanBitGroupParam.Value) * Math.Log(2)) - 1) / 1).ToString();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbChamCommonParametrs = new System.Windows.Forms.GroupBox();
            this.chbChanBitValidNT = new System.Windows.Forms.CheckBox();
            this.chbChanBitValidIV = new System.Windows.Forms.CheckBox();
            this.lblChanBitValid = new System.Windows.Forms.Label();
            this.gbChanCommonTypeAdr = new System.Windows.Forms.GroupBox();
            this.chbCompressAddress = new System.Windows.Forms.CheckBox();
            this.lblChanBitGroupParamComment = new System.Windows.Forms.Label();
            this.lblChanBitAdrParamComment = new System.Windows.Forms.Label();
            this.lblChanBitGroupParam = new System.Windows.Forms.Label();
            this.lblChanBitAdrParam = new System.Windows.Forms.Label();
            this.nudChanBitGroupParam = new System.Windows.Forms.NumericUpDown();
            this.nudChanBitAdrParam = new System.Windows.Forms.NumericUpDown();
            this.lblChanAddr = new System.Windows.Forms.Label();
            this.nudChanAddr = new System.Windows.Forms.NumericUpDown();
            this.gbChanCommonUpravlenie = new System.Windows.Forms.GroupBox();
            this.chbChanSynhTime = new System.Windows.Forms.CheckBox();
            this.chbChanProgrammAbility = new System.Windows.Forms.CheckBox();
            this.chbChanTU = new System.Windows.Forms.CheckBox();
            this.chbDisable_background_TI = new System.Windows.Forms.CheckBox();
            this.chbDisable_background_TC = new System.Windows.Forms.CheckBox();
            this.gbChamCommonParametrs.SuspendLayout();
            this.gbChanCommonTypeAdr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanBitGroupParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanBitAdrParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanAddr)).BeginInit();
            this.gbChanCommonUpravlenie.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbChamCommonParametrs
            // 
            this.gbChamCommonParametrs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChamCommonParametrs.Controls.Add(this.chbChanBitValidNT);
            this.gbChamCommonParametrs.Controls.Add(this.chbChanBitValidIV);
            this.gbChamCommonParametrs.Controls.Add(this.lblChanBitValid);
            this.gbChamCommonParametrs.Controls.Add(this.gbChanCommonTypeAdr);
            this.gbChamCommonParametrs.Controls.Add(this.lblChanAddr);
            this.gbChamCommonParametrs.Controls.Add(this.nudChanAddr);
            this.gbChamCommonParametrs.Location = new System.Drawing.Point(0, 0);
            this.gbChamCommonParametrs.Name = "gbChamCommonParametrs";
            this.gbChamCommonParametrs.Size = new System.Drawing.Size(530, 137);
            this.gbChamCommonParametrs.TabIndex = 2;
            this.gbChamCommonParametrs.TabStop = false;
            this.gbChamCommonParametrs.Text = "Параметры ГОСТ Р МЭК 870-5-104";
            // 
            // chbChanBitValidNT
            // 
            this.chbChanBitValidNT.AutoSize = true;
            this.chbChanBitValidNT.Location = new System.Drawing.Point(471, 23);
            this.chbChanBitValidNT.Name = "chbChanBitValidNT";
            this.chbChanBitValidNT.Size = new System.Drawing.Size(41, 17);
            this.chbChanBitValidNT.TabIndex = 18;
            this.chbChanBitValidNT.Text = "NT";
            this.chbChanBitValidNT.UseVisualStyleBackColor = true;
            // 
            // chbChanBitValidIV
            // 
            this.chbChanBitValidIV.AutoSize = true;
            this.chbChanBitValidIV.Location = new System.Drawing.Point(424, 23);
            this.chbChanBitValidIV.Name = "chbChanBitValidIV";
            this.chbChanBitValidIV.Size = new System.Drawing.Size(36, 17);
            this.chbChanBitValidIV.TabIndex = 17;
            this.chbChanBitValidIV.Text = "IV";
            this.chbChanBitValidIV.UseVisualStyleBackColor = true;
            // 
            // lblChanBitValid
            // 
            this.lblChanBitValid.AutoSize = true;
            this.lblChanBitValid.Location = new System.Drawing.Point(226, 24);
            this.lblChanBitValid.Name = "lblChanBitValid";
            this.lblChanBitValid.Size = new System.Drawing.Size(183, 13);
            this.lblChanBitValid.TabIndex = 16;
            this.lblChanBitValid.Text = "Используемый бит достоверности";
            // 
            // gbChanCommonTypeAdr
            // 
            this.gbChanCommonTypeAdr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChanCommonTypeAdr.Controls.Add(this.chbCompressAddress);
            this.gbChanCommonTypeAdr.Controls.Add(this.lblChanBitGroupParamComment);
            this.gbChanCommonTypeAdr.Controls.Add(this.lblChanBitAdrParamComment);
            this.gbChanCommonTypeAdr.Controls.Add(this.lblChanBitGroupParam);
            this.gbChanCommonTypeAdr.Controls.Add(this.lblChanBitAdrParam);
            this.gbChanCommonTypeAdr.Controls.Add(this.nudChanBitGroupParam);
            this.gbChanCommonTypeAdr.Controls.Add(this.nudChanBitAdrParam);
            this.gbChanCommonTypeAdr.Location = new System.Drawing.Point(9, 40);
            this.gbChanCommonTypeAdr.Name = "gbChanCommonTypeAdr";
            this.gbChanCommonTypeAdr.Size = new System.Drawing.Size(504, 89);
            this.gbChanCommonTypeAdr.TabIndex = 14;
            this.gbChanCommonTypeAdr.TabStop = false;
            this.gbChanCommonTypeAdr.Text = "Тип адресации";
            // 
            // chbCompressAddress
            // 
            this.chbCompressAddress.AutoSize = true;
            this.chbCompressAddress.Location = new System.Drawing.Point(10, 67);
            this.chbCompressAddress.Name = "chbCompressAddress";
            this.chbCompressAddress.Size = new System.Drawing.Size(132, 17);
            this.chbCompressAddress.TabIndex = 21;
            this.chbCompressAddress.Text = "Сквозная адресация";
            this.chbCompressAddress.UseVisualStyleBackColor = true;
            this.chbCompressAddress.Visible = false;
            // 
            // lblChanBitGroupParamComment
            // 
            this.lblChanBitGroupParamComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanBitGroupParamComment.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblChanBitGroupParamComment.Location = new System.Drawing.Point(322, 45);
            this.lblChanBitGroupParamComment.Name = "lblChanBitGroupParamComment";
            this.lblChanBitGroupParamComment.Size = new System.Drawing.Size(179, 23);
            this.lblChanBitGroupParamComment.TabIndex = 20;
            this.lblChanBitGroupParamComment.Text = "Максимальное количество групп";
            // 
            // lblChanBitAdrParamComment
            // 
            this.lblChanBitAdrParamComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChanBitAdrParamComment.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblChanBitAdrParamComment.Location = new System.Drawing.Point(322, 19);
            this.lblChanBitAdrParamComment.Name = "lblChanBitAdrParamComment";
            this.lblChanBitAdrParamComment.Size = new System.Drawing.Size(179, 27);
            this.lblChanBitAdrParamComment.TabIndex = 19;
            this.lblChanBitAdrParamComment.Text = "Количество параметров в группе";
            // 
            // lblChanBitGroupParam
            // 
            this.lblChanBitGroupParam.AutoSize = true;
            this.lblChanBitGroupParam.Location = new System.Drawing.Point(8, 45);
            this.lblChanBitGroupParam.Name = "lblChanBitGroupParam";
            this.lblChanBitGroupParam.Size = new System.Drawing.Size(242, 13);
            this.lblChanBitGroupParam.TabIndex = 18;
            this.lblChanBitGroupParam.Text = "Количество бит отведенных под адрес группы";
            // 
            // lblChanBitAdrParam
            // 
            this.lblChanBitAdrParam.AutoSize = true;
            this.lblChanBitAdrParam.Location = new System.Drawing.Point(8, 19);
            this.lblChanBitAdrParam.Name = "lblChanBitAdrParam";
            this.lblChanBitAdrParam.Size = new System.Drawing.Size(261, 13);
            this.lblChanBitAdrParam.TabIndex = 17;
            this.lblChanBitAdrParam.Text = "Количество бит отведенных под адрес параметра";
            // 
            // nudChanBitGroupParam
            // 
            this.nudChanBitGroupParam.Location = new System.Drawing.Point(275, 43);
            this.nudChanBitGroupParam.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudChanBitGroupParam.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChanBitGroupParam.Name = "nudChanBitGroupParam";
            this.nudChanBitGroupParam.Size = new System.Drawing.Size(41, 20);
            this.nudChanBitGroupParam.TabIndex = 9;
            this.nudChanBitGroupParam.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChanBitGroupParam.ValueChanged += new System.EventHandler(this.nudChanBitGroupParam_ValueChanged);
            // 
            // nudChanBitAdrParam
            // 
            this.nudChanBitAdrParam.Location = new System.Drawing.Point(275, 17);
            this.nudChanBitAdrParam.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudChanBitAdrParam.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChanBitAdrParam.Name = "nudChanBitAdrParam";
            this.nudChanBitAdrParam.Size = new System.Drawing.Size(41, 20);
            this.nudChanBitAdrParam.TabIndex = 8;
            this.nudChanBitAdrParam.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChanBitAdrParam.ValueChanged += new System.EventHandler(this.nudChanBitAdrParam_ValueChanged);
            // 
            // lblChanAddr
            // 
            this.lblChanAddr.AutoSize = true;
            this.lblChanAddr.Location = new System.Drawing.Point(9, 21);
            this.lblChanAddr.Name = "lblChanAddr";
            this.lblChanAddr.Size = new System.Drawing.Size(71, 13);
            this.lblChanAddr.TabIndex = 4;
            this.lblChanAddr.Text = "Адрес ASDU";
            // 
            // nudChanAddr
            // 
            this.nudChanAddr.Location = new System.Drawing.Point(86, 19);
            this.nudChanAddr.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.nudChanAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChanAddr.Name = "nudChanAddr";
            this.nudChanAddr.Size = new System.Drawing.Size(66, 20);
            this.nudChanAddr.TabIndex = 7;
            this.nudChanAddr.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // gbChanCommonUpravlenie
            // 
            this.gbChanCommonUpravlenie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbChanCommonUpravlenie.Controls.Add(this.chbChanSynhTime);
            this.gbChanCommonUpravlenie.Controls.Add(this.chbChanProgrammAbility);
            this.gbChanCommonUpravlenie.Controls.Add(this.chbChanTU);
            this.gbChanCommonUpravlenie.Location = new System.Drawing.Point(0, 143);
            this.gbChanCommonUpravlenie.Name = "gbChanCommonUpravlenie";
            this.gbChanCommonUpravlenie.Size = new System.Drawing.Size(530, 78);
            this.gbChanCommonUpravlenie.TabIndex = 3;
            this.gbChanCommonUpravlenie.TabStop = false;
            this.gbChanCommonUpravlenie.Text = "Управление";
            // 
            // chbChanSynhTime
            // 
            this.chbChanSynhTime.AutoSize = true;
            this.chbChanSynhTime.Location = new System.Drawing.Point(13, 54);
            this.chbChanSynhTime.Name = "chbChanSynhTime";
            this.chbChanSynhTime.Size = new System.Drawing.Size(211, 17);
            this.chbChanSynhTime.TabIndex = 2;
            this.chbChanSynhTime.Text = "Разрешить синхронизацию времени";
            this.chbChanSynhTime.UseVisualStyleBackColor = true;
            // 
            // chbChanProgrammAbility
            // 
            this.chbChanProgrammAbility.AutoSize = true;
            this.chbChanProgrammAbility.Location = new System.Drawing.Point(13, 36);
            this.chbChanProgrammAbility.Name = "chbChanProgrammAbility";
            this.chbChanProgrammAbility.Size = new System.Drawing.Size(184, 17);
            this.chbChanProgrammAbility.TabIndex = 1;
            this.chbChanProgrammAbility.Text = "Разрешить программирование";
            this.chbChanProgrammAbility.UseVisualStyleBackColor = true;
            // 
            // chbChanTU
            // 
            this.chbChanTU.AutoSize = true;
            this.chbChanTU.Location = new System.Drawing.Point(13, 18);
            this.chbChanTU.Name = "chbChanTU";
            this.chbChanTU.Size = new System.Drawing.Size(167, 17);
            this.chbChanTU.TabIndex = 0;
            this.chbChanTU.Text = "Разрешить телеуправление";
            this.chbChanTU.UseVisualStyleBackColor = true;
            // 
            // chbDisable_background_TI
            // 
            this.chbDisable_background_TI.AutoSize = true;
            this.chbDisable_background_TI.Location = new System.Drawing.Point(13, 227);
            this.chbDisable_background_TI.Name = "chbDisable_background_TI";
            this.chbDisable_background_TI.Size = new System.Drawing.Size(334, 17);
            this.chbDisable_background_TI.TabIndex = 4;
            this.chbDisable_background_TI.Text = "Отключить передачу данных ТИ по фоновому сканированию";
            this.chbDisable_background_TI.UseVisualStyleBackColor = true;
            this.chbDisable_background_TI.Visible = false;
            // 
            // chbDisable_background_TC
            // 
            this.chbDisable_background_TC.AutoSize = true;
            this.chbDisable_background_TC.Location = new System.Drawing.Point(13, 245);
            this.chbDisable_background_TC.Name = "chbDisable_background_TC";
            this.chbDisable_background_TC.Size = new System.Drawing.Size(467, 17);
            this.chbDisable_background_TC.TabIndex = 5;
            this.chbDisable_background_TC.Text = "Отключить передачу данных ТС по фоновому сканированию и периодическому опросу";
            this.chbDisable_background_TC.UseVisualStyleBackColor = true;
            this.chbDisable_background_TC.Visible = false;
            // 
            // Channel_IEC104_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chbDisable_background_TC);
            this.Controls.Add(this.chbDisable_background_TI);
            this.Controls.Add(this.gbChanCommonUpravlenie);
            this.Controls.Add(this.gbChamCommonParametrs);
            this.Name = "Channel_IEC104_Settings";
            this.Size = new System.Drawing.Size(530, 262);
            this.gbChamCommonParametrs.ResumeLayout(false);
            this.gbChamCommonParametrs.PerformLayout();
            this.gbChanCommonTypeAdr.ResumeLayout(false);
            this.gbChanCommonTypeAdr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanBitGroupParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanBitAdrParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudChanAddr)).EndInit();
            this.gbChanCommonUpravlenie.ResumeLayout(false);
            this.gbChanCommonUpravlenie.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
