/*
 * Reads settings, live samples and trip history from a TripUnit and checks the controls the window
 * fills from them. Controls and private fields are read by name with Kit.Get, and Kit.Text and
 * Kit.Texts return control texts in the order the names are given. Several tests edit the unit's
 * XML state through the TripUnit constructor's callback before the window opens, and others change
 * the window's _tripHistory to see how it reacts. unit.Lines with an expected count gives the
 * unit's log lines for a request, so its length shows how many requests were made.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace AC_PRO_MP.Tests
{
    /// <summary>
    /// Get Settings &amp; Data, and the Waveforms and Trip History tabs it fills.
    /// </summary>
    public class DataTests
    {
        [Fact]
        public void GetSettingsShowsTheUnitsSystemSettingsPickupsAndDelays()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    // Started before the unit, so nothing is read until the user asks.
                    frmMPAPP form = Kit.Open();
                    // The unit starts after the window, so the connect handler links them, and
                    // until settings are read the waveform labels still show dashes.
                    using (TripUnit unit = new TripUnit())
                    {
                        Kit.Call(form, "connectToolStripMenuItem_Click", null, EventArgs.Empty);
                        Assert.Equal("----", Kit.Text(form, "lblDWaveIa"));

                        Kit.Call(form, "btnGetCurrentSettings_Click", null, EventArgs.Empty);

                        // These are the texts the unit's settings give. txtVRP is blank, and so is
                        // cBoxIC2pickup, whose ckBxIC2 is unchecked below.
                        Assert.Equal(new[] { "M", "60", "800", "Magnetic", "" }, Kit.Texts(form, "txtSTR", "txtFreq", "txtCT", "txtBrkType", "txtVRP"));
                        Assert.Equal(new[] { "560", "40", "1400", "0.3", "3200", "1600" },
                            Kit.Texts(form, "cBoxLTpickup", "cBoxLTdelay", "cBoxSTpickup", "cBoxSTdelay", "cBoxInstpickup", "cBoxQTinstpickup"));
                        Assert.Equal(new[] { "Residual", "320", "0.2", "Residual", "200" },
                            Kit.Texts(form, "cBoxGFType", "cBoxGFpickup", "cBoxGFdelay", "cBoxQTGFType", "cBoxQTGFpickup"));
                        Assert.Equal(new[] { "Trip", "100", "448", "" }, Kit.Texts(form, "cBoxNPType", "numUpDownNPP", "cBoxIC1pickup", "cBoxIC2pickup"));
                        Assert.Equal(new[] { true, false, true, true, false, true, true, false },
                            new[] { "ckBxInst", "ckBxSTI2T", "ckBxIC1", "ckBxFVLT", "ckBxFVI", "ckBxFVST", "ckBxNeutralOL", "ckBxIC2" }
                                .Select(c => Kit.Get<CheckBox>(form, c).Checked));
                        // Values just read leave nothing to apply, and only one settings request
                        // reached the unit.
                        Assert.Equal("Settings Not Changed", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelSettingsChanged").Text);
                        Assert.Equal(1, unit.Lines("MSG_TYPE_GET_SETTINGS seq", 1).Length);
                        form.Close();
                    }
                }
            });
        }

        [Fact]
        public void WaveformsShowTheLiveRmsValuesAndTimeAndRefreshReadsThemAgain()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    string[] labels = { "lblDWaveIa", "lblDWaveIb", "lblDWaveIc", "lblDWaveIn", "lblDWaveVab", "lblDWaveVbc", "lblDWaveVca" };
                    // The currents and voltages carry their units, while the neutral label stays
                    // blank.
                    string[] shown = { "400A", "390A", "410A", "", "480V", "480V", "480V" };
                    Assert.Equal(shown, Kit.Texts(form, labels));
                    Assert.Equal(DateTime.Now.ToString("MMM dd, yyyy"), Kit.Text(form, "lblDWaveDate"));
                    // The label's time, parsed in the current culture, must lie within ten seconds
                    // before now.
                    Assert.InRange(DateTime.Now - DateTime.Parse(Kit.Text(form, "lblDWaveTime")), TimeSpan.Zero, TimeSpan.FromSeconds(10));

                    // Every label is overwritten first, so any value seen after Refresh must have
                    // been written again.
                    foreach (string label in labels.Concat(new[] { "lblDWaveDate", "lblDWaveTime" }))
                    {
                        Kit.Get<Label>(form, label).Text = "-";
                    }
                    Kit.Call(form, "btnRefresh_Click", null, EventArgs.Empty);

                    Assert.Equal(shown, Kit.Texts(form, labels));
                    Assert.Equal(DateTime.Now.ToString("MMM dd, yyyy"), Kit.Text(form, "lblDWaveDate"));
                    Assert.NotEqual("-", Kit.Text(form, "lblDWaveTime"));
                    Assert.Equal(8, unit.Lines("MSG_TYPE_GET_SAMPLES_RMS seq", 8).Length);
                    form.Close();
                }
            });
        }

        [Fact]
        public void TripHistoryShowsTheCountersAndEachTripWithItsOwnSamples()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit(state =>
                {
                    // Only the newest trip, the first Trip element, gets these neutral and
                    // ground-fault currents, so the neutral label shows a different value for each
                    // radio button.
                    XElement newest = state.Element("TripHistory").Element("Trip");
                    newest.Element("In").Value = "120";
                    newest.Element("Igf").Value = "150";
                }))
                {
                    frmMPAPP form = Kit.Open();
                    // Each row pairs a trip type with its count.
                    Assert.Equal(new[] { "Long Time|1", "Short Time|1" }, Kit.Get<ListView>(form, "lstViewTrips").Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text));
                    Assert.Equal("2", Kit.Text(form, "lblDTotalTripCount"));

                    string[] trip = { "lblDTripType", "lblDTripDate", "lblDTripTime", "lblDPhaseA", "lblDPhaseB", "lblDPhaseC",
                        "lblDPhaseVab", "lblDPhaseVbc", "lblDPhaseVca", "lblDPhaseABrkrClrTime", "lblDNeutral" };
                    NumericUpDown number = Kit.Get<NumericUpDown>(form, "numericUpDownTripNumber");
                    // _samples is read once, and its rows hold each trip's samples, which are
                    // checked against the trip shown.
                    SampleGroup[,] samples = Kit.Get<SampleGroup[,]>(form, "_samples");

                    // The highest trip number is the newest trip, the first buffer.
                    Assert.Equal(2, number.Value);
                    // The time uses the current culture's long time pattern ("T"), as the window
                    // shows it.
                    Assert.Equal(new[] { "Short Time", "Mar 14, 2026", new DateTime(2026, 3, 14, 9, 26, 53).ToString("T"),
                        "4200A", "4150A", "4300A", "470V", "472V", "469V", "12.5 ms", "120A" }, Kit.Texts(form, trip));
                    // With the ground-fault button checked, the neutral label shows Igf, 150A,
                    // instead of In.
                    Kit.Get<RadioButton>(form, "radBtnGF").Checked = true;
                    Assert.Equal("150A", Kit.Text(form, "lblDNeutral"));
                    // Row 1 of _samples belongs to the newest trip: its first sample's day matches
                    // trip 2's date, while row 2 matches trip 1's.
                    Assert.Equal(14, samples[1, 0].Time.Day);

                    // Setting the number alone shows trip 1. With the ground-fault button still
                    // checked its neutral label is blank, and the neutral button then shows LOW.
                    number.Value = 1;
                    Assert.Equal(new[] { "Long Time", "Jan 20, 2026", new DateTime(2026, 1, 20, 16, 5, 12).ToString("T"),
                        "720A", "690A", "705A", "478V", "479V", "477V", "25 ms", "" }, Kit.Texts(form, trip));
                    Kit.Get<RadioButton>(form, "radBtnNeutral").Checked = true;
                    Assert.Equal("LOW", Kit.Text(form, "lblDNeutral"));
                    Assert.Equal(20, samples[2, 0].Time.Day);
                    // No message was raised while switching trips.
                    Assert.Empty(dialogs.Messages);
                    form.Close();
                }
            });
        }

        [Fact]
        public void TripHistoryWithoutTripsIsBlank()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit(state =>
                {
                    // With no Trip elements and the LT and ST counters at 0 the unit has no
                    // history, and no sample request is sent.
                    XElement history = state.Element("TripHistory");
                    history.Elements("Trip").Remove();
                    history.Element("LT").Value = history.Element("ST").Value = "0";
                }))
                {
                    frmMPAPP form = Kit.Open();
                    Assert.Empty(Kit.Get<ListView>(form, "lstViewTrips").Items);
                    Assert.Equal("0", Kit.Text(form, "lblDTotalTripCount"));
                    Assert.All(Kit.Texts(form, "lblDTripType", "lblDTripDate", "lblDTripTime", "lblDPhaseA", "lblDPhaseVab",
                        "lblDPhaseABrkrClrTime", "lblDNeutral"), Assert.Empty);
                    Assert.Equal(0, unit.Lines("MSG_TYPE_GET_SAMPLES seq", 0).Length);
                    form.Close();
                }
            });
        }

        [Fact]
        public void AnUnchangedTripHistoryIsNotReadAgain()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // Opening reads the history with eight sample requests.
                    Assert.Equal(8, unit.Lines("MSG_TYPE_GET_SAMPLES seq", 8).Length);

                    // Get Settings does not read the history again: the count stays at eight and
                    // getTripHistory reports no change.
                    Kit.Call(form, "btnGetCurrentSettings_Click", null, EventArgs.Empty);
                    Assert.Equal(8, unit.Lines("MSG_TYPE_GET_SAMPLES seq", 8).Length);
                    Assert.False((bool)Kit.Call(form, "getTripHistory"));

                    // A trip that differs from the unit's (same counters) counts as a change.
                    Kit.Get<TripHistory>(form, "_tripHistory").Trips.TripBuf[1].BCT++;
                    // Changing only the BCT of one trip buffer is enough for getTripHistory to
                    // return true.
                    Assert.True((bool)Kit.Call(form, "getTripHistory"));
                    form.Close();
                }
            });
        }

        [Fact]
        public void ATripWithoutADateIsReportedAsAnInternalError()
        {
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                using (TripUnit unit = new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // A default TimeDate has no date. TripBuf[1] is the buffer shown as trip 1, as
                    // its Long Time type shows.
                    Kit.Get<TripHistory>(form, "_tripHistory").Trips.TripBuf[1].Time = new TimeDate();

                    // Showing trip 1 raises an Internal Error message, yet its trip type is still
                    // shown.
                    Kit.Get<NumericUpDown>(form, "numericUpDownTripNumber").Value = 1;

                    Assert.Contains(dialogs.Messages, m => m.StartsWith("Internal Error"));
                    Assert.Equal("Long Time", Kit.Text(form, "lblDTripType"));
                    form.Close();
                }
            });
        }
    }
}
