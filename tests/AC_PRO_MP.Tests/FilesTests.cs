/*
 * Checks the main window's file, view, colour, help and exit commands, some with a TripUnit
 * connected and some offline. Settings and trip-history files go to a new temporary folder for
 * each test through the window's own save and open dialogs. Choose answers those dialogs by typing
 * the file name and pressing the dialog's button. Shown turns the Settings tab into name=value
 * strings, so a file's round trip is checked by comparing two such lists. A settings file carries
 * a Hash element, a base64 SHA-1 of the document with that element empty, and a file edited
 * without a new hash is refused as altered.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace AC_PRO_MP.Tests
{
    public class FilesTests
    {
        [Fact]
        public void SettingsFileOpensAgainToTheSameValuesConnectedAndOffline()
        {
            string file = Path.Combine(NewFolder(), "unit.xml");
            List<string> saved = null;
            // Read from the connected window and compared with what the offline window loads from
            // the same file.
            ModbusConfiguration modbus = new ModbusConfiguration();
            Kit.Sta(() =>
            {
                using (new Dialogs())
                using (new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // Saving to a file writes nothing to the unit, so an edit stays to be applied.
                    Kit.Get<ComboBox>(form, "cBoxLTpickup").SelectedIndex = 1;
                    SaveAs(form, "saveSettingsAsToolStripMenuItem_Click", file);
                    Assert.True(Kit.Get<ToolStripButton>(form, "applySettingsToolStripButton").Enabled);
                    saved = Shown(form);
                    modbus = Kit.Get<ModbusConfiguration>(form, "_modbusConfig");
                    // The status bar names the file just written.
                    Assert.Equal(file, Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelFile").Text);

                    Kit.Get<ComboBox>(form, "cBoxLTpickup").SelectedIndex = 0;
                    Assert.NotEqual(saved, Shown(form));
                    // Opening restores the saved values, and because they differ from the unit's,
                    // the status reads Settings Changed.
                    Open(form, file);
                    Assert.Equal(saved, Shown(form));
                    Assert.Equal("Settings Changed", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelSettingsChanged").Text);
                    form.Close();
                }
                // With no TripUnit the window opens offline, and the same file gives the same
                // values and an equal Modbus configuration.
                using (new Dialogs())
                {
                    frmMPAPP form = Kit.Open();
                    Open(form, file);
                    Assert.Equal(saved, Shown(form));
                    Assert.Equal(modbus, Kit.Get<ModbusConfiguration>(form, "_modbusConfig"));

                    // A file with the ZSI relay elements set and ST off turns on neither ST nor GF.
                    XDocument zsi = XDocument.Load(file);
                    XElement settings = zsi.Root.Element("Settings");
                    settings.Element("FVShortTime").Value = "0";
                    // ST is turned off while both ZSI flags are turned on.
                    settings.Element("FVZSIShortTime").Value = settings.Element("FVZSIGroundFault").Value = "1";
                    // Hash is blanked before hashing because the hash is computed over the
                    // document's text with that element empty. With the new hash the file opens,
                    // unlike the altered file in the next test.
                    zsi.Root.Element("Hash").Value = "";
                    zsi.Root.Element("Hash").Value = Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(zsi.ToString())));
                    zsi.Save(file);
                    Open(form, file);
                    Assert.Contains("ckBxFVST=True", saved);
                    // Only ckBxFVST changes, from True to False, and every other value, the GF
                    // ones included, matches the saved list.
                    Assert.Equal(saved.Select(c => c.Replace("ckBxFVST=True", "ckBxFVST=False")), Shown(form));
                    form.Close();
                }
            });
        }

        [Fact]
        public void SettingsFileOfAnotherUnitAsksFirstAnotherMajorFirmwareOpensOnlyOfflineAnAlteredOneNever()
        {
            string folder = NewFolder();
            string otherUnit = Path.Combine(folder, "other-unit.xml");
            string oldFirmware = Path.Combine(folder, "old-firmware.xml");
            List<string> otherShown = null;
            List<string> oldShown = null;
            Kit.Sta(() =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    // Each file comes from a window on a unit with one identity field changed and
                    // its own LT delay, so the tab shows which file was loaded.
                    otherShown = SavedBy(s => { s.Element("SerialNumber").Value = "7654321"; s.Element("Settings").Element("LTDelay").Value = "70"; }, otherUnit);
                    oldShown = SavedBy(s => { s.Element("FirmwareVersion").Value = "2.1.0.0"; s.Element("Settings").Element("LTDelay").Value = "100"; }, oldFirmware);
                    using (new TripUnit())
                    {
                        frmMPAPP form = Kit.Open();
                        List<string> own = Shown(form);
                        // Connected to a unit running another firmware version, the file is
                        // refused with a message naming both versions, and the tab keeps the
                        // unit's own values.
                        Open(form, oldFirmware);
                        Assert.Contains(dialogs.Messages, m => m.StartsWith("The Settings have been saved from the unit with firmware version 2.1.0.0.") &&
                            m.Contains("cannot be opened while connected to the trip unit running firmware 3.1.0.0"));
                        Assert.Equal(own, Shown(form));

                        // Answering No to the serial-number question keeps the unit's values. With
                        // None for every message, the second try loads the other unit's settings.
                        dialogs.Answer = text => text.Contains("serial number") ? DialogResult.No : DialogResult.None;
                        Open(form, otherUnit);
                        Assert.Contains(dialogs.Messages, m => m.StartsWith("The Settings have been saved from the unit with serial number 7654321\n"));
                        Assert.Equal(own, Shown(form));
                        dialogs.Answer = text => DialogResult.None;
                        Open(form, otherUnit);
                        Assert.Equal(otherShown, Shown(form));
                        form.Close();
                    }
                }
                using (Dialogs dialogs = new Dialogs())
                {
                    frmMPAPP form = Kit.Open();
                    // Offline, the file from the other firmware opens and no firmware message is
                    // shown.
                    Open(form, oldFirmware);
                    Assert.Equal(oldShown, Shown(form));
                    Assert.DoesNotContain(dialogs.Messages, m => m.Contains("firmware version"));

                    XDocument altered = XDocument.Load(otherUnit);
                    // Changing LTDelay without a new Hash makes the file fail its check: it is
                    // refused as altered, the tab keeps the values last loaded, and the file label
                    // is cleared.
                    altered.Root.Element("Settings").Element("LTDelay").Value = "240";
                    altered.Save(otherUnit);
                    Open(form, otherUnit);
                    Assert.Contains(dialogs.Messages, m => m.EndsWith("The Settings File Has Been Altered!"));
                    Assert.Equal(oldShown, Shown(form));
                    Assert.Equal("", Kit.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelFile").Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void TripHistoryFileHoldsTheTripsTheTabShowsAndSaveWritesItAgain()
        {
            string file = Path.Combine(NewFolder(), "trips.xml");
            Kit.Sta(() =>
            {
                using (new Dialogs())
                using (new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    SaveAs(form, "saveTripHistoryAsToolStripMenuItem_Click", file);
                    XElement saved = XDocument.Load(file).Root;

                    Assert.Equal(Kit.Get<Label>(form, "lblDTotalTripCount").Text, saved.Element("Counters").Element("Total").Value);
                    // Counters at 0 have no list row, and the rest match the rows in order, each
                    // compared as Name=count against type=count.
                    Assert.Equal(Kit.Get<ListView>(form, "lstViewTrips").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text),
                        saved.Element("Counters").Elements("Counter").Where(c => c.Value != "0").Select(c => (string)c.Attribute("Name") + "=" + c.Value));
                    NumericUpDown tripNumber = Kit.Get<NumericUpDown>(form, "numericUpDownTripNumber");
                    Assert.Equal(2, saved.Element("Trips").Elements("Trip").Count());
                    foreach (XElement trip in saved.Element("Trips").Elements("Trip"))
                    {
                        // Each Trip element's Number attribute selects that trip, and the eleven
                        // labels must equal the matching elements in the order listed.
                        tripNumber.Value = (int)trip.Attribute("Number");
                        string[] labels = { "lblDTripType", "lblDTripDate", "lblDTripTime", "lblDPhaseA", "lblDPhaseB", "lblDPhaseC",
                            "lblDNeutral", "lblDPhaseVab", "lblDPhaseVbc", "lblDPhaseVca", "lblDPhaseABrkrClrTime" };
                        Assert.Equal(labels.Select(l => Kit.Get<Label>(form, l).Text),
                            new[] { "Type", "Date", "Time", "Ia", "Ib", "Ic", "In", "Vab", "Vbc", "Vca", "ClearingTime" }.Select(e => trip.Element(e).Value));
                    }

                    // Save is enabled once Save As has run. After the file is deleted, Save writes
                    // the same text to the same path, so it reuses the last file chosen.
                    Assert.True(Kit.Get<ToolStripMenuItem>(form, "saveTripHistoryToolStripMenuItem").Enabled);
                    string written = File.ReadAllText(file);
                    File.Delete(file);
                    Kit.Call(form, "saveTripHistoryToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(written, File.ReadAllText(file));
                    form.Close();
                }
            });
        }

        [Fact]
        public void ViewMenuAndTabClicksCheckTheShownTab()
        {
            Kit.Sta(() =>
            {
                using (new Dialogs())
                {
                    frmMPAPP form = Kit.Open();
                    TabControl tabs = Kit.Get<TabControl>(form, "tabControl");
                    // An item's index equals the index of the tab it selects.
                    string[] items = { "readingsToolStripMenuItem", "waveformsToolStripMenuItem", "tripHistoryToolStripMenuItem", "settingsToolStripMenuItem" };
                    // Clicking each item in a mixed order selects its tab and leaves only that
                    // item checked.
                    foreach (int tab in new[] { 3, 1, 0, 2 })
                    {
                        Kit.Call(form, items[tab] + "_Click", null, EventArgs.Empty);
                        Assert.Equal(tab, tabs.SelectedIndex);
                        Assert.Equal(items.Select((item, i) => i == tab), items.Select(item => Kit.Get<ToolStripMenuItem>(form, item).Checked));
                    }
                    // Selecting a tab directly moves the check in the same way.
                    foreach (int tab in new[] { 1, 3, 0 })
                    {
                        tabs.SelectedIndex = tab;
                        Assert.Equal(items.Select((item, i) => i == tab), items.Select(item => Kit.Get<ToolStripMenuItem>(form, item).Checked));
                    }
                    form.Close();
                }
            });
        }

        [Fact]
        public void PhaseColorsRecolourTheLabelsAndTheChoiceIsSaved()
        {
            // The program's settings class is reached by reflection through its static Default
            // property, so the test can reload what was stored.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(frmMPAPP).Assembly.GetType("AC_PRO_MP.Properties.Settings")
                .GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            Kit.Sta(() =>
            {
                using (new Dialogs())
                {
                    frmMPAPP form = Kit.Open();
                    string[] items = { "phaseColorsUSAToolStripMenuItem", "phaseColorsCanadaToolStripMenuItem", "phaseColorsEUToolStripMenuItem" };
                    string[] names = { "USA", "Canada", "EU" };
                    // Expected colours for each choice, indexed like items and names.
                    Color[] phaseA = { Color.Black, Color.Red, Color.Brown };
                    Color[] phaseB = { Color.Red, Color.Black, Color.Black };
                    foreach (int choice in new[] { 1, 2, 0 })
                    {
                        Kit.Call(form, items[choice] + "_Click", null, EventArgs.Empty);
                        Assert.Equal(phaseA[choice], Kit.Get<Label>(form, "lblWaveVab").ForeColor);
                        Assert.Equal(phaseB[choice], Kit.Get<Label>(form, "lblWaveIb").ForeColor);
                        Assert.Equal(items.Select((item, i) => i == choice), items.Select(item => Kit.Get<ToolStripMenuItem>(form, item).Checked));
                        // Reload rereads the stored settings, so a matching PhaseColors shows the
                        // choice was saved and not only held in memory.
                        settings.Reload();
                        Assert.Equal(names[choice], settings["PhaseColors"]);
                    }
                    form.Close();
                }
            });
        }

        [Fact]
        public void HelpContentsOpensTheShippedHelpPageAndAboutShowsTheProgram()
        {
            string folder = NewFolder();
            string viewer = Path.Combine(folder, "viewer.sh");
            string opened = Path.Combine(folder, "opened.txt");
            // Mono's Help.ShowHelp runs the program named by MONO_HELP_VIEWER (chmsee by default)
            // with the help file; this one writes down what it was given.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            // The script writes its first argument to opened.txt, and it must be made executable
            // before the viewer can run it.
            System.Diagnostics.Process.Start("chmod", "+x \"" + viewer + "\"").WaitForExit();
            string about = null;
            Kit.Sta(() =>
            {
                // The About box callback records its labels joined with | and closes the box with
                // OK.
                using (new Dialogs().On<AboutBox>(f => { about = string.Join("|", Dialogs.All<Label>(f).Select(l => l.Text)); f.DialogResult = DialogResult.OK; }))
                {
                    frmMPAPP form = Kit.Open();
                    // The variable is set only around the Contents call and cleared afterwards, so
                    // no later help call runs the script.
                    Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
                    Kit.Call(form, "contentsToolStripMenuItem_Click", null, EventArgs.Empty);
                    Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                    // The viewer runs as its own process, so the test checks up to 50 times,
                    // calling Kit.Pump(100) between checks, before it reads the file.
                    for (int i = 0; i < 50 && !File.Exists(opened); i++)
                    {
                        Kit.Pump(100);
                    }
                    string page = File.ReadAllText(opened).Trim();
                    // The page beside the program as started (here the test host), as built beside it.
                    Assert.Equal(Path.Combine(Application.StartupPath, "InfoPro-MP-II.html"), page);

                    Kit.Call(form, "aboutToolStripMenuItem_Click", null, EventArgs.Empty);
                    // The first two labels give the program name and its version.
                    Assert.StartsWith("InfoPro-MP-II|Version 1.0.0.0|", about);
                    form.Close();
                }
            });
        }

        [Fact]
        public void ExitClosesTheWindowAndItsLink()
        {
            Kit.Sta(() =>
            {
                using (new Dialogs())
                using (new TripUnit())
                {
                    frmMPAPP form = Kit.Open();
                    // The link is taken before Exit because the window is disposed afterwards, and
                    // its isOpen goes from true to false.
                    object link = Kit.Get<object>(form, "_commIntf");
                    Assert.True((bool)Kit.Call(link, "isOpen"));
                    Kit.Call(form, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.True(form.IsDisposed);
                    Assert.False((bool)Kit.Call(link, "isOpen"));
                }
            });
        }

        private static string NewFolder()
        {
            // A GUID in N format, 32 hex digits, names the folder, so each test writes into a
            // folder of its own.
            string folder = Path.Combine(Path.GetTempPath(), "tripunit-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// What the Settings tab shows: each list, box and number on it.
        /// </summary>
        private static List<string> Shown(frmMPAPP form)
        {
            // Unnamed text boxes are left out. A checkbox gives True or False and other controls
            // give their text, and the lists compare in order.
            return Dialogs.All<Control>(Kit.Get<TabPage>(form, "tabSettings"))
                .Where(c => c is ComboBox || c is CheckBox || c is NumericUpDown || (c is TextBox && c.Name.Length > 0))
                .Select(c => c.Name + "=" + ((c is CheckBox) ? ((CheckBox)c).Checked.ToString() : c.Text)).ToList();
        }

        /// <summary>
        /// Saves As file the settings a window reads from a stand-in unit edited by unit, and
        /// returns what the window showed.
        /// </summary>
        private static List<string> SavedBy(Action<XElement> unit, string file)
        {
            // The window is closed before the TripUnit is disposed.
            using (new TripUnit(unit))
            {
                frmMPAPP form = Kit.Open();
                SaveAs(form, "saveSettingsAsToolStripMenuItem_Click", file);
                List<string> shown = Shown(form);
                form.Close();
                return shown;
            }
        }

        private static void SaveAs(frmMPAPP form, string handler, string file)
        {
            // Choose has to be set up first, because the dialog is shown from inside the handler.
            Choose(Kit.Get<FileDialog>(form, "saveFileDialog1"), file);
            Kit.Call(form, handler, null, EventArgs.Empty);
        }

        private static void Open(frmMPAPP form, string file)
        {
            Choose(Kit.Get<FileDialog>(form, "openFileDialog1"), file);
            Kit.Call(form, "openSettingsToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the file dialog's next showing as a user does: file typed in, then Open or Save
        /// pressed (Mono's dialog returns Cancel when its form's DialogResult is set, and it shows
        /// the same form each time, which Dialogs answers once). It starts in the file's folder,
        /// which holds no pictures: Mono's dialog can deadlock making thumbnails.
        /// </summary>
        private static void Choose(FileDialog dialog, string file)
        {
            BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            // The form the dialog shows is read from a private field, and its VisibleChanged event
            // starts the answer.
            Form shown = (Form)typeof(CommonDialog).GetField("form", hidden).GetValue(dialog);
            dialog.InitialDirectory = Path.GetDirectoryName(file);
            // answer starts as null so that the delegate can remove itself.
            EventHandler answer = null;
            answer = delegate
            {
                // Hiding raises VisibleChanged too, so only a showing is answered.
                if (!shown.Visible)
                {
                    return;
                }
                // The handler is removed on the first showing, so later showings of the same form
                // are left alone.
                shown.VisibleChanged -= answer;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog)).Text = file;
                // BeginInvoke posts the click, so it runs after VisibleChanged returns, while the
                // dialog is shown.
                shown.BeginInvoke((MethodInvoker)((Button)typeof(FileDialog).GetField("openSaveButton", hidden).GetValue(dialog)).PerformClick);
            };
            shown.VisibleChanged += answer;
        }
    }
}
