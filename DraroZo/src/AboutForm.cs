/*
 * Shows a modal About dialog for the program using Telerik WinForms controls. The designer code in
 * InitializeComponent builds the layout and wires the Load and KeyDown handlers and the OK
 * button's Click handler. On Load the form fills its labels from the application's product name,
 * the executing assembly's version and two fixed text fields. Both OK and Escape set DialogResult
 * to OK and close the form, so a caller of ShowDialog sees OK either way.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace DraroZo
{
    /// <summary>
    /// Provides software version and copyright information about the program.
    /// </summary>
    public class AboutForm : RadForm
    {
        #region Private Components

        private System.ComponentModel.IContainer components = null;
        private RadButton OKRadButton;
        private RadLabel VersionRadLabel;
        private RadLabel ProductNameRadLabel;
        private RadGroupBox radGroupBox1;
        private RadLabel CompanyRadLabel;
        private RadGroupBox radGroupBox2;
        private RadLabel CopyrightRadLabel;

        /// <summary>
        /// Multi-line text shown as-is in the company label; the CRLF pairs make the line breaks.
        /// </summary>
        private string _companyInformation = "Contoso Automation Inc.\r\n\r\n" +
                                           "Phone:     +1 555-010-0100\r\n" +
                                           "Fax:          +1 555-010-0101\r\n" +
                                           "Web:        www.vendor.example\r\n" +
                                           "Email:       info@vendor.example";
        /// <summary>
        /// The {YYYY} token is replaced with the current year on Load. Because the field itself is
        /// overwritten, later Load runs find no token left.
        /// </summary>
        private string _copyrightInformation = "Copyright© 2017-{YYYY} Contoso Automation Inc.\r\n\r\n" +
                                           "This computer program is protected by copyright law and international treaties. \r\n" +
                                           "Unauthorized reproduction or distribution of this program, or any portion of it, \r\n" +
                                           "may result in severe civil and criminal penalties, and will be prosecuted to the \r\n" +
                                           "maximum extent permissible under the law.";

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the AboutForm class.
        /// </summary>
        public AboutForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Set after InitializeComponent, so it overrides any start position the designer code
            // may set.
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion

        #region Button Event Handlers
        private void OKRadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Lets a ShowDialog caller read OK as the result.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception Error)
            {
                // Reflection supplies the handler's own name, so the message shows where the error
                // was raised.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + Error.Message, Application.ProductName);
            }
        }
        #endregion

        #region Form Event Handlers

        private void AboutForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Set the customized form properties
                this.Text = "About " + Application.ProductName;
            
                // Set other controls on form
                Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                string versionString = String.Format(CultureInfo.InvariantCulture, "Version {0}.{1:D2}.{2:D3}", appVersion.Major, appVersion.Minor, appVersion.Revision);
                VersionRadLabel.Text = versionString;
                ProductNameRadLabel.Text = Application.ProductName;
                CompanyRadLabel.Text = _companyInformation;
                // Uses the UTC year, so around New Year it can differ from the local year.
                _copyrightInformation = _copyrightInformation.Replace("{YYYY}", DateTime.UtcNow.Year.ToString());
                CopyrightRadLabel.Text = _copyrightInformation;
            }
            catch (Exception Error)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + Error.Message, Application.ProductName);
            }
        }
       
        /// <summary>
        /// Receives Escape even when a child control has focus because the designer sets KeyPreview
        /// to true.
        /// </summary>
        private void AboutForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Add escape key function
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception Error)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + Error.Message, Application.ProductName);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not during
            // finalization; the base call always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every BeginInit and SuspendLayout call here is paired with an EndInit or ResumeLayout at
        /// the end, so layout runs once after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.OKRadButton = new RadButton();
            this.VersionRadLabel = new RadLabel();
            this.ProductNameRadLabel = new RadLabel();
            this.radGroupBox1 = new RadGroupBox();
            this.CompanyRadLabel = new RadLabel();
            this.radGroupBox2 = new RadGroupBox();
            this.CopyrightRadLabel = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.OKRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VersionRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductNameRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CopyrightRadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // OKRadButton
            // 
            this.OKRadButton.Location = new Point(443, 378);
            this.OKRadButton.Name = "OKRadButton";
            this.OKRadButton.Size = new Size(137, 30);
            this.OKRadButton.TabIndex = 0;
            this.OKRadButton.Text = "OK";
            this.OKRadButton.Click += new EventHandler(this.OKRadButton_Click);
            // 
            // VersionRadLabel
            // 
            this.VersionRadLabel.Location = new Point(22, 48);
            this.VersionRadLabel.Name = "VersionRadLabel";
            this.VersionRadLabel.Size = new Size(44, 18);
            this.VersionRadLabel.TabIndex = 3;
            this.VersionRadLabel.Text = "Version";
            // 
            // ProductNameRadLabel
            // 
            this.ProductNameRadLabel.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.ProductNameRadLabel.Location = new Point(22, 16);
            this.ProductNameRadLabel.Name = "ProductNameRadLabel";
            this.ProductNameRadLabel.Size = new Size(120, 25);
            this.ProductNameRadLabel.TabIndex = 5;
            this.ProductNameRadLabel.Text = "Product Name";
            this.ProductNameRadLabel.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.CompanyRadLabel);
            this.radGroupBox1.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            this.radGroupBox1.HeaderText = "Company Information";
            this.radGroupBox1.Location = new Point(13, 79);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new Size(567, 140);
            this.radGroupBox1.TabIndex = 10;
            this.radGroupBox1.Text = "Company Information";
            // 
            // CompanyRadLabel
            // 
            this.CompanyRadLabel.Location = new Point(16, 31);
            this.CompanyRadLabel.Name = "CompanyRadLabel";
            this.CompanyRadLabel.Size = new Size(116, 18);
            this.CompanyRadLabel.TabIndex = 9;
            this.CompanyRadLabel.Text = "Company Information";
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.CopyrightRadLabel);
            this.radGroupBox2.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            this.radGroupBox2.HeaderText = "Copyright Information";
            this.radGroupBox2.Location = new Point(12, 225);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new Size(567, 140);
            this.radGroupBox2.TabIndex = 11;
            this.radGroupBox2.Text = "Copyright Information";
            // 
            // CopyrightRadLabel
            // 
            this.CopyrightRadLabel.Location = new Point(16, 34);
            this.CopyrightRadLabel.Name = "CopyrightRadLabel";
            this.CopyrightRadLabel.Size = new Size(117, 18);
            this.CopyrightRadLabel.TabIndex = 10;
            this.CopyrightRadLabel.Text = "Copyright Information";
            // 
            // AboutForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(592, 420);
            this.ControlBox = false;
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.ProductNameRadLabel);
            this.Controls.Add(this.VersionRadLabel);
            this.Controls.Add(this.OKRadButton);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "About";
            this.ThemeName = "ControlDefault";
            this.Load += new EventHandler(this.AboutForm_Load);
            this.KeyDown += new KeyEventHandler(this.AboutForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.OKRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VersionRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductNameRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CopyrightRadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
