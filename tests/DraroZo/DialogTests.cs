using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OBRITO;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

namespace DraroZo.Tests
{
    /// <summary>
    /// Each dialog is opened through its own ShowDialog and driven as a user would: controls are
    /// set and OK or Cancel is pressed, then the settings it hands back are checked. Run under Xvfb.
    /// The SQL Server stand-in serves the dictionary a site without one loads.
    /// </summary>
    [Collection("SqlServer")]
    public class DialogTests
    {
        #region Site dialog

        [Fact]
        public void SiteForm_TcpSite_HandsBackAddressPortTimeoutSlaveAndPlatform()
        {
            SiteConfiguration config = new SiteConfiguration();
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d.Then<SiteForm>(f =>
            {
                // Selecting the network radio button switches the form to the TCP settings that
                // the following fields fill in.
                Field<RadRadioButton>(f, "NetworkRadRadioButton").ToggleState = ToggleState.On;
                Field<RadMaskedEditBox>(f, "ServerIPAddressRadMaskedEditBox").Text = "127.0.0.1";
                Field<RadTextBox>(f, "ServerPortRadTextBox").Text = "1502";
                Field<RadTextBox>(f, "TimeoutRadTextBox").Text = "2000";
                Field<RadTextBox>(f, "SlaveAddressRadTextBox").Text = "17";
                Field<RadRadioButton>(f, "ModulePlatformMVI69ERadioButton").ToggleState = ToggleState.On;
                Field<RadButton>(f, "ActionOKRadButton").PerformClick();
            }), () => result = new SiteForm().ShowDialog(ref config));

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(driver.Messages);
            Assert.Equal((int)SiteConfiguration.eTransportType.TCPIP, config.eSiteTransportType);
            Assert.Equal("127.0.0.1", config.tSiteNetworkConfiguration.sIPAddress);
            Assert.Equal(1502, (int)config.tSiteNetworkConfiguration.nPortNumber);
            Assert.Equal(2000, (int)config.nSiteTimeout);
            Assert.Equal(17, (int)config.nSiteSlaveAddress);
            // 102 is the platform value the form stores when the MVI69E radio button is selected.
            Assert.Equal(102, (int)config.MdVf_FpcG_Ptfm);
        }

        [Fact]
        public void SiteForm_SerialSite_HandsBackPortAndLineSettings()
        {
            SiteConfiguration config = new SiteConfiguration();
            DialogResult result = DialogResult.None;
            string port = null;
            Driver driver = Run(d => d.Then<SiteForm>(f =>
            {
                Field<RadRadioButton>(f, "SerialRadRadioButton").ToggleState = ToggleState.On;
                RadDropDownList ports = Field<RadDropDownList>(f, "SerialPortRadDropDownList");
                // The list holds the machine's ports; a machine without any gets one to pick.
                if (ports.Items.Count == 0) ports.Items.Add("COM1");
                ports.SelectedIndex = ports.Items.Count - 1;
                port = ports.SelectedItem.Text;
                // Each list is set by index, with the enum value used as the index, so this relies
                // on the list order matching the enum order.
                Field<RadDropDownList>(f, "BaudRateRadDropDownList").SelectedIndex = (int)PortConfiguration.eBaudRates.BaudRate9600;
                Field<RadDropDownList>(f, "DataBitsRadDropDownList").SelectedIndex = (int)PortConfiguration.eDataBits.Seven;
                Field<RadDropDownList>(f, "ParityRadDropDownList").SelectedIndex = (int)PortConfiguration.eParity.Even;
                Field<RadDropDownList>(f, "StopBitsRadDropDownList").SelectedIndex = (int)PortConfiguration.eStopBits.Two;
                Field<RadDropDownList>(f, "ModeRadDropDownList").SelectedIndex = (int)PortConfiguration.eMode.ASCII;
                Field<RadTextBox>(f, "SlaveAddressRadTextBox").Text = "1";
                Field<RadButton>(f, "ActionOKRadButton").PerformClick();
            }), () => result = new SiteForm().ShowDialog(ref config));

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(driver.Messages);
            Assert.Equal((int)SiteConfiguration.eTransportType.Serial, config.eSiteTransportType);
            Assert.Equal(port, config.tSitePortConfiguration.sPort);
            Assert.Equal((int)PortConfiguration.eBaudRates.BaudRate9600, config.tSitePortConfiguration.nPortBaud);
            Assert.Equal((int)PortConfiguration.eDataBits.Seven, config.tSitePortConfiguration.ePortDbts);
            Assert.Equal((int)PortConfiguration.eParity.Even, config.tSitePortConfiguration.ePortPrty);
            Assert.Equal((int)PortConfiguration.eStopBits.Two, config.tSitePortConfiguration.ePortSbts);
            Assert.Equal((int)PortConfiguration.eMode.ASCII, config.tSitePortConfiguration.ePortMode);
            Assert.Equal(1, (int)config.nSiteSlaveAddress);
        }

