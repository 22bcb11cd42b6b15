/*
 * Shows a modal dialog where the user picks which meters may be exported, stored as a bitmask in a
 * MeterConfiguration. ShowDialog(ref, platform) stores the configuration and platform code in
 * fields before the form loads. MeterForm_Load reads one bit per meter into a checked list. On OK,
 * Verify rebuilds the bitmask from the list and writes it back into the configuration. The "all
 * meters" check box and the list keep each other in sync through the two change handlers, with
 * _meterFormItemCheckChanged stopping the check box from overwriting the list.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

using DraroZo.Properties;

namespace DraroZo
{
    public partial class MeterForm : RadForm
    {
        private const string _settingsManualArguments = @"/A ""page=15""";

        #region Member Variables

        /// <summary>
        /// Set by ShowDialog before the form is shown and read by MeterForm_Load, so the overload
        /// must be used instead of the plain ShowDialog. Verify writes the new MeterEnable mask
        /// into it.
        /// </summary>
        private MeterConfiguration _meterConfiguration;

        /// <summary>
        /// Set only when a list item change turns the "all meters" check box off. The check box
        /// handler then skips resetting every item, so unchecking one meter leaves the others as
        /// they were.
        /// </summary>
        private bool _meterFormItemCheckChanged;

        /// <summary>
        /// Platform code that sets the number of meters listed: 102 gives 12, and 101 or any other
        /// value gives 16.
        /// </summary>
        private byte _modulePlatform;

        #endregion
        #region Constructors

        public MeterForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Returns Cancel if the dialog is dismissed or an exception is thrown. The ref argument is
        /// reassigned only on OK, after Verify has stored the new mask.
        /// </summary>
        public DialogResult ShowDialog(ref MeterConfiguration newMeterConfiguration, byte platform)
        {
            DialogResult result = DialogResult.Cancel;

            try
            {
                _meterConfiguration = newMeterConfiguration;
                _modulePlatform = platform;

                result = this.ShowDialog();

                if (result == DialogResult.OK)
                {
                    newMeterConfiguration = _meterConfiguration;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + e.Message, Application.ProductName);
            }

            return result;
        }

        #endregion
        #region Event Handlers

        #region MeterForm Event Handlers

        /// <summary>
        /// Runs once per showing. It builds the list from the stored mask and sets the check box to
        /// match.
        /// </summary>
        private void MeterForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                MeterRadPageView.SelectedPage = SettingsRadPageViewPage;

                _meterFormItemCheckChanged = false;

                // Defaults to 16 so that an unknown platform code still lists 16 meters.
                byte configuredMeters = 16;
                switch (_modulePlatform)
                {
                    case (byte)101:
                        configuredMeters = 16;
                        break;

                    case (byte)102:
                        configuredMeters = 12;
                        break;
                }

                bool meterEnableCheckedListBoxCheckStates = true;
                // Meter N maps to bit N-1. For example, a mask of 5 (binary 101) checks Meter 1
                // and Meter 3 and leaves every other meter off.
                for (int index = 1; index <= configuredMeters; index++)
                {
                    ListViewDataItem checkedListBoxItem = new ListViewDataItem();
                    checkedListBoxItem.Text = "Meter " + index.ToString();
                    checkedListBoxItem.CheckState = ((_meterConfiguration.MeterEnable & (0x0001 << (index - 1))) > 0) ? ToggleState.On : ToggleState.Off;
                    if (checkedListBoxItem.CheckState == ToggleState.Off)
                    {
                        meterEnableCheckedListBoxCheckStates = false;
                    }
                    MeterRadCheckedListBox.Items.Add(checkedListBoxItem);
                }

                // Checks the box only when every listed meter is on. A single off meter gives the
                // "Only Selected Meters" text.
                MeterEnableRadCheckBox_Enable(meterEnableCheckedListBoxCheckStates);

            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        #endregion
        
        #region MeterCancelRadButton Event Handlers

        private void MeterCancelRadButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        #endregion
        #region MeterOKRadButton Event Handlers

        private void MeterOKRadButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // When Verify fails, the dialog stays open and DialogResult is left unchanged.
                if (Verify())
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        #endregion

        #region MeterForm KeyDown Event Handlers

        private void MeterForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so Escape and F1 reach the form even while a
                // child control has focus.
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    this.Close();
                }
                if (e.KeyCode == System.Windows.Forms.Keys.F1)
                {
                    string pdfFileName = Application.ProductName + " User Manual.pdf";
                    // The manual is expected beside the executable, with spaces in its name
                    // replaced by underscores. For example, a product named "Meter Tool" looks for
                    // "Meter_Tool_User_Manual.pdf". If the file is missing, F1 does nothing.
                    pdfFileName = pdfFileName.Replace(@" ", "_");
                    string pdfFilePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\" + pdfFileName;
                    if (File.Exists(pdfFilePath))
                    {
                        Process settingsProcess = new Process();
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = pdfFilePath;
                        settingsProcess.StartInfo = startInfo;
                        settingsProcess.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        #endregion

        #region MeterEnableRadCheckBox Event Handler

        /// <summary>
        /// A user toggle sets every list item to the new state. A toggle caused by an item change
        /// only clears the guard flag.
        /// </summary>
        private void MeterEnableRadCheckBox_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (!_meterFormItemCheckChanged)
                {
                    MeterEnableRadCheckBox.Text = MeterEnableRadCheckBox.Checked ? "Allow All Meters To Be Exported" : "Only Selected Meters May Be Exported";
                    bool checkState = MeterEnableRadCheckBox.Checked ? true : false;
                    foreach (ListViewDataItem checkedListBoxItem in MeterRadCheckedListBox.Items)
                    {
                        checkedListBoxItem.CheckState = checkState ? ToggleState.On : ToggleState.Off;
                    }
                }
                // Cleared on every pass so that only the one toggle caused by an item change is
                // skipped.
                _meterFormItemCheckChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        #endregion
        #region MeterRadCheckedListBox Event Handler

        /// <summary>
        /// Rechecks all items after any change. The flag is raised only when the check box is about
        /// to go from checked to unchecked, because only that toggle would otherwise clear the
        /// whole list.
        /// </summary>
        private void MeterRadCheckedListBox_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            try
            {
                bool allMetersChecked = true;
                foreach (ListViewDataItem checkedListBoxItem in MeterRadCheckedListBox.Items)
                {
                    if (checkedListBoxItem.CheckState == ToggleState.Off)
                    {
                        allMetersChecked = false;
                    }
                }
                if (allMetersChecked != MeterEnableRadCheckBox.Checked && !allMetersChecked)
                {
                    _meterFormItemCheckChanged = true;
                }
                MeterEnableRadCheckBox_Enable(allMetersChecked);

            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        #endregion

        #endregion
        #region Helper Functions

        #region Enable Or Disable Controls

        /// <summary>
        /// Sets the check box and its caption together. Changing Checked here raises
        /// ToggleStateChanged, so callers rely on _meterFormItemCheckChanged to decide whether the
        /// list is reset.
        /// </summary>
        private void MeterEnableRadCheckBox_Enable(bool enable)
        {
            try
            {
                MeterEnableRadCheckBox.Checked = enable;
                MeterEnableRadCheckBox.Text = enable ? "Allow All Meters To Be Exported" : "Only Selected Meters May Be Exported";
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
        }

        #endregion
        #region Verify Meter Data

        /// <summary>
        /// Returns true only after storing a mask with at least one bit set. Any exception shows a
        /// message and returns false.
        /// </summary>
        private bool Verify()
        {
            try
            {
                int meterEnable = 0;
                byte configuredMeters = 16;
                switch (_modulePlatform)
                {
                    case (byte)101:
                        configuredMeters = 16;
                        break;

                    case (byte)102:
                        configuredMeters = 12;
                        break;
                } 
               
                for (int index = 1; index <= configuredMeters; index++)
                {
                    // The count check keeps a list shorter than the platform's meter count from
                    // being indexed past its end.
                    if (MeterRadCheckedListBox.Items.Count >= index && MeterRadCheckedListBox.Items[index - 1].CheckState == ToggleState.On)
                    {
                        // Does the reverse of the bit test in MeterForm_Load. For example, Meter 1
                        // and Meter 3 checked give 1 + 4 = 5.
                        meterEnable += (int)Math.Pow(2, (index - 1));                        
                    }
                }

                // An empty selection is rejected and focus moves to the list, so the configuration
                // is never saved with no meters enabled.
                if (meterEnable == 0)
                {
                    MessageBox.Show("At least one meter must be enabled", "Meter Data Error");
                    MeterRadCheckedListBox.Focus();
                    return false;
                }                    
                _meterConfiguration.MeterEnable = meterEnable;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName);
            }
            return false;
        }

        #endregion

        #endregion
    }
}
