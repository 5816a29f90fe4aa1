/*
 * Checks Main_Form's settings page through reflection on a fresh form per test, prepared by
 * LoadForms without being shown, except where the window itself is needed. Choosing an ESC type
 * writes its bytes into byteData and enables or hides groups. Radio buttons then pick cut-off
 * lists, cell counts and locked or free numbers. ValuesToData packs the controls into byteData
 * from index 9, and SetReadValues spreads such bytes back onto the controls.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DalleNo.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartFillsListsAndDefaults()
        {
            var f = FormAccess.Loaded();
            // Sixteen ESC types are listed; 38400 baud, the 3.2 cut-off, Li-Po, medium and 0% ABS
            // are preselected.
            Assert.Equal(16, f.Get<ComboBox>("cmbESCVersion").Items.Count);
            Assert.Equal("38400", f.Get<ComboBox>("cmbBaudRate").SelectedItem);
            Assert.Equal("3.2", f.Get<ComboBox>("cmbCutOffLi").SelectedItem);
            Assert.True(f.Radio("rbnLipo").Checked);
            Assert.True(f.Radio("rbnMedium").Checked);
            Assert.True(f.Radio("rbnABS0").Checked);
            Assert.Contains("Welcome", f.Get<RichTextBox>("rtbState").Text);
            // No driver key in the test's registry: the drivers link is offered.
            Assert.Contains("No COM port is found", f.Get<RichTextBox>("rtbState").Text);
            Assert.True(f.Get<LinkLabel>("lnkDownloadDrivers").Enabled);
            // Settings stay disabled until an ESC type is chosen.
            Assert.False(f.Get<GroupBox>("grpSetting").Enabled);
        }

        [Fact]
        public void ChoosingATypeSetsTypeBytesAndGroups()
        {
            var f = FormAccess.Loaded();
            // Get returns the form's own array, so the bytes set by the selections below show up
            // in data.
            var data = f.Get<byte[]>("byteData");
            f.Get<ComboBox>("cmbESCVersion").SelectedItem = "Car 3-16S";
            // Indexes 4 to 8 of byteData take the chosen type's pattern, which differs between the
            // two types here.
            Assert.Equal(new byte[] { 4, 0xFF, 0xFF, 0xFF, 4 }, data.Skip(4).Take(5));
            Assert.True(f.Get<GroupBox>("grpSetting").Enabled);
            Assert.True(f.Get<Button>("btnWriteToESC").Enabled);
            // Shown reads Mono's internal flag, since Visible would be false on a form that is
            // never shown.
            Assert.True(FormAccess.Shown(f.Get<GroupBox>("grpABSBraking")));
            Assert.False(FormAccess.Shown(f.Get<GroupBox>("grpDragBrake")));

            // Switching to a heli type rewrites the same five bytes, enables heli mode, disables
            // LVC and hides ABS braking.
            f.Get<ComboBox>("cmbESCVersion").SelectedItem = "Heli 3-24S";
            Assert.Equal(new byte[] { 2, 0xFF, 7, 0xFF, 0xFF }, data.Skip(4).Take(5));
            Assert.True(f.Get<GroupBox>("grpHeliMode").Enabled);
            Assert.False(f.Get<GroupBox>("grpLVC").Enabled);
            Assert.False(FormAccess.Shown(f.Get<GroupBox>("grpABSBraking")));
        }

        [Fact]
        public void BatteryTypeShowsItsCutOffListAndCellCounts()
        {
            var f = FormAccess.Loaded();
            f.Get<ComboBox>("cmbESCVersion").SelectedItem = "Car 3-16S";
            f.Radio("rbnLiFe").Checked = true;
            Assert.True(FormAccess.Shown(f.Get<ComboBox>("cmbCutOffFe")));
            Assert.False(FormAccess.Shown(f.Get<ComboBox>("cmbCutOffLi")));
            Assert.False(FormAccess.Shown(f.Get<ComboBox>("cmbCutOffNi")));
            // For Li-Fe on this type, the cell list runs Auto, then 4S up to 22S.
            var cells = f.Get<ComboBox>("cmbCellCount").Items.Cast<string>().ToArray();
            Assert.Equal(new[] { "Auto", "4S" }, cells.Take(2));
            Assert.Equal("22S", cells.Last());
        }

        [Fact]
        public void TimingOtherAndAbsStepsDriveTheirNumbers()
        {
            var f = FormAccess.Loaded();
            f.Get<ComboBox>("cmbESCVersion").SelectedItem = "Car 3-16S";
            f.Radio("rbnTimingOther").Checked = true;
            Assert.True(f.Get<NumericUpDown>("nmTimingDegree").Enabled);
            // A fixed timing choice locks the degree box again.
            f.Radio("rbnTiming10").Checked = true;
            Assert.False(f.Get<NumericUpDown>("nmTimingDegree").Enabled);

            var brake = f.Get<NumericUpDown>("nmBrake");
            // A fixed ABS step puts its percentage into nmBrake and locks it; ABS other frees it.
            f.Radio("rbnABS30").Checked = true;
            Assert.Equal(30, brake.Value);
            Assert.False(brake.Enabled);
            f.Radio("rbnABSother").Checked = true;
            Assert.True(brake.Enabled);
        }

        [Fact]
        public void DefaultsPackIntoTheSettingBytes()
        {
            var f = FormAccess.Loaded();
            // Hard is checked first, so the defaults link is seen to replace it with medium.
            f.Radio("rbnHard").Checked = true;
            f.Call("lnkDefault_LinkClicked", null, null);
            // The bytes are read only after ValuesToData has packed the controls.
            f.Call("ValuesToData");
            var data = f.Get<byte[]>("byteData");
            // 9 drag brake … 17 battery Li-Po, 20 Li-Po cut-off 3.2, 26 ABS 0%, 33 monitor on.
            Assert.Equal(new byte[] { 1, 1, 1, 1, 1, 1, 1, 3, 2, 5, 1, 13 }, data.Skip(9).Take(12));
            Assert.Equal(1, data[26]);
            Assert.Equal(1, data[33]);
            Assert.Equal(4, data[34]);
        }

        [Fact]
        public void LoadDefaultValuesAsksFirst()
        {
            var f = FormAccess.Loaded();
            f.Radio("rbnHard").Checked = true;
            // Boxes answers the confirmation with OK and returns its text, and the defaults are
            // then loaded.
            string asked = FormAccess.Boxes(() => f.Call("button7_Click", null, null));
            Assert.Contains("Do you want to load Values?", asked);
            Assert.True(f.Radio("rbnMedium").Checked);
        }

        [Fact]
        public void DataButtonTogglesTheRawBytes()
        {
            var f = new Main_Form();
            // The window is shown here; Show runs inside Boxes so any message box it opens is
            // answered.
            FormAccess.Boxes(f.Show);
            var label = f.Get<Label>("lblHide");
            f.Call("btnData_Click", null, null);
            Assert.True(FormAccess.Shown(label));
            Assert.Equal(FormBorderStyle.Sizable, f.FormBorderStyle);
            // The second click hides the bytes again and restores the fixed 715 × 630 dialog.
            f.Call("btnData_Click", null, null);
            Assert.False(FormAccess.Shown(label));
            Assert.Equal(FormBorderStyle.FixedDialog, f.FormBorderStyle);
            Assert.Equal(new Size(715, 630), f.Size);
            f.Close();
        }

        [Fact]
        public void AboutLinkOpensTheAboutBox()
        {
            var f = FormAccess.Loaded();
            f.Call("lnkAbout_LinkClicked_1", null, null);
            // The about box stays open after the call, so it is found among the open forms; its
            // button closes it.
            var about = Application.OpenForms.OfType<AboutBox1>().Single();
            Assert.StartsWith("DalleNo\nVersion ", about.Controls.OfType<Label>().Single().Text);
            about.Controls.OfType<Button>().Single().PerformClick();
            Assert.Empty(Application.OpenForms.OfType<AboutBox1>());
        }

        [Fact]
        public void CellCountsFollowTheTypeRangeAndCellKind()
        {
            var f = FormAccess.Loaded();
            var types = f.Get<ComboBox>("cmbESCVersion");
            var cells = f.Get<ComboBox>("cmbCellCount");
            types.SelectedItem = "Air 3-16S";
            // The byte argument picks the cell kind. For Air 3-16S, kind 1 lists 7S to 42S and
            // kind 2 lists 3S to 16S, while eBike sensored with kind 2 offers just Auto.
            f.Call("SetCellCounts", (byte)1);
            Assert.Equal("7S", cells.Items[1]);
            Assert.Equal("42S", cells.Items[cells.Items.Count - 1]);
            f.Call("SetCellCounts", (byte)2);
            Assert.Equal(new object[] { "Auto", "3S" }, cells.Items.Cast<object>().Take(2));
            Assert.Equal("16S", cells.Items[cells.Items.Count - 1]);
            types.SelectedItem = "eBike sensored";
            f.Call("SetCellCounts", (byte)2);
            Assert.Equal(new object[] { "Auto" }, cells.Items.Cast<object>());
        }

        [Fact]
        public void ReadValuesShowTheBytesAndPackBackUnchanged()
        {
            var f = FormAccess.Loaded();
            f.Get<ComboBox>("cmbESCVersion").SelectedItem = "Car 3-16S";
            var data = f.Get<byte[]>("byteData");
            // Twenty-six option bytes fill indexes 9 to 34.
            byte[] options = { 3, 2, 2, 2, 5, 13, 2, 4, 3, 3, 5, 10, 2, 2, 3, 2, 2, 4, 2, 3, 4, 2, 3, 3, 4, 6 };
            options.CopyTo(data, 9);
            f.Call("SetReadValues");
            Assert.True(f.Radio("rbnPFBrakeSoft").Checked);
            Assert.True(f.Radio("rbnTimingOther").Checked);
            Assert.Equal(12, f.Get<NumericUpDown>("nmTimingDegree").Value);
            Assert.True(f.Radio("rbnLiFe").Checked);
            Assert.Equal("5S", f.Get<ComboBox>("cmbCellCount").Text);
            Assert.True(f.Radio("rbnABS30").Checked);
            Assert.True(f.Radio("rbnMonitorOff").Checked);
            Assert.True(f.Radio("rbnTestOff").Checked);
            Assert.Equal("2.7", f.Get<ComboBox>("cmbCutOffFe").SelectedItem);

            // Zeroing indexes 0 to 34 first means the bytes compared below come only from
            // ValuesToData repacking the controls.
            new byte[35].CopyTo(data, 0);
            f.Call("ValuesToData");
            Assert.Equal(options, data.Skip(9).Take(options.Length));
        }
    }
}
