/*
 * Hosts the per-channel settings panels and swaps them in and out as the user moves between
 * channels of a configuration held in an XmlDocument. AfterSelect and BeforeSelect both go through
 * Select, which reads the device version from the enkmConfig root's enkmVersion attribute and
 * picks a layout: the IEC 104 panel alone for some versions, or the socket, IEC 104 and
 * through-mode panels together for others. On AfterSelect the chosen panels are attached and then
 * given the channel number and document. On BeforeSelect they get the same data first and are
 * detached afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Enkms.Structurs;
using System.Xml;

namespace Enkm_Configurator.Channels_modules
{
    public partial class ChannelsMain : UserControl
    {
        /// <summary>
        /// These panel instances live as long as this control; Select only adds them to Controls
        /// and removes them, so the same objects serve every channel and every layout.
        /// </summary>
        public Channel_SocketSettings channel_SocketSettings = new Channel_SocketSettings();
        public Channel_IEC104_Settings channel_IEC104_Settings = new Channel_IEC104_Settings();
        public Channel_ThroughtMode channel_ThroughtMode = new Channel_ThroughtMode();

        public ChannelsMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception from Select is caught and shown as a read-error message box instead of
        /// propagating. That includes a missing enkmConfig element or enkmVersion attribute.
        /// </summary>
        public void AfterSelect(int chanNo, XmlDocument d)
        {
            try
            {
                Select(chanNo, d, true);
            }
            catch (Exception)
            {
                MessageBox.Show("Ошибка чтения настроек канала");
            }
        }

        /// <summary>
        /// Call this with the channel being left. Failures are caught the same way and shown as a
        /// save-error message box, so the caller gets no signal that saving failed.
        /// </summary>
        public void BeforeSelect(int chanNo, XmlDocument d)
        {
            try
            {
                Select(chanNo, d, false);
            }
            catch (Exception)
            {
                MessageBox.Show("Ошибка сохранения настроек канала");
            }
        }

        /// <summary>
        /// When After_or_Before is true, panels are attached and forwarded AfterSelect; when false,
        /// they are forwarded BeforeSelect and detached. A version that matches none of the three
        /// branches, such as id_device 0 with subversion below 2, leaves Controls untouched.
        /// </summary>
        private void Select(int chanNo, XmlDocument d, bool After_or_Before)
        {
            HexStructur hex = new HexStructur();
            // GetVersion turns the attribute text into a Version whose id_device,
            // ver_microprogramms and subver_microprogramms fields drive the branches below.
            EnkmStructur.Version ver = hex.GetVersion(d["enkmConfig"].Attributes["enkmVersion"].Value);
            // The IEC 104-only layout applies to id_device 0 with subversion 2 or more, or to
            // id_device 25 with version exactly 2 and subversion below 3. Example: 25/2/1 lands
            // here, while 25/2/3 falls to the next branch.
            if ((ver.id_device == 0 && ver.subver_microprogramms >= 2) ||
                (ver.id_device == 25 && ver.ver_microprogramms == 2 && ver.subver_microprogramms < 3))
                {
                    if (After_or_Before)
                    {
                        // The panel sits at the top, 10 pixels narrower than this control (533 at
                        // the designer's 543). It is anchored so it stretches sideways on resize,
                        // and it is added before its AfterSelect runs.
                        this.channel_IEC104_Settings.Location = new Point(0, 0);
                        this.channel_IEC104_Settings.Size = new System.Drawing.Size(this.Width - 10, this.channel_IEC104_Settings.Height);
                        this.channel_IEC104_Settings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                        this.Controls.Add(this.channel_IEC104_Settings);
                        this.channel_IEC104_Settings.AfterSelect(chanNo, d);
                    }
                    else
                    {
                        // The panel receives BeforeSelect while it is still hosted and is removed
                        // only afterwards.
                        this.channel_IEC104_Settings.BeforeSelect(chanNo, d);
                        this.Controls.Remove(this.channel_IEC104_Settings);
                    }
                }
                else
                    if ((ver.id_device == 25 && ((ver.ver_microprogramms == 2 && ver.subver_microprogramms >= 3) || ver.ver_microprogramms > 2)))
                    {
                        // The three-panel layout applies to id_device 25 with version 2 and
                        // subversion 3 or more, or with any version above 2. Example: 25/3/0 lands
                        // here.
                        if (After_or_Before)
                        {
                            this.channel_SocketSettings.Location = new Point(0, 0);
                            // The socket panel sits on top, and the IEC 104 and through-mode
                            // panels both start 3 pixels below its height, at the same point.
                            this.channel_IEC104_Settings.Location = new Point(0, this.channel_SocketSettings.Size.Height + 3);
                            this.channel_ThroughtMode.Location = new Point(0, this.channel_SocketSettings.Size.Height + 3);
                            this.channel_SocketSettings.Size = new System.Drawing.Size(this.Width - 10, this.channel_SocketSettings.Height);
                            this.channel_IEC104_Settings.Size = new System.Drawing.Size(this.Width - 10, this.channel_IEC104_Settings.Height);
                            this.channel_ThroughtMode.Size = new System.Drawing.Size(this.Width - 10, this.channel_ThroughtMode.Height);
                            this.channel_SocketSettings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                            this.channel_IEC104_Settings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                            this.channel_ThroughtMode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                            this.Controls.Add(this.channel_SocketSettings);
                            this.Controls.Add(this.channel_IEC104_Settings);
                            this.Controls.Add(this.channel_ThroughtMode);
                            this.channel_SocketSettings.AfterSelect(chanNo, d);
                            this.channel_IEC104_Settings.AfterSelect(chanNo, d);
                            this.channel_ThroughtMode.AfterSelect(chanNo, d);
                        }
                        else
                        {
                            // All three panels receive BeforeSelect before any is removed. If one
                            // throws, the rest are skipped, including the removals.
                            this.channel_SocketSettings.BeforeSelect(chanNo, d);
                            this.channel_IEC104_Settings.BeforeSelect(chanNo, d);
                            this.channel_ThroughtMode.BeforeSelect(chanNo, d);
                            this.Controls.Remove(this.channel_SocketSettings);
                            this.Controls.Remove(this.channel_IEC104_Settings);
                            this.Controls.Remove(this.channel_ThroughtMode);
                        }
                    }
                    else
                        if (ver.id_device > 25)
                        {
                            // Any id_device above 25 uses this same three-panel handling, whatever
                            // the version numbers.
                            if (After_or_Before)
                            {
                                this.channel_SocketSettings.Location = new Point(0, 0);
                                this.channel_IEC104_Settings.Location = new Point(0, this.channel_SocketSettings.Size.Height + 3);
                                this.channel_ThroughtMode.Location = new Point(0, this.channel_SocketSettings.Size.Height + 3);
                                this.channel_SocketSettings.Size = new System.Drawing.Size(this.Width - 10, this.channel_SocketSettings.Height);
                                this.channel_IEC104_Settings.Size = new System.Drawing.Size(this.Width - 10, this.channel_IEC104_Settings.Height);
                                this.channel_ThroughtMode.Size = new System.Drawing.Size(this.Width - 10, this.channel_ThroughtMode.Height);
                                this.channel_SocketSettings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                                this.channel_IEC104_Settings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                                this.channel_ThroughtMode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
                                this.Controls.Add(this.channel_SocketSettings);
                                this.Controls.Add(this.channel_IEC104_Settings);
                                this.Controls.Add(this.channel_ThroughtMode);
                                this.channel_SocketSettings.AfterSelect(chanNo, d);
                                this.channel_IEC104_Settings.AfterSelect(chanNo, d);
                                this.channel_ThroughtMode.AfterSelect(chanNo, d);
                            }
                            else
                            {
                                this.channel_SocketSettings.BeforeSelect(chanNo, d);
                                this.channel_IEC104_Settings.BeforeSelect(chanNo, d);
                                this.channel_ThroughtMode.BeforeSelect(chanNo, d);
                                this.Controls.Remove(this.channel_SocketSettings);
                                this.Controls.Remove(this.channel_IEC104_Settings);
                                this.Controls.Remove(this.channel_ThroughtMode);
                            }
                        }
        }
    }
}