        [Fact]
        public void SiteForm_RefusesEmptyAddressAndSlaveOutOfRange_StaysOpen()
        {
            SiteConfiguration config = new SiteConfiguration();
            SiteConfiguration passed = config;
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d
                .Then<SiteForm>(f =>
                {
                    Field<RadRadioButton>(f, "NetworkRadRadioButton").ToggleState = ToggleState.On;
                    Field<RadMaskedEditBox>(f, "ServerIPAddressRadMaskedEditBox").Text = "";
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<SiteForm>(f =>
                {
                    Field<RadMaskedEditBox>(f, "ServerIPAddressRadMaskedEditBox").Text = "127.0.0.1";
                    // 248 is one past the 1-247 range named in the message; the next step tries 0,
                    // one below it.
                    Field<RadTextBox>(f, "SlaveAddressRadTextBox").Text = "248";
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<SiteForm>(f =>
                {
                    Field<RadTextBox>(f, "SlaveAddressRadTextBox").Text = "0";
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<SiteForm>(f => Field<RadButton>(f, "ActionCancelRadButton").PerformClick()),
                () => result = new SiteForm().ShowDialog(ref config));

            Assert.Equal(DialogResult.Cancel, result);
            // After Cancel the ref parameter still refers to the very object passed in.
            Assert.Same(passed, config);
            Assert.Equal(new[] { "Invalid IP Address", "Invalid Slave Address [1-247]", "Invalid Slave Address [1-247]" },
                driver.Messages.ToArray());
            Assert.Equal(244, (int)config.nSiteSlaveAddress);
        }

        #endregion

        #region Meter dialog

        [Theory]
        [InlineData(101, 16, 0xFFFD)]
        [InlineData(102, 12, 0x0FFD)]
        public void MeterForm_MaskCoversThePlatformsMeters(byte platform, int meters, int mask)
        {
            MeterConfiguration config = new MeterConfiguration();
            config.MeterEnable = 0xFFFF;
            DialogResult result = DialogResult.None;
            int listed = 0;
            Driver driver = Run(d => d.Then<MeterForm>(f =>
            {
                RadCheckedListBox list = Field<RadCheckedListBox>(f, "MeterRadCheckedListBox");
                listed = list.Items.Count;
                list.Items[1].CheckState = ToggleState.Off;
                Field<RadButton>(f, "ActionOKRadButton").PerformClick();
            }), () => result = new MeterForm().ShowDialog(ref config, platform));

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(driver.Messages);
            Assert.Equal(meters, listed);
            Assert.Equal(mask, config.MeterEnable);
        }

        [Fact]
        public void MeterForm_RefusesNoMeter_CancelKeepsMask()
        {
            MeterConfiguration config = new MeterConfiguration();
            config.MeterEnable = 5;
            MeterConfiguration passed = config;
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d
                .Then<MeterForm>(f =>
                {
                    // Every meter is unchecked, so OK is refused and the form stays open for the
                    // Cancel step.
                    foreach (ListViewDataItem item in Field<RadCheckedListBox>(f, "MeterRadCheckedListBox").Items)
                        item.CheckState = ToggleState.Off;
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<MeterForm>(f => Field<RadButton>(f, "ActionCancelRadButton").PerformClick()),
                () => result = new MeterForm().ShowDialog(ref config, 101));

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(new[] { "At least one meter must be enabled" }, driver.Messages.ToArray());
            Assert.Same(passed, config);
            // The mask passed in (5) survives both the refused OK and the Cancel.
            Assert.Equal(5, config.MeterEnable);
        }

        #endregion

        #region Action dialog

        [Fact]
        public void ActionForm_HandsBackExportTypeDataGroupsFolderAndDateRange()
        {
            ExportConfiguration config = new ExportConfiguration();
            string folder = TestPaths.NewFolder();
            DateTime start = new DateTime(2024, 1, 1, 6, 0, 0);
            DateTime end = new DateTime(2024, 1, 31, 6, 0, 0);
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d.Then<ActionForm>(f =>
            {
                // Items are chosen by their value rather than by position, so the test does not
                // depend on list order.
                SelectValue(Field<RadDropDownList>(f, "ExportTypeRadDropDownList"), (int)ExportConfiguration.eExportType.CSV);
                foreach (RadListDataItem item in Field<RadCheckedDropDownList>(f, "ExportDataRadCheckedDropDownList").Items)
                {
                    ((RadCheckedListDataItem)item).Checked = (int)item.Value == (int)ExportConfiguration.eExportData.Events
                                                          || (int)item.Value == (int)ExportConfiguration.eExportData.Hourly_Archive;
                }
                Field<RadBrowseEditor>(f, "ExportFolderRadBrowseEditor").Value = folder;
                Field<RadCheckBox>(f, "EnableDateFilterRadCheckBox").Checked = true;
                Field<RadCheckBox>(f, "EnableRelativeDateFilterRadCheckBox").Checked = false;
                Field<RadDateTimePicker>(f, "StartDateRadDateTimePicker").Value = start;
                Field<RadDateTimePicker>(f, "EndDateRadDateTimePicker").Value = end;
                Field<RadButton>(f, "ActionOKRadButton").PerformClick();
            }), () => result = new ActionForm().ShowDialog(NewSite(), ref config));

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(driver.Messages);
            Assert.Equal(ExportConfiguration.eExportType.CSV, config.exportType);
            // Bit positions are the eExportData values, e.g. Events and Hourly_Archive set bits 1
            // << Events and 1 << Hourly_Archive.
            Assert.Equal((1 << (int)ExportConfiguration.eExportData.Events) | (1 << (int)ExportConfiguration.eExportData.Hourly_Archive),
                (int)config.exportData);
            Assert.Equal(folder, config.sExportFolder);
            Assert.True(config.ExportDateRangeEnable);
            Assert.False(config.ExportRelativeDateRangeEnable);
            Assert.Equal(start, config.ExportDateRangeStartDateTime);
            Assert.Equal(end, config.ExportDateRangeEndDateTime);
        }

        [Fact]
        public void ActionForm_RefusesEndBeforeStartAndTooLongFlowCalSpan()
        {
            ExportConfiguration config = new ExportConfiguration();
            config.sExportFolder = TestPaths.NewFolder();
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d
                .Then<ActionForm>(f =>
                {
                    Field<RadCheckBox>(f, "EnableDateFilterRadCheckBox").Checked = true;
                    Field<RadDateTimePicker>(f, "StartDateRadDateTimePicker").Value = new DateTime(2024, 2, 1);
                    // Start equal to end is refused with the "Start Date Must Be <= End Date"
                    // message asserted below.
                    Field<RadDateTimePicker>(f, "EndDateRadDateTimePicker").Value = new DateTime(2024, 2, 1);
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<ActionForm>(f =>
                {
                    // 60 days and 1 hour is one hour past what a FlowCal export allows.
                    Field<RadCheckBox>(f, "EnableRelativeDateFilterRadCheckBox").Checked = true;
                    Field<RadTextBox>(f, "RelativeDaysRadTextBox").Text = "60";
                    Field<RadTextBox>(f, "RelativeHoursRadTextBox").Text = "1";
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<ActionForm>(f =>
                {
                    // 60 days and 0 hours is within the limit, so this third OK closes the dialog
                    // with result OK.
                    Field<RadTextBox>(f, "RelativeHoursRadTextBox").Text = "0";
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                }),
                () => result = new ActionForm().ShowDialog(NewSite(), ref config));

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { "Export Date Range Start Date Must Be <= End Date", "FlowCal Export Relative Range must not exceed 60 days." },
                driver.Messages.ToArray());
            Assert.True(config.ExportRelativeDateRangeEnable);
            Assert.Equal(60, (int)config.ExportRelativeDateRangeRecentDays);
            Assert.Equal(0, (int)config.ExportRelativeDateRangeRecentHours);
        }

        [Fact]
        public void ActionForm_ColumnMappingAddedMovedAndRemoved()
        {
            ExportConfiguration config = new ExportConfiguration();
            config.exportType = ExportConfiguration.eExportType.CSV;
            config.sExportFolder = TestPaths.NewFolder();
            int group = (int)ExportDataMap.eExportDataGroups.Events;
            int before = -1, afterAdd = -1, afterRemove = -1;
            string pickedTag = null, nameAfterMove = null;
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d
                .Then<ActionForm>(f =>
                {
                    SelectValue(Field<RadDropDownList>(f, "ExportDataRadDropDownList1"), group);
                    // Counted after the group is selected, from the config the dialog edits in
                    // place.
                    before = Items(config, group).Count;
                    RadGridView grid = Field<RadGridView>(f, "MappingRadGridView");
                    grid.CurrentRow = grid.Rows[0];
                    // The click opens ColumnMappingForm modally, so this step does not return
                    // until that form closes; the next queued step drives the mapping form
                    // meanwhile.
                    Click(f, "ColumnAddCommandBarButton");
                })
                .Then<ColumnMappingForm>(f =>
                {
                    RadGridView tags = Field<RadGridView>(f, "DictionaryTagRadGridView");
                    tags.CurrentRow = tags.Rows[2];
                    // The first cell holds the tag name, which for the Events group starts with
                    // "Event.".
                    pickedTag = tags.Rows[2].Cells[0].Value.ToString();
                    Field<RadTextBox>(f, "ColumnNameRadTextBox").Text = "Added Column";
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<ActionForm>(f =>
                {
                    afterAdd = Items(config, group).Count;
                    RadGridView grid = Field<RadGridView>(f, "MappingRadGridView");
                    grid.CurrentRow = grid.Rows[0];
                    Click(f, "ColumnMoveDownCommandBarButton");
                    // After moving row 0 down, the added column is expected at index 1, which
                    // means the add placed it at index 0, above the row that was current.
                    nameAfterMove = Items(config, group)[1].name;
                    grid.CurrentRow = grid.Rows[1];
                    // Row 1 is now the added column, so removing it brings the count back to the
                    // starting value.
                    Click(f, "ColumnRemoveCommandBarButton");
                    afterRemove = Items(config, group).Count;
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                }),
                () => result = new ActionForm().ShowDialog(NewSite(), ref config));

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(driver.Messages);
            Assert.StartsWith("Event.", pickedTag);
            Assert.Equal(before + 1, afterAdd);
            Assert.Equal("Added Column", nameAfterMove);
            Assert.Equal(before, afterRemove);
            Assert.DoesNotContain(Items(config, group), i => i.name == "Added Column");
        }

        [Fact]
        public void ActionForm_UserDefinedFieldMapped()
        {
            ExportConfiguration config = new ExportConfiguration();
            config.exportType = ExportConfiguration.eExportType.FlowCalCFX_v8;
            config.sExportFolder = TestPaths.NewFolder();
            int group = (int)ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldGas_Archive;
            string pickedTag = null;
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d
                .Then<ActionForm>(f =>
                {
                    // Rows of the UDF grid are edited in place rather than added, so row 2 is
                    // chosen and only its tag and name change.
                    SelectValue(Field<RadDropDownList>(f, "UDFRadDropDownList"), group);
                    RadGridView grid = Field<RadGridView>(f, "UDFRadGridView");
                    grid.CurrentRow = grid.Rows[2];
                    Click(f, "UDFEditCommandBarButton");
                })
                .Then<UserDefinedFieldMappingForm>(f =>
                {
                    RadGridView tags = Field<RadGridView>(f, "DictionaryTagRadGridView");
                    tags.CurrentRow = tags.Rows[1];
                    pickedTag = tags.Rows[1].Cells[0].Value.ToString();
                    Field<RadButton>(f, "ActionOKRadButton").PerformClick();
                })
                .Then<ActionForm>(f => Field<RadButton>(f, "ActionOKRadButton").PerformClick()),
                () => result = new ActionForm().ShowDialog(NewSite(), ref config));

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(driver.Messages);
            Assert.StartsWith("Archive.", pickedTag);
            Assert.Equal(pickedTag, Items(config, group)[2].tag);
            Assert.Equal(pickedTag, Items(config, group)[2].name);
            // Row 0 was not touched and keeps its empty tag, showing the edit changed a single
            // row.
            Assert.Equal(string.Empty, Items(config, group)[0].tag);
        }

        [Fact]
        public void UserDefinedFieldMapping_LoadsTheDictionaryFromTheDatabaseWhenTheSiteHasNone()
        {
            // A random firmware string gives each run a module the database has not seen before,
            // so the lookup below finds this import and not an earlier one.
            string firmware = Guid.NewGuid().ToString("N").Substring(0, 8);
            OBRITO.Module imported = new OBRITO.Module(0, "Module " + firmware, "module", true, firmware, new Platform());
            DictionarySection section = new DictionarySection(imported, 1, "Mcfg", "meter configuration", 10, 1, 2, 3, 4, 5, 0);
            section.dictionaryTagList.Add(new DictionaryTag(imported, section, "Flow", "flow rate", 0, 0, 3, 100, 0, 0, 1, 4, 0, 0, 0));
            imported.dictionary.Add(section);
            Assert.True(imported.Import());

            Site site = new Site();
            Assert.True(site.module.Get(imported.moduleID));
            // The site's module is found by id but its dictionary is not yet loaded, so the dialog
            // must fetch it.
            Assert.False(site.module.isDictionaryLoaded);
            ExportDataGroupItem item = new ExportDataGroupItem("Mcfg.Flow", "Mcfg.Flow");
            string shown = null;
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d.Then<UserDefinedFieldMappingForm>(f =>
            {
                // The current row should be the item's tag, which is the section name and tag name
                // joined by a dot.
                shown = Field<RadGridView>(f, "DictionaryTagRadGridView").CurrentRow.Cells[0].Value.ToString();
                Field<RadButton>(f, "ActionOKRadButton").PerformClick();
            }), () => result = new UserDefinedFieldMappingForm().ShowDialog(site, ExportDataMap.eExportDataGroups.ConfigurationUserDefinedField, ref item));

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(driver.Messages);
            Assert.True(site.module.isDictionaryLoaded);
            Assert.Equal("Mcfg.Flow", shown);
            // The description comes from the dictionary tag loaded from the database, not from the
            // item as built.
            Assert.Equal("flow rate", item.description);
        }

        [Fact]
        public void ActionForm_CancelHandsBackTheSettingsUnchanged()
        {
            ExportConfiguration config = new ExportConfiguration();
            ExportConfiguration passed = config;
            string folder = TestPaths.NewFolder();
            DialogResult result = DialogResult.None;
            Driver driver = Run(d => d.Then<ActionForm>(f =>
            {
                SelectValue(Field<RadDropDownList>(f, "ExportTypeRadDropDownList"), (int)ExportConfiguration.eExportType.CSV);
                Field<RadBrowseEditor>(f, "ExportFolderRadBrowseEditor").Value = folder;
                Field<RadButton>(f, "CancelRadButton").PerformClick();
            }), () => result = new ActionForm().ShowDialog(NewSite(), ref config));

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Empty(driver.Messages);
            Assert.Same(passed, config);
            Assert.Equal(ExportConfiguration.eExportType.FlowCalCFX_v8, config.exportType);
            // A fresh ExportConfiguration has an empty folder and type FlowCalCFX_v8, and Cancel
            // keeps both despite the edits made in the dialog.
            Assert.Equal(string.Empty, config.sExportFolder);
        }

        #endregion

        #region Helpers

        private static Site NewSite()
        {
            // The mapping dialogs read the site's module dictionary; an empty loaded one leaves
            // them the log and archive tags OBRITO lists.
            Site site = new Site();
            site.module.isDictionaryLoaded = true;
            return site;
        }

        private static List<ExportDataGroupItem> Items(ExportConfiguration config, int group)
        {
            // The list is live, so counts read during a step reflect the dialog's edits
            // immediately.
            return config.exportDataMap.ExportDataGroups[group].tExportDataGroupItem;
        }

        private static T Field<T>(object owner, string name)
        {
            // Controls are looked up by their field name on the form, whether public or not; a
            // renamed field fails the assert below with the name.
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.True(field != null, owner.GetType().Name + " has no field " + name);
            return (T)field.GetValue(owner);
        }

        private static void SelectValue(RadDropDownList list, int value)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                // Convert.ToInt32 accepts both int and enum item values.
                if (Convert.ToInt32(list.Items[i].Value) == value)
                {
                    list.SelectedIndex = i;
                    return;
                }
            }
            // Reached only when no item carries the value.
            Assert.True(false, list.Name + " offers no item " + value);
        }

        /// <summary>Presses a command bar button as a click on its tool strip button.</summary>
        private static void Click(Form form, string button)
        {
            CommandBarButton commandBarButton = Field<CommandBarButton>(form, button);
            // The command bar button is clicked through its non-public ToolStripItem property,
            // whose PerformClick raises the button's click as a user click would.
            PropertyInfo item = typeof(CommandBarButton).GetProperty("ToolStripItem", BindingFlags.Instance | BindingFlags.NonPublic);
            ((ToolStripItem)item.GetValue(commandBarButton, null)).PerformClick();
        }

        /// <summary>
        /// Runs show on its own STA thread while a UI timer plays the queued steps: each step waits
        /// until a form of its type is on top. Message boxes are noted and closed. After 30 s every
        /// form is closed and the test fails.
        /// </summary>
        private static Driver Run(Action<Driver> steps, Action show)
        {
            Driver driver = new Driver();
            // Steps are queued before the thread starts, so the first tick already has them.
            steps(driver);
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // A WinForms timer fires on the thread that created it through its message
                    // loop, and show's modal loop keeps pumping it. Ticks therefore run on the
                    // dialog's own thread every 50 ms while the dialog is open.
                    using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
                    {
                        timer.Interval = 50;
                        timer.Tick += (s, e) => driver.Tick();
                        timer.Start();
                        show();
                        timer.Stop();
                    }
                }
                catch (Exception ex)
                {
                    // Caught here because an exception on this thread would not reach the test; it
                    // is rethrown after Join.
                    error = ex;
                }
            });
            // WinForms dialogs require a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception("Dialog failed", error);
            // Steps left over mean a dialog closed, or never reached the expected form, before its
            // steps ran.
            Assert.True(driver.Pending == 0 && !driver.TimedOut, "Steps left: " + driver.Pending + (driver.TimedOut ? " (timed out)" : string.Empty));
            Assert.True(driver.Failure == null, "A step failed: " + driver.Failure);
            return driver;
        }

        private sealed class Driver
        {
            private readonly Queue<KeyValuePair<Type, Action<Form>>> _steps = new Queue<KeyValuePair<Type, Action<Form>>>();
            /// <summary>
            /// Set when the Driver is made, so the 30 s cover the whole run including nested
            /// dialogs.
            /// </summary>
            private readonly DateTime _deadline = DateTime.UtcNow.AddSeconds(30);
            /// <summary>
            /// True from dequeuing a step until it starts, so a second tick cannot dequeue another
            /// step in that gap.
            /// </summary>
            private bool _busy;
            public readonly List<string> Messages = new List<string>();
            public bool TimedOut;
            public Exception Failure;

            public int Pending { get { return _steps.Count; } }

            public Driver Then<T>(Action<T> step) where T : Form
            {
                _steps.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => step((T)f)));
                return this;
            }

