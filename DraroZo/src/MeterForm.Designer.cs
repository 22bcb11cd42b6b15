namespace DraroZo
{
    partial class MeterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterForm));
            this.MeterRadPageView = new Telerik.WinControls.UI.RadPageView();
            this.SettingsRadPageViewPage = new Telerik.WinControls.UI.RadPageViewPage();
            this.SettingsRadGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.MeterEnableRadCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.MeterRadCheckedListBox = new Telerik.WinControls.UI.RadCheckedListBox();
            this.ActionCancelRadButton = new Telerik.WinControls.UI.RadButton();
            this.ActionOKRadButton = new Telerik.WinControls.UI.RadButton();
            this.MeterTitleRadLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.MeterRadPageView)).BeginInit();
            this.MeterRadPageView.SuspendLayout();
            this.SettingsRadPageViewPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsRadGroupBox)).BeginInit();
            this.SettingsRadGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MeterEnableRadCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeterRadCheckedListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionCancelRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeterTitleRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MeterRadPageView
            // 
            this.MeterRadPageView.Controls.Add(this.SettingsRadPageViewPage);
            this.MeterRadPageView.Location = new System.Drawing.Point(-3, 48);
            this.MeterRadPageView.Name = "MeterRadPageView";
            this.MeterRadPageView.SelectedPage = this.SettingsRadPageViewPage;
            this.MeterRadPageView.Size = new System.Drawing.Size(599, 510);
            this.MeterRadPageView.TabIndex = 8;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.MeterRadPageView.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            this.MeterRadPageView.ThemeName = "ControlDefault";
            // 
            // SettingsRadPageViewPage
            // 
            this.SettingsRadPageViewPage.Controls.Add(this.SettingsRadGroupBox);
            this.SettingsRadPageViewPage.ItemSize = new System.Drawing.SizeF(56F, 28F);
            this.SettingsRadPageViewPage.Location = new System.Drawing.Point(10, 37);
            this.SettingsRadPageViewPage.Name = "SettingsRadPageViewPage";
            this.SettingsRadPageViewPage.Size = new System.Drawing.Size(578, 462);
            this.SettingsRadPageViewPage.Text = "Settings";
            // 
            // SettingsRadGroupBox
            // 
            this.SettingsRadGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.SettingsRadGroupBox.Controls.Add(this.MeterEnableRadCheckBox);
            this.SettingsRadGroupBox.Controls.Add(this.MeterRadCheckedListBox);
            this.SettingsRadGroupBox.HeaderText = "Meter Information";
            this.SettingsRadGroupBox.Location = new System.Drawing.Point(5, 3);
            this.SettingsRadGroupBox.Name = "SettingsRadGroupBox";
            this.SettingsRadGroupBox.Size = new System.Drawing.Size(570, 452);
            this.SettingsRadGroupBox.TabIndex = 0;
            this.SettingsRadGroupBox.Text = "Meter Information";
            this.SettingsRadGroupBox.ThemeName = "ControlDefault";
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.SystemColors.Control;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).ForeColor2 = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).BackColor2 = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).ForeColor3 = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).BackColor3 = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).ForeColor4 = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).BackColor4 = System.Drawing.SystemColors.ControlDark;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).BorderDrawMode = Telerik.WinControls.BorderDrawModes.OnlyDrawBorderPath;

            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(1))).Alignment = System.Drawing.ContentAlignment.TopLeft;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.SettingsRadGroupBox.GetChildAt(0).GetChildAt(2))).BackColor = System.Drawing.SystemColors.Control;
            // 
            // MeterEnableRadCheckBox
            // 
            this.MeterEnableRadCheckBox.Location = new System.Drawing.Point(20, 32);
            this.MeterEnableRadCheckBox.Name = "MeterEnableRadCheckBox";
            this.MeterEnableRadCheckBox.Size = new System.Drawing.Size(180, 18);
            this.MeterEnableRadCheckBox.TabIndex = 1;
            this.MeterEnableRadCheckBox.Text = "Allow All Meters To Be Exported";
            this.MeterEnableRadCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.MeterEnableRadCheckBox_ToggleStateChanged);
            // 
            // MeterRadCheckedListBox
            // 
            this.MeterRadCheckedListBox.Location = new System.Drawing.Point(20, 60);
            this.MeterRadCheckedListBox.Name = "MeterRadCheckedListBox";
            this.MeterRadCheckedListBox.Size = new System.Drawing.Size(528, 328);
            this.MeterRadCheckedListBox.TabIndex = 0;
            this.MeterRadCheckedListBox.ItemCheckedChanged += new Telerik.WinControls.UI.ListViewItemEventHandler(this.MeterRadCheckedListBox_ItemCheckedChanged);
            // 
            // ActionCancelRadButton
            // 
            this.ActionCancelRadButton.Location = new System.Drawing.Point(310, 564);
            this.ActionCancelRadButton.Name = "ActionCancelRadButton";
            this.ActionCancelRadButton.Size = new System.Drawing.Size(137, 30);
            this.ActionCancelRadButton.TabIndex = 7;
            this.ActionCancelRadButton.Text = "&Cancel";
            this.ActionCancelRadButton.Click += new System.EventHandler(this.MeterCancelRadButton_Click);
            // 
            // ActionOKRadButton
            // 
            this.ActionOKRadButton.Location = new System.Drawing.Point(453, 564);
            this.ActionOKRadButton.Name = "ActionOKRadButton";
            this.ActionOKRadButton.Size = new System.Drawing.Size(137, 30);
            this.ActionOKRadButton.TabIndex = 6;
            this.ActionOKRadButton.Text = "&OK";
            this.ActionOKRadButton.Click += new System.EventHandler(this.MeterOKRadButton_Click);
            // 
            // MeterTitleRadLabel
            // 
            this.MeterTitleRadLabel.Image = global::DraroZo.Properties.Resources.Site_32x32_E;
            this.MeterTitleRadLabel.Location = new System.Drawing.Point(7, 11);
            this.MeterTitleRadLabel.Name = "MeterTitleRadLabel";
            this.MeterTitleRadLabel.Size = new System.Drawing.Size(140, 34);
            this.MeterTitleRadLabel.TabIndex = 9;
            this.MeterTitleRadLabel.Text = "Meter Configuration";
            this.MeterTitleRadLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // MeterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(592, 603);
            this.ControlBox = false;
            this.Controls.Add(this.MeterTitleRadLabel);
            this.Controls.Add(this.MeterRadPageView);
            this.Controls.Add(this.ActionCancelRadButton);
            this.Controls.Add(this.ActionOKRadButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MeterForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Meter Configuration";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.MeterForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MeterForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.MeterRadPageView)).EndInit();
            this.MeterRadPageView.ResumeLayout(false);
            this.SettingsRadPageViewPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SettingsRadGroupBox)).EndInit();
            this.SettingsRadGroupBox.ResumeLayout(false);
            this.SettingsRadGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MeterEnableRadCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeterRadCheckedListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionCancelRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeterTitleRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadPageView MeterRadPageView;
        private Telerik.WinControls.UI.RadPageViewPage SettingsRadPageViewPage;
        private Telerik.WinControls.UI.RadButton ActionCancelRadButton;
        private Telerik.WinControls.UI.RadButton ActionOKRadButton;
        private Telerik.WinControls.UI.RadGroupBox SettingsRadGroupBox;
        private Telerik.WinControls.UI.RadLabel MeterTitleRadLabel;
        private Telerik.WinControls.UI.RadCheckedListBox MeterRadCheckedListBox;
        private Telerik.WinControls.UI.RadCheckBox MeterEnableRadCheckBox;

    }
}
