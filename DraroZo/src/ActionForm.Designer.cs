namespace DraroZo
{
    partial class ActionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition5 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition6 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition7 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionForm));
            this.ActionOKRadButton = new Telerik.WinControls.UI.RadButton();
            this.CancelRadButton = new Telerik.WinControls.UI.RadButton();
            this.ActionRadPageView = new Telerik.WinControls.UI.RadPageView();
            this.SettingsRadPageViewPage = new Telerik.WinControls.UI.RadPageViewPage();
            this.ActionExportRadPanel = new Telerik.WinControls.UI.RadPanel();
            this.ExportRadGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.ExportEventDetailsRadCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.ExportAlarmDetailsRadCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.RelativeHoursLastRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.RelativeDaysLastRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.RelativeHoursRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.RelativeDaysRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.RelativeHoursRadTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.RelativeDaysRadTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.EnableRelativeDateFilterRadCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.ExportConsolidateRadCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.ExportAppendDataRadCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.ExportDataRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.ExportDataRadCheckedDropDownList = new Telerik.WinControls.UI.RadCheckedDropDownList();
            this.EndDateRadDateTimePicker = new Telerik.WinControls.UI.RadDateTimePicker();
            this.StartDateRadDateTimePicker = new Telerik.WinControls.UI.RadDateTimePicker();
            this.EndDateRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.StartDateRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.EnableDateFilterRadCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.ExportFolderRadBrowseEditor = new Telerik.WinControls.UI.RadBrowseEditor();
            this.ExportTypeRadDropDownList = new Telerik.WinControls.UI.RadDropDownList();
            this.ExportFolderRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.ExportTypeRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.AdvancedRadPageViewPage = new Telerik.WinControls.UI.RadPageViewPage();
            this.FilenameRadTextBox = new Telerik.WinControls.UI.RadTextBox();
            this.FilenameRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.MappingRadGridView = new Telerik.WinControls.UI.RadGridView();
            this.ExportDataRadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ExportDataRadDropDownList1 = new Telerik.WinControls.UI.RadDropDownList();
            this.MappingRadCommandBar = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.MappingCommandBarStripElement = new Telerik.WinControls.UI.CommandBarStripElement();
            this.ColumnAddCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.ColumnEditCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.ColumnRemoveCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.MappingCommandBarSeparator = new Telerik.WinControls.UI.CommandBarSeparator();
            this.ColumnMoveUpCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.ColumnMoveDownCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.PreviewRadGridView = new Telerik.WinControls.UI.RadGridView();
            this.DradLabel = new Telerik.WinControls.UI.RadLabel();
            this.UserFieldsRadPageViewPage = new Telerik.WinControls.UI.RadPageViewPage();
            this.UserDefinedFieldsRadGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.UDFRadDropDownList = new Telerik.WinControls.UI.RadDropDownList();
            this.UDFRadGridView = new Telerik.WinControls.UI.RadGridView();
            this.UDFRadCommandBar = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement3 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement2 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.UDFEditCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.UDFRemoveCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.UDFMoveUpCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.UDFMoveDownCommandBarButton = new Telerik.WinControls.UI.CommandBarButton();
            this.ActionTitleRadLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionRadPageView)).BeginInit();
            this.ActionRadPageView.SuspendLayout();
            this.SettingsRadPageViewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionExportRadPanel)).BeginInit();
            this.ActionExportRadPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExportRadGroupBox)).BeginInit();
            this.ExportRadGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeHoursLastRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeDaysLastRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeHoursRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeDaysRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeHoursRadTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeDaysRadTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnableRelativeDateFilterRadCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportConsolidateRadCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportAppendDataRadCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadCheckedDropDownList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateRadDateTimePicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateRadDateTimePicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnableDateFilterRadCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportFolderRadBrowseEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportTypeRadDropDownList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportFolderRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportTypeRadLabel)).BeginInit();
            this.AdvancedRadPageViewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FilenameRadTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FilenameRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MappingRadGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MappingRadGridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadDropDownList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MappingRadCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewRadGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewRadGridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DradLabel)).BeginInit();
            this.UserFieldsRadPageViewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserDefinedFieldsRadGroupBox)).BeginInit();
            this.UserDefinedFieldsRadGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadDropDownList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadGridView.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadCommandBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionTitleRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportEventDetailsRadCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportAlarmDetailsRadCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ActionOKRadButton
            // 
            this.ActionOKRadButton.Location = new System.Drawing.Point(453, 564);
            this.ActionOKRadButton.Name = "ActionOKRadButton";
            this.ActionOKRadButton.Size = new System.Drawing.Size(137, 30);
            this.ActionOKRadButton.TabIndex = 0;
            this.ActionOKRadButton.Text = "&OK";
            this.ActionOKRadButton.Click += new System.EventHandler(this.ActionOKRadButton_Click);
            // 
            // CancelRadButton
            // 
            this.CancelRadButton.Location = new System.Drawing.Point(310, 564);
            this.CancelRadButton.Name = "CancelRadButton";
            this.CancelRadButton.Size = new System.Drawing.Size(137, 30);
            this.CancelRadButton.TabIndex = 1;
            this.CancelRadButton.Text = "&Cancel";
            this.CancelRadButton.Click += new System.EventHandler(this.ActionCancelRadButton_Click);
            // 
            // ActionRadPageView
            // 
            this.ActionRadPageView.Controls.Add(this.SettingsRadPageViewPage);
            this.ActionRadPageView.Controls.Add(this.AdvancedRadPageViewPage);
            this.ActionRadPageView.Controls.Add(this.UserFieldsRadPageViewPage);
            this.ActionRadPageView.Location = new System.Drawing.Point(-3, 48);
            this.ActionRadPageView.Name = "ActionRadPageView";
            this.ActionRadPageView.SelectedPage = this.SettingsRadPageViewPage;
            this.ActionRadPageView.Size = new System.Drawing.Size(599, 510);
            this.ActionRadPageView.TabIndex = 5;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.ActionRadPageView.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            // 
            // SettingsRadPageViewPage
            // 
            this.SettingsRadPageViewPage.Controls.Add(this.ActionExportRadPanel);
            this.SettingsRadPageViewPage.ItemSize = new System.Drawing.SizeF(56F, 28F);
            this.SettingsRadPageViewPage.Location = new System.Drawing.Point(10, 37);
            this.SettingsRadPageViewPage.Name = "SettingsRadPageViewPage";
            this.SettingsRadPageViewPage.Size = new System.Drawing.Size(578, 462);
            this.SettingsRadPageViewPage.Text = "Settings";
            // 
            // ActionExportRadPanel
            // 
            this.ActionExportRadPanel.Controls.Add(this.ExportRadGroupBox);
            this.ActionExportRadPanel.Location = new System.Drawing.Point(0, 0);
            this.ActionExportRadPanel.Name = "ActionExportRadPanel";
            this.ActionExportRadPanel.Size = new System.Drawing.Size(577, 458);
            this.ActionExportRadPanel.TabIndex = 8;
            // 
            // ExportRadGroupBox
            // 
            this.ExportRadGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ExportRadGroupBox.Controls.Add(this.ExportEventDetailsRadCheckBox);
            this.ExportRadGroupBox.Controls.Add(this.ExportAlarmDetailsRadCheckBox);
            this.ExportRadGroupBox.Controls.Add(this.RelativeHoursLastRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.RelativeDaysLastRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.RelativeHoursRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.RelativeDaysRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.RelativeHoursRadTextBox);
            this.ExportRadGroupBox.Controls.Add(this.RelativeDaysRadTextBox);
            this.ExportRadGroupBox.Controls.Add(this.EnableRelativeDateFilterRadCheckBox);
            this.ExportRadGroupBox.Controls.Add(this.ExportConsolidateRadCheckBox);
            this.ExportRadGroupBox.Controls.Add(this.ExportAppendDataRadCheckBox);
            this.ExportRadGroupBox.Controls.Add(this.ExportDataRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.ExportDataRadCheckedDropDownList);
            this.ExportRadGroupBox.Controls.Add(this.EndDateRadDateTimePicker);
            this.ExportRadGroupBox.Controls.Add(this.StartDateRadDateTimePicker);
            this.ExportRadGroupBox.Controls.Add(this.EndDateRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.StartDateRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.EnableDateFilterRadCheckBox);
            this.ExportRadGroupBox.Controls.Add(this.ExportFolderRadBrowseEditor);
            this.ExportRadGroupBox.Controls.Add(this.ExportTypeRadDropDownList);
            this.ExportRadGroupBox.Controls.Add(this.ExportFolderRadLabel);
            this.ExportRadGroupBox.Controls.Add(this.ExportTypeRadLabel);
            this.ExportRadGroupBox.HeaderText = "Export Information";
            this.ExportRadGroupBox.Location = new System.Drawing.Point(4, 3);
            this.ExportRadGroupBox.Name = "ExportRadGroupBox";
            this.ExportRadGroupBox.Size = new System.Drawing.Size(570, 452);
            this.ExportRadGroupBox.TabIndex = 7;
            this.ExportRadGroupBox.Text = "Export Information";
            // 
            // RelativeHoursLastRadLabel
            // 
            this.RelativeHoursLastRadLabel.Enabled = false;
            this.RelativeHoursLastRadLabel.Location = new System.Drawing.Point(23, 403);
            this.RelativeHoursLastRadLabel.Name = "RelativeHoursLastRadLabel";
            this.RelativeHoursLastRadLabel.Size = new System.Drawing.Size(26, 18);
            this.RelativeHoursLastRadLabel.TabIndex = 21;
            this.RelativeHoursLastRadLabel.Text = "Last";
            // 
            // RelativeDaysLastRadLabel
            // 
            this.RelativeDaysLastRadLabel.Enabled = false;
            this.RelativeDaysLastRadLabel.Location = new System.Drawing.Point(23, 368);
            this.RelativeDaysLastRadLabel.Name = "RelativeDaysLastRadLabel";
            this.RelativeDaysLastRadLabel.Size = new System.Drawing.Size(26, 18);
            this.RelativeDaysLastRadLabel.TabIndex = 20;
            this.RelativeDaysLastRadLabel.Text = "Last";
            // 
            // RelativeHoursRadLabel
            // 
            this.RelativeHoursRadLabel.Enabled = false;
            this.RelativeHoursRadLabel.Location = new System.Drawing.Point(93, 403);
            this.RelativeHoursRadLabel.Name = "RelativeHoursRadLabel";
            this.RelativeHoursRadLabel.Size = new System.Drawing.Size(36, 18);
            this.RelativeHoursRadLabel.TabIndex = 22;
            this.RelativeHoursRadLabel.Text = "Hours";
            // 
            // RelativeDaysRadLabel
            // 
            this.RelativeDaysRadLabel.Enabled = false;
            this.RelativeDaysRadLabel.Location = new System.Drawing.Point(97, 368);
            this.RelativeDaysRadLabel.Name = "RelativeDaysRadLabel";
            this.RelativeDaysRadLabel.Size = new System.Drawing.Size(30, 18);
            this.RelativeDaysRadLabel.TabIndex = 21;
            this.RelativeDaysRadLabel.Text = "Days";
            // 
            // RelativeHoursRadTextBox
            // 
            this.RelativeHoursRadTextBox.Location = new System.Drawing.Point(55, 401);
            this.RelativeHoursRadTextBox.Name = "RelativeHoursRadTextBox";
            this.RelativeHoursRadTextBox.Size = new System.Drawing.Size(32, 27);
            this.RelativeHoursRadTextBox.TabIndex = 29;
            this.RelativeHoursRadTextBox.Text = "0";
            // 
            // RelativeDaysRadTextBox
            // 
            this.RelativeDaysRadTextBox.Location = new System.Drawing.Point(55, 367);
            this.RelativeDaysRadTextBox.Name = "RelativeDaysRadTextBox";
            this.RelativeDaysRadTextBox.Size = new System.Drawing.Size(32, 27);
            this.RelativeDaysRadTextBox.TabIndex = 28;
            this.RelativeDaysRadTextBox.Text = "35";
            // 
            // EnableRelativeDateFilterRadCheckBox
            // 
            this.EnableRelativeDateFilterRadCheckBox.Location = new System.Drawing.Point(23, 328);
            this.EnableRelativeDateFilterRadCheckBox.Name = "EnableRelativeDateFilterRadCheckBox";
            this.EnableRelativeDateFilterRadCheckBox.Size = new System.Drawing.Size(201, 18);
            this.EnableRelativeDateFilterRadCheckBox.TabIndex = 27;
            this.EnableRelativeDateFilterRadCheckBox.Text = "Enable Relative Date Range Filtering";
            this.EnableRelativeDateFilterRadCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.EnableRelativeDateFilterRadCheckBox_ToggleStateChanged);
            // 
            // ExportConsolidateRadCheckBox
            // 
            this.ExportConsolidateRadCheckBox.Location = new System.Drawing.Point(23, 163);
            this.ExportConsolidateRadCheckBox.Name = "ExportConsolidateRadCheckBox";
            this.ExportConsolidateRadCheckBox.Size = new System.Drawing.Size(124, 18);
            this.ExportConsolidateRadCheckBox.TabIndex = 26;
            this.ExportConsolidateRadCheckBox.Text = "Individual meter files";
            this.ExportConsolidateRadCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ConsolidateRadCheckBox_ToggleStateChanged);
            // 
            // ExportAppendDataRadCheckBox
            // 
            this.ExportAppendDataRadCheckBox.Location = new System.Drawing.Point(23, 139);
            this.ExportAppendDataRadCheckBox.Name = "ExportAppendDataRadCheckBox";
            this.ExportAppendDataRadCheckBox.Size = new System.Drawing.Size(158, 18);
            this.ExportAppendDataRadCheckBox.TabIndex = 25;
            this.ExportAppendDataRadCheckBox.Text = "Append data to existing file";
            // 
            // ExportDataRadLabel
            // 
            this.ExportDataRadLabel.Location = new System.Drawing.Point(23, 103);
            this.ExportDataRadLabel.Name = "ExportDataRadLabel";
            this.ExportDataRadLabel.Size = new System.Drawing.Size(29, 18);
            this.ExportDataRadLabel.TabIndex = 24;
            this.ExportDataRadLabel.Text = "Data";
            // 
            // ExportDataRadCheckedDropDownList
            // 
            this.ExportDataRadCheckedDropDownList.Location = new System.Drawing.Point(133, 103);
            this.ExportDataRadCheckedDropDownList.Name = "ExportDataRadCheckedDropDownList";
            this.ExportDataRadCheckedDropDownList.Size = new System.Drawing.Size(394, 20);
            this.ExportDataRadCheckedDropDownList.TabIndex = 23;
            // 
            // EndDateRadDateTimePicker
            // 
            this.EndDateRadDateTimePicker.Enabled = false;
            this.EndDateRadDateTimePicker.Location = new System.Drawing.Point(133, 403);
            this.EndDateRadDateTimePicker.Name = "EndDateRadDateTimePicker";
            this.EndDateRadDateTimePicker.Size = new System.Drawing.Size(394, 27);
            this.EndDateRadDateTimePicker.TabIndex = 22;
            this.EndDateRadDateTimePicker.TabStop = false;
            this.EndDateRadDateTimePicker.Text = "Friday, January 08, 2016";
            this.EndDateRadDateTimePicker.Value = new System.DateTime(2016, 1, 8, 11, 36, 39, 525);
            // 
            // StartDateRadDateTimePicker
            // 
            this.StartDateRadDateTimePicker.Enabled = false;
            this.StartDateRadDateTimePicker.Location = new System.Drawing.Point(133, 369);
            this.StartDateRadDateTimePicker.Name = "StartDateRadDateTimePicker";
            this.StartDateRadDateTimePicker.Size = new System.Drawing.Size(394, 27);
            this.StartDateRadDateTimePicker.TabIndex = 21;
            this.StartDateRadDateTimePicker.TabStop = false;
            this.StartDateRadDateTimePicker.Text = "Friday, January 08, 2016";
            this.StartDateRadDateTimePicker.Value = new System.DateTime(2016, 1, 8, 11, 36, 17, 339);
            // 
            // EndDateRadLabel
            // 
            this.EndDateRadLabel.Enabled = false;
            this.EndDateRadLabel.Location = new System.Drawing.Point(23, 404);
            this.EndDateRadLabel.Name = "EndDateRadLabel";
            this.EndDateRadLabel.Size = new System.Drawing.Size(52, 18);
            this.EndDateRadLabel.TabIndex = 20;
            this.EndDateRadLabel.Text = "End Date";
            // 
            // StartDateRadLabel
            // 
            this.StartDateRadLabel.Enabled = false;
            this.StartDateRadLabel.Location = new System.Drawing.Point(23, 370);
            this.StartDateRadLabel.Name = "StartDateRadLabel";
            this.StartDateRadLabel.Size = new System.Drawing.Size(56, 18);
            this.StartDateRadLabel.TabIndex = 19;
            this.StartDateRadLabel.Text = "Start Date";
            // 
            // EnableDateFilterRadCheckBox
            // 
            this.EnableDateFilterRadCheckBox.Location = new System.Drawing.Point(23, 297);
            this.EnableDateFilterRadCheckBox.Name = "EnableDateFilterRadCheckBox";
            this.EnableDateFilterRadCheckBox.Size = new System.Drawing.Size(158, 18);
            this.EnableDateFilterRadCheckBox.TabIndex = 18;
            this.EnableDateFilterRadCheckBox.Text = "Enable Date Range Filtering";
            this.EnableDateFilterRadCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.EnableDateFilterRadCheckBox_ToggleStateChanged);
            // 
            // ExportFolderRadBrowseEditor
            // 
            this.ExportFolderRadBrowseEditor.DialogType = Telerik.WinControls.UI.BrowseEditorDialogType.FolderBrowserDialog;
            this.ExportFolderRadBrowseEditor.Location = new System.Drawing.Point(133, 243);
            this.ExportFolderRadBrowseEditor.Name = "ExportFolderRadBrowseEditor";
            this.ExportFolderRadBrowseEditor.ReadOnly = false;
            this.ExportFolderRadBrowseEditor.Size = new System.Drawing.Size(394, 24);
            this.ExportFolderRadBrowseEditor.TabIndex = 17;
            // 
            // ExportTypeRadDropDownList
            // 
            this.ExportTypeRadDropDownList.Location = new System.Drawing.Point(133, 46);
            this.ExportTypeRadDropDownList.Name = "ExportTypeRadDropDownList";
            this.ExportTypeRadDropDownList.Size = new System.Drawing.Size(394, 27);
            this.ExportTypeRadDropDownList.TabIndex = 15;
            this.ExportTypeRadDropDownList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ExportTypeRadDropDownList_SelectedIndexChanged);
            // 
            // ExportFolderRadLabel
            // 
            this.ExportFolderRadLabel.Location = new System.Drawing.Point(23, 244);
            this.ExportFolderRadLabel.Name = "ExportFolderRadLabel";
            this.ExportFolderRadLabel.Size = new System.Drawing.Size(38, 18);
            this.ExportFolderRadLabel.TabIndex = 4;
            this.ExportFolderRadLabel.Text = "Folder";
            // 
            // ExportTypeRadLabel
            // 
            this.ExportTypeRadLabel.Location = new System.Drawing.Point(23, 44);
            this.ExportTypeRadLabel.Name = "ExportTypeRadLabel";
            this.ExportTypeRadLabel.Size = new System.Drawing.Size(30, 18);
            this.ExportTypeRadLabel.TabIndex = 2;
            this.ExportTypeRadLabel.Text = "Type";
            // 
            // AdvancedRadPageViewPage
            // 
            this.AdvancedRadPageViewPage.Controls.Add(this.FilenameRadTextBox);
            this.AdvancedRadPageViewPage.Controls.Add(this.FilenameRadLabel);
            this.AdvancedRadPageViewPage.Controls.Add(this.MappingRadGridView);
            this.AdvancedRadPageViewPage.Controls.Add(this.ExportDataRadLabel1);
            this.AdvancedRadPageViewPage.Controls.Add(this.ExportDataRadDropDownList1);
            this.AdvancedRadPageViewPage.Controls.Add(this.MappingRadCommandBar);
            this.AdvancedRadPageViewPage.Controls.Add(this.PreviewRadGridView);
            this.AdvancedRadPageViewPage.Controls.Add(this.DradLabel);
            this.AdvancedRadPageViewPage.ItemSize = new System.Drawing.SizeF(66F, 28F);
            this.AdvancedRadPageViewPage.Location = new System.Drawing.Point(10, 37);
            this.AdvancedRadPageViewPage.Name = "AdvancedRadPageViewPage";
            this.AdvancedRadPageViewPage.Size = new System.Drawing.Size(578, 462);
            this.AdvancedRadPageViewPage.Text = "Advanced";
            // 
            // FilenameRadTextBox
            // 
            this.FilenameRadTextBox.Location = new System.Drawing.Point(278, 61);
            this.FilenameRadTextBox.Name = "FilenameRadTextBox";
            this.FilenameRadTextBox.Size = new System.Drawing.Size(294, 27);
            this.FilenameRadTextBox.TabIndex = 20;
            // 
            // FilenameRadLabel
            // 
            this.FilenameRadLabel.Location = new System.Drawing.Point(209, 63);
            this.FilenameRadLabel.Name = "FilenameRadLabel";
            this.FilenameRadLabel.Size = new System.Drawing.Size(51, 18);
            this.FilenameRadLabel.TabIndex = 14;
            this.FilenameRadLabel.Text = "Filename";
            // 
            // MappingRadGridView
            // 
            this.MappingRadGridView.Location = new System.Drawing.Point(5, 91);
            // 
            // 
            // 
            this.MappingRadGridView.MasterTemplate.AllowAddNewRow = false;
            this.MappingRadGridView.MasterTemplate.AllowCellContextMenu = false;
            this.MappingRadGridView.MasterTemplate.AllowColumnChooser = false;
            this.MappingRadGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.MappingRadGridView.MasterTemplate.AllowDeleteRow = false;
            this.MappingRadGridView.MasterTemplate.AllowDragToGroup = false;
            this.MappingRadGridView.MasterTemplate.AllowEditRow = false;
            this.MappingRadGridView.MasterTemplate.AllowRowResize = false;
            this.MappingRadGridView.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.Cells;
            gridViewTextBoxColumn10.AllowFiltering = false;
            gridViewTextBoxColumn10.AllowGroup = false;
            gridViewTextBoxColumn10.AllowHide = false;
            gridViewTextBoxColumn10.AllowReorder = false;
            gridViewTextBoxColumn10.AllowSort = false;
            gridViewTextBoxColumn10.HeaderText = "#";
            gridViewTextBoxColumn10.Name = "ID";
            gridViewTextBoxColumn10.Width = 30;
            gridViewTextBoxColumn11.HeaderText = "Column Name";
            gridViewTextBoxColumn11.Name = "ColumnName";
            gridViewTextBoxColumn11.Width = 148;
            gridViewTextBoxColumn12.HeaderText = "Tag Name";
            gridViewTextBoxColumn12.Name = "TagName";
            gridViewTextBoxColumn12.Width = 98;
            gridViewTextBoxColumn13.HeaderText = "Tag Description";
            gridViewTextBoxColumn13.Name = "TagDescription";
            gridViewTextBoxColumn13.Width = 295;
            this.MappingRadGridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewTextBoxColumn13});
            this.MappingRadGridView.MasterTemplate.EnableGrouping = false;
            this.MappingRadGridView.MasterTemplate.EnableSorting = false;
            this.MappingRadGridView.MasterTemplate.ShowFilteringRow = false;
            this.MappingRadGridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.MappingRadGridView.MasterTemplate.ViewDefinition = tableViewDefinition5;
            this.MappingRadGridView.Name = "MappingRadGridView";
            this.MappingRadGridView.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.MappingRadGridView.ReadOnly = true;
            this.MappingRadGridView.ShowGroupPanel = false;
            this.MappingRadGridView.Size = new System.Drawing.Size(569, 220);
            this.MappingRadGridView.TabIndex = 13;
            this.MappingRadGridView.DoubleClick += new System.EventHandler(this.MappingRadGridView_DoubleClick);
            this.MappingRadGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MappingRadGridView_KeyPress);
            // 
            // ExportDataRadLabel1
            // 
            this.ExportDataRadLabel1.Location = new System.Drawing.Point(5, 21);
            this.ExportDataRadLabel1.Name = "ExportDataRadLabel1";
            this.ExportDataRadLabel1.Size = new System.Drawing.Size(43, 18);
            this.ExportDataRadLabel1.TabIndex = 12;
            this.ExportDataRadLabel1.Text = "Section";
            // 
            // ExportDataRadDropDownList1
            // 
            this.ExportDataRadDropDownList1.Location = new System.Drawing.Point(63, 21);
            this.ExportDataRadDropDownList1.Name = "ExportDataRadDropDownList1";
            this.ExportDataRadDropDownList1.Size = new System.Drawing.Size(509, 27);
            this.ExportDataRadDropDownList1.TabIndex = 11;
            this.ExportDataRadDropDownList1.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ExportDataRadDropDownList1_SelectedIndexChanged);
            // 
            // MappingRadCommandBar
            // 
            this.MappingRadCommandBar.Location = new System.Drawing.Point(5, 57);
            this.MappingRadCommandBar.Name = "MappingRadCommandBar";
            this.MappingRadCommandBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            this.MappingRadCommandBar.Size = new System.Drawing.Size(198, 34);
            this.MappingRadCommandBar.TabIndex = 10;
            // 
            // commandBarRowElement1
            // 
            this.commandBarRowElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Name = "commandBarRowElement1";
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.MappingCommandBarStripElement});
            this.commandBarRowElement1.Text = "";
            this.commandBarRowElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // MappingCommandBarStripElement
            // 
            this.MappingCommandBarStripElement.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.MappingCommandBarStripElement.DisplayName = "commandBarStripElement1";
            this.MappingCommandBarStripElement.EnableDragging = false;
            this.MappingCommandBarStripElement.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.ColumnAddCommandBarButton,
            this.ColumnEditCommandBarButton,
            this.ColumnRemoveCommandBarButton,
            this.MappingCommandBarSeparator,
            this.ColumnMoveUpCommandBarButton,
            this.ColumnMoveDownCommandBarButton});
            this.MappingCommandBarStripElement.Name = "MappingCommandBarStripElement";
            this.MappingCommandBarStripElement.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.MappingCommandBarStripElement.StretchHorizontally = false;
            this.MappingCommandBarStripElement.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.MappingCommandBarStripElement.GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // ColumnAddCommandBarButton
            // 
            this.ColumnAddCommandBarButton.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.ColumnAddCommandBarButton.DisplayName = "Add";
            this.ColumnAddCommandBarButton.DrawText = false;
            this.ColumnAddCommandBarButton.Image = global::DraroZo.Properties.Resources.Add_16x16_E;
            this.ColumnAddCommandBarButton.Name = "ColumnAddCommandBarButton";
            this.ColumnAddCommandBarButton.Text = "Add";
            this.ColumnAddCommandBarButton.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.ColumnAddCommandBarButton.ToolTipText = "Add new mapped column";
            this.ColumnAddCommandBarButton.Click += new System.EventHandler(this.ColumnAddCommandBarButton_Click);
            // 
            // ColumnEditCommandBarButton
            // 
            this.ColumnEditCommandBarButton.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.ColumnEditCommandBarButton.DisplayName = "Edit";
            this.ColumnEditCommandBarButton.DrawText = false;
            this.ColumnEditCommandBarButton.Image = global::DraroZo.Properties.Resources.Edit_16x16_E;
            this.ColumnEditCommandBarButton.Name = "ColumnEditCommandBarButton";
            this.ColumnEditCommandBarButton.Text = "Edit";
            this.ColumnEditCommandBarButton.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.ColumnEditCommandBarButton.ToolTipText = "Edit selected mapped column";
            this.ColumnEditCommandBarButton.Click += new System.EventHandler(this.ColumnEditCommandBarButton_Click);
            // 
            // ColumnRemoveCommandBarButton
            // 
            this.ColumnRemoveCommandBarButton.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.ColumnRemoveCommandBarButton.DisplayName = "Remove";
            this.ColumnRemoveCommandBarButton.DrawText = false;
            this.ColumnRemoveCommandBarButton.Image = global::DraroZo.Properties.Resources.Delete_16x16_E;
            this.ColumnRemoveCommandBarButton.Name = "ColumnRemoveCommandBarButton";
            this.ColumnRemoveCommandBarButton.Text = "Remove";
            this.ColumnRemoveCommandBarButton.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.ColumnRemoveCommandBarButton.ToolTipText = "Remove selected mapped column";
            this.ColumnRemoveCommandBarButton.Click += new System.EventHandler(this.ColumnRemoveCommandBarButton_Click);
            // 
            // MappingCommandBarSeparator
            // 
            this.MappingCommandBarSeparator.AccessibleDescription = "commandBarSeparator1";
            this.MappingCommandBarSeparator.AccessibleName = "commandBarSeparator1";
            this.MappingCommandBarSeparator.DisplayName = "commandBarSeparator1";
            this.MappingCommandBarSeparator.Name = "MappingCommandBarSeparator";
            this.MappingCommandBarSeparator.StretchHorizontally = false;
            this.MappingCommandBarSeparator.VisibleInOverflowMenu = false;
            // 
            // ColumnMoveUpCommandBarButton
            // 
            this.ColumnMoveUpCommandBarButton.AccessibleDescription = "MoveUp";
            this.ColumnMoveUpCommandBarButton.AccessibleName = "MoveUp";
            this.ColumnMoveUpCommandBarButton.DisplayName = "commandBarButton1";
            this.ColumnMoveUpCommandBarButton.Image = global::DraroZo.Properties.Resources.Blue_Arrow_Up_16X16_E;
            this.ColumnMoveUpCommandBarButton.Name = "ColumnMoveUpCommandBarButton";
            this.ColumnMoveUpCommandBarButton.Text = "Move Up";
            this.ColumnMoveUpCommandBarButton.ToolTipText = "Move selected mapped column up";
            this.ColumnMoveUpCommandBarButton.Click += new System.EventHandler(this.ColumnMoveUpCommandBarButton_Click);
            // 
            // ColumnMoveDownCommandBarButton
            // 
            this.ColumnMoveDownCommandBarButton.DisplayName = "commandBarButton1";
            this.ColumnMoveDownCommandBarButton.Image = global::DraroZo.Properties.Resources.Blue_Arrow_Down_16x16_E;
            this.ColumnMoveDownCommandBarButton.Name = "ColumnMoveDownCommandBarButton";
            this.ColumnMoveDownCommandBarButton.Text = "Move Down";
            this.ColumnMoveDownCommandBarButton.ToolTipText = "Move selected mapped column down";
            this.ColumnMoveDownCommandBarButton.Click += new System.EventHandler(this.ColumnMoveDownCommandBarButton_Click);
            // 
            // PreviewRadGridView
            // 
            this.PreviewRadGridView.Location = new System.Drawing.Point(3, 345);
            // 
            // 
            // 
            this.PreviewRadGridView.MasterTemplate.AllowAddNewRow = false;
            this.PreviewRadGridView.MasterTemplate.AllowCellContextMenu = false;
            this.PreviewRadGridView.MasterTemplate.AllowColumnChooser = false;
            this.PreviewRadGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.PreviewRadGridView.MasterTemplate.AllowColumnReorder = false;
            this.PreviewRadGridView.MasterTemplate.AllowDeleteRow = false;
            this.PreviewRadGridView.MasterTemplate.AllowDragToGroup = false;
            this.PreviewRadGridView.MasterTemplate.AllowEditRow = false;
            this.PreviewRadGridView.MasterTemplate.AllowRowResize = false;
            this.PreviewRadGridView.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.Cells;
            this.PreviewRadGridView.MasterTemplate.EnableGrouping = false;
            this.PreviewRadGridView.MasterTemplate.EnableSorting = false;
            this.PreviewRadGridView.MasterTemplate.ShowFilteringRow = false;
            this.PreviewRadGridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.PreviewRadGridView.MasterTemplate.ViewDefinition = tableViewDefinition6;
            this.PreviewRadGridView.Name = "PreviewRadGridView";
            this.PreviewRadGridView.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.PreviewRadGridView.ReadOnly = true;
            this.PreviewRadGridView.ShowGroupPanel = false;
            this.PreviewRadGridView.Size = new System.Drawing.Size(569, 107);
            this.PreviewRadGridView.TabIndex = 5;
            // 
            // DradLabel
            // 
            this.DradLabel.Location = new System.Drawing.Point(5, 317);
            this.DradLabel.Name = "DradLabel";
            this.DradLabel.Size = new System.Drawing.Size(45, 18);
            this.DradLabel.TabIndex = 4;
            this.DradLabel.Text = "Preview";
            // 
            // UserFieldsRadPageViewPage
            // 
            this.UserFieldsRadPageViewPage.Controls.Add(this.UserDefinedFieldsRadGroupBox);
            this.UserFieldsRadPageViewPage.ItemSize = new System.Drawing.SizeF(112F, 28F);
            this.UserFieldsRadPageViewPage.Location = new System.Drawing.Point(10, 37);
            this.UserFieldsRadPageViewPage.Name = "UserFieldsRadPageViewPage";
            this.UserFieldsRadPageViewPage.Size = new System.Drawing.Size(578, 462);
            this.UserFieldsRadPageViewPage.Text = "User Defined Fields";
            // 
            // UserDefinedFieldsRadGroupBox
            // 
            this.UserDefinedFieldsRadGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.UserDefinedFieldsRadGroupBox.Controls.Add(this.radLabel1);
            this.UserDefinedFieldsRadGroupBox.Controls.Add(this.UDFRadDropDownList);
            this.UserDefinedFieldsRadGroupBox.Controls.Add(this.UDFRadGridView);
            this.UserDefinedFieldsRadGroupBox.Controls.Add(this.UDFRadCommandBar);
            this.UserDefinedFieldsRadGroupBox.HeaderText = "User Defined Field Mapping";
            this.UserDefinedFieldsRadGroupBox.Location = new System.Drawing.Point(5, 4);
            this.UserDefinedFieldsRadGroupBox.Name = "UserDefinedFieldsRadGroupBox";
            this.UserDefinedFieldsRadGroupBox.Size = new System.Drawing.Size(569, 451);
            this.UserDefinedFieldsRadGroupBox.TabIndex = 1;
            this.UserDefinedFieldsRadGroupBox.Text = "User Defined Field Mapping";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(5, 34);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(43, 18);
            this.radLabel1.TabIndex = 30;
            this.radLabel1.Text = "Section";
            // 
            // UDFRadDropDownList
            // 
            this.UDFRadDropDownList.Location = new System.Drawing.Point(63, 34);
            this.UDFRadDropDownList.Name = "UDFRadDropDownList";
            this.UDFRadDropDownList.Size = new System.Drawing.Size(501, 20);
            this.UDFRadDropDownList.TabIndex = 29;
            this.UDFRadDropDownList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.UDFRadDropDownList_SelectedIndexChanged);
            // 
            // UDFRadGridView
            // 
            this.UDFRadGridView.Location = new System.Drawing.Point(0, 100);
            // 
            // 
            // 
            this.UDFRadGridView.MasterTemplate.AllowAddNewRow = false;
            this.UDFRadGridView.MasterTemplate.AllowCellContextMenu = false;
            this.UDFRadGridView.MasterTemplate.AllowColumnChooser = false;
            this.UDFRadGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.UDFRadGridView.MasterTemplate.AllowDeleteRow = false;
            this.UDFRadGridView.MasterTemplate.AllowDragToGroup = false;
            this.UDFRadGridView.MasterTemplate.AllowEditRow = false;
            this.UDFRadGridView.MasterTemplate.AllowRowResize = false;
            this.UDFRadGridView.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.Cells;
            gridViewTextBoxColumn14.AllowFiltering = false;
            gridViewTextBoxColumn14.AllowGroup = false;
            gridViewTextBoxColumn14.AllowHide = false;
            gridViewTextBoxColumn14.AllowReorder = false;
            gridViewTextBoxColumn14.AllowSort = false;
            gridViewTextBoxColumn14.HeaderText = "#";
            gridViewTextBoxColumn14.Name = "ID";
            gridViewTextBoxColumn14.Width = 30;
            gridViewTextBoxColumn15.HeaderText = "Tag Name";
            gridViewTextBoxColumn15.Name = "TagName";
            gridViewTextBoxColumn15.Width = 98;
            gridViewTextBoxColumn16.HeaderText = "Tag Description";
            gridViewTextBoxColumn16.Name = "TagDescription";
            gridViewTextBoxColumn16.Width = 450;
            this.UDFRadGridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn14,
            gridViewTextBoxColumn15,
            gridViewTextBoxColumn16});
            this.UDFRadGridView.MasterTemplate.EnableGrouping = false;
            this.UDFRadGridView.MasterTemplate.EnableSorting = false;
            this.UDFRadGridView.MasterTemplate.ShowFilteringRow = false;
            this.UDFRadGridView.MasterTemplate.ShowRowHeaderColumn = false;
            this.UDFRadGridView.MasterTemplate.ViewDefinition = tableViewDefinition7;
            this.UDFRadGridView.Name = "UDFRadGridView";
            this.UDFRadGridView.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.UDFRadGridView.ReadOnly = true;
            this.UDFRadGridView.ShowGroupPanel = false;
            this.UDFRadGridView.Size = new System.Drawing.Size(569, 346);
            this.UDFRadGridView.TabIndex = 28;
            this.UDFRadGridView.DoubleClick += new System.EventHandler(this.UDFRadGridView_DoubleClick);
            this.UDFRadGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UDFRadGridView_KeyPress);
            // 
            // UDFRadCommandBar
            // 
            this.UDFRadCommandBar.Location = new System.Drawing.Point(0, 64);
            this.UDFRadCommandBar.Name = "UDFRadCommandBar";
            this.UDFRadCommandBar.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement3});
            this.UDFRadCommandBar.Size = new System.Drawing.Size(565, 30);
            this.UDFRadCommandBar.TabIndex = 27;
            // 
            // commandBarRowElement3
            // 
            this.commandBarRowElement3.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarRowElement3.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement3.Name = "commandBarRowElement3";
            this.commandBarRowElement3.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement2});
            this.commandBarRowElement3.Text = "";
            this.commandBarRowElement3.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // commandBarStripElement2
            // 
            this.commandBarStripElement2.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarStripElement2.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement2.EnableDragging = false;
            this.commandBarStripElement2.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.UDFEditCommandBarButton,
            this.UDFRemoveCommandBarButton,
            this.commandBarSeparator1,
            this.UDFMoveUpCommandBarButton,
            this.UDFMoveDownCommandBarButton});
            this.commandBarStripElement2.Name = "MappingCommandBarStripElement";
            this.commandBarStripElement2.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.commandBarStripElement2.StretchHorizontally = true;
            this.commandBarStripElement2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // UDFEditCommandBarButton
            // 
            this.UDFEditCommandBarButton.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFEditCommandBarButton.DisplayName = "Edit";
            this.UDFEditCommandBarButton.DrawText = false;
            this.UDFEditCommandBarButton.Image = ((System.Drawing.Image)(resources.GetObject("UDFEditCommandBarButton.Image")));
            this.UDFEditCommandBarButton.Name = "UDFEditCommandBarButton";
            this.UDFEditCommandBarButton.StretchHorizontally = false;
            this.UDFEditCommandBarButton.StretchVertically = false;
            this.UDFEditCommandBarButton.Text = "Edit";
            this.UDFEditCommandBarButton.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFEditCommandBarButton.ToolTipText = "Edit selected mapped column";
            this.UDFEditCommandBarButton.Click += new System.EventHandler(this.UDFEditCommandBarButton_Click);
            // 
            // UDFRemoveCommandBarButton
            // 
            this.UDFRemoveCommandBarButton.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFRemoveCommandBarButton.DisplayName = "Remove";
            this.UDFRemoveCommandBarButton.DrawText = false;
            this.UDFRemoveCommandBarButton.Image = ((System.Drawing.Image)(resources.GetObject("UDFRemoveCommandBarButton.Image")));
            this.UDFRemoveCommandBarButton.Name = "UDFRemoveCommandBarButton";
            this.UDFRemoveCommandBarButton.StretchHorizontally = false;
            this.UDFRemoveCommandBarButton.StretchVertically = false;
            this.UDFRemoveCommandBarButton.Text = "Remove";
            this.UDFRemoveCommandBarButton.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFRemoveCommandBarButton.ToolTipText = "Remove selected mapped column";
            this.UDFRemoveCommandBarButton.Click += new System.EventHandler(this.UDFRemoveCommandBarButton_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.AccessibleDescription = "commandBarSeparator1";
            this.commandBarSeparator1.AccessibleName = "commandBarSeparator1";
            this.commandBarSeparator1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.StretchHorizontally = false;
            this.commandBarSeparator1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // UDFMoveUpCommandBarButton
            // 
            this.UDFMoveUpCommandBarButton.AccessibleDescription = "MoveUp";
            this.UDFMoveUpCommandBarButton.AccessibleName = "MoveUp";
            this.UDFMoveUpCommandBarButton.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFMoveUpCommandBarButton.DisplayName = "commandBarButton1";
            this.UDFMoveUpCommandBarButton.DrawBorder = false;
            this.UDFMoveUpCommandBarButton.DrawFill = true;
            this.UDFMoveUpCommandBarButton.DrawText = false;
            this.UDFMoveUpCommandBarButton.Image = ((System.Drawing.Image)(resources.GetObject("UDFMoveUpCommandBarButton.Image")));
            this.UDFMoveUpCommandBarButton.Name = "UDFMoveUpCommandBarButton";
            this.UDFMoveUpCommandBarButton.StretchHorizontally = false;
            this.UDFMoveUpCommandBarButton.StretchVertically = false;
            this.UDFMoveUpCommandBarButton.Text = "Move Up";
            this.UDFMoveUpCommandBarButton.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFMoveUpCommandBarButton.ToolTipText = "Move selected mapped column up";
            this.UDFMoveUpCommandBarButton.Click += new System.EventHandler(this.UDFMoveUpCommandBarButton_Click);
            // 
            // UDFMoveDownCommandBarButton
            // 
            this.UDFMoveDownCommandBarButton.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFMoveDownCommandBarButton.DisplayName = "commandBarButton1";
            this.UDFMoveDownCommandBarButton.DrawFill = true;
            this.UDFMoveDownCommandBarButton.DrawText = false;
            this.UDFMoveDownCommandBarButton.Image = ((System.Drawing.Image)(resources.GetObject("UDFMoveDownCommandBarButton.Image")));
            this.UDFMoveDownCommandBarButton.Name = "UDFMoveDownCommandBarButton";
            this.UDFMoveDownCommandBarButton.StretchHorizontally = false;
            this.UDFMoveDownCommandBarButton.StretchVertically = false;
            this.UDFMoveDownCommandBarButton.Text = "Move Down";
            this.UDFMoveDownCommandBarButton.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.UDFMoveDownCommandBarButton.ToolTipText = "Move selected mapped column down";
            this.UDFMoveDownCommandBarButton.Click += new System.EventHandler(this.UDFMoveDownCommandBarButton_Click);
            // 
            // ActionTitleRadLabel
            // 
            this.ActionTitleRadLabel.Image = global::DraroZo.Properties.Resources.Action_32x32_E;
            this.ActionTitleRadLabel.Location = new System.Drawing.Point(7, 11);
            this.ActionTitleRadLabel.Name = "ActionTitleRadLabel";
            this.ActionTitleRadLabel.Size = new System.Drawing.Size(142, 34);
            this.ActionTitleRadLabel.TabIndex = 6;
            this.ActionTitleRadLabel.Text = "Export Configuration";
            this.ActionTitleRadLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // ExportAlarmDetailsRadCheckBox
            // 
            this.ExportAlarmDetailsRadCheckBox.Location = new System.Drawing.Point(23, 187);
            this.ExportAlarmDetailsRadCheckBox.Name = "ExportAlarmDetailsRadCheckBox";
            this.ExportAlarmDetailsRadCheckBox.Size = new System.Drawing.Size(119, 18);
            this.ExportAlarmDetailsRadCheckBox.TabIndex = 27;
            this.ExportAlarmDetailsRadCheckBox.Text = "Export alarm details";
            // 
            // ExportEventDetailsRadCheckBox
            // 
            this.ExportEventDetailsRadCheckBox.Location = new System.Drawing.Point(23, 211);
            this.ExportEventDetailsRadCheckBox.Name = "ExportEventDetailsRadCheckBox";
            this.ExportEventDetailsRadCheckBox.Size = new System.Drawing.Size(118, 18);
            this.ExportEventDetailsRadCheckBox.TabIndex = 30;
            this.ExportEventDetailsRadCheckBox.Text = "Export event details";
            // 
            // ActionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(592, 603);
            this.ControlBox = false;
            this.Controls.Add(this.ActionTitleRadLabel);
            this.Controls.Add(this.CancelRadButton);
            this.Controls.Add(this.ActionOKRadButton);
            this.Controls.Add(this.ActionRadPageView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Export Configuration";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.ActionForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ActionForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionRadPageView)).EndInit();
            this.ActionRadPageView.ResumeLayout(false);
            this.SettingsRadPageViewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionExportRadPanel)).EndInit();
            this.ActionExportRadPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExportRadGroupBox)).EndInit();
            this.ExportRadGroupBox.ResumeLayout(false);
            this.ExportRadGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeHoursLastRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeDaysLastRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeHoursRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeDaysRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeHoursRadTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelativeDaysRadTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnableRelativeDateFilterRadCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportConsolidateRadCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportAppendDataRadCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadCheckedDropDownList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateRadDateTimePicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateRadDateTimePicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnableDateFilterRadCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportFolderRadBrowseEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportTypeRadDropDownList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportFolderRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportTypeRadLabel)).EndInit();
            this.AdvancedRadPageViewPage.ResumeLayout(false);
            this.AdvancedRadPageViewPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FilenameRadTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FilenameRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MappingRadGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MappingRadGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportDataRadDropDownList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MappingRadCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewRadGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewRadGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DradLabel)).EndInit();
            this.UserFieldsRadPageViewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserDefinedFieldsRadGroupBox)).EndInit();
            this.UserDefinedFieldsRadGroupBox.ResumeLayout(false);
            this.UserDefinedFieldsRadGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadDropDownList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDFRadCommandBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionTitleRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportEventDetailsRadCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportAlarmDetailsRadCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton ActionOKRadButton;
        private Telerik.WinControls.UI.RadButton CancelRadButton;
        private Telerik.WinControls.UI.RadPageView ActionRadPageView;
        private Telerik.WinControls.UI.RadPageViewPage SettingsRadPageViewPage;
        private Telerik.WinControls.UI.RadPanel ActionExportRadPanel;
        private Telerik.WinControls.UI.RadGroupBox ExportRadGroupBox;
        private Telerik.WinControls.UI.RadLabel ExportFolderRadLabel;
        private Telerik.WinControls.UI.RadLabel ExportTypeRadLabel;
        private Telerik.WinControls.UI.RadDropDownList ExportTypeRadDropDownList;
        private Telerik.WinControls.UI.RadBrowseEditor ExportFolderRadBrowseEditor;
        private Telerik.WinControls.UI.RadLabel ActionTitleRadLabel;
        private Telerik.WinControls.UI.RadDateTimePicker EndDateRadDateTimePicker;
        private Telerik.WinControls.UI.RadDateTimePicker StartDateRadDateTimePicker;
        private Telerik.WinControls.UI.RadLabel EndDateRadLabel;
        private Telerik.WinControls.UI.RadLabel StartDateRadLabel;
        private Telerik.WinControls.UI.RadCheckBox EnableDateFilterRadCheckBox;
        private Telerik.WinControls.UI.RadLabel ExportDataRadLabel;
        private Telerik.WinControls.UI.RadCheckedDropDownList ExportDataRadCheckedDropDownList;
        private Telerik.WinControls.UI.RadCheckBox ExportAppendDataRadCheckBox;
        private Telerik.WinControls.UI.RadPageViewPage AdvancedRadPageViewPage;
        private Telerik.WinControls.UI.RadGridView PreviewRadGridView;
        private Telerik.WinControls.UI.RadLabel DradLabel;
        private Telerik.WinControls.UI.RadCommandBar MappingRadCommandBar;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement MappingCommandBarStripElement;
        private Telerik.WinControls.UI.CommandBarButton ColumnAddCommandBarButton;
        private Telerik.WinControls.UI.CommandBarButton ColumnEditCommandBarButton;
        private Telerik.WinControls.UI.CommandBarButton ColumnRemoveCommandBarButton;
        private Telerik.WinControls.UI.CommandBarSeparator MappingCommandBarSeparator;
        private Telerik.WinControls.UI.CommandBarButton ColumnMoveUpCommandBarButton;
        private Telerik.WinControls.UI.CommandBarButton ColumnMoveDownCommandBarButton;
        private Telerik.WinControls.UI.RadGridView MappingRadGridView;
        private Telerik.WinControls.UI.RadLabel ExportDataRadLabel1;
        private Telerik.WinControls.UI.RadDropDownList ExportDataRadDropDownList1;
        private Telerik.WinControls.UI.RadLabel FilenameRadLabel;
        private Telerik.WinControls.UI.RadTextBox FilenameRadTextBox;
        private Telerik.WinControls.UI.RadCheckBox ExportConsolidateRadCheckBox;
        private Telerik.WinControls.UI.RadPageViewPage UserFieldsRadPageViewPage;
        private Telerik.WinControls.UI.RadGroupBox UserDefinedFieldsRadGroupBox;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList UDFRadDropDownList;
        private Telerik.WinControls.UI.RadGridView UDFRadGridView;
        private Telerik.WinControls.UI.RadCommandBar UDFRadCommandBar;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement3;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.CommandBarButton UDFEditCommandBarButton;
        private Telerik.WinControls.UI.CommandBarButton UDFRemoveCommandBarButton;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.CommandBarButton UDFMoveUpCommandBarButton;
        private Telerik.WinControls.UI.CommandBarButton UDFMoveDownCommandBarButton;
        private Telerik.WinControls.UI.RadCheckBox EnableRelativeDateFilterRadCheckBox;
        private Telerik.WinControls.UI.RadTextBox RelativeHoursRadTextBox;
        private Telerik.WinControls.UI.RadTextBox RelativeDaysRadTextBox;
        private Telerik.WinControls.UI.RadLabel RelativeHoursLastRadLabel;
        private Telerik.WinControls.UI.RadLabel RelativeDaysLastRadLabel;
        private Telerik.WinControls.UI.RadLabel RelativeHoursRadLabel;
        private Telerik.WinControls.UI.RadLabel RelativeDaysRadLabel;
        private Telerik.WinControls.UI.RadCheckBox ExportEventDetailsRadCheckBox;
        private Telerik.WinControls.UI.RadCheckBox ExportAlarmDetailsRadCheckBox;
    }
}