            public void Tick()
            {
                // The last visible open form is taken as the one on top.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top == null) return;
                // Message boxes are handled before the deadline check and step matching, so each
                // one is noted and closed even when no step expects it.
                if (top.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(MessageText(top));
                    top.Close();
                    return;
                }
                if (DateTime.UtcNow > _deadline)
                {
                    TimedOut = true;
                    // Closed newest first so modal dialogs unwind in the order they were opened.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) form.Close();
                    return;
                }
                // Only a step queued for the exact type on top is run; otherwise the tick waits
                // for that form to appear.
                if (_busy || _steps.Count == 0 || _steps.Peek().Key != top.GetType()) return;
                Action<Form> step = _steps.Dequeue().Value;
                _busy = true;
                // The step runs from the message loop rather than inside this tick, so a dialog it
                // opens is driven by later ticks.
                top.BeginInvoke((Action)(() =>
                {
                    // Cleared before the step runs, because a step that opens a modal dialog
                    // blocks here, and later ticks must be free to drive that dialog.
                    _busy = false;
                    try { step(top); }
                    catch (Exception ex) { Failure = ex; top.Close(); }
                }));
            }

            private static string MessageText(Form box)
            {
                // Takes the first non-empty string field that differs from the caption as the
                // message body, and falls back to the caption.
                foreach (FieldInfo field in box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                {
                    if (field.FieldType == typeof(string))
                    {
                        string text = field.GetValue(box) as string;
                        if (!string.IsNullOrEmpty(text) && text != box.Text) return text;
                    }
                }
                return box.Text;
            }
        }

        #endregion
    }
}
