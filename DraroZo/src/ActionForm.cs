/*
 * Edits one site's export configuration in a modal dialog. ShowDialog(site, ref config) stores
 * both values in fields. The Load handler fills the Settings controls and repairs the config's
 * ExportDataGroups list, and the mapping and user-defined-field handlers then edit that list in
 * place while keeping the grids in step with it. The OK handler validates the Settings page and
 * writes it into the same config, and only an OK result hands the config back through the ref
 * parameter. Section drop-down values are cast straight to indexes into ExportDataGroups, so enum
 * values and list positions must agree.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DraroZo
{
    public partial class ActionForm : Telerik.WinControls.UI.RadForm
    {
        private const String _settingsManualArguments = @"/A ""page=17""";
        private const String _advancedManualArguments = @"/A ""page=27""";
        private const String _userDefinedFieldsManualArguments = @"/A ""page=36""";

        /// <summary>
        /// The configuration being edited. Every handler reads and writes this one field, so
        /// ShowDialog(site, ref config) must set it before the form loads.
        /// </summary>
        private OBRITO.ExportConfiguration _exportConfiguration;
        /// <summary>
        /// Site whose module is passed to the dictionary tag lookup and to the column and
        /// user-defined-field mapping dialogs.
        /// </summary>
        private OBRITO.Site _site;

        /// <summary>
        /// Builds the controls declared in InitializeComponent and then centers the dialog.
        /// StartPosition is read when the form is first shown, so setting it after construction
        /// still takes effect.
        /// </summary>
        public ActionForm()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Entry point for callers. It stores the site and configuration, runs the modal loop, and
        /// assigns the edited configuration back to the ref parameter only when the result is OK.
        /// On Cancel, Escape or an exception the caller's variable is not reassigned.
        /// </summary>
        public DialogResult ShowDialog(OBRITO.Site newSite, ref OBRITO.ExportConfiguration newExportConfiguration)
        {
            // Starts as Cancel so that an exception thrown before or during the modal loop makes
            // the method return Cancel.
            DialogResult lDialogResult = DialogResult.Cancel;
            try
            {
                _exportConfiguration = newExportConfiguration;
                _site = newSite;

                // Blocks until a handler sets DialogResult and closes the form. The OK handler
                // sets OK only after every one of its checks has passed.
                lDialogResult = this.ShowDialog();

                // The ref parameter is reassigned only here, after an OK result.
                if (lDialogResult == DialogResult.OK)
                    newExportConfiguration = _exportConfiguration;

            }
            catch (Exception lEx)
            {
                // Every handler in this class ends with this same catch. It shows the current
                // method's name with the exception message and swallows the exception, so a
                // failure never reaches the caller or the message loop.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }

            return lDialogResult;
        }

        /// <summary>
        /// The group whose filename text is currently in FilenameRadTextBox.
        /// PopulateMappingGridView and the OK handler write that text back into this group's
        /// description, so it must always name the section last shown on the Advanced page.
        /// </summary>
        private OBRITO.ExportDataMap.eExportDataGroups previousExportDataGroup;
        private OBRITO.ExportDataMap.eExportDataGroups previousUDFExportDataGroup;

        private void ActionForm_Load(object sender, EventArgs e)
        {
            try
            {
                //default selected tab
                ActionRadPageView.SelectedPage = SettingsRadPageViewPage;
                //Export Type
                ExportTypeRadDropDownList.Items.Clear();
                // Lists every eExportType with its int value, so SelectedValue can be turned back
                // into the enum in the OK handler and compared as an int in the type-change
                // handler.
                foreach (OBRITO.ExportConfiguration.eExportType exportType in
                    Enum.GetValues(typeof(OBRITO.ExportConfiguration.eExportType)))
                {
                    Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                    lRadListDataItem.Text = exportType.ToString();
                    lRadListDataItem.Value = (int)exportType;
                    ExportTypeRadDropDownList.Items.Add(lRadListDataItem);
                }
                // Changing the selection raises SelectedIndexChanged, so
                // ExportTypeRadDropDownList_SelectedIndexChanged runs at this point. It sets page
                // visibility and fills UDFRadDropDownList before the UDF grid has any rows. The
                // grid is filled later, when SelectedIndex is reset at the end of Load.
                ExportTypeRadDropDownList.SelectedValue = (int)(_exportConfiguration.exportType);

                //Export Data
                ExportDataRadCheckedDropDownList.Items.Clear();
                foreach (OBRITO.ExportConfiguration.eExportData exportData in
                    Enum.GetValues(typeof(OBRITO.ExportConfiguration.eExportData)))
                {
                    // Only the two archive entries get readable captions; every other value shows
                    // its enum name. Each item's Checked state reads the bit numbered by its value
                    // from the exportData mask, which is the reverse of the sum the OK handler
                    // builds.
                    switch ((OBRITO.ExportConfiguration.eExportData)exportData)
                    {
                        case OBRITO.ExportConfiguration.eExportData.Hourly_Archive:
                            {
                                Telerik.WinControls.UI.RadCheckedListDataItem lRadCheckedListDataItem = new Telerik.WinControls.UI.RadCheckedListDataItem();
                                lRadCheckedListDataItem.Text = "Hourly Archive";
                                lRadCheckedListDataItem.Value = (int)exportData;
                                lRadCheckedListDataItem.Checked = OBRITO.Util.GetBIT(_exportConfiguration.exportData, (byte)exportData);
                                ExportDataRadCheckedDropDownList.Items.Add(lRadCheckedListDataItem);
                            }
                            break;
                        case OBRITO.ExportConfiguration.eExportData.Daily_Archive:
                            {
                                Telerik.WinControls.UI.RadCheckedListDataItem lRadCheckedListDataItem = new Telerik.WinControls.UI.RadCheckedListDataItem();
                                lRadCheckedListDataItem.Text = "Daily Archive";
                                lRadCheckedListDataItem.Value = (int)exportData;
                                lRadCheckedListDataItem.Checked = OBRITO.Util.GetBIT(_exportConfiguration.exportData, (byte)exportData);
                                ExportDataRadCheckedDropDownList.Items.Add(lRadCheckedListDataItem);
                            }
                            break;
                        default:
                            {
                                Telerik.WinControls.UI.RadCheckedListDataItem lRadCheckedListDataItem = new Telerik.WinControls.UI.RadCheckedListDataItem();
                                lRadCheckedListDataItem.Text = exportData.ToString();
                                lRadCheckedListDataItem.Value = (int)exportData;
                                lRadCheckedListDataItem.Checked = OBRITO.Util.GetBIT(_exportConfiguration.exportData, (byte)exportData);
                                ExportDataRadCheckedDropDownList.Items.Add(lRadCheckedListDataItem);
                            }
                            break;
                    }
                }

                this.ExportAlarmDetailsRadCheckBox.Checked = (_exportConfiguration.ExportAlarmDetails > 0);
                this.ExportEventDetailsRadCheckBox.Checked = (_exportConfiguration.ExportEventDetails > 0);

                // Repeats, for the stored type, the visibility the type-change handler sets, with
                // v7 grouped with v5 and v8. Pages are indexed in the order they were added: 1 is
                // Advanced and 2 is User Defined Fields. CSV shows Advanced and hides User Defined
                // Fields; every other type does the reverse.
                switch (_exportConfiguration.exportType)
                {
                    case OBRITO.ExportConfiguration.eExportType.CSV:
                        {
                            ExportAppendDataRadCheckBox.Visible = true;
                            ExportConsolidateRadCheckBox.Visible = true;
                            ActionRadPageView.Pages[1].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                            ActionRadPageView.Pages[2].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        }
                        break;
                    case OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v5:
                    case OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v7:
                    case OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v8:
                        {
                            ExportAppendDataRadCheckBox.Visible = false;
                            ExportConsolidateRadCheckBox.Visible = false;
                            ActionRadPageView.Pages[1].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                            ActionRadPageView.Pages[2].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                        }
                        break;
                    default:
                        {
                            ExportAppendDataRadCheckBox.Visible = false;
                            ExportConsolidateRadCheckBox.Visible = false;
                            ActionRadPageView.Pages[1].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                            ActionRadPageView.Pages[2].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                        }
                        break;
                }
                // Changing the consolidate box's Checked state raises
                // ConsolidateRadCheckBox_ToggleStateChanged. That handler relabels the box and
                // writes the same value back into the configuration.
                this.ExportAppendDataRadCheckBox.Checked = _exportConfiguration.exportAppendData;
                this.ExportConsolidateRadCheckBox.Checked = _exportConfiguration.exportConsolidateData;

                this.ExportAlarmDetailsRadCheckBox.Checked = (_exportConfiguration.ExportAlarmDetails > 0 ? true : false);
                this.ExportEventDetailsRadCheckBox.Checked = (_exportConfiguration.ExportEventDetails > 0 ? true : false);

                this.ExportFolderRadBrowseEditor.Value = _exportConfiguration.sExportFolder;
                // Changing these two check boxes can raise the date filter toggle handlers. The
                // explicit Enabled and Visible assignments that follow set the final state either
                // way.
                this.EnableDateFilterRadCheckBox.Checked = _exportConfiguration.ExportDateRangeEnable;
                this.EnableRelativeDateFilterRadCheckBox.Checked = _exportConfiguration.ExportRelativeDateRangeEnable;
                this.StartDateRadLabel.Enabled = _exportConfiguration.ExportDateRangeEnable;
                this.EndDateRadLabel.Enabled = _exportConfiguration.ExportDateRangeEnable;
                this.StartDateRadDateTimePicker.Enabled = _exportConfiguration.ExportDateRangeEnable;
                // The pickers always receive the stored dates, even while filtering is off, so
                // turning the filter on shows the last saved range.
                this.StartDateRadDateTimePicker.Value = _exportConfiguration.ExportDateRangeStartDateTime;
                this.EndDateRadDateTimePicker.Enabled = _exportConfiguration.ExportDateRangeEnable;
                this.EndDateRadDateTimePicker.Value = _exportConfiguration.ExportDateRangeEndDateTime;
                // The relative box can be used only when date filtering is stored as enabled. The
                // relative inputs below follow the relative box alone.
                this.EnableRelativeDateFilterRadCheckBox.Enabled = _exportConfiguration.ExportDateRangeEnable;
                this.RelativeDaysLastRadLabel.Enabled = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeDaysRadTextBox.Enabled = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeDaysRadLabel.Enabled = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeHoursLastRadLabel.Enabled = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeHoursRadTextBox.Enabled = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeHoursRadLabel.Enabled = this.EnableRelativeDateFilterRadCheckBox.Checked;
                // The stored day and hour counts are shown as text, and the OK handler parses them
                // back as UInt16.
                this.RelativeDaysRadTextBox.Text = _exportConfiguration.ExportRelativeDateRangeRecentDays.ToString();
                this.RelativeHoursRadTextBox.Text = _exportConfiguration.ExportRelativeDateRangeRecentHours.ToString();
                // In relative mode the day and hour inputs are shown and the absolute labels and
                // pickers are hidden; otherwise the reverse. This holds whether or not date
                // filtering itself is enabled.
                this.RelativeDaysLastRadLabel.Visible = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeDaysRadTextBox.Visible = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeDaysRadLabel.Visible = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeHoursLastRadLabel.Visible = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeHoursRadTextBox.Visible = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.RelativeHoursRadLabel.Visible = this.EnableRelativeDateFilterRadCheckBox.Checked;
                this.StartDateRadLabel.Visible = !(this.EnableRelativeDateFilterRadCheckBox.Checked);
                this.EndDateRadLabel.Visible = !(this.EnableRelativeDateFilterRadCheckBox.Checked);
                this.StartDateRadDateTimePicker.Visible = !(this.EnableRelativeDateFilterRadCheckBox.Checked);
                this.EndDateRadDateTimePicker.Visible = !(this.EnableRelativeDateFilterRadCheckBox.Checked);




                //create default mapping
                if (_exportConfiguration.exportDataMap.ExportDataGroups.Count == 0)
                {
                    // An empty group list gets the default groups before any code indexes into it.
                    _exportConfiguration.exportDataMap.CreateDefaultExportDataGroups();
                }
                //Export Data
                if (_exportConfiguration.exportDataMap.ExportDataGroups.Count <= 7)
                {
                    _exportConfiguration.exportDataMap.CreateDefaultUserDefinedExportDataGroups();
                }
                ExportDataRadDropDownList1.Items.Clear();
                // Fills the Advanced page section list from eExportDataGroups, skipping the six
                // user-defined groups, which are edited on their own page. Each item's value is
                // the group's index into ExportDataGroups.
                foreach (OBRITO.ExportDataMap.eExportDataGroups exportDataGroup in
                    Enum.GetValues(typeof(OBRITO.ExportDataMap.eExportDataGroups)))
                {
                    switch (exportDataGroup)
                    {
                        case OBRITO.ExportDataMap.eExportDataGroups.HourlyGas_Archive:
                            {
                                Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Hourly Gas Meter Archive";
                                lRadListDataItem.Value = (int)exportDataGroup;
                                ExportDataRadDropDownList1.Items.Add(lRadListDataItem);
                            }
                            break;
                        case OBRITO.ExportDataMap.eExportDataGroups.HourlyLiquid_Archive:
                            {
                                Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Hourly Liquid Meter Archive";
                                lRadListDataItem.Value = (int)exportDataGroup;
                                ExportDataRadDropDownList1.Items.Add(lRadListDataItem);
                            }
                            break;
                        case OBRITO.ExportDataMap.eExportDataGroups.DailyGas_Archive:
                            {
                                Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Daily Gas Meter Archive";
                                lRadListDataItem.Value = (int)exportDataGroup;
                                ExportDataRadDropDownList1.Items.Add(lRadListDataItem);
                            }
                            break;
                        case OBRITO.ExportDataMap.eExportDataGroups.DailyLiquid_Archive:
                            {
                                Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Daily Liquid Meter Archive";
                                lRadListDataItem.Value = (int)exportDataGroup;
                                ExportDataRadDropDownList1.Items.Add(lRadListDataItem);
                            }
                            break;
                        case OBRITO.ExportDataMap.eExportDataGroups.ConfigurationUserDefinedField:
                        case OBRITO.ExportDataMap.eExportDataGroups.HistoryUserDefinedField_Archive:
                        case OBRITO.ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldGas_Archive:
                        case OBRITO.ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldLiquid_Archive:
                        case OBRITO.ExportDataMap.eExportDataGroups.DailyUserDefinedFieldGas_Archive:
                        case OBRITO.ExportDataMap.eExportDataGroups.DailyUserDefinedFieldLiquid_Archive:
                            break;
                        default:
                            {
                                Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = exportDataGroup.ToString();
                                lRadListDataItem.Value = (int)exportDataGroup;
                                ExportDataRadDropDownList1.Items.Add(lRadListDataItem);
                            }
                            break;
                    }
                }
                if (ExportDataRadDropDownList1.Items.Count > 0)
                {
                    // Selecting the first item raises SelectedIndexChanged, so
                    // PopulateMappingGridView fills the mapping and preview grids here.
                    // previousExportDataGroup is set first because that call compares the new
                    // section against it.
                    previousExportDataGroup = 0;
                    ExportDataRadDropDownList1.SelectedIndex = 0;
                }

                //initalize user defined fields view
                for (int i = 1; i <= 10; i++)
                {
                    // Creates the ten fixed user-defined slots once, numbered 01 to 10 in column
                    // 0. UDFEditMapping and UDFRemoveMapping subtract 1 from that text to get the
                    // item index, so "03" gives 2.
                    Telerik.WinControls.UI.GridViewDataRowInfo lRow = new Telerik.WinControls.UI.GridViewDataRowInfo(this.UDFRadGridView.MasterView);
                    lRow.Cells[0].Value = i.ToString("00");
                    this.UDFRadGridView.Rows.Add(lRow);
                }

                //create user defined field groups if necessary
                for (int i = 7; i <= 12; i++)
                {
                    // Groups 7 to 12 must exist. If the list holds exactly 11 groups, two are
                    // appended (11 becomes 13) and the same pass goes on to check indexes 11 and
                    // 12. Any other list that is too short is cleared and rebuilt with the
                    // defaults, and the loop ends without the per-group item check; for example, 9
                    // groups at i = 9 take this path.
                    if (_exportConfiguration.exportDataMap.ExportDataGroups.Count <= i)
                    {
                        if (_exportConfiguration.exportDataMap.ExportDataGroups.Count == 11)
                        {
                            //create the configuration and history user defined groups
                            OBRITO.ExportDataGroup lConfigurationExportDataGroup = new OBRITO.ExportDataGroup("ConfigurationUserDefinedGroup", "Configuration User Defined Fields");
                            _exportConfiguration.exportDataMap.ExportDataGroups.Add(lConfigurationExportDataGroup);
                            OBRITO.ExportDataGroup lHistoryExportDataGroup = new OBRITO.ExportDataGroup("HistoryUserDefinedGroup", "History User Defined Fields");
                            _exportConfiguration.exportDataMap.ExportDataGroups.Add(lHistoryExportDataGroup);
                            //no break - need to re-run the loop to create these user defined group
                        }
                        else
                        {
                            _exportConfiguration.exportDataMap.ExportDataGroups.Clear();
                            _exportConfiguration.exportDataMap.CreateDefaultExportDataGroups();
                            break;
                        }
                    }

                    // Each of these groups must hold exactly ten items, one per grid row. A group
                    // with any other count, including more than ten, loses its contents and gets
                    // ten empty name/tag pairs.
                    if (_exportConfiguration.exportDataMap.ExportDataGroups[i].tExportDataGroupItem.Count
                     != 10)
                    {
                        _exportConfiguration.exportDataMap.ExportDataGroups[i].tExportDataGroupItem.Clear();
                        //create user defined fields if necessary
                        for (int j = 0; j < 10; j++)
                        {
                            _exportConfiguration.exportDataMap.ExportDataGroups[i].tExportDataGroupItem.Add(new OBRITO.ExportDataGroupItem(string.Empty, string.Empty));
                        }
                    }
                }

                // Passing through -1 raises a change event even if the type handler already
                // selected index 0 during Load. PopulateUDFGridView therefore runs now, when the
                // grid has its ten rows and the groups exist.
                UDFRadDropDownList.SelectedIndex = -1;
                UDFRadDropDownList.SelectedIndex = 0;

            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Setting DialogResult before Close makes ShowDialog return Cancel, so the caller's
        /// variable is not reassigned.
        /// </summary>
        private void ActionCancelRadButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Checks the Settings page in order and writes each value into _exportConfiguration as it
        /// goes. A failed check shows a message, focuses a control and returns with the dialog
        /// still open, so values written before that check stay in the configuration. DialogResult
        /// becomes OK only when every check passes.
        /// </summary>
        private void ActionOKRadButton_Click(object sender, EventArgs e)
        {
            try
            {
                _exportConfiguration.siteID = 0;

                //Export Type
                if (ExportTypeRadDropDownList.SelectedValue == null)
                {
                    MessageBox.Show("Export format type must be selected", "Export Settings Data Error");
                    ExportTypeRadDropDownList.Focus();
                    return;
                }

                // SelectedValue holds the int stored at Load for this item.
                _exportConfiguration.exportType = (OBRITO.ExportConfiguration.eExportType)(Int32)ExportTypeRadDropDownList.SelectedValue;

                //Export Data
                UInt16 lExportData = 0;
                // Rebuilds the exportData mask as the sum of 2^Value over the checked items, so
                // each item's value is a bit position. With values 1 and 3 checked, the sum is 2 +
                // 8 = 10. The mask is a UInt16, which holds bit positions 0 to 15.
                foreach (Telerik.WinControls.UI.RadCheckedListDataItem lItem in ExportDataRadCheckedDropDownList.Items)
                {
                    if (lItem.Checked)
                    {
                        lExportData += (UInt16)Math.Pow(2, (Int32)lItem.Value);
                    }
                }
                _exportConfiguration.exportData = lExportData;
                // Only FlowCalCFX_v5 is checked here. The mask 2^hourly + 2^daily matches only
                // when both archive bits are set, so either one alone passes; other formats accept
                // both.
                if (_exportConfiguration.exportType == OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v5)
                {
                    UInt16 lExportHistoryData = (UInt16)Math.Pow(2, (Int32)OBRITO.ExportConfiguration.eExportData.Hourly_Archive);
                    lExportHistoryData += (UInt16)Math.Pow(2, (Int32)OBRITO.ExportConfiguration.eExportData.Daily_Archive);
                    if ((_exportConfiguration.exportData & lExportHistoryData) == lExportHistoryData)
                    {
                        MessageBox.Show("FlowCal CFX version 5 only supports single history section. Please select either Hourly or Daily archive under Settings.", "Export Settings Data Error");
                        ExportDataRadCheckedDropDownList.Focus();
                        return;
                    }
                }
                // Saves the filename box into the group last shown on the Advanced page.
                // PopulateMappingGridView saves it only when the section changes, so the final
                // edit would otherwise be lost.
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)previousExportDataGroup].description = FilenameRadTextBox.Text;

                // Append and consolidate are kept only for CSV. Every other type stores false for
                // both, which matches their hidden check boxes.
                switch (_exportConfiguration.exportType)
                {
                    case OBRITO.ExportConfiguration.eExportType.CSV:
                        {
                            _exportConfiguration.exportAppendData = this.ExportAppendDataRadCheckBox.Checked;
                            _exportConfiguration.exportConsolidateData = this.ExportConsolidateRadCheckBox.Checked;
                        }
                        break;
                    default:
                        {
                            _exportConfiguration.exportAppendData = false;
                            _exportConfiguration.exportConsolidateData = false;
                            break;
                        }
                }

                // The two detail flags are stored as UInt16 values: 0xFFFF when checked and 0
                // otherwise. Load treats any value above 0 as checked.
                _exportConfiguration.ExportAlarmDetails = (UInt16)(this.ExportAlarmDetailsRadCheckBox.Checked ? 0xFFFF : 0);
                _exportConfiguration.ExportEventDetails = (UInt16)(this.ExportEventDetailsRadCheckBox.Checked ? 0xFFFF : 0);
                // Resolution is always written as SingleFile by this dialog.
                _exportConfiguration.exportResolution = OBRITO.ExportConfiguration.eExportResolution.SingleFile;
                string lExportFolder = ExportFolderRadBrowseEditor.Value;
                // Directory.Exists returns false for an empty or null path as well as for a
                // missing folder, so an empty Folder box also fails here.
                if (!Directory.Exists(lExportFolder))
                {
                    MessageBox.Show("Export directory does not exist", "Export Settings Data Error");
                    ExportTypeRadDropDownList.Focus();
                    return;
                }
                else
                {
                    _exportConfiguration.sExportFolder = lExportFolder;
                }

                // Both enable flags are stored before the range checks, so they are saved even
                // when the range values that follow fail validation.
                bool lExportDateRangeEnable = EnableDateFilterRadCheckBox.Checked;
                _exportConfiguration.ExportDateRangeEnable = lExportDateRangeEnable;

                bool lExportRelativeDataRangeEnable = EnableRelativeDateFilterRadCheckBox.Checked;
                _exportConfiguration.ExportRelativeDateRangeEnable = lExportRelativeDataRangeEnable;
                if (lExportDateRangeEnable)
                {
                    if (!lExportRelativeDataRangeEnable)
                    {
                        // A start equal to the end is rejected, as well as a start after the end.
                        if (StartDateRadDateTimePicker.Value >= EndDateRadDateTimePicker.Value)
                        {
                            MessageBox.Show("Export Date Range Start Date Must Be <= End Date", "Export Settings Data Error");
                            StartDateRadDateTimePicker.Focus();
                            return;
                        }

                        // Dates are saved only in absolute mode, so the stored dates are kept
                        // unchanged while relative mode is on.
                        _exportConfiguration.ExportDateRangeStartDateTime = StartDateRadDateTimePicker.Value;
                        _exportConfiguration.ExportDateRangeEndDateTime = EndDateRadDateTimePicker.Value;
                    }
                    else
                    {
                        // UInt16.TryParse rejects negative numbers, non-digit text, empty text and
                        // values above 65535, so each parsed count lies between 0 and 65535.
                        UInt16 lRecentDays = 0;
                        if (!UInt16.TryParse(RelativeDaysRadTextBox.Text, out lRecentDays))
                        {
                            MessageBox.Show("Export Relative Days must be >= 0.", "Export Settings Data Error");
                            RelativeDaysRadTextBox.Focus();
                            return;
                        }
                        UInt16 lRecentHours = 0;
                        if (!UInt16.TryParse(RelativeHoursRadTextBox.Text, out lRecentHours))
                        {
                            MessageBox.Show("Export Relative Hours must be >= 0.", "Export Settings Data Error");
                            RelativeDaysRadTextBox.Focus();
                            return;
                        }
                        // The sum is computed in int, so even 65535 days times 24 cannot overflow.
                        // A range of 0 days and 0 hours is rejected.
                        if ((lRecentDays * 24 + lRecentHours) == 0)
                        {
                            MessageBox.Show("Export Relative Hours must be >= 1 when Days set to 0.", "Export Settings Data Error");
                            RelativeDaysRadTextBox.Focus();
                            return;
                        }

                        if ((_exportConfiguration.exportType == OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v5)
                         || (_exportConfiguration.exportType == OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v7)
                         || (_exportConfiguration.exportType == OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v8))
                        {
                            // FlowCal types limit the range to 60 * 24 = 1440 hours. For example,
                            // 59 days and 30 hours gives 1416 + 30 = 1446 and is rejected, while
                            // 60 days and 0 hours is exactly 1440 and passes.
                            if ((lRecentDays * 24 + lRecentHours) > (60 * 24))
                            {
                                MessageBox.Show("FlowCal Export Relative Range must not exceed 60 days.", "Export Settings Data Error");
                                RelativeDaysRadTextBox.Focus();
                                return;
                            }
                        }

                        // Day and hour counts are saved only in relative mode; in absolute mode
                        // the stored counts keep their earlier values.
                        _exportConfiguration.ExportRelativeDateRangeRecentDays = lRecentDays;
                        _exportConfiguration.ExportRelativeDateRangeRecentHours = lRecentHours;
                    }
                }

                // Only reached after every check has passed, so ShowDialog returns OK and the
                // caller receives the configuration.
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Handler for the main date filter box. The relative box is usable only while date
        /// filtering is on. The relative inputs are enabled by the relative box but shown only when
        /// both boxes are checked. The absolute pickers are enabled by the main box and hidden
        /// whenever the relative box is checked.
        /// </summary>
        private void EnableDateFilterRadCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                // Both states are read fresh from the boxes, so the result does not depend on
                // which box changed last.
                bool lStandardDateRange = EnableDateFilterRadCheckBox.Checked;
                EnableRelativeDateFilterRadCheckBox.Enabled = lStandardDateRange;

                bool lRelativeDateRange = EnableRelativeDateFilterRadCheckBox.Checked;
                RelativeDaysLastRadLabel.Enabled = lRelativeDateRange;
                RelativeDaysRadTextBox.Enabled = lRelativeDateRange;
                RelativeDaysRadLabel.Enabled = lRelativeDateRange;
                RelativeHoursLastRadLabel.Enabled = lRelativeDateRange;
                RelativeHoursRadTextBox.Enabled = lRelativeDateRange;
                RelativeHoursRadLabel.Enabled = lRelativeDateRange;

                StartDateRadLabel.Enabled = lStandardDateRange;
                EndDateRadLabel.Enabled = lStandardDateRange;
                StartDateRadDateTimePicker.Enabled = lStandardDateRange;
                EndDateRadDateTimePicker.Enabled = lStandardDateRange;

                // Visibility of the relative inputs needs both flags, while their Enabled state
                // above depends on the relative box alone.
                RelativeDaysLastRadLabel.Visible = (lStandardDateRange && lRelativeDateRange);
                RelativeDaysRadTextBox.Visible = (lStandardDateRange && lRelativeDateRange);
                RelativeDaysRadLabel.Visible = (lStandardDateRange && lRelativeDateRange);
                RelativeHoursLastRadLabel.Visible = (lStandardDateRange && lRelativeDateRange);
                RelativeHoursRadTextBox.Visible = (lStandardDateRange && lRelativeDateRange);
                RelativeHoursRadLabel.Visible = (lStandardDateRange && lRelativeDateRange);

                // The absolute labels and pickers disappear in relative mode even if the main box
                // is unchecked; they are then shown only as disabled when the main box is off and
                // the relative box is off.
                StartDateRadLabel.Visible = (lRelativeDateRange ? false : true);
                EndDateRadLabel.Visible = (lRelativeDateRange ? false : true);
                StartDateRadDateTimePicker.Visible = (lRelativeDateRange ? false : true);
                EndDateRadDateTimePicker.Visible = (lRelativeDateRange ? false : true);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Handler for the relative box. When checked, it enables and shows the day and hour inputs
        /// and hides the absolute pickers, swapping which inputs are on screen. Unlike the main
        /// toggle, it does not read the main box.
        /// </summary>
        private void EnableRelativeDateFilterRadCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                bool lRelativeDateRange = EnableRelativeDateFilterRadCheckBox.Checked;
                RelativeDaysLastRadLabel.Enabled = lRelativeDateRange;
                RelativeDaysRadTextBox.Enabled = lRelativeDateRange;
                RelativeDaysRadLabel.Enabled = lRelativeDateRange;
                RelativeHoursLastRadLabel.Enabled = lRelativeDateRange;
                RelativeHoursRadTextBox.Enabled = lRelativeDateRange;
                RelativeHoursRadLabel.Enabled = lRelativeDateRange;

                RelativeDaysLastRadLabel.Visible = (lRelativeDateRange ? true : false);
                RelativeDaysRadTextBox.Visible = (lRelativeDateRange ? true : false);
                RelativeDaysRadLabel.Visible = (lRelativeDateRange ? true : false);
                RelativeHoursLastRadLabel.Visible = (lRelativeDateRange ? true : false);
                RelativeHoursRadTextBox.Visible = (lRelativeDateRange ? true : false);
                RelativeHoursRadLabel.Visible = (lRelativeDateRange ? true : false);

                // The absolute set is shown exactly when the relative set is hidden, so the two
                // sets, which share the same screen area, never appear together.
                StartDateRadLabel.Visible = (lRelativeDateRange ? false : true);
                EndDateRadLabel.Visible = (lRelativeDateRange ? false : true);
                StartDateRadDateTimePicker.Visible = (lRelativeDateRange ? false : true);
                EndDateRadDateTimePicker.Visible = (lRelativeDateRange ? false : true);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Shows the pages that fit the new type and fills UDFRadDropDownList with that type's
        /// sections; each item's value is a group index into ExportDataGroups. CSV leaves the
        /// section list untouched because its page is hidden. FlowCalCFX_v7 falls to the
        /// default branch here and gets the four archive sections.
        /// </summary>
        private void ExportTypeRadDropDownList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                switch ((Int32)ExportTypeRadDropDownList.SelectedValue)
                {
                    case (int)OBRITO.ExportConfiguration.eExportType.CSV:
                        {
                            // Same visibility rules as in Load, so a type change and a fresh load
                            // lead to the same layout.
                            ExportAppendDataRadCheckBox.Visible = true;
                            ExportConsolidateRadCheckBox.Visible = true;
                            ActionRadPageView.Pages[1].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                            ActionRadPageView.Pages[2].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                        }
                        break;
                    case (int)OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v5:
                        {
                            ExportAppendDataRadCheckBox.Visible = false;
                            ExportConsolidateRadCheckBox.Visible = false;
                            ActionRadPageView.Pages[1].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                            ActionRadPageView.Pages[2].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                            // The section list is rebuilt whenever its item count is not 1.
                            // Selecting the first entry afterwards raises
                            // UDFRadDropDownList_SelectedIndexChanged, which refills the UDF grid.
                            if (UDFRadDropDownList.Items.Count != 1)
                            {
                                UDFRadDropDownList.Items.Clear();
                                Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Configuration User Defined Fields";
                                // Item values are eExportDataGroups cast to int.
                                // PopulateUDFGridView and the UDF edit handlers use them as
                                // indexes into ExportDataGroups.
                                lRadListDataItem.Value = (int)OBRITO.ExportDataMap.eExportDataGroups.ConfigurationUserDefinedField;
                                UDFRadDropDownList.Items.Add(lRadListDataItem);
                                lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "History User Defined Fields";
                                lRadListDataItem.Value = (int)OBRITO.ExportDataMap.eExportDataGroups.HistoryUserDefinedField_Archive;
                                UDFRadDropDownList.Items.Add(lRadListDataItem);
                                UDFRadDropDownList.SelectedIndex = 0;
                            }
                        }
                        break;
                    case (int)OBRITO.ExportConfiguration.eExportType.FlowCalCFX_v8:
                    default:
                        {
                            ExportAppendDataRadCheckBox.Visible = false;
                            ExportConsolidateRadCheckBox.Visible = false;
                            ActionRadPageView.Pages[1].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                            ActionRadPageView.Pages[2].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                            // The four archive sections are rebuilt only when the list does not
                            // already hold four items, so switching between v7 and v8 keeps the
                            // current section selected.
                            if (UDFRadDropDownList.Items.Count != 4)
                            {
                                UDFRadDropDownList.Items.Clear();
                                Telerik.WinControls.UI.RadListDataItem lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Hourly Gas Archive User Defined Fields";
                                lRadListDataItem.Value = (int)OBRITO.ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldGas_Archive;
                                UDFRadDropDownList.Items.Add(lRadListDataItem);
                                lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Hourly Liquid Archive User Defined Fields";
                                lRadListDataItem.Value = (int)OBRITO.ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldLiquid_Archive;
                                UDFRadDropDownList.Items.Add(lRadListDataItem);
                                lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Daily Gas Archive User Defined Fields";
                                lRadListDataItem.Value = (int)OBRITO.ExportDataMap.eExportDataGroups.DailyUserDefinedFieldGas_Archive;
                                UDFRadDropDownList.Items.Add(lRadListDataItem);
                                lRadListDataItem = new Telerik.WinControls.UI.RadListDataItem();
                                lRadListDataItem.Text = "Daily Liquid Archive User Defined Fields";
                                lRadListDataItem.Value = (int)OBRITO.ExportDataMap.eExportDataGroups.DailyUserDefinedFieldLiquid_Archive;
                                UDFRadDropDownList.Items.Add(lRadListDataItem);
                                UDFRadDropDownList.SelectedIndex = 0;
                            }
                        }
                        break;
                }

            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so these keys reach the form even while a
        /// child control has focus.
        /// </summary>
        private void ActionForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the dialog in the same way as the Cancel button.
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                }
                if (e.KeyCode == Keys.F1)
                {
                    // The manual is looked for next to the executable. Its name is the product
                    // name plus " User Manual.pdf", with every space replaced by an underscore, so
                    // a product called "Foo Bar" gives Foo_Bar_User_Manual.pdf. If the file is
                    // missing, F1 does nothing.
                    string lUserManual = Application.ProductName + " User Manual.pdf";
                    lUserManual = lUserManual.Replace(" ", "_");
                    string lManualPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + lUserManual;
                    if (File.Exists(lManualPath))
                    {
                        System.Diagnostics.Process lProcess = new System.Diagnostics.Process();
                        System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo();
                        processInfo.FileName = lManualPath;
                        lProcess.StartInfo = processInfo;
                        lProcess.Start();
                    }
                }
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Rebuilds the Advanced page for the selected section. It adds one mapping row and one
        /// preview column per item of that group, in the same order, so row i, preview column i and
        /// item i always refer to the same mapping. Before switching, the filename box is saved
        /// into the previously shown group and then reloaded from the new one.
        /// </summary>
        private void PopulateMappingGridView()
        {
            try
            {
                // With no section selected, the grids are left as they are.
                if (ExportDataRadDropDownList1.SelectedValue == null)
                    return;
                MappingRadGridView.Rows.Clear();
                PreviewRadGridView.Columns.Clear();
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)ExportDataRadDropDownList1.SelectedValue;

                // The text box still holds the old section's filename at this point, so it must be
                // saved before being overwritten below.
                if (previousExportDataGroup != lExportDataMap)
                {
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)previousExportDataGroup].description = FilenameRadTextBox.Text;
                    previousExportDataGroup = lExportDataMap;
                }
                string lExportDescription = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].description;

                FilenameRadTextBox.Text = lExportDescription;

                foreach (OBRITO.ExportDataGroupItem lItem in _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem)
                {
                    Telerik.WinControls.UI.GridViewDataRowInfo lRow = new Telerik.WinControls.UI.GridViewDataRowInfo(this.MappingRadGridView.MasterView);
                    // The row number is the row count before the add, so numbering starts at 0,
                    // unlike the 01 to 10 numbering of the UDF grid.
                    lRow.Cells[0].Value = MappingRadGridView.Rows.Count.ToString();
                    lRow.Cells[1].Value = lItem.name;
                    lRow.Cells[2].Value = lItem.tag;

                    // A tag is split at its first dot into a source type and an item name;
                    // "Archive.Volume" gives type "Archive" and name "Volume". A tag with no dot,
                    // or ending in a dot, skips the lookup and keeps its stored description.
                    int lTagEnd = lItem.tag.IndexOf('.');
                    if ((lTagEnd >= 0) && (lTagEnd < (lItem.tag.Length - 1)))
                    {
                        String lType = lItem.tag.Substring(0, lTagEnd);
                        String lItemTag = lItem.tag.Substring(lTagEnd + 1, lItem.tag.Length - lTagEnd - 1);
                        string lDescription = string.Empty;
                        // The Alarm, Event and Archive types look the name up in their fact
                        // tables. Any other type first checks the three date/time names and then
                        // searches the site module's dictionary. When no lookup succeeds, the
                        // description becomes empty.
                        switch (lType)
                        {
                            case "Alarm":
                                {
                                    string lAlarmDescription = string.Empty;
                                    OBRITO.AlarmFact lAlarmFact = new OBRITO.AlarmFact();
                                    if (lAlarmFact.GetDescription(lItemTag, out lAlarmDescription))
                                        lDescription = lAlarmDescription;
                                }
                                break;
                            case "Event":
                                {
                                    string lEventDescription = string.Empty;
                                    OBRITO.EventFact lEventFact = new OBRITO.EventFact();
                                    if (lEventFact.GetDescription(lItemTag, out lEventDescription))
                                        lDescription = lEventDescription;
                                }
                                break;
                            case "Archive":
                                {
                                    string lArchiveDescription = string.Empty;
                                    OBRITO.ArchiveFact lArchiveFact = new OBRITO.ArchiveFact();
                                    if (lArchiveFact.GetDescription(lItemTag, out lArchiveDescription))
                                        lDescription = lArchiveDescription;
                                }
                                break;
                            default:
                                {
                                    string lDateTimeDescription = string.Empty;
                                    if (lItemTag == "DateTime")
                                        lDateTimeDescription = "UTC date and time stamp";
                                    if (lItemTag == "Date")
                                        lDateTimeDescription = "UTC date";
                                    if (lItemTag == "Time")
                                        lDateTimeDescription = "UTC time";
                                    if (lDateTimeDescription != string.Empty)
                                        lDescription = lDateTimeDescription;
                                    else
                                    {
                                        OBRITO.DictionaryTag lDictionaryTag = new OBRITO.DictionaryTag();
                                        // Find replaces lDictionaryTag through its out parameter,
                                        // and the description is used only when Find returns true.
                                        if (lDictionaryTag.Find(_site.module, lType, lItemTag, out lDictionaryTag))
                                        {
                                            lDescription = lDictionaryTag.dictionaryTagDesc;
                                        }
                                    }
                                }
                                break;
                        }
                        // The looked-up text is written back into the item, so stored descriptions
                        // are refreshed each time a section is shown.
                        lItem.description = lDescription;
                    }

                    lRow.Cells[3].Value = lItem.description;
                    MappingRadGridView.Rows.Add(lRow);

                    // Each preview column is titled with the item's name, the column name in the
                    // export.
                    Telerik.WinControls.UI.GridViewTextBoxColumn lColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn(lItem.name);
                    PreviewRadGridView.Columns.Add(lColumn);
                }
                // Making the first row current gives the Add, Edit, Remove and Move buttons a row
                // to act on straight away.
                if (MappingRadGridView.Rows.Count > 0)
                {
                    MappingRadGridView.CurrentRow = (Telerik.WinControls.UI.GridViewRowInfo)MappingRadGridView.Rows[0];
                }

                //now populate preview
                int lColumnID = 0;
                // The preview row copies each mapping row's name into the matching column.
                // BestFitColumns with AllCells sizes columns by their cell contents, and the row
                // is removed straight afterwards, so it only affects column widths.
                Telerik.WinControls.UI.GridViewDataRowInfo lPreviewRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.PreviewRadGridView.MasterView);
                foreach (Telerik.WinControls.UI.GridViewDataRowInfo lRow in MappingRadGridView.Rows)
                {
                    lPreviewRow.Cells[lColumnID++].Value = lRow.Cells[1].Value;
                }
                this.PreviewRadGridView.Rows.Add(lPreviewRow);

                MappingRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                PreviewRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                //remove temporary column header row
                if (PreviewRadGridView.Rows.Count > 0)
                    PreviewRadGridView.Rows.RemoveAt(0);

                int lColumnWidths = 0;
                // When the columns together are narrower than the grid, the last column takes the
                // remaining width, less 22 when the vertical scroll bar is visible. For example, a
                // 569-wide grid with the bar shown leaves 547, and columns totalling 400 make the
                // last column 147 wider.
                int lScrollBarWidth = (this.MappingRadGridView.TableElement.VScrollBar.Visibility == Telerik.WinControls.ElementVisibility.Visible) ? 22 : 0;
                if (MappingRadGridView.Columns.Count > 0)
                {
                    foreach (Telerik.WinControls.UI.GridViewTextBoxColumn lGridViewTextBoxColumn in MappingRadGridView.Columns)
                    {
                        lColumnWidths += lGridViewTextBoxColumn.Width;
                    }
                    if (lColumnWidths < (this.MappingRadGridView.Width - lScrollBarWidth))
                    {
                        Telerik.WinControls.UI.GridViewDataColumn lGridViewDataColumn = MappingRadGridView.Columns[MappingRadGridView.Columns.Count - 1];
                        lGridViewDataColumn.Width = (lGridViewDataColumn.Width + this.MappingRadGridView.Width - lScrollBarWidth - lColumnWidths);
                    }
                }
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Every change of section, including the one made during Load, rebuilds the mapping and
        /// preview grids.
        /// </summary>
        private void ExportDataRadDropDownList1_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                PopulateMappingGridView();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Moves the current mapping one place up. It is removed from and reinserted at index - 1
        /// in three parallel lists: the mapping rows, the preview columns and the group's items.
        /// These lists must stay aligned because every handler addresses them by the same index.
        /// The first row cannot move up.
        /// </summary>
        private void MoveUp()
        {
            try
            {
                if ((MappingRadGridView.CurrentRow == null)
                 || (ExportDataRadDropDownList1.SelectedValue == null))
                    return;
                int currentRowIndex = MappingRadGridView.CurrentRow.Index;
                if (currentRowIndex <= 0)
                    return;
                //store current selected row to move
                Telerik.WinControls.UI.GridViewDataRowInfo lCopyRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.MappingRadGridView.MasterView);
                // Cell values, the preview header and the item's three fields are copied into new
                // objects before removal, and those copies are what gets reinserted.
                for (int i = 0; i < MappingRadGridView.Columns.Count; i++)
                {
                    lCopyRow.Cells[i].Value = MappingRadGridView.Rows[currentRowIndex].Cells[i].Value;
                }
                //data grid view
                string lPreviewRadGridViewColumnHeader = PreviewRadGridView.Columns[currentRowIndex].HeaderText;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)ExportDataRadDropDownList1.SelectedValue;
                OBRITO.ExportDataGroupItem lCopyExportDataGroupItem = new OBRITO.ExportDataGroupItem();
                lCopyExportDataGroupItem.name = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].name;
                lCopyExportDataGroupItem.tag = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].tag;
                lCopyExportDataGroupItem.description = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].description;
                //delete current selected row to move
                MappingRadGridView.Rows.RemoveAt(currentRowIndex);
                // The preview column and the item are removed at the same index as the grid row,
                // keeping the three lists aligned.
                PreviewRadGridView.Columns.RemoveAt(currentRowIndex);
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem.RemoveAt(currentRowIndex);
                //add back new row in the correct position
                int lNewPosition = currentRowIndex - 1;
                MappingRadGridView.Rows.Insert(lNewPosition,
                    (Telerik.WinControls.UI.GridViewRowInfo)lCopyRow);
                Telerik.WinControls.UI.GridViewTextBoxColumn lGridViewTextBoxColumn =
                    new Telerik.WinControls.UI.GridViewTextBoxColumn(lPreviewRadGridViewColumnHeader);
                PreviewRadGridView.Columns.Insert(lNewPosition, lGridViewTextBoxColumn);
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem.Insert(lNewPosition, lCopyExportDataGroupItem);
                //update preview
                int lColumnID = 0;
                Telerik.WinControls.UI.GridViewDataRowInfo lPreviewRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.PreviewRadGridView.MasterView);
                // After the move, every row is renumbered from 0 and the preview row is rebuilt in
                // the new order.
                foreach (Telerik.WinControls.UI.GridViewDataRowInfo lRow in MappingRadGridView.Rows)
                {
                    lRow.Cells[0].Value = lColumnID.ToString();
                    lPreviewRow.Cells[lColumnID++].Value = lRow.Cells[1].Value;
                }
                PreviewRadGridView.Rows.Add(lPreviewRow);

                MappingRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                PreviewRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                //remove temporary column header row
                if (PreviewRadGridView.Rows.Count > 0)
                    PreviewRadGridView.Rows.RemoveAt(0);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Mirror of MoveUp: after removal, the mapping is reinserted at index + 1, which places it
        /// after the row that was below it. Moving row 2 of 5 removes it, leaving four rows, and
        /// inserting at 3 puts it between the old rows 3 and 4. The last row cannot move down.
        /// </summary>
        private void MoveDown()
        {
            try
            {
                if ((MappingRadGridView.CurrentRow == null)
                 || (ExportDataRadDropDownList1.SelectedValue == null))
                    return;
                int currentRowIndex = MappingRadGridView.CurrentRow.Index;
                // Rows.Count - 1 is the last index, so the bottom row, or an empty grid, returns
                // here.
                if (currentRowIndex >= (MappingRadGridView.Rows.Count - 1))
                    return;
                //store current selected row to move
                Telerik.WinControls.UI.GridViewDataRowInfo lCopyRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.MappingRadGridView.MasterView);
                for (int i = 0; i < MappingRadGridView.Columns.Count; i++)
                {
                    lCopyRow.Cells[i].Value = MappingRadGridView.Rows[currentRowIndex].Cells[i].Value;
                }
                string lPreviewRadGridViewColumnHeader = PreviewRadGridView.Columns[currentRowIndex].HeaderText;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)ExportDataRadDropDownList1.SelectedValue;
                OBRITO.ExportDataGroupItem lCopyExportDataGroupItem = new OBRITO.ExportDataGroupItem();
                lCopyExportDataGroupItem.name = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].name;
                lCopyExportDataGroupItem.tag = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].tag;
                lCopyExportDataGroupItem.description = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].description;
                //delete current selected row to move
                MappingRadGridView.Rows.RemoveAt(currentRowIndex);
                PreviewRadGridView.Columns.RemoveAt(currentRowIndex);
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem.RemoveAt(currentRowIndex);
                //add back new row in the correct position
                int lNewPosition = currentRowIndex + 1;
                MappingRadGridView.Rows.Insert(lNewPosition,
                    (Telerik.WinControls.UI.GridViewRowInfo)lCopyRow);
                Telerik.WinControls.UI.GridViewTextBoxColumn lGridViewTextBoxColumn =
                    new Telerik.WinControls.UI.GridViewTextBoxColumn(lPreviewRadGridViewColumnHeader);
                PreviewRadGridView.Columns.Insert(lNewPosition, lGridViewTextBoxColumn);
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem.Insert(lNewPosition, lCopyExportDataGroupItem);
                //update preview
                int lColumnID = 0;
                Telerik.WinControls.UI.GridViewDataRowInfo lPreviewRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.PreviewRadGridView.MasterView);
                foreach (Telerik.WinControls.UI.GridViewDataRowInfo lRow in MappingRadGridView.Rows)
                {
                    lRow.Cells[0].Value = lColumnID.ToString();
                    lPreviewRow.Cells[lColumnID++].Value = lRow.Cells[1].Value;
                }
                PreviewRadGridView.Rows.Add(lPreviewRow);

                MappingRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                PreviewRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                //remove temporary column header row
                if (PreviewRadGridView.Rows.Count > 0)
                    PreviewRadGridView.Rows.RemoveAt(0);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void ColumnMoveUpCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                MoveUp();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void ColumnMoveDownCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                MoveDown();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Deletes the current mapping from the grid, the preview and the group at the same index,
        /// then renumbers the rows and rebuilds the preview row. It needs a current row, so it does
        /// nothing on a section without items.
        /// </summary>
        private void RemoveMapping()
        {
            try
            {
                if ((MappingRadGridView.CurrentRow == null)
                 || (ExportDataRadDropDownList1.SelectedValue == null))
                    return;
                int currentRowIndex = MappingRadGridView.CurrentRow.Index;
                if (currentRowIndex < 0)
                    return;

                MappingRadGridView.Rows.RemoveAt(currentRowIndex);
                PreviewRadGridView.Columns.RemoveAt(currentRowIndex);
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)ExportDataRadDropDownList1.SelectedValue;
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem.RemoveAt(currentRowIndex);

                int lColumnID = 0;
                Telerik.WinControls.UI.GridViewDataRowInfo lPreviewRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.PreviewRadGridView.MasterView);
                foreach (Telerik.WinControls.UI.GridViewDataRowInfo lRow in MappingRadGridView.Rows)
                {
                    lRow.Cells[0].Value = lColumnID.ToString();
                    lPreviewRow.Cells[lColumnID++].Value = lRow.Cells[1].Value;
                }
                PreviewRadGridView.Rows.Add(lPreviewRow);

                MappingRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                PreviewRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                //remove temporary column header row
                if (PreviewRadGridView.Rows.Count > 0)
                    PreviewRadGridView.Rows.RemoveAt(0);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void ColumnRemoveCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveMapping();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Double-clicking anywhere on the mapping grid edits the current row, just as the Edit
        /// button does.
        /// </summary>
        private void MappingRadGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                EditMapping();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Opens ColumnMappingForm for a new item and, on OK, inserts it above the current row, at
        /// that row's index, in the grid, the preview columns and the group. With no current row,
        /// as in a section without items, nothing is added. The preview is rebuilt even when the
        /// dialog is cancelled.
        /// </summary>
        private void AddMapping()
        {
            try
            {
                if ((MappingRadGridView.CurrentRow == null)
                 || (ExportDataRadDropDownList1.SelectedValue == null))
                    return;
                int currentRowIndex = MappingRadGridView.CurrentRow.Index;
                if (currentRowIndex < 0)
                    return;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)ExportDataRadDropDownList1.SelectedValue;
                OBRITO.ExportDataGroupItem lNewExportDataGroupItem = new OBRITO.ExportDataGroupItem();
                ColumnMappingForm cmf = new ColumnMappingForm();
                // The dialog fills the new item through its ref parameter; the item is inserted
                // only when the dialog returns OK.
                if (cmf.ShowDialog(_site, lExportDataMap, ref lNewExportDataGroupItem) == DialogResult.OK)
                {
                    Telerik.WinControls.UI.GridViewDataRowInfo lRow = new Telerik.WinControls.UI.GridViewDataRowInfo(this.MappingRadGridView.MasterView);
                    // This number is replaced by the renumbering loop below.
                    lRow.Cells[0].Value = currentRowIndex.ToString();
                    lRow.Cells[1].Value = lNewExportDataGroupItem.name;
                    lRow.Cells[2].Value = lNewExportDataGroupItem.tag;
                    lRow.Cells[3].Value = lNewExportDataGroupItem.description;
                    MappingRadGridView.Rows.Insert(currentRowIndex, lRow);

                    Telerik.WinControls.UI.GridViewTextBoxColumn lColumn = new Telerik.WinControls.UI.GridViewTextBoxColumn(lNewExportDataGroupItem.name);
                    PreviewRadGridView.Columns.Insert(currentRowIndex, lColumn);

                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem.Insert(currentRowIndex, lNewExportDataGroupItem);
                }

                int lColumnID = 0;
                Telerik.WinControls.UI.GridViewDataRowInfo lPreviewRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.PreviewRadGridView.MasterView);
                foreach (Telerik.WinControls.UI.GridViewDataRowInfo lRow in MappingRadGridView.Rows)
                {
                    lRow.Cells[0].Value = lColumnID.ToString();
                    lPreviewRow.Cells[lColumnID++].Value = lRow.Cells[1].Value;
                }
                PreviewRadGridView.Rows.Add(lPreviewRow);

                MappingRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                PreviewRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                //remove temporary column header row
                if (PreviewRadGridView.Rows.Count > 0)
                    PreviewRadGridView.Rows.RemoveAt(0);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void ColumnAddCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                AddMapping();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Passes a copy of the current item to ColumnMappingForm and, on OK, copies the returned
        /// name, tag and description into the grid row, the preview header and the stored item. The
        /// description comes from the dialog here; PopulateMappingGridView recomputes it from the
        /// tag the next time this section is shown.
        /// </summary>
        private void EditMapping()
        {
            try
            {
                if ((MappingRadGridView.CurrentRow == null)
                 || (ExportDataRadDropDownList1.SelectedValue == null))
                    return;
                int currentRowIndex = MappingRadGridView.CurrentRow.Index;
                if (currentRowIndex < 0)
                    return;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)ExportDataRadDropDownList1.SelectedValue;
                string name = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].name;
                string tag = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].tag;
                string description = _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].description;
                // The dialog edits this separate item through ref, so a cancelled dialog leaves
                // the stored item untouched.
                OBRITO.ExportDataGroupItem lNewExportDataGroupItem = new OBRITO.ExportDataGroupItem(name, tag, description);
                ColumnMappingForm cmf = new ColumnMappingForm();
                if (cmf.ShowDialog(_site, lExportDataMap, ref lNewExportDataGroupItem) == DialogResult.OK)
                {
                    MappingRadGridView.Rows[currentRowIndex].Cells[1].Value = lNewExportDataGroupItem.name;
                    MappingRadGridView.Rows[currentRowIndex].Cells[2].Value = lNewExportDataGroupItem.tag;
                    MappingRadGridView.Rows[currentRowIndex].Cells[3].Value = lNewExportDataGroupItem.description;
                    // The preview header follows the name, because preview columns are titled by
                    // mapping name.
                    PreviewRadGridView.Columns[currentRowIndex].HeaderText = lNewExportDataGroupItem.name;
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].name = lNewExportDataGroupItem.name;
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].tag = lNewExportDataGroupItem.tag;
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[currentRowIndex].description = lNewExportDataGroupItem.description;

                }

                int lColumnID = 0;
                Telerik.WinControls.UI.GridViewDataRowInfo lPreviewRow =
                    new Telerik.WinControls.UI.GridViewDataRowInfo(this.PreviewRadGridView.MasterView);
                foreach (Telerik.WinControls.UI.GridViewDataRowInfo lRow in MappingRadGridView.Rows)
                {
                    lRow.Cells[0].Value = lColumnID.ToString();
                    lPreviewRow.Cells[lColumnID++].Value = lRow.Cells[1].Value;
                }
                PreviewRadGridView.Rows.Add(lPreviewRow);

                MappingRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                PreviewRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                //remove temporary column header row
                if (PreviewRadGridView.Rows.Count > 0)
                    PreviewRadGridView.Rows.RemoveAt(0);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void ColumnEditCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                EditMapping();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Typing a '.' character in the mapping grid removes the current mapping, just as the
        /// Remove button does.
        /// </summary>
        private void MappingRadGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '.')
                {
                    RemoveMapping();
                }
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Relabels the box to match the mode it selects and writes the flag into the configuration
        /// at once, before OK. The OK handler writes it again from the box for CSV, or sets it
        /// false for other types.
        /// </summary>
        private void ConsolidateRadCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                bool lConsolidated = ExportConsolidateRadCheckBox.Checked;
                ExportConsolidateRadCheckBox.Text = (lConsolidated ? "Consolidated meter files" : "Individual meter files");
                _exportConfiguration.exportConsolidateData = lConsolidated;
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Copies up to ten items of the selected user-defined group into the fixed grid rows,
        /// refreshing each description with the same tag lookup PopulateMappingGridView uses. Items
        /// past the tenth are not shown, and the row numbers in column 0 are never changed.
        /// </summary>
        private void PopulateUDFGridView()
        {
            try
            {
                if (UDFRadDropDownList.SelectedValue == null)
                    return;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)UDFRadDropDownList.SelectedValue;

                if (previousUDFExportDataGroup != lExportDataMap)
                {
                    previousUDFExportDataGroup = lExportDataMap;
                }

                // The group value is used as an index, so this check skips a list too short to
                // contain it. In that case the grid keeps whatever the previous group showed.
                if (_exportConfiguration.exportDataMap.ExportDataGroups.Count > (int)lExportDataMap)
                {
                    int lIndex = 0;
                    foreach (OBRITO.ExportDataGroupItem exportDataGroupItem in _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem)
                    {
                        // The grid always has the ten rows created at Load, so this limits the
                        // loop to the first ten items.
                        if (lIndex < UDFRadGridView.Rows.Count)
                        {
                            // Same split as in PopulateMappingGridView: the text before the first
                            // dot picks the lookup, and the rest is the item name.
                            int lTagEnd = exportDataGroupItem.tag.IndexOf('.');
                            if ((lTagEnd >= 0) && (lTagEnd < (exportDataGroupItem.tag.Length - 1)))
                            {
                                string lType = exportDataGroupItem.tag.Substring(0, lTagEnd);
                                string lItemTag = exportDataGroupItem.tag.Substring(lTagEnd + 1, exportDataGroupItem.tag.Length - lTagEnd - 1);
                                string lDescription = string.Empty;
                                switch (lType)
                                {
                                    case "Alarm":
                                        {
                                            string lAlarmDescription = string.Empty;
                                            OBRITO.AlarmFact lAlarmFact = new OBRITO.AlarmFact();
                                            if (lAlarmFact.GetDescription(lItemTag, out lAlarmDescription))
                                                lDescription = lAlarmDescription;
                                        }
                                        break;
                                    case "Event":
                                        {
                                            string lEventDescription = string.Empty;
                                            OBRITO.EventFact lEventFact = new OBRITO.EventFact();
                                            if (lEventFact.GetDescription(lItemTag, out lEventDescription))
                                                lDescription = lEventDescription;
                                        }
                                        break;
                                    case "Archive":
                                        {
                                            string lArchiveDescription = string.Empty;
                                            OBRITO.ArchiveFact lArchiveFact = new OBRITO.ArchiveFact();
                                            if (lArchiveFact.GetDescription(lItemTag, out lArchiveDescription))
                                                lDescription = lArchiveDescription;
                                        }
                                        break;
                                    default:
                                        {
                                            string lDateTimeDescription = string.Empty;
                                            if (lItemTag == "DateTime")
                                                lDateTimeDescription = "UTC date and time stamp";
                                            if (lItemTag == "Date")
                                                lDateTimeDescription = "UTC date";
                                            if (lItemTag == "Time")
                                                lDateTimeDescription = "UTC time";
                                            if (lDateTimeDescription != string.Empty)
                                                lDescription = lDateTimeDescription;
                                            else
                                            {
                                                OBRITO.DictionaryTag lDictionaryTag = new OBRITO.DictionaryTag();
                                                if (lDictionaryTag.Find(_site.module, lType, lItemTag, out lDictionaryTag))
                                                {
                                                    lDescription = lDictionaryTag.dictionaryTagDesc;
                                                }
                                            }
                                        }
                                        break;
                                }
                                // The refreshed description is stored back into the item before
                                // being shown.
                                exportDataGroupItem.description = lDescription;
                            }

                            // Only tag and description are shown; the item's name does not appear
                            // on this page.
                            UDFRadGridView.Rows[lIndex].Cells[1].Value = exportDataGroupItem.tag;
                            UDFRadGridView.Rows[lIndex].Cells[2].Value = exportDataGroupItem.description;
                            lIndex++;
                        }
                    }
                    if (UDFRadGridView.Rows.Count > 0)
                    {
                        UDFRadGridView.CurrentRow = (Telerik.WinControls.UI.GridViewRowInfo)UDFRadGridView.Rows[0];
                    }
                    UDFRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);

                    int lColumnWidths = 0;
                    // Same width-filling step as for the mapping grid, applied to the UDF grid.
                    int lScrollBarWidth = (this.UDFRadGridView.TableElement.VScrollBar.Visibility == Telerik.WinControls.ElementVisibility.Visible) ? 22 : 0;
                    if (UDFRadGridView.Columns.Count > 0)
                    {
                        foreach (Telerik.WinControls.UI.GridViewTextBoxColumn lGridViewTextBoxColumn in UDFRadGridView.Columns)
                        {
                            lColumnWidths += lGridViewTextBoxColumn.Width;
                        }
                        if (lColumnWidths < (this.UDFRadGridView.Width - lScrollBarWidth))
                        {
                            Telerik.WinControls.UI.GridViewDataColumn lGridViewDataColumn = UDFRadGridView.Columns[UDFRadGridView.Columns.Count - 1];
                            lGridViewDataColumn.Width = (lGridViewDataColumn.Width + this.UDFRadGridView.Width - lScrollBarWidth - lColumnWidths);
                        }
                    }
                }
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Raised by the user, and also by the type handler and Load when they set SelectedIndex,
        /// so the UDF grid follows every section change.
        /// </summary>
        private void UDFRadDropDownList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                PopulateUDFGridView();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Opens UserDefinedFieldMappingForm with an empty item, not the current one. On OK, it
        /// writes the returned tag into both the name and the tag of the slot numbered in column 0,
        /// along with the returned description, and the grid row shows tag and description.
        /// </summary>
        private void UDFEditMapping()
        {
            try
            {
                if (UDFRadGridView.CurrentRow == null)
                    return;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)UDFRadDropDownList.SelectedValue;
                OBRITO.ExportDataGroupItem lNewExportDataGroupItem = new OBRITO.ExportDataGroupItem();
                UserDefinedFieldMappingForm cmf = new UserDefinedFieldMappingForm();
                if (cmf.ShowDialog(_site, lExportDataMap, ref lNewExportDataGroupItem) == DialogResult.OK)
                {
                    // Column 0 holds 01 to 10, so subtracting 1 gives the item index; row "10"
                    // maps to item 9.
                    int index = Convert.ToInt32(UDFRadGridView.CurrentRow.Cells[0].Value.ToString()) - 1;
                    //update data
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[index].name = lNewExportDataGroupItem.tag;
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[index].tag = lNewExportDataGroupItem.tag;
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[index].description = lNewExportDataGroupItem.description;
                    UDFRadGridView.CurrentRow.Cells[1].Value = lNewExportDataGroupItem.tag;
                    UDFRadGridView.CurrentRow.Cells[2].Value = lNewExportDataGroupItem.description;
                }
                UDFRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void UDFEditCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                UDFEditMapping();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Blanks the selected slot's name, tag and description instead of deleting the slot, so
        /// the group keeps its ten items and the rows keep their numbers.
        /// </summary>
        private void UDFRemoveMapping()
        {
            try
            {
                if (UDFRadGridView.CurrentRow == null)
                    return;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)UDFRadDropDownList.SelectedValue;
                // The index comes from the row number text, not from CurrentRow.Index; both give
                // the same value while the rows keep their Load order.
                int index = Convert.ToInt32(UDFRadGridView.CurrentRow.Cells[0].Value.ToString()) - 1;
                if (_exportConfiguration.exportDataMap.ExportDataGroups.Count > (int)lExportDataMap)
                {
                    //update data
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[index].name = string.Empty;
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[index].tag = string.Empty;
                    _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[index].description = string.Empty;
                    UDFRadGridView.CurrentRow.Cells[1].Value = string.Empty;
                    UDFRadGridView.CurrentRow.Cells[2].Value = string.Empty;
                    UDFRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                }
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void UDFRemoveCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                UDFRemoveMapping();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Swaps the tag and description of the current row with those of the row above, both in
        /// the grid and in the group's items at the same indexes. The numbered slots stay where
        /// they are and only their contents move. Name is set from the tag column, as in
        /// UDFEditMapping.
        /// </summary>
        private void UDFMoveUp()
        {
            try
            {
                if (UDFRadGridView.CurrentRow == null)
                    return;
                int lCurrentRowIndex = UDFRadGridView.CurrentRow.Index;
                if (lCurrentRowIndex <= 0)
                    return;
                int lUpRowIndex = lCurrentRowIndex - 1;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)UDFRadDropDownList.SelectedValue;
                // A detached row holds the current values while the current row is overwritten
                // with the row above.
                Telerik.WinControls.UI.GridViewDataRowInfo lGridViewDataRowInfo = new Telerik.WinControls.UI.GridViewDataRowInfo(this.UDFRadGridView.MasterView);
                lGridViewDataRowInfo.Cells[1].Value = UDFRadGridView.Rows[lCurrentRowIndex].Cells[1].Value;
                lGridViewDataRowInfo.Cells[2].Value = UDFRadGridView.Rows[lCurrentRowIndex].Cells[2].Value;
                //update data
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lCurrentRowIndex].name = UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lCurrentRowIndex].tag = UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lCurrentRowIndex].description = UDFRadGridView.Rows[lUpRowIndex].Cells[2].Value.ToString();
                UDFRadGridView.Rows[lCurrentRowIndex].Cells[1].Value = UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value;
                UDFRadGridView.Rows[lCurrentRowIndex].Cells[2].Value = UDFRadGridView.Rows[lUpRowIndex].Cells[2].Value;
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lUpRowIndex].name = lGridViewDataRowInfo.Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lUpRowIndex].tag = lGridViewDataRowInfo.Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lUpRowIndex].description = lGridViewDataRowInfo.Cells[2].Value.ToString();
                UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value = lGridViewDataRowInfo.Cells[1].Value;
                UDFRadGridView.Rows[lUpRowIndex].Cells[2].Value = lGridViewDataRowInfo.Cells[2].Value;
                // The upper row becomes current, so repeated presses keep moving the same entry
                // up.
                UDFRadGridView.Rows[lUpRowIndex].IsCurrent = true;
                UDFRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Same swap as UDFMoveUp, but with the row below: lUpRowIndex here is the current index
        /// plus 1, and that lower row becomes current afterwards. The last of the ten rows cannot
        /// move down.
        /// </summary>
        private void UDFMoveDown()
        {
            try
            {
                if (UDFRadGridView.CurrentRow == null)
                    return;
                int lCurrentRowIndex = UDFRadGridView.CurrentRow.Index;
                if (lCurrentRowIndex >= (UDFRadGridView.Rows.Count - 1))
                    return;
                int lUpRowIndex = lCurrentRowIndex + 1;
                OBRITO.ExportDataMap.eExportDataGroups lExportDataMap = (OBRITO.ExportDataMap.eExportDataGroups)UDFRadDropDownList.SelectedValue;
                Telerik.WinControls.UI.GridViewDataRowInfo lGridViewDataRowInfo = new Telerik.WinControls.UI.GridViewDataRowInfo(this.UDFRadGridView.MasterView);
                lGridViewDataRowInfo.Cells[1].Value = UDFRadGridView.Rows[lCurrentRowIndex].Cells[1].Value;
                lGridViewDataRowInfo.Cells[2].Value = UDFRadGridView.Rows[lCurrentRowIndex].Cells[2].Value;
                //update data
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lCurrentRowIndex].name = UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lCurrentRowIndex].tag = UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lCurrentRowIndex].description = UDFRadGridView.Rows[lUpRowIndex].Cells[2].Value.ToString();
                UDFRadGridView.Rows[lCurrentRowIndex].Cells[1].Value = UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value;
                UDFRadGridView.Rows[lCurrentRowIndex].Cells[2].Value = UDFRadGridView.Rows[lUpRowIndex].Cells[2].Value;
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lUpRowIndex].name = lGridViewDataRowInfo.Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lUpRowIndex].tag = lGridViewDataRowInfo.Cells[1].Value.ToString();
                _exportConfiguration.exportDataMap.ExportDataGroups[(int)lExportDataMap].tExportDataGroupItem[lUpRowIndex].description = lGridViewDataRowInfo.Cells[2].Value.ToString();
                UDFRadGridView.Rows[lUpRowIndex].Cells[1].Value = lGridViewDataRowInfo.Cells[1].Value;
                UDFRadGridView.Rows[lUpRowIndex].Cells[2].Value = lGridViewDataRowInfo.Cells[2].Value;
                UDFRadGridView.Rows[lUpRowIndex].IsCurrent = true;
                UDFRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void UDFMoveUpCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                UDFMoveUp();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        private void UDFMoveDownCommandBarButton_Click(object sender, EventArgs e)
        {
            try
            {
                UDFMoveDown();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Double-clicking the UDF grid edits the current slot, just as the Edit button does.
        /// </summary>
        private void UDFRadGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                UDFEditMapping();
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the UDF grid: '.' blanks the current slot, '&amp;' moves it up
        /// and '(' moves it down. Each key press carries one character, so at most one of these
        /// actions runs.
        /// </summary>
        private void UDFRadGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '.')
                {
                    UDFRemoveMapping();
                }
                if (e.KeyChar == '&')
                {
                    UDFMoveUp();
                }
                if (e.KeyChar == '(')
                {
                    UDFMoveDown();
                }
            }
            catch (Exception lEx)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + lEx.Message, Application.ProductName);
            }
        }
    }
}
