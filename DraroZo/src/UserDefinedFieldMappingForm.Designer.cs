using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace DraroZo
{
    partial class UserDefinedFieldMappingForm : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefinedFieldMappingForm));
            this.ActionOKRadButton = new Telerik.WinControls.UI.RadButton();
            this.CancelRadButton = new Telerik.WinControls.UI.RadButton();
            this.ColumnMappingRadGroupBox = new Telerik.WinControls.UI.RadGroupBox();
            this.DictionarySectionRadLabel = new Telerik.WinControls.UI.RadLabel();
            this.DictionarySectionRadDropDownList = new Telerik.WinControls.UI.RadDropDownList();
            this.DictionaryTagRadGridView = new Telerik.WinControls.UI.RadGridView();
            this.ActionTitleRadLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnMappingRadGroupBox)).BeginInit();
            this.ColumnMappingRadGroupBox.SuspendLayout();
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
            this.ColumnMappingRadGroupBox.Controls.Add(this.DictionarySectionRadLabel);
            this.ColumnMappingRadGroupBox.Controls.Add(this.DictionarySectionRadDropDownList);
            this.ColumnMappingRadGroupBox.Controls.Add(this.DictionaryTagRadGridView);
            this.ColumnMappingRadGroupBox.HeaderText = "SOLSATOR Modbus Dictionary Information";
            this.ColumnMappingRadGroupBox.Location = new System.Drawing.Point(12, 65);
            this.ColumnMappingRadGroupBox.Name = "ColumnMappingRadGroupBox";
            this.ColumnMappingRadGroupBox.Size = new System.Drawing.Size(568, 450);
            this.ColumnMappingRadGroupBox.TabIndex = 7;
            this.ColumnMappingRadGroupBox.Text = "SOLSATOR Modbus Dictionary Information";
            // 
            // DictionarySectionRadLabel
            // 
            this.DictionarySectionRadLabel.Location = new System.Drawing.Point(18, 37);
            this.DictionarySectionRadLabel.Name = "DictionarySectionRadLabel";
            this.DictionarySectionRadLabel.Size = new System.Drawing.Size(126, 18);
            this.DictionarySectionRadLabel.TabIndex = 8;
            this.DictionarySectionRadLabel.Text = "SOLSATOR Dictionary Section";
            this.DictionarySectionRadLabel.Visible = false;
            // 
            // DictionarySectionRadDropDownList
            // 
            this.DictionarySectionRadDropDownList.Location = new System.Drawing.Point(237, 37);
            this.DictionarySectionRadDropDownList.Name = "DictionarySectionRadDropDownList";
            this.DictionarySectionRadDropDownList.Size = new System.Drawing.Size(315, 20);
            this.DictionarySectionRadDropDownList.TabIndex = 7;
            this.DictionarySectionRadDropDownList.Visible = false;
            this.DictionarySectionRadDropDownList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DictionarySectionRadDropDownList_SelectedIndexChanged);
            // 
            // DictionaryTagRadGridView
            // 
            this.DictionaryTagRadGridView.Location = new System.Drawing.Point(18, 37);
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
            this.DictionaryTagRadGridView.Size = new System.Drawing.Size(534, 395);
            this.DictionaryTagRadGridView.TabIndex = 6;
            this.DictionaryTagRadGridView.DoubleClick += new System.EventHandler(this.DictionaryTagRadGridView_DoubleClick);
            // 
            // ActionTitleRadLabel
            // 
            this.ActionTitleRadLabel.Image = global::DraroZo.Properties.Resources.Action_32x32_E;
            this.ActionTitleRadLabel.Location = new System.Drawing.Point(7, 11);
            this.ActionTitleRadLabel.Name = "ActionTitleRadLabel";
            this.ActionTitleRadLabel.Size = new System.Drawing.Size(250, 34);
            this.ActionTitleRadLabel.TabIndex = 6;
            this.ActionTitleRadLabel.Text = "User Defined Field Mapping Configuration";
            this.ActionTitleRadLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // UserDefinedFieldMappingForm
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
            this.Name = "UserDefinedFieldMappingForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "User Defined Field Mapping Configuration";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.UserDefinedFieldMappingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ActionOKRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnMappingRadGroupBox)).EndInit();
            this.ColumnMappingRadGroupBox.ResumeLayout(false);
            this.ColumnMappingRadGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DictionarySectionRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionarySectionRadDropDownList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryTagRadGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryTagRadGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionTitleRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private RadButton ActionOKRadButton;
        private RadButton CancelRadButton;
        private RadLabel ActionTitleRadLabel;
        private RadGroupBox ColumnMappingRadGroupBox;
        private RadLabel DictionarySectionRadLabel;
        private RadDropDownList DictionarySectionRadDropDownList;
        private RadGridView DictionaryTagRadGridView;
    }
}
