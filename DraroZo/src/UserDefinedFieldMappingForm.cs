/*
 * Lets the user pick one dictionary or archive tag to map onto a user-defined export field. The
 * ShowDialog overload stores the site, export group and item in fields and then shows the form.
 * Load makes sure the site module's dictionary is loaded and adds one section entry to the
 * dropdown based on the group. Selecting that entry fills the grid through
 * PopulateDictionaryGridView, which preselects the row whose tag matches the item's current tag.
 * OK splits the chosen "Section.Tag" text and writes name, tag and description into the stored
 * item, and the overload passes it back only when the result is OK.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using System.Linq;

using OBRITO;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace DraroZo
{
    public partial class UserDefinedFieldMappingForm : RadForm
    {
        #region UserDefinedFieldMappingForm
        /// <summary>
        /// Builds the designer controls and centers the form on screen. The fields stay unset until
        /// the ShowDialog overload assigns them.
        /// </summary>
        public UserDefinedFieldMappingForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }
        #endregion

        #region _exportDataGroupItem
        /// <summary>
        /// Item being edited. Load and PopulateDictionaryGridView read its tag to preselect a row,
        /// and OKRadButton_Click writes the chosen name, tag and description into it.
        /// </summary>
        private ExportDataGroupItem _exportDataGroupItem;
        #endregion
        #region _exportData
        /// <summary>
        /// Export group that decides both the single dropdown entry added on Load and which tag
        /// source PopulateDictionaryGridView lists.
        /// </summary>
        private ExportDataMap.eExportDataGroups _exportData;
        #endregion
        #region _site
        /// <summary>
        /// Site whose module supplies the dictionary sections and tags listed in the grid.
        /// </summary>
        private Site _site;
        #endregion

        #region ShowDialog
        /// <summary>
        /// The fields must be assigned before the base ShowDialog runs, because Load and the grid
        /// population read them during display. The ref argument is overwritten only when the user
        /// confirms with OK.
        /// </summary>
        public DialogResult ShowDialog(Site newSite, ExportDataMap.eExportDataGroups newExportData, ref ExportDataGroupItem newExportDataGroupItem)
        {
            DialogResult d= DialogResult.Cancel;
            try
            {
                _exportDataGroupItem = newExportDataGroupItem;
                _exportData = newExportData;
                _site = newSite;
                // Showing the form runs Load, which selects the dropdown entry, which in turn
                // populates the grid.
                d = ShowDialog();
                // On Cancel or Escape the caller's variable is left as it was passed in.
                if (d == DialogResult.OK) newExportDataGroupItem = _exportDataGroupItem;
            }
            catch (Exception e)
            {
                // If the exception comes before the dialog returns a result, the method reports it
                // and returns Cancel.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + e.Message, Application.ProductName);
            }
            return d;
        }
        #endregion

        #region UserDefinedFieldMappingForm_Load
        private void UserDefinedFieldMappingForm_Load(object sender, EventArgs e)
        {
            try
            {
                string s = string.Empty;
                // Takes the section prefix of the current tag. For example "Mcfg.Rate" gives i = 4
                // and s = "Mcfg". A tag with no dot, or with a dot as its last character, leaves s
                // empty.
                int i = _exportDataGroupItem.tag.IndexOf('.');
                if (i >= 0 && i < _exportDataGroupItem.tag.Length - 1) s = _exportDataGroupItem.tag.Substring(0, i).TrimEnd();
                // Load section dropdown with dictionary content
                DictionarySectionRadDropDownList.Items.Clear();
                int idxDefaultList = 0;
                // Loads the dictionary on demand so that PopulateDictionaryGridView can walk
                // _site.module.dictionary.
                if (_site.module.isDictionaryLoaded == false)_site.module.LoadDictionary();

                // Each recognized group adds exactly one entry at index 0. Any other group leaves
                // the list empty, so nothing is selected and the grid is never filled.
                switch (_exportData)
                {
                    case ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldGas_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Hourly Gas Archive Fields");
                        idxDefaultList = 0;
                        break;
                    case ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldLiquid_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Hourly Liquid Archive Fields");
                        idxDefaultList = 0;
                        break;
                    case ExportDataMap.eExportDataGroups.DailyUserDefinedFieldGas_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Daily Gas Archive Fields");
                        idxDefaultList = 0;
                        break;
                    case ExportDataMap.eExportDataGroups.DailyUserDefinedFieldLiquid_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Daily Liquid Archive Fields");
                        idxDefaultList = 0;
                        break;
                    case ExportDataMap.eExportDataGroups.HistoryUserDefinedField_Archive:
                        DictionarySectionRadDropDownList.Items.Add("History Archive Fields");
                        idxDefaultList = 0;
                        break;
                    case ExportDataMap.eExportDataGroups.ConfigurationUserDefinedField:
                        DictionarySectionRadDropDownList.Items.Add("Configuration Fields");
                        idxDefaultList = 0;
                        break;
                    default:
                        break;
                }
                // Setting SelectedIndex raises SelectedIndexChanged, which populates the grid. The
                // guard skips this when no entry was added.
                if (DictionarySectionRadDropDownList.Items.Count > idxDefaultList) DictionarySectionRadDropDownList.SelectedIndex = idxDefaultList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion

        #region CancelRadButton_Click
        private void CancelRadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Gives the same result as pressing Escape: the ShowDialog overload leaves the
                // caller's item untouched.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion

        #region OKRadButton_Click
        private void OKRadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Both a section entry and a current grid row are required. Otherwise the user is
                // warned and the form stays open.
                if (DictionarySectionRadDropDownList.SelectedItem == null || DictionaryTagRadGridView.CurrentRow == null)
                {
                    MessageBox.Show("Invalid Dictionary Tag Selection", Application.ProductName);
                    DictionarySectionRadDropDownList.Focus();
                    return;
                }
                // Export Name = dictionary.tag
                // Export Tag = archive.tag
                string archiveSection = string.Empty;
                // Uses the first and second cells of the current row as the full tag and its
                // description, in the order MappingRecord was built in PopulateDictionaryGridView.
                string exportTagName = DictionaryTagRadGridView.CurrentRow.Cells[0].Value.ToString();
                string desc = DictionaryTagRadGridView.CurrentRow.Cells[1].Value.ToString();
                // Splits at the first dot. For example "Archive.Volume" gives i = 7, section
                // "Archive" and name "Volume", so the result is rebuilt as "Archive.Volume". With
                // no dot, the section stays empty and the result becomes "." followed by the whole
                // text.
                int i = exportTagName.IndexOf('.');
                if (i >= 0 && i < exportTagName.Length - 1)
                {
                    archiveSection =exportTagName.Substring(0,i);
                    exportTagName = exportTagName.Substring(i + 1, exportTagName.Length - i - 1); 
                }
                // Name and tag both receive the same "Section.Tag" string.
                _exportDataGroupItem.name = archiveSection + "." + exportTagName;
                _exportDataGroupItem.tag = archiveSection + "." + exportTagName;
                _exportDataGroupItem.description = desc;
                // The OK result makes the ShowDialog overload copy the updated item back to its
                // caller.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion

        #region PopulateDictionaryGridView
        private void PopulateDictionaryGridView()
        {
            try
            {
                // Runs only when the dropdown has a selected entry. Otherwise the grid keeps its
                // previous contents.
                if (DictionarySectionRadDropDownList.SelectedText != string.Empty)
                {
                    // The data source is detached before the rows are cleared and before the new
                    // list is bound.
                    DictionaryTagRadGridView.DataSource = null;
                    DictionaryTagRadGridView.Rows.Clear();
                    List<MappingRecord> listRows = new List<MappingRecord>();
                    string tag = string.Empty;
                    // idx counts rows in the order they are added, so it equals the grid row index
                    // after binding. idxStart defaults to 0, the first row. If the current tag
                    // occurs more than once, the last match wins.
                    int idx = 0;
                    int idxStart = 0;
                    switch (_exportData)
                    {
                        // Configuration Source
                        case ExportDataMap.eExportDataGroups.ConfigurationUserDefinedField:
                            // Configuration lists tags from every dictionary section in dictionary
                            // order, each as "Section.TagName".
                            foreach (DictionarySection dictionarySection in _site.module.dictionary)
                            {
                                foreach (DictionaryTag dictionaryTag in dictionarySection.dictionaryTagList)
                                {
                                    // Stop at M/Cfg registers from project info on (offset 300)
                                    if (dictionarySection.dictionarySectionName == "Mcfg" && dictionaryTag.ModbusRegisterOffset >= 300) break;
                                    // Add Tag to list
                                    tag = dictionarySection.dictionarySectionName + "." + dictionaryTag.dictionaryTagName;
                                    if(_exportDataGroupItem.tag == tag) idxStart = idx;
                                    listRows.Add(new MappingRecord(tag, dictionaryTag.dictionaryTagDesc));
                                    idx++;
                                }
                            }
                            break;
                        // Gas & Liquid Data
                        case ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldGas_Archive:
                        // All archive groups share the same list: archive fact items first,
                        // prefixed with "Archive.", then tags from the selected dictionary
                        // sections.
                        case ExportDataMap.eExportDataGroups.HourlyUserDefinedFieldLiquid_Archive:
                        case ExportDataMap.eExportDataGroups.DailyUserDefinedFieldGas_Archive:
                        case ExportDataMap.eExportDataGroups.DailyUserDefinedFieldLiquid_Archive:
                        case ExportDataMap.eExportDataGroups.HistoryUserDefinedField_Archive:
                            // Add hourly/daily/history fields
                            // Load Archive Data fact items
                            List<ExportDataGroupItem> exportDataGroupItemList = new List<ExportDataGroupItem>();
                            ArchiveFact archiveFact = new ArchiveFact();
                            // When the archive fact list can't be read, the archive rows are
                            // skipped but the dictionary sections below are still added.
                            if (archiveFact.GetExportDataGroupItemList(out exportDataGroupItemList) == true)
                            {
                                foreach (ExportDataGroupItem exportDataGroupItemRecord in exportDataGroupItemList)
                                {
                                    tag = "Archive." + exportDataGroupItemRecord.tag;
                                    if (_exportDataGroupItem.tag == tag) idxStart = idx;
                                    listRows.Add(new MappingRecord(tag, exportDataGroupItemRecord.description));
                                    idx++;
                                }
                            }
                            // Add General AFC Fields - Load from dictionary (FC)
                            foreach (DictionarySection dictionarySection in _site.module.dictionary)
                            { 
                                // "Scaz" qualifies only when its description matches exactly. The
                                // other listed section names are taken whatever their description.
                                if ((dictionarySection.dictionarySectionName == "Scaz" && dictionarySection.dictionarySectionDesc == "Meter Active Stream Analysis") ||
                                    (dictionarySection.dictionarySectionName == "Mrsl") ||
                                    (dictionarySection.dictionarySectionName == "Macm") ||
                                    (dictionarySection.dictionarySectionName == "Sacm") ||
                                    (dictionarySection.dictionarySectionName == "MrkS") ||
                                    (dictionarySection.dictionarySectionName == "Musr") ||
                                    (dictionarySection.dictionarySectionName == "MasR")) 
                                {
                                    foreach (DictionaryTag dictionaryTag in dictionarySection.dictionaryTagList)
                                    {
                                        tag = dictionarySection.dictionarySectionName + "." + dictionaryTag.dictionaryTagName;
                                        if (_exportDataGroupItem.tag == tag) idxStart = idx;
                                        listRows.Add(new MappingRecord(tag, dictionaryTag.dictionaryTagDesc));
                                        idx++;
                                    }
                                }
                            }                            
                            break;
                    }
                    // Binding the list creates one grid row per MappingRecord, in list order, so
                    // idxStart lines up with Rows.
                    DictionaryTagRadGridView.DataSource = listRows;
                    // Preselects the row matching the item's current tag. The bounds check guards
                    // an empty list, where idxStart is 0 and there are no rows.
                    if (DictionaryTagRadGridView.Rows.Count > idxStart) DictionaryTagRadGridView.CurrentRow = DictionaryTagRadGridView.Rows[idxStart];
                    // Fits the column widths to both the visible cells and the data cells after
                    // binding.
                    DictionaryTagRadGridView.BestFitColumns(BestFitColumnMode.DisplayedCells | BestFitColumnMode.DataCells);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion


        #region DictionarySectionRadDropDownList_SelectedIndexChanged
        private void DictionarySectionRadDropDownList_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            try
            {
                // Rebuilds the grid each time the section selection changes, including the
                // selection made on Load.
                PopulateDictionaryGridView();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion

        #region SelectTag
        private void SelectTag()
        {
            try
            {
                // Acts only when the grid has a current row.
                if (DictionaryTagRadGridView.CurrentRow != null)
                {
                    // Takes the second cell of the current row as the description, with commas
                    // removed.
                    string tagDescription = DictionaryTagRadGridView.CurrentRow.Cells[1].Value.ToString().Replace(",", string.Empty);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion

        #region DictionaryTagRadGridView_DoubleClick
        private void DictionaryTagRadGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click on the grid delegates to SelectTag.
                SelectTag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion

        #region UserDefinedFieldMappingForm_KeyDown
        private void UserDefinedFieldMappingForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape gives the same result as the Cancel button.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else if (e.KeyCode == Keys.F1)
                {
                    // Builds the manual file name from the product name with spaces replaced by
                    // underscores. For example "My App" gives "My_App_User_Manual.pdf", looked for
                    // in the executable's folder.
                    string manualName = Application.ProductName + " User Manual.pdf";
                    manualName = manualName.Replace(" ", "_");
                    string manualPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + manualName;
                    // If the manual file is absent, F1 does nothing.
                    if (System.IO.File.Exists(manualPath) == true)
                    {
                        // Starts a process with the manual's path as its file name.
                        Process process = new Process();
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = manualPath;
                        process.StartInfo = startInfo;
                        process.Start();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        #endregion

        #region _manualArguments
        private const string _manualArguments = "/A \"page=36\"";
        #endregion
    }
}
