/*
 * Modal dialog that edits one export column mapping: a user-chosen column name paired with a
 * dotted source tag and its description. A caller passes a site, an export data group and the item
 * through the ShowDialog overload. The Load handler fills the section drop-down for that group,
 * and each section change rebuilds the tag grid from the site's dictionary sections or from alarm,
 * event or archive item lists. Picking a grid row copies its description into the name box until
 * the user keeps a name of their own, which _columnNameEdited tracks. OK validates the input and
 * writes name, tag and description into the item; the overload hands the item back to the caller
 * only on DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DraroZo
{
    /// <summary>
    /// Class ColumnMappingForm
    /// </summary>
    public class ColumnMappingForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Site whose module dictionary supplies the sections listed for Configuration and the
        /// pass-through sections added for archive groups. The ShowDialog overload sets it before
        /// the form loads.
        /// </summary>
        OBRITO.Site _site;

        /// <summary>
        /// Item being added or edited. Load reads its name and tag to preselect the section and
        /// row, and OK overwrites its name, tag and description.
        /// </summary>
        OBRITO.ExportDataGroupItem _exportDataGroupItem;
        /// <summary>
        /// Export data group chosen by the caller. Both the Load handler and
        /// PopulateDictionaryGridView switch on it, so a new group needs a case in each.
        /// </summary>
        OBRITO.ExportDataMap.eExportDataGroups _exportData;

        const string _manualArguments = "/A \"page=27\"";

        /// <summary>
        /// True once the user has kept a column name that differs from the selected row's
        /// description. While it is true, grid selection changes leave the name box alone.
        /// </summary>
        bool _columnNameEdited;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadButton ActionOKRadButton;
        private Telerik.WinControls.UI.RadButton CancelRadButton;
        private Telerik.WinControls.UI.RadLabel ActionTitleRadLabel;
        private Telerik.WinControls.UI.RadGroupBox ColumnMappingRadGroupBox;
        private Telerik.WinControls.UI.RadTextBox ColumnNameRadTextBox;
        private Telerik.WinControls.UI.RadLabel ColumnNameRadLabel;
        private Telerik.WinControls.UI.RadLabel DictionarySectionRadLabel;
        private Telerik.WinControls.UI.RadDropDownList DictionarySectionRadDropDownList;
        private Telerik.WinControls.UI.RadGridView DictionaryTagRadGridView;

        /// <summary>Initializes a new instance of the <see cref="ColumnMappingForm"/> class</summary>
        public ColumnMappingForm()
        {
            InitializeComponent();
				
            this.StartPosition = FormStartPosition.CenterScreen;
        }

		/// <summary>Show dialog method</summary>
		public DialogResult ShowDialog(OBRITO.Site newSite, OBRITO.ExportDataMap.eExportDataGroups newExportData, ref OBRITO.ExportDataGroupItem newExportDataGroupItem)
		{
			// Stays Cancel if an exception is caught before ShowDialog returns.
			DialogResult returnValue = DialogResult.Cancel;
			try
			{
				// These fields must be set before the modal show, because the Load handler raised
				// inside ShowDialog reads all three.
				_exportDataGroupItem = newExportDataGroupItem;
				_exportData = newExportData;
				_site = newSite;
				
				returnValue = this.ShowDialog();
				if (returnValue == DialogResult.OK)
				{
					// The ref argument is replaced only on OK; on Cancel or Escape it keeps what
					// the caller passed.
					newExportDataGroupItem = _exportDataGroupItem;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
			}
			return returnValue;
		}
		
		/// <summary>Column Mapping Form Load event</summary>
		private void ColumnMappingForm_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty name marks a new mapping. For example, Events with an empty name gives
                // the title "Add new Events column mapping", since the enum's ToString yields the
                // member name.
                this.Text = (_exportDataGroupItem.name == string.Empty ? 
                    "Add new " : "Edit existing ") + 
                    _exportData.ToString() +
                    " column mapping";

                ColumnNameRadTextBox.Text = _exportDataGroupItem.name;
                // Reset so that grid selections made while loading, and later ones, fill the name
                // box from the selected description until the user edits it.
                _columnNameEdited = false;

                string dictionarySectionName = string.Empty;
                // The section prefix is the text before the first dot, taken only when something
                // follows the dot. "Mcfg.Units" gives "Mcfg", while "Mcfg." or a tag with no dot
                // leaves the prefix empty, so the first entry is preselected.
                int index = _exportDataGroupItem.tag.IndexOf('.');
                if (index >= 0 && 
                    index < _exportDataGroupItem.tag.Length - 1)
                {
                    dictionarySectionName = _exportDataGroupItem.tag.Substring(0, index).TrimEnd();
                }

                DictionarySectionRadDropDownList.Items.Clear();
                // From here index counts only the entries actually added, so it equals each
                // entry's position in the drop-down.
                index = 0;
                int exportDataGroupItemIndex = 0;
                switch (_exportData)
                {
                    //dictionary list
                    case OBRITO.ExportDataMap.eExportDataGroups.Configuration:
                        // Sections are visited in dictionary order, and the drop-down keeps that
                        // order.
                        foreach (OBRITO.DictionarySection dictionarySection in _site.module.dictionary)
                        {
                            // Only a fixed set of section names is offered. Scfg and Scaz also
                            // require an exact description, so other sections with those names are
                            // skipped.
                            if (dictionarySection.dictionarySectionName == "MdVf" ||
                                dictionarySection.dictionarySectionName == "Icfg" ||
                                dictionarySection.dictionarySectionName == "Iopr" ||
                                dictionarySection.dictionarySectionName == "Mcfg" ||
                                dictionarySection.dictionarySectionName == "Musr" ||
                                (dictionarySection.dictionarySectionName == "Scfg" && dictionarySection.dictionarySectionDesc == "Meter Active Stream Configuration") ||
                                (dictionarySection.dictionarySectionName == "Scaz" && dictionarySection.dictionarySectionDesc == "Meter Active Stream Analysis"))
                            {
                                // If several listed sections share the saved prefix, the last one
                                // wins.
                                if (dictionarySection.dictionarySectionName == dictionarySectionName)
                                {
                                    exportDataGroupItemIndex = index;
                                }
                                // PopulateDictionaryGridView parses this "Name (Description)"
                                // format back apart, so both places must change together.
                                string name = dictionarySection.dictionarySectionName + " (" + dictionarySection.dictionarySectionDesc + ")";
                                DictionarySectionRadDropDownList.Items.Add(name);
                                index++;
                            }
                        }
                        break;

                    //alarmLogObject
                    case OBRITO.ExportDataMap.eExportDataGroups.Alarms:
                        // Non-dictionary groups show one fixed entry. PopulateDictionaryGridView
                        // ignores its text and builds the rows from the group alone.
                        DictionarySectionRadDropDownList.Items.Add("Alarm log");
                        exportDataGroupItemIndex = 0;
                        break;
                        
                    //eventLogObject
                    case OBRITO.ExportDataMap.eExportDataGroups.Events:
                        DictionarySectionRadDropDownList.Items.Add("Event log");
                        exportDataGroupItemIndex = 0;
                        break;
                        
                    //hourlygasMeterData
                    case OBRITO.ExportDataMap.eExportDataGroups.HourlyGas_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Hourly Gas Meter Archive");
                        exportDataGroupItemIndex = 0;
                        break;
                        
                    //hourlyliquidMeterData
                    case OBRITO.ExportDataMap.eExportDataGroups.HourlyLiquid_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Hourly Liquid Meter Archive");
                        exportDataGroupItemIndex = 0;
                        break;
                        
                    //dailygasMeterData
                    case OBRITO.ExportDataMap.eExportDataGroups.DailyGas_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Daily Gas Meter Archive");
                        exportDataGroupItemIndex = 0;
                        break;
                        
                    //dailyliquidMeterData
                    case OBRITO.ExportDataMap.eExportDataGroups.DailyLiquid_Archive:
                        DictionarySectionRadDropDownList.Items.Add("Daily Liquid Meter Archive");
                        exportDataGroupItemIndex = 0;
                        break;
                }

                // Guards the empty case: Configuration with no qualifying sections leaves the list
                // empty with nothing selected, so the grid stays empty and OK reports an invalid
                // selection. Setting the selection raises SelectedIndexChanged when it changes,
                // and that handler fills the grid.
                if (DictionarySectionRadDropDownList.Items.Count > exportDataGroupItemIndex)
                {
                    DictionarySectionRadDropDownList.SelectedIndex = exportDataGroupItemIndex;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
		
		/// <summary>Cancel button click</summary>
        private void CancelRadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel leaves _exportDataGroupItem untouched, so the overload returns the
                // caller's item unchanged.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
		
		/// <summary>OK button click</summary>
        private void OKRadButton_Click(object sender, EventArgs e)
        {
            //assign the column name selected
            try
            {
                string columnName = ColumnNameRadTextBox.Text;
                // Empty names and names containing a comma are rejected. SelectTag strips commas
                // from descriptions, so a non-empty auto-filled name passes this check.
                if (columnName == string.Empty || columnName.IndexOf(',') >= 0)
                {
                    MessageBox.Show("Invalid Column Name", Application.ProductName);
                    ColumnNameRadTextBox.Focus();
                    return;
                }

                // Both a section and a current grid row are required. When the grid has no rows,
                // there is no current row.
                if (DictionarySectionRadDropDownList.SelectedItem == null ||
                    DictionaryTagRadGridView.CurrentRow == null)
                {
                    MessageBox.Show("Invalid Dictionary Tag Selection", Application.ProductName);
                    DictionarySectionRadDropDownList.Focus();
                    return;
                }

                string dictionarySectionName = string.Empty;
                // The code reads cell 0 as the dotted tag built in PopulateDictionaryGridView and
                // cell 1 as its description.
                string tagName = DictionaryTagRadGridView.CurrentRow.Cells[0].Value.ToString();
                string tagDescription = DictionaryTagRadGridView.CurrentRow.Cells[1].Value.ToString();

                // Splits at the first dot only: "Archive.A.B" gives section "Archive" and tag
                // "A.B", which rejoin to the same text. With no dot, or when the first dot is the
                // last character, the section stays empty and the stored tag gets a leading dot,
                // so "X" becomes ".X".
                int index = tagName.IndexOf('.');
                if (index >= 0 && 
                    index < tagName.Length - 1)
                {
                    dictionarySectionName = tagName.Substring(0, index);
                    tagName = tagName.Substring(index + 1, tagName.Length - index - 1);
                }

                // The item changes only after both checks pass. The overload hands it back because
                // DialogResult is then set to OK.
                _exportDataGroupItem.name = columnName;
                _exportDataGroupItem.tag = dictionarySectionName + "." + tagName;
                _exportDataGroupItem.description = tagDescription;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
		
		/// <summary>Populate the Dictionary grid view</summary>
        private void PopulateDictionaryGridView()
        {
            try
            {
                // An empty selection text leaves the current grid as it is.
                if (DictionarySectionRadDropDownList.SelectedText != string.Empty)
                {
                    // The data source is detached and the rows cleared first, so rows from the
                    // previous section don't remain when the new list is bound.
                    DictionaryTagRadGridView.DataSource = null;
                    DictionaryTagRadGridView.Rows.Clear();
                    List<MappingRecord> mappingRecordList = new List<MappingRecord>();

                    string dictionarySectionName = DictionarySectionRadDropDownList.SelectedText;

                    string dictionarySectionDesc = string.Empty;
                    // Recovers name and description from the "Name (Description)" entry built in
                    // the Load handler, assuming the text ends with ")". For "Scaz (Meter Active
                    // Stream Analysis)" the '(' is at 5 and the length is 35, so the description
                    // is Substring(6, 28) and the name is "Scaz" after trimming. Entries without
                    // '(' keep their whole text; only the Configuration case uses the parsed
                    // values.
                    int index = dictionarySectionName.IndexOf('(');
                    if (index >= 0 &&
                        index < dictionarySectionName.Length - 1)
                    {
                        dictionarySectionDesc = dictionarySectionName.Substring(index + 1, dictionarySectionName.Length - index - 2);
                        dictionarySectionName = dictionarySectionName.Substring(0, index).TrimEnd();
                    }

                    string columnName = string.Empty;
                    string columnDescription = string.Empty;

                    // mappingRecordIndex is the position the next record will take, so
                    // exportDataGroupItemIndex ends as the row of the saved tag. It stays 0, the
                    // first row, when nothing matches, and a repeated match keeps the last one.
                    int mappingRecordIndex = 0;
                    int exportDataGroupItemIndex = 0;
                    switch (_exportData)
                    {
                        //dictionary list
                        case OBRITO.ExportDataMap.eExportDataGroups.Configuration:
                            foreach(OBRITO.DictionarySection dictionarySection in _site.module.dictionary)
                            {
                                // Both name and description must match, which tells apart sections
                                // that share a name.
                                if (dictionarySection.dictionarySectionName == dictionarySectionName && 
                                    dictionarySection.dictionarySectionDesc == dictionarySectionDesc)
                                {
                                    // Four timestamp columns come first for each matching section,
                                    // so that section's dictionary tags start at row 4.
                                    columnName = dictionarySection.dictionarySectionName + ".DateTime";
                                    columnDescription = "UTC date and time stamp";
                                    mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                    if (columnName == _exportDataGroupItem.tag)
                                    {
                                        exportDataGroupItemIndex = mappingRecordIndex;
                                    }
                                    mappingRecordIndex++;

                                    columnName = dictionarySection.dictionarySectionName + ".ISO-8601";
                                    columnDescription = "ISO-8601 formatted date and time stamp";
                                    mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                    if (columnName == _exportDataGroupItem.tag)
                                    {
                                        exportDataGroupItemIndex = mappingRecordIndex;
                                    }
                                    mappingRecordIndex++;

                                    columnName = dictionarySection.dictionarySectionName + ".Date";
                                    columnDescription = "UTC date";
                                    mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                    if (columnName == _exportDataGroupItem.tag)
                                    {
                                        exportDataGroupItemIndex = mappingRecordIndex;
                                    }
                                    mappingRecordIndex++;

                                    columnName = dictionarySection.dictionarySectionName + ".Time";
                                    columnDescription = "UTC time";
                                    mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                    if (columnName == _exportDataGroupItem.tag)
                                    {
                                        exportDataGroupItemIndex = mappingRecordIndex;
                                    }
                                    mappingRecordIndex++;

                                    foreach (OBRITO.DictionaryTag dictionaryTag in dictionarySection.dictionaryTagList)
                                    {
                                        //Meter Type Select, prevent adding secondary registers
                                        if (dictionarySectionName == "Mcfg" &&
                                            dictionaryTag.ModbusRegisterOffset >= 300)
                                        {
                                            break;
                                        }

                                        columnName = dictionarySection.dictionarySectionName + "." + dictionaryTag.dictionaryTagName;
                                        columnDescription = dictionaryTag.dictionaryTagDesc;
                                        mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                        if (columnName == _exportDataGroupItem.tag)
                                        {
                                            exportDataGroupItemIndex = mappingRecordIndex;
                                        }
                                        mappingRecordIndex++;
                                    }
                                }
                            }
                            break;

                        //alarmLogObject
                        case OBRITO.ExportDataMap.eExportDataGroups.Alarms:
                            // Declared in this switch section but in scope for the later sections
                            // too, which is why Events and the archive groups assign it without
                            // declaring it. A false result from GetExportDataGroupItemList adds no
                            // rows.
                            List<OBRITO.ExportDataGroupItem> exportDataGroupItemList = new List<OBRITO.ExportDataGroupItem>();
                            OBRITO.AlarmFact alarmFact = new OBRITO.AlarmFact();
                            if (alarmFact.GetExportDataGroupItemList(out exportDataGroupItemList))
                            {
                                foreach (OBRITO.ExportDataGroupItem exportDataGroupItem in exportDataGroupItemList)
                                {
                                    // Rows read "Alarm." plus the item's tag. OK splits at that
                                    // dot and rejoins the parts, so a saved tag keeps the prefix
                                    // and is matched here when the mapping is edited.
                                    columnName = "Alarm." + exportDataGroupItem.tag;
                                    columnDescription = exportDataGroupItem.description;
                                    mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                    if (columnName == _exportDataGroupItem.tag)
                                    {
                                        exportDataGroupItemIndex = mappingRecordIndex;
                                    }
                                    mappingRecordIndex++;
                                }
                            }
                            break;
                        
                        //eventLogObject
                        case OBRITO.ExportDataMap.eExportDataGroups.Events:
                            exportDataGroupItemList = new List<OBRITO.ExportDataGroupItem>();
                            OBRITO.EventFact eventFact = new OBRITO.EventFact();
                            if (eventFact.GetExportDataGroupItemList(out exportDataGroupItemList))
                            {
                                foreach (OBRITO.ExportDataGroupItem exportDataGroupItem in exportDataGroupItemList)
                                {
                                    // Same pattern as alarms, with an "Event." prefix.
                                    columnName = "Event." + exportDataGroupItem.tag;
                                    columnDescription = exportDataGroupItem.description;
                                    mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                    if (columnName == _exportDataGroupItem.tag)
                                    {
                                        exportDataGroupItemIndex = mappingRecordIndex;
                                    }
                                    mappingRecordIndex++;
                                }
                            }
                            break;
                        
                        //hourlygasMeterData
                        //hourlyliquidMeterData
                        //dailygasMeterData
                        //dailyliquidMeterData
                        case OBRITO.ExportDataMap.eExportDataGroups.HourlyGas_Archive:
                        case OBRITO.ExportDataMap.eExportDataGroups.HourlyLiquid_Archive:
                        case OBRITO.ExportDataMap.eExportDataGroups.DailyGas_Archive:
                        case OBRITO.ExportDataMap.eExportDataGroups.DailyLiquid_Archive:

                            // All four archive groups share one ArchiveFact list with an
                            // "Archive." prefix, so they offer the same leading rows.
                            exportDataGroupItemList = new List<OBRITO.ExportDataGroupItem>();
                            OBRITO.ArchiveFact archiveFact = new OBRITO.ArchiveFact();
                            if (archiveFact.GetExportDataGroupItemList(out exportDataGroupItemList))
                            {
                                foreach (OBRITO.ExportDataGroupItem exportDataGroupItem in exportDataGroupItemList)
                                {
                                    columnName = "Archive." + exportDataGroupItem.tag;
                                    columnDescription = exportDataGroupItem.description;
                                    mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                    if (columnName == _exportDataGroupItem.tag)
                                    {
                                        exportDataGroupItemIndex = mappingRecordIndex;
                                    }
                                    mappingRecordIndex++;
                                }
                            }

                            //copy passthru section list
                            foreach (OBRITO.DictionarySection dictionarySection in _site.module.dictionary)
                            {
                                // Pass-through section tags follow the archive rows, without the
                                // timestamp columns and without the Mcfg offset limit. Scaz again
                                // needs its exact description, and every section matching a listed
                                // name is included.
                                if ((dictionarySection.dictionarySectionName == "Scaz" && dictionarySection.dictionarySectionDesc == "Meter Active Stream Analysis") ||
                                    dictionarySection.dictionarySectionName == "Mrsl" ||
                                    dictionarySection.dictionarySectionName == "Macm" ||
                                    dictionarySection.dictionarySectionName == "Sacm" ||
                                    dictionarySection.dictionarySectionName == "MrkS" ||
                                    dictionarySection.dictionarySectionName == "Musr")
                                {
                                    foreach (OBRITO.DictionaryTag dictionaryTag in dictionarySection.dictionaryTagList)
                                    {
                                        columnName = dictionarySection.dictionarySectionName + "." + dictionaryTag.dictionaryTagName;
                                        columnDescription = dictionaryTag.dictionaryTagDesc;
                                        mappingRecordList.Add(new MappingRecord(columnName, columnDescription));
                                        if (columnName == _exportDataGroupItem.tag)
                                        {
                                            exportDataGroupItemIndex = mappingRecordIndex;
                                        }
                                        mappingRecordIndex++;
                                    }
                                }
                            }
                            break;
                    }

                    // Binding the list creates the rows, and the index check covers an empty list.
                    // Sorting is disabled in InitializeComponent, so row positions match list
                    // positions.
                    DictionaryTagRadGridView.DataSource = mappingRecordList;
                    if (DictionaryTagRadGridView.Rows.Count > exportDataGroupItemIndex)
                    {
                        DictionaryTagRadGridView.CurrentRow = DictionaryTagRadGridView.Rows[exportDataGroupItemIndex];
                    }
                    // Sizes the columns to fit every cell's content after each rebuild.
                    DictionaryTagRadGridView.BestFitColumns(Telerik.WinControls.UI.BestFitColumnMode.AllCells);
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        private void DictionarySectionRadDropDownList_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                DateTime startTime = DateTime.UtcNow;

                // Runs for every selection change, including the one made by the Load handler.
                PopulateDictionaryGridView();

                double deltaTime = TimeSpan.FromTicks(DateTime.UtcNow.Ticks - startTime.Ticks).TotalSeconds;
                string debugMessage = "Time: " + deltaTime.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        
		/// <summary>Select tag when grid is clicked</summary>
        private void SelectTag()
        {
            try
            {
                if (DictionaryTagRadGridView.CurrentRow != null)
                {
                    // Commas are removed because OK rejects names containing them; for example,
                    // "Flow rate, net" becomes "Flow rate net".
                    string columnDesc = DictionaryTagRadGridView.CurrentRow.Cells[1].Value.ToString();
                    columnDesc = columnDesc.Replace(",", string.Empty);
                    ColumnNameRadTextBox.Text = columnDesc;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
		
		/// <summary>TagGridView double click</summary>
        private void DictionaryTagRadGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click copies the description even after the user typed a name. It also
                // clears the flag, so later selections fill the box again.
                SelectTag();
                _columnNameEdited = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }
        
		/// <summary>Column mapping Escape to close or Help</summary>
        private void ColumnMappingForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in InitializeComponent, so these keys reach the form even
                // while a child control has focus. Escape behaves like Cancel.
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                if (e.KeyCode == Keys.F1)
                {
                    //--------------------------------------------
                    // determine if help file exists
                    //--------------------------------------------
                    string helpFile = Application.ProductName + " User Manual.pdf";
                    // Spaces become underscores and the file is looked for next to the executable.
                    // For example, a product name "Sample App" gives "Sample_App_User_Manual.pdf".
                    helpFile = helpFile.Replace(" ", "_");
                    helpFile = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + helpFile;
                    // When the file is absent, F1 does nothing.
                    if (File.Exists(helpFile))
                    {
                        // The PDF path itself is used as the process file name.
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();
                        si.FileName = helpFile;
                        p.StartInfo = si;
                        p.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        private void DictionaryTagRadGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Auto-fill happens only while the user has not kept a name of their own.
                if (!_columnNameEdited)
                {
                    SelectTag();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        private void ColumnNameRadTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (DictionaryTagRadGridView.CurrentRow != null)
                {
                    string columnDesc = DictionaryTagRadGridView.CurrentRow.Cells[1].Value.ToString();
                    columnDesc = columnDesc.Replace(",", string.Empty);
                    // Recomputed on leaving the box: a typed name sets the flag, and typing back
                    // exactly the comma-stripped description clears it so auto-fill resumes.
                    // Without a current row, the flag keeps its value.
                    _columnNameEdited = (ColumnNameRadTextBox.Text != columnDesc);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(System.Reflection.MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        /// <summary>Clean up any resources being used</summary>
        protected override void Dispose(bool disposing)
        {
            // components holds container-owned components only; the child controls are disposed
            // through the base class's Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides placing controls, it wires every event handler in this class
        /// and makes the grid read-only with sorting, grouping and filtering off. It also turns on
        /// KeyPreview for Escape and F1, and hides the title-bar control box.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnMappingForm));
            this.ActionOKRadButton = new Telerik.WinControls.UI.RadButton();
            this.CancelRadButton = new Telerik.WinControls.UI.RadButton();
            this.ColumnMappingRadGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.ColumnNameRadTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.ColumnNameRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.DictionarySectionRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.DictionarySectionRadDropDownList = new Telerik.WinControls.UI.RadDropDownList();
            this.DictionaryTagRadGridView = new Telerik.WinControls.UI.RadGridView();
            this.ActionTitleRadLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnMappingRadGroupBox)).BeginInit();
            this.ColumnMappingRadGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameRadTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionarySectionRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionarySectionRadDropDownList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryTagRadGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryTagRadGridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionTitleRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ActionOKRadButton
            // 
            this.ActionOKRadButton.Location = new System.Drawing.Point(443, 521);
            this.ActionOKRadButton.Name = "ActionOKRadButton";
            this.ActionOKRadButton.Size = new System.Drawing.Size(137, 30);
            this.ActionOKRadButton.TabIndex = 0;
            this.ActionOKRadButton.Text = "&OK";
            this.ActionOKRadButton.Click += new System.EventHandler(this.OKRadButton_Click);
            // 
            // CancelRadButton
            // 
            this.CancelRadButton.Location = new System.Drawing.Point(300, 521);
            this.CancelRadButton.Name = "CancelRadButton";
            this.CancelRadButton.Size = new System.Drawing.Size(137, 30);
            this.CancelRadButton.TabIndex = 1;
            this.CancelRadButton.Text = "&Cancel";
            this.CancelRadButton.Click += new System.EventHandler(this.CancelRadButton_Click);
            // 
            // ColumnMappingRadGroupBox
            // 
            this.ColumnMappingRadGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ColumnMappingRadGroupBox.Controls.Add(this.ColumnNameRadTextBox);
            this.ColumnMappingRadGroupBox.Controls.Add(this.ColumnNameRadLabel);
            this.ColumnMappingRadGroupBox.Controls.Add(this.DictionarySectionRadLabel);
            this.ColumnMappingRadGroupBox.Controls.Add(this.DictionarySectionRadDropDownList);
            this.ColumnMappingRadGroupBox.Controls.Add(this.DictionaryTagRadGridView);
            this.ColumnMappingRadGroupBox.HeaderText = "Column Mapping Information";
            this.ColumnMappingRadGroupBox.Location = new System.Drawing.Point(12, 65);
            this.ColumnMappingRadGroupBox.Name = "ColumnMappingRadGroupBox";
            this.ColumnMappingRadGroupBox.Size = new System.Drawing.Size(568, 450);
            this.ColumnMappingRadGroupBox.TabIndex = 7;
            this.ColumnMappingRadGroupBox.Text = "Column Mapping Information";
            // 
            // ColumnNameRadTextBox
            // 
            this.ColumnNameRadTextBox.Location = new System.Drawing.Point(237, 44);
            this.ColumnNameRadTextBox.Name = "ColumnNameRadTextBox";
            this.ColumnNameRadTextBox.Size = new System.Drawing.Size(315, 20);
            this.ColumnNameRadTextBox.TabIndex = 10;
            this.ColumnNameRadTextBox.Leave += new System.EventHandler(this.ColumnNameRadTextBox_Leave);
            // 
            // ColumnNameRadLabel
            // 
            this.ColumnNameRadLabel.Location = new System.Drawing.Point(18, 44);
            this.ColumnNameRadLabel.Name = "ColumnNameRadLabel";
            this.ColumnNameRadLabel.Size = new System.Drawing.Size(78, 18);
            this.ColumnNameRadLabel.TabIndex = 9;
            this.ColumnNameRadLabel.Text = "Column Name";
            // 
            // DictionarySectionRadLabel
            // 
            this.DictionarySectionRadLabel.Location = new System.Drawing.Point(18, 88);
            this.DictionarySectionRadLabel.Name = "DictionarySectionRadLabel";
            this.DictionarySectionRadLabel.Size = new System.Drawing.Size(126, 18);
            this.DictionarySectionRadLabel.TabIndex = 8;
            this.DictionarySectionRadLabel.Text = "SOLSATOR Dictionary Section";
            // 
            // DictionarySectionRadDropDownList
            // 
            this.DictionarySectionRadDropDownList.Location = new System.Drawing.Point(237, 88);
            this.DictionarySectionRadDropDownList.Name = "DictionarySectionRadDropDownList";
            this.DictionarySectionRadDropDownList.Size = new System.Drawing.Size(315, 20);
            this.DictionarySectionRadDropDownList.TabIndex = 7;
            this.DictionarySectionRadDropDownList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DictionarySectionRadDropDownList_SelectedIndexChanged);
            // 
            // DictionaryTagRadGridView
            // 
            this.DictionaryTagRadGridView.Location = new System.Drawing.Point(18, 132);
            // 
            // 
            // 
            this.DictionaryTagRadGridView.MasterTemplate.AllowAddNewRow = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowCellContextMenu = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowColumnChooser = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowColumnReorder = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowDeleteRow = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowDragToGroup = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowEditRow = false;
            this.DictionaryTagRadGridView.MasterTemplate.AllowRowResize = false;
            this.DictionaryTagRadGridView.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.DictionaryTagRadGridView.MasterTemplate.EnableGrouping = false;
            this.DictionaryTagRadGridView.MasterTemplate.EnableSorting = false;
            this.DictionaryTagRadGridView.MasterTemplate.ShowFilteringRow = false;
            this.DictionaryTagRadGridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.DictionaryTagRadGridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.DictionaryTagRadGridView.Name = "DictionaryTagRadGridView";
            this.DictionaryTagRadGridView.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.DictionaryTagRadGridView.ReadOnly = true;
            this.DictionaryTagRadGridView.ShowGroupPanel = false;
            this.DictionaryTagRadGridView.Size = new System.Drawing.Size(534, 300);
            this.DictionaryTagRadGridView.TabIndex = 6;
            this.DictionaryTagRadGridView.SelectionChanged += new System.EventHandler(this.DictionaryTagRadGridView_SelectionChanged);
            this.DictionaryTagRadGridView.DoubleClick += new System.EventHandler(this.DictionaryTagRadGridView_DoubleClick);
            // 
            // ActionTitleRadLabel
            // 
            this.ActionTitleRadLabel.Image = global::DraroZo.Properties.Resources.Action_32x32_E;
            this.ActionTitleRadLabel.Location = new System.Drawing.Point(7, 11);
            this.ActionTitleRadLabel.Name = "ActionTitleRadLabel";
            this.ActionTitleRadLabel.Size = new System.Drawing.Size(197, 34);
            this.ActionTitleRadLabel.TabIndex = 6;
            this.ActionTitleRadLabel.Text = "Column Mapping Configuration";
            this.ActionTitleRadLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // ColumnMappingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(592, 556);
            this.ControlBox = false;
            this.Controls.Add(this.ColumnMappingRadGroupBox);
            this.Controls.Add(this.ActionTitleRadLabel);
            this.Controls.Add(this.CancelRadButton);
            this.Controls.Add(this.ActionOKRadButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnMappingForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Column Mapping Configuration";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ColumnMappingForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ColumnMappingForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnMappingRadGroupBox)).EndInit();
            this.ColumnMappingRadGroupBox.ResumeLayout(false);
            this.ColumnMappingRadGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameRadTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionarySectionRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionarySectionRadDropDownList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryTagRadGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryTagRadGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionTitleRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }//end class
}//end namespace
