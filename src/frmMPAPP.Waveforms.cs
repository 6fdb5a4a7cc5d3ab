/*
 * Draws captured voltage and current samples on the form's waveform panels, manages the phase
 * color palette, and loads trip unit settings from an XML file. A paint handler passes one panel
 * to drawWaveforms, which draws axes and labels, joins four 63-sample cycles per channel from
 * _samples into 252-point traces, scales them, converts them to screen points through clipYpoints
 * and draws each segment. SetPhaseColors picks a palette, and checkColorsMenuItem stores it in
 * COLORS, recolors labels through setColors, repaints all six panels and saves the choice.
 * parseSettings checks the file's structure and embedded hash, compares firmware and serial number
 * with the unit, then reads values through getElementValue into inSettings and _modbusConfig.
 */
namespace AC_PRO_MP
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;
    using System.Security.Cryptography;

    using AC_PRO_MP.Properties;

    public partial class frmMPAPP : Form
    {
        /// <summary>
        /// set selects the capture in _samples, idx the first channel drawn and total how many
        /// channels follow it, in the order Va, Vb, Vc, Ia, Ib, Ic, In, Ig used at the
        /// trace-joining step. Any exception is logged and ends drawing, so the panel can be left
        /// partly drawn.
        /// </summary>
        private void drawWaveforms(int set, int idx, int total, ref Panel waveBox, ref PaintEventArgs e)
        {
            try
            {
                // Any frequency setting other than 50 is treated as 60 Hz.
                int freq = this.inSettings.Frequency == 50 ? 50 : 60;

                // Per channel, partialValues is the full-scale value printed on the Y axis and
                // partialScale is the factor that, times the plot height, turns a raw sample into
                // pixels before clipYpoints halves it about the midline.
                double[] partialValues = {1000, 1000, 1000,
                                          inSettings.CTRating * 2, inSettings.CTRating * 2, inSettings.CTRating * 2,
                                          inSettings.CTRating * 1.5, inSettings.CTRating * 1.5};

                double[] partialScale =  {0.00025495245136781993, 0.00025495245136781993, 0.00025495245136781993,
                                          0.00025516387900128857, 0.00025516387900128857, 0.00025516387900128857,
                                          6.356240588791278e-05, 6.356240588791278e-05
                                         };

                // On the trip currents panel the phase-current labels are multiplied and the
                // scales divided by the same zoom, so larger samples still fit. Example: CTRating
                // 800 and zoom 2 give a 3200 label and half the pixel scale.
                if (waveBox == pnlTripCurrents)
                {
                    double zoomF = this.adjustScaling(set);

                    partialValues[3] *= zoomF;
                    partialValues[4] *= zoomF;
                    partialValues[5] *= zoomF;
                    partialScale[3] /= zoomF;
                    partialScale[4] /= zoomF;
                    partialScale[5] /= zoomF;
                }

                SolidBrush blackBrush = new SolidBrush(Color.Black);
                Pen blackPen = new Pen(Color.Black, 1.0f);
                blackPen.DashStyle = DashStyle.Solid;

                Size dims = new Size(waveBox.Width, waveBox.Height);
                // The bottom 30 pixels are kept for the time labels under the plot.
                float height30 = dims.Height - 30;

                Rectangle rect = new Rectangle(new Point(0, 0), waveBox.Size);
                // The 252 samples (3 × 84) share the width right of the 60-pixel label margin.
                // Example: a 564-pixel panel gives (564 − 60) / 252 = 2 pixels per sample.
                float xunits = (rect.Width - 60 + rect.X) / (3.0f * 84);

                Graphics g = e.Graphics;
                g.SmoothingMode=SmoothingMode.AntiAlias;
                g.Clear(Color.White);

                // Draw a zero reference axis
                g.DrawLine(blackPen, 60, height30 / 2, dims.Width, height30 / 2);

                // Draw the vertical access line
                g.DrawLine(blackPen, 60, 0, 60, dims.Height - 30);

                // Labels run bottom to top, from minus full scale through 0 to plus full scale,
                // and use only channel idx's scale, so every trace on the panel is read against
                // it.
                string[] vString = {
                                       "-" + partialValues[idx].ToString("F0") + UNITS[idx],
	                                    "-" +(partialValues[idx] * .5).ToString("F0") + UNITS[idx],
                                       "0",
                                       (partialValues[idx]*.5).ToString("F0") + UNITS[idx],
                                       partialValues[idx].ToString("F0") + UNITS[idx]
                                   };

                blackPen.DashStyle = DashStyle.Dash;
                Font f = new Font("Arial", 7, FontStyle.Regular);

                // Y Axis Scale Labels and grid lines
                for (int i = 0; i <= 4; i++)
                {
                    // No grid line is drawn at the top edge; the line at the middle overlays the
                    // solid zero axis with a dashed one.
                    if (i != 4)
                    {
                        g.DrawLine(blackPen, 60f, height30 - height30 / 4f * i, dims.Width, height30 - height30 / 4f * i);
                    }

                    SizeF labelSize = g.MeasureString(vString[i], f);
                    float labelY = height30 - height30 / 4f * i;
                    // The bottom label is raised by its full height so it stays inside the panel,
                    // the middle ones are centered on their grid line, and the top one hangs below
                    // y = 0. All are right-aligned 2 pixels left of the axis.
                    if (i == 0)
                    {
                        labelY -= labelSize.Height;
                    }
                    else if (i < 4)
                    {
                        labelY -= labelSize.Height / 2f;
                    }

                    g.DrawString(vString[i], f, blackBrush, 60f - labelSize.Width - 2f, labelY);
                }

                blackPen.DashStyle = DashStyle.Solid;

                // Join the four cycles of each channel into one trace
                short[][] waves = new short[8][];
                // Each of the eight channels gets 252 samples, cycle n filling positions n × 63 to
                // n × 63 + 62. Every channel array in each SampleGroup must hold at least 63
                // samples or Array.Copy throws.
                for (int w = 0; w < waves.GetLength(0); w++)
                {
                    waves[w] = new short[252];
                    for (int cycle = 0; cycle < 4; cycle++)
                    {
                        SampleGroup group = _samples[set, cycle];
                        short[][] channels = { group.Va, group.Vb, group.Vc, group.Ia, group.Ib, group.Ic, group.In, group.Ig };
                        Array.Copy(channels[w], 0, waves[w], cycle * 63, 63);
                    }
                }

                // Adjust the Position of the Waveform (account for hardware delays)
                float delayAdj = 0f;
                // Only the neutral panels are shifted. The live neutral panel and the trip panel
                // with neutral selected use one pair of constants; the ground-fault trace uses a
                // pair chosen by GFType. Each constant is a time in ms converted to pixels by 63
                // samples per cycle of 1000 / freq ms times xunits. Example: 60 Hz, xunits 2:
                // −(−0.61 × 2 × 63) / 16.67 ≈ +4.6 pixels.
                if (waveBox == pnlNeutralCurrent || waveBox == pnlTripNeutral)
                {
                    if (waveBox == pnlNeutralCurrent || (waveBox == pnlTripNeutral && radBtnNeutral.Checked))
                    {
                        delayAdj = -((freq == 60 ? -0.61f : 0.46f) * xunits * 63f) / (1000f / freq);
                    }
                    else
                    {
                        float adj1 = inSettings.GFType == 1 ? -0.5057f : -0.6065f;
                        float adj2 = inSettings.GFType == 1 ? 0.5603f : 0.4597f;

                        delayAdj = -((freq == 60 ? adj1 : adj2) * xunits * 63f) / (1000f / freq);
                    }
                }

                // Plot Each Waveform
                for (int i = 0; i < total; i++)
                {
                    blackPen.Width = 1;
                    blackPen.Color = COLORS[idx + i];

                    for (int j = 0; j < waves[idx + i].Length - 1; j++)
                    {
                        // Voltage panels plot line-to-line values, each phase minus the next: i =
                        // 0 gives Va − Vb and i = 2 gives Vc − Va. The (i + 1) % 3 index matches
                        // only when idx is 0 for those panels.
                        bool isVoltage = waveBox == pnlVoltages || waveBox == pnlTripVoltages;

                        float pt0 = (float)((isVoltage ? waves[idx + i][j] - waves[idx + (i + 1) % 3][j] : waves[idx + i][j]) * height30 * partialScale[idx + i]);
                        float pt1 = (float)((isVoltage ? waves[idx + i][j + 1] - waves[idx + (i + 1) % 3][j + 1] : waves[idx + i][j + 1]) * height30 * partialScale[idx + i]);

                        clipYpoints(height30, ref pt0, ref pt1);

                        // A negative delayAdj can put the first segments left of the vertical
                        // axis.
                        float x0 = 60f + delayAdj + j * xunits;

                        // Clip the segment that crosses the vertical axis
                        if (x0 < 60f && x0 + xunits >= 60f)
                        {
                            g.DrawLine(blackPen, 60f, pt0 + (pt1 - pt0) * (60f - x0) / xunits, x0 + xunits, pt1);
                        }

                        // Plot the Waveform
                        if (pt0 <= height30 && pt1 <= height30 && x0 >= 60f)
                        {
                            g.DrawLine(blackPen, x0, pt0, x0 + xunits, pt1);
                        }
                    }
                }

                // Place the Horizontal Cycle Access Marks on the sample data
                for (int i = 0; i < 4; i++)
                {
                    blackPen.Color = Color.Black;
                    blackPen.Width = 1;

                    // Ticks mark the cycle boundaries every 63 samples; none is drawn at the first
                    // because the vertical axis is there.
                    if (i != 0)
                    {
                        g.DrawLine(blackPen, 60 + i * xunits * 63, dims.Height - 30, 60 + i * xunits * 63, dims.Height - 30 + 4);
                    }

                    // On the waveforms tab the clock time of cycle 0 sits under the axis. On the
                    // trip history tab cycle 2 gets the clock time plus a full-height line,
                    // marking the point the other cycles are timed from.
                    if (i == 0 && tabControl.SelectedTab == tabWaveforms)
                    {
                        TimeDate time = _samples[set, i].Time;
                        // Hours are not zero-padded; minutes and seconds are two digits.
                        string label = time.Hour + ":" + time.Minute.ToString("D2") + ":" + time.Second.ToString("D2");
                        SizeF sizef = g.MeasureString(label, f);

                        g.DrawString(label, f, blackBrush, 60 - sizef.Width / 2, dims.Height - 30 + 6);
                    }
                    else if (i == 2 && tabControl.SelectedTab == tabTripHistory)
                    {
                        TimeDate time = _samples[set, i].Time;
                        string label = time.Hour + ":" + time.Minute.ToString("D2") + ":" + time.Second.ToString("D2");
                        SizeF sizef = g.MeasureString(label, f);

                        g.DrawString(label, f, blackBrush, 60 + i * xunits * 63 - sizef.Width / 2, dims.Height - 30 + 6);
                        g.DrawLine(blackPen, 60 + i * xunits * 63, 0, 60 + i * xunits * 63, dims.Height - 30);
                    }

                    if (i != 0 && tabControl.SelectedTab == tabWaveforms)
                    {
                        // Example at 60 Hz: cycle 3 is labeled +50.00ms.
                        double cycleTime = (1000.0 / freq) * i;
                        string label = (cycleTime > 0 ? "+" : "") + cycleTime.ToString("F2");
                        SizeF sizef = g.MeasureString(label, f);

                        g.DrawString(label + "ms", f, blackBrush, 60 + i * xunits * 63 - sizef.Width / 2, dims.Height - 30 + 6);
                    }
                    else if (i != 2 && tabControl.SelectedTab == tabTripHistory)
                    {
                        // Times are relative to cycle 2. Example at 60 Hz: cycle 0 gives −33.33ms,
                        // cycle 3 gives +16.67ms. Negative values carry their own sign and only
                        // positive ones get "+".
                        double cycleTime = (1000.0 / freq) * i - (1000.0 / freq) * 2;
                        string label = (cycleTime > 0 ? "+" : "") + cycleTime.ToString("F2");
                        SizeF sizef = g.MeasureString(label, f);

                        g.DrawString(label + "ms", f, blackBrush, 60 + i * xunits * 63 - sizef.Width / 2, dims.Height - 30 + 6);
                    }
                }

                f.Dispose();
                blackPen.Dispose();
                blackBrush.Dispose();
            }
            catch (Exception er)
            {
                _logWriter.log(string.Format("Draw Waveforms: {0}", er.Message));
            }
        }

        /// <summary>
        /// Turns a scaled value into a screen y: the midline minus half the value, so positive
        /// samples plot upward. Example: height 200 and pt0 100 give 100 − 50 = 50. If just one end
        /// lies below the bottom it is pinned to the bottom; when both do they are left as is and
        /// drawWaveforms skips the segment.
        /// </summary>
        private void clipYpoints(float height, ref float pt0, ref float pt1)
        {
            float Pick = 0.5f;
            pt0 = (height / 2) - pt0 * Pick;
            pt1 = (height / 2) - pt1 * Pick;
            if (pt0 > height && pt1 < height)
            {
                pt0 = height;
            }

            if (pt1 > height && pt0 < height)
            {
                pt1 = height;
            }
        }

        /// <summary>
        /// Takes the largest absolute Ia, Ib or Ic sample over the four cycles of the set and maps
        /// it to a zoom of 1, 2, 4 or 8, each threshold double the previous. A value equal to a
        /// threshold keeps the lower zoom. Example: a peak of 5000 falls between the first two
        /// thresholds, giving 2.
        /// </summary>
        private double adjustScaling(int set)
        {
            int[] fscale = {3919, 7838, 15676};

            ushort max = 0;
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < this._samples[set, j].Ia.Length; i++)
                {
                    max = (ushort)Math.Max(max, Math.Abs(this._samples[set, j].Ia[i]));
                    max = (ushort)Math.Max(max, Math.Abs(this._samples[set, j].Ib[i]));
                    max = (ushort)Math.Max(max, Math.Abs(this._samples[set, j].Ic[i]));
                }
            }

            double zoomF = 1;
            if (max > fscale[0] && max <= fscale[1])
            {
                zoomF = 2;
            }
            else if (max > fscale[1] && max <= fscale[2])
            {
                zoomF = 4;
            }
            else if (max > fscale[2])
            {
                zoomF = 8;
            }

            return zoomF;
        }

        /// <summary>
        /// The index passed on is each item's MergeIndex minus the USA item's, so the USA item maps
        /// to 0 and the offsets must match the order of the array in checkColorsMenuItem. An
        /// unknown name changes nothing.
        /// </summary>
        private void SetPhaseColors(string colorName)
        {
            if (colorName == COLOR_NAME_USA)
            {
                checkColorsMenuItem(phaseColorsUSAToolStripMenuItem.MergeIndex - phaseColorsUSAToolStripMenuItem.MergeIndex, COLORS_US, colorName);
            }
            else if (colorName == COLOR_NAME_CA)
            {
                checkColorsMenuItem(phaseColorsCanadaToolStripMenuItem.MergeIndex - phaseColorsUSAToolStripMenuItem.MergeIndex, COLORS_CA, colorName);
            }
            else if (colorName == COLOR_NAME_EU)
            {
                checkColorsMenuItem(phaseColorsEUToolStripMenuItem.MergeIndex - phaseColorsUSAToolStripMenuItem.MergeIndex, COLORS_EU, colorName);
            }
        }

        /// <summary>
        /// Only the item at index is checked and the rest unchecked. COLORS is replaced before
        /// setColors and the panel invalidations, so labels and the repaint both use the new
        /// palette, and the name is saved to user settings.
        /// </summary>
        private void checkColorsMenuItem(int index, System.Drawing.Color[] colors, string colorName)
        {
            ToolStripMenuItem[] phaseColorMenuItems = { phaseColorsUSAToolStripMenuItem, phaseColorsCanadaToolStripMenuItem, phaseColorsEUToolStripMenuItem };
            for (int i = 0; i < phaseColorMenuItems.Length; i++)
            {
                phaseColorMenuItems[i].Checked = i == index;
            }
            COLORS = colors;
            setColors();
            this.Invalidate();
            pnlVoltages.Invalidate();
            pnlPhaseCurrents.Invalidate();
            pnlNeutralCurrent.Invalidate();
            pnlTripVoltages.Invalidate();
            pnlTripCurrents.Invalidate();
            pnlTripNeutral.Invalidate();
            Settings.Default[COLOR_TAG] = colorName;
            Settings.Default.Save();
        }

        /// <summary>
        /// COLORS needs at least eight entries, in the channel order drawWaveforms uses; each label
        /// pair follows the trace it names.
        /// </summary>
        private void setColors()
        {
            lblWaveVab.ForeColor = lblDWaveVab.ForeColor = lblPhaseVab.ForeColor = lblDPhaseVab.ForeColor = COLORS[0];
            lblWaveVbc.ForeColor = lblDWaveVbc.ForeColor = lblPhaseVbc.ForeColor = lblDPhaseVbc.ForeColor = COLORS[1];
            lblWaveVca.ForeColor = lblDWaveVca.ForeColor = lblPhaseVca.ForeColor = lblDPhaseVca.ForeColor = COLORS[2];

            lblWaveIa.ForeColor = lblDWaveIa.ForeColor = lblPhaseA.ForeColor = lblDPhaseA.ForeColor = COLORS[3];
            lblWaveIb.ForeColor = lblDWaveIb.ForeColor = lblPhaseB.ForeColor = lblDPhaseB.ForeColor = COLORS[4];
            lblWaveIc.ForeColor = lblDWaveIc.ForeColor = lblPhaseC.ForeColor = lblDPhaseC.ForeColor = COLORS[5];

            lblWaveIn.ForeColor = lblDWaveIn.ForeColor = radBtnNeutral.ForeColor = COLORS[6];
            radBtnGF.ForeColor = COLORS[7];

            // This label takes the neutral or ground color depending on which radio button is
            // checked when this runs.
            lblDNeutral.ForeColor = radBtnNeutral.Checked ? COLORS[6] : COLORS[7];
        }

        /// <summary>
        /// The explicit conversion parses the element text as a uint; text that does not parse
        /// throws, which parseSettings catches and shows. A missing element shows an error and
        /// returns 0, so parsing goes on and each missing name gives its own message.
        /// </summary>
        private uint getElementValue(XElement element, string name)
        {
            XElement ele = element.Element(name);
            if (ele != null)
            {
                return (uint)ele;
            }

            showError(string.Format("No Parameter \"{0}\" in the Settings File", name));
            return 0;
        }

        /// <summary>
        /// Stops at the first structural failure, hash mismatch, firmware conflict or declined
        /// serial prompt; every step reads from the same loaded XDocument.
        /// </summary>
        private void parseSettings()
        {
            try
            {
                _logWriter.log(String.Format("Parse Settings From File \"{0}\"", settingsFile));

                XDocument wholeFile;
                // DTDs are prohibited and no resolver is set, so no outside entity is loaded;
                // whitespace is dropped because the hash is computed over the document's own
                // serialized text rather than the file's bytes.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
                using (var reader = XmlReader.Create(settingsFile, readerSettings))
                {
                    wholeFile = XDocument.Load(reader);
                }
                // The log gets the whole document with line breaks and spaces removed.
                _logWriter.log(wholeFile.ToString().Replace("\r\n", string.Empty).Replace(" ", string.Empty));

                var root = wholeFile.Element("AC-PRO-MP-II");
                if (root == null)
                {
                    throw new Exception(String.Format("Invalid Settings File \"{0}\"", settingsFile));
                }

                var xml = root.Element("Settings");
                if (xml == null)
                {
                    throw new Exception(String.Format("Invalid Settings File \"{0}\"", settingsFile));
                }

                var hash64 = root.Element("Hash");
                if (hash64 == null)
                {
                    throw new Exception(String.Format("Invalid Settings File \"{0}\"", settingsFile));
                }
                var inHash = hash64.Value;

                // Clearing the Hash element changes wholeFile itself, so the stored value is not
                // part of its own input. The expected value is Base64 of the SHA-1 of the UTF-8
                // serialized document.
                hash64.Value = "";
                var encoder = new UTF8Encoding();
                var message = encoder.GetBytes(wholeFile.ToString());
                var sha1 = new SHA1CryptoServiceProvider();
                byte[] hash = sha1.ComputeHash(message);

                if (inHash != System.Convert.ToBase64String(hash))
                {
                    throw new Exception("The Settings File Has Been Altered!");
                }

                // Until the file's revision is read, the connected unit's revision is assumed.
                SwVer settingsVer = this._firmwareRevision;

                //Check firmware revision
                var value = root.Element("FirmwareRevision").Value;

                if (value != null && value.Length > 0)
                {
                    //Convert the fw major, minor, etc to bytes and create a SWVER, set it equal to settingsVer
                    string[] verStr = value.Split('.');
                    // The revision must have four dot-separated parts, each a byte; fewer parts or
                    // non-numeric text throws and ends up in the catch.
                    settingsVer = new SwVer(Convert.ToByte(verStr[0]), Convert.ToByte(verStr[1]), Convert.ToByte(verStr[2]), Convert.ToByte(verStr[3]));

                    // Only the major number is compared. While connected the load is abandoned
                    // with nothing changed; offline the file's revision is adopted and the status
                    // display refreshed.
                    if (settingsVer.Major != this._firmwareRevision.Major)
                    {
                        if (this._connection != CONNECTION_TYPE.NONE)
                        {
                            MessageBox.Show(string.Format("The Settings have been saved from the unit with firmware version {0}.\nThe Settings cannot be opened while connected to the trip unit running firmware {1}" +
                                "." + "\nThe Settings can still be opened, viewed, and saved when not connected to this trip unit.", 
                                settingsVer, this._firmwareRevision), "InfoPro-MP-II", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            this._firmwareRevision = settingsVer;
                            this.showConnectionStatus();
                        }
                    }
                }
                else
                {
                    throw new Exception("Invalid Settings File (Firmware Revision)");
                }

                var serialNumber = root.Element("SerialNumber").Value;

                // The prompt appears only when both serial numbers are known and differ; any
                // answer but Yes abandons the load.
                if (this._serialNumber != null && this._serialNumber.Length > 0 &&
                    serialNumber != null && serialNumber.Length > 0 &&
                    serialNumber != this._serialNumber)
                {
                    if (MessageBox.Show(string.Format("The Settings have been saved from the unit with serial number {0}\nDo you want to open the Settings for this unit?", 
                                                        serialNumber), "InfoPro-MP-II", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }

                //GUI
                SystemSettings sysSet = new SystemSettings();

                // These five values go into a separate SystemSettings and reach the device state
                // only through processSysSettings, which runs before any protection field below is
                // read into inSettings.
                sysSet.STRType = (byte)this.getElementValue(xml, "STRType");
                sysSet.CTRating = (ushort)this.getElementValue(xml, "CTRating");
                sysSet.BrkrType = (byte)this.getElementValue(xml, "BreakerType");
                sysSet.VirtPlug = (ushort)this.getElementValue(xml, "VirtualPlug");
                sysSet.Frequency = (byte)this.getElementValue(xml, "Frequency");

                //shift to DEVICE
                this.processSysSettings(sysSet);

                //DEVICE
                this.inSettings.LTPickup = (ushort)this.getElementValue(xml, "LTPickup");
                this.inSettings.LTDelay = (ushort)this.getElementValue(xml, "LTDelay");

                this.inSettings.STPickup = (ushort)this.getElementValue(xml, "STPickup");
                this.inSettings.STDelay = (ushort)this.getElementValue(xml, "STDelay");
                this.inSettings.STI2T = (byte)this.getElementValue(xml, "STI2T");

                this.inSettings.GFType = (byte)this.getElementValue(xml, "GFType");
                this.inSettings.GFPickup = (ushort)this.getElementValue(xml, "GFPickup");
                this.inSettings.GFDelay = (ushort)this.getElementValue(xml, "GFDelay");
                this.inSettings.GFI2T = (byte)this.getElementValue(xml, "GFI2T");

                this.inSettings.GFQTType = (byte)this.getElementValue(xml, "GFQTType");
                this.inSettings.GFQTPickup = (ushort)this.getElementValue(xml, "GFQTPickup");

                this.inSettings.QTInstPickup = (ushort)this.getElementValue(xml, "QTInstPickup");

                this.inSettings.InstantPickup = (ushort)this.getElementValue(xml, "InstantPickup");
                this.inSettings.InstantEnabled = (byte)this.getElementValue(xml, "InstantEnabled");

                this.inSettings.NeutralProtection = (byte)this.getElementValue(xml, "NeutralProtection");
                // Files older than REL_3_VERSION have no NPPickup, so inSettings keeps its current
                // value.
                if (settingsVer >= FormSysSet.REL_3_VERSION)
                {
                    this.inSettings.NPPickup = (byte)this.getElementValue(xml, "NPPickup");
                }

                this.inSettings.IC1Pickup = (ushort)this.getElementValue(xml, "IC1Pickup");
                this.inSettings.IC1Enabled = (byte)this.getElementValue(xml, "IC1Enabled");

                this.inSettings.IC2Pickup = (ushort)this.getElementValue(xml, "IC2Pickup");
                this.inSettings.IC2Enabled = (byte)this.getElementValue(xml, "IC2Enabled");

                // The first assignment resets the mask; each later flag ORs in its bit when the
                // stored value is nonzero. A missing flag reads as 0 after its error, so its bit
                // stays clear.
                this.inSettings.FVTripRelay = (ushort)(this.getElementValue(xml, "FVLongTime") == 0 ? 0 : TRIP_RELAY_TYPE.LT);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVShortTime") == 0 ? 0 : TRIP_RELAY_TYPE.ST);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVInstant") == 0 ? 0 : TRIP_RELAY_TYPE.I);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVGroundFault") == 0 ? 0 : TRIP_RELAY_TYPE.GF);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVQTInstant") == 0 ? 0 : TRIP_RELAY_TYPE.QTI);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVQTGroundFault") == 0 ? 0 : TRIP_RELAY_TYPE.QTGF);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVCTTemperature") == 0 ? 0 : TRIP_RELAY_TYPE.OT);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVSluggishBreaker") == 0 ? 0 : TRIP_RELAY_TYPE.SB);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVZSIShortTime") == 0 ? 0 : 0x0800);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVZSIGroundFault") == 0 ? 0 : 0x1000);

                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVNOLEnabled") == 0 ? 0 : TRIP_RELAY_TYPE.NOL);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVOverVoltage") == 0 ? 0 : 0x0200);
                this.inSettings.FVTripRelay |= (ushort)(this.getElementValue(xml, "FVUnderVoltage") == 0 ? 0 : 0x0400);

                // The Modbus section is optional; without it _modbusConfig keeps its current
                // values.
                var modbusSettings = root.Element("ModbusSettings");
                if (modbusSettings != null)
                {
                    this._modbusConfig.Enabled = (byte)this.getElementValue(modbusSettings, "ModbusEnabled");
                    this._modbusConfig.RS485Addr = (byte)this.getElementValue(modbusSettings, "RS485Addr");
                    this._modbusConfig.RS485BaudRate = (byte)this.getElementValue(modbusSettings, "RS485BaudRate");
                    this._modbusConfig.RS485Parity = (byte)this.getElementValue(modbusSettings, "RS485Parity");
                    this._modbusConfig.ReplyDelay = (byte)this.getElementValue(modbusSettings, "ModbusReplyDelay");
                }

                // The display is refreshed with the loaded values before they are marked as
                // changed.
                this.displaySettings();

                this.indicateSettingsChanged(true);

                _logWriter.log("Parse Settings End");

            }
            catch (Exception ex)
            {
                // Any failure shows its message and clears settingsFile. Values already copied
                // into inSettings before the failure stay in place.
                this.showError(ex.Message);
                this.settingsFile = "";
                this.showConnectionStatus();
            }
        }
    }
}
