/*
 * Presents a modal dialog that edits one OBRITO.SiteConfiguration: the TCP/IP or serial transport,
 * timeout, Modbus slave address, module platform, operator authentication and the event and alarm
 * commit flags. The caller passes the configuration to ShowDialog by reference. SiteForm_Load
 * copies it into the controls, and the toggle handlers keep paired buttons and panels in step
 * while recording radio choices in four private fields. OK runs Verify, which writes accepted
 * values back into the stored configuration, and the caller's variable is reassigned only when the
 * result is OK. Cancel and Escape close without checking anything, and F1 opens a PDF manual found
 * beside the executable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using OBRITO;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Process = System.Diagnostics.Process;

namespace DraroZo
{
   /// <summary>
   /// Edits one site's configuration. SiteForm_Load copies stored values into the controls, and
   /// Verify, run only from OK, validates them and writes them back.
   /// </summary>
   public class SiteForm : RadForm
   {
      const string _settingsManualArguments = "/A \"page=9\"";
      const string _optionsManualArguments = "/A \"page=12\"";

      /// <summary>
      /// Only ShowDialog(ref) assigns this, and it does so before showing the form, so
      /// SiteForm_Load reads the caller's value and Verify writes into the same field that is
      /// handed back on OK.
      /// </summary>
      OBRITO.SiteConfiguration _siteConfiguration;

      /// <summary>
      /// These hold the radio choices between the toggle handlers and Verify.
      /// </summary>
      byte _modulePlatform;
      /// <summary>
      /// Starts from the stored flag in SiteForm_Load and is then changed by the authentication
      /// radio handler. Verify branches on it to decide whether the ID, tag and password are
      /// validated and saved at all.
      /// </summary>
      bool _userAuthenticationEnable;
      /// <summary>
      /// Loaded from bEventActiveHost before the event buttons are set, and written back to that
      /// property only when Verify reaches its end.
      /// </summary>
      bool _eventCommitSession;
      /// <summary>
      /// Loaded from bAlarmActiveHost and written back by Verify in the same way as the event flag.
      /// </summary>
      bool _alarmCommitSession;

      IContainer components;
      /// <summary>
      /// Holds the Settings and Options pages. SiteForm_Load reselects Settings on each load.
      /// </summary>
      RadPageView SiteRadPageView;
      RadButton ActionCancelRadButton;
      RadButton ActionOKRadButton;
      RadPageViewPage SettingsRadPageViewPage;
      RadGroupBox SettingsRadGroupBox;
      RadGroupBox ProtocolRadGroupBox;
      /// <summary>
      /// Verify parses this text as a byte and accepts 1 to 247 only.
      /// </summary>
      RadTextBox SlaveAddressRadTextBox;
      RadLabel SlaveAddressRadLabel;
      RadGroupBox TransportRadGroupBox;
      /// <summary>
      /// This panel and NetworkRadPanel have the same location and size, so only their visibility
      /// decides which set of fields is seen.
      /// </summary>
      RadPanel SerialRadPanel;
      RadLabel DataBitsRadLabel;
      RadLabel BaudRateRadLabel;
      RadPanel NetworkRadPanel;
      /// <summary>
      /// Receives the stored address text unparsed, and Verify parses it only when the TCP/IP
      /// button is on.
      /// </summary>
      RadMaskedEditBox ServerIPAddressRadMaskedEditBox;
      RadTextBox ServerPortRadTextBox;
      RadLabel ServerPortRadLabel;
      RadLabel ServerAddressRadLabel;
      RadLabel TypeRadLabel;
      /// <summary>
      /// This button and NetworkRadRadioButton are kept opposite by their two handlers, each of
      /// which sets the other button.
      /// </summary>
      RadRadioButton SerialRadRadioButton;
      /// <summary>
      /// Verify checks this box for both transports, unlike the network and serial fields, which it
      /// reads only for the selected transport.
      /// </summary>
      RadTextBox TimeoutRadTextBox;
      RadRadioButton NetworkRadRadioButton;
      RadLabel TimeoutRadLabel;
      RadLabel StopBitsRadLabel;
      RadLabel ParityRadLabel;
      RadDropDownList DataBitsRadDropDownList;
      RadDropDownList BaudRateRadDropDownList;
      RadDropDownList StopBitsRadDropDownList;
      RadDropDownList ParityRadDropDownList;
      RadLabel ModeRadLabel;
      /// <summary>
      /// The Serial handler shows or hides this list, and Verify saves its index only in the serial
      /// branch.
      /// </summary>
      RadDropDownList ModeRadDropDownList;
      /// <summary>
      /// Filled at load time from SerialPort.GetPortNames, so its items depend on the ports of the
      /// machine running the dialog.
      /// </summary>
      RadDropDownList SerialPortRadDropDownList;
      RadLabel SerialPortRadLabel;
      RadLabel SiteTitleRadLabel;
      RadPageViewPage OptionsRadPageViewPage;
      RadGroupBox OptionsRadGroupBox;
      RadGroupBox UserAuthenticationRadGroupBox;
      RadLabel UserAuthenticationEnableRadLabel;
      RadLabel OperatorPasswordRadLabel;
      RadLabel OperatorPasswordConfirmRadLabel;
      /// <summary>
      /// Both password boxes mask input, and Verify requires their texts to be identical, character
      /// for character.
      /// </summary>
      RadTextBox OperatorPasswordRadTextBox;
      RadTextBox OperatorPasswordConfirmRadTextBox;
      RadGroupBox EventDownloadRadGroupBox;
      RadLabel EventActiveHostEnableRadLabel;
      RadTextBox OperatorTagRadTextBox;
      RadRadioButton DisableUserAuthenticationRadRadioButton;
      RadRadioButton EnableUserAuthenticationRadRadioButton;
      RadRadioButton EnableEventCommitSessionRadRadioButton;
      RadRadioButton DisableEventCommitSessionRadRadioButton;
      RadGroupBox AlarmDownloadRadGroupBox;
      RadRadioButton EnableAlarmCommitSessionRadRadioButton;
      RadRadioButton DisableAlarmCommitSessionRadRadioButton;
      RadLabel AlarmActiveHostEnableRadLabel;
      /// <summary>
      /// Verify reads the Checked state of both checkboxes directly instead of keeping them in a
      /// field.
      /// </summary>
      RadCheckBox OperatorTagRadCheckBox;
      RadCheckBox OperatorIDRadCheckBox;
      RadTextBox OperatorIDRadTextBox;
      RadGroupBox ModulePlatformGroupBox;
      RadRadioButton ModulePlatformMVI69ERadioButton;
      RadRadioButton ModulePlatformMVI56ERadioButton;
      RadLabel ModulePlatformLabel;

      /// <summary>
      /// InitializeComponent creates every control and attaches all handlers, including Load and
      /// KeyDown, so it must run before any control is touched.
      /// </summary>
      public SiteForm()
      {
         InitializeComponent();

         // Set after InitializeComponent so that the dialog opens centered on the screen.
         StartPosition = FormStartPosition.CenterScreen;
      }

      /// <summary>
      /// Returns Cancel if showing the dialog throws. newSiteConfiguration is reassigned only on
      /// OK, from the configuration Verify filled.
      /// </summary>
      public DialogResult ShowDialog( ref OBRITO.SiteConfiguration newSiteConfiguration )
      {
         DialogResult result = DialogResult.Cancel;

         try
         { 
            // Must be assigned before ShowDialog, because the Load event raised while the form is
            // shown reads this field.
            _siteConfiguration = newSiteConfiguration;

            // Blocks until the form closes. The result is whatever DialogResult the OK, Cancel or
            // Escape path set before calling Close.
            result = ShowDialog();

            if( result == DialogResult.OK )
            {
               newSiteConfiguration = _siteConfiguration;
            }
         }
         catch( Exception ex )
         {
            // Each handler in this form uses this pattern: it shows the exception message,
            // prefixed with the current method name taken through reflection, and then swallows
            // the exception.
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }

         return result;
      }

      /// <summary>
      /// Runs on each ShowDialog through the Load event and fills every control from
      /// _siteConfiguration. Setting ToggleState here raises the same handlers a user click would,
      /// so those handlers also update fields and panels during loading.
      /// </summary>
      void SiteForm_Load( object sender, EventArgs e )
      {
         try
         {
            // The designer leaves the Options page selected, so the dialog opens on Settings only
            // because of this line.
            SiteRadPageView.SelectedPage = SettingsRadPageViewPage;

            // The list is rebuilt from the ports present now. A stored port that is absent falls
            // back to the first entry below.
            SerialPortRadDropDownList.Items.Clear();

            // The index 0 used as a fallback below is the first name in whatever order
            // GetPortNames returns, not a fixed port.
            foreach( string port in SerialPort.GetPortNames() )
            {
               SerialPortRadDropDownList.Items.Add( port );
            }

            // Both start off so the switch below turns exactly one on and raises its handler,
            // which sets the other button. A transport type other than 0 or 1 turns neither on
            // here.
            NetworkRadRadioButton.ToggleState = ToggleState.Off;
            SerialRadRadioButton.ToggleState = ToggleState.Off;

            // 0 is TCP/IP and 1 is serial, the same codes Verify writes back.
            switch (_siteConfiguration.eSiteTransportType)
            {
               case 0:

                 NetworkRadRadioButton.ToggleState = ToggleState.On;
                 NetworkRadPanel.Visible = true;
                 SerialRadPanel.Visible = false;

               break;

            case 1:

                 SerialRadRadioButton.ToggleState = ToggleState.On;
                 NetworkRadPanel.Visible = false;
                 SerialRadPanel.Visible = true;

                 break;
            }

            // The numbers are shown with ToString and Verify reparses those same strings. For
            // example, a stored timeout of 40000 is displayed as is, but OK fails until it is
            // edited into the 10 to 32000 range.
            TimeoutRadTextBox.Text = _siteConfiguration.nSiteTimeout.ToString();
            // Copied without parsing, so an invalid stored address appears as an error only when
            // OK runs Verify with TCP/IP selected.
            ServerIPAddressRadMaskedEditBox.Text = _siteConfiguration.tSiteNetworkConfiguration.sIPAddress;
            ServerPortRadTextBox.Text = _siteConfiguration.tSiteNetworkConfiguration.nPortNumber.ToString();

            // FindString returns -1 when no item matches the stored port name.
            int index = SerialPortRadDropDownList.FindString( _siteConfiguration.tSitePortConfiguration.sPort );
            if (index >= 0)
            {
                SerialPortRadDropDownList.SelectedIndex = index;
            }
            else if( SerialPortRadDropDownList.Items.Count > 0 )
            {
                // With no ports at all nothing is selected, and Verify then rejects the serial
                // transport because the list is empty.
                SerialPortRadDropDownList.SelectedIndex = 0;
            }

            // Serial settings are stored as list positions, not values, so the item order built in
            // InitializeComponent is part of the stored format. Baud index 0 is 300 and 6 is
            // 19200, so a stored 5 shows 9600.
            BaudRateRadDropDownList.SelectedIndex = _siteConfiguration.tSitePortConfiguration.nPortBaud;
            // The data bits list starts with 8, so index 0 means 8 bits and 1 means 7 bits.
            DataBitsRadDropDownList.SelectedIndex = (int)_siteConfiguration.tSitePortConfiguration.ePortDbts;
            // Parity 0 is None, 1 is Odd and 2 is Even.
            ParityRadDropDownList.SelectedIndex = (int)_siteConfiguration.tSitePortConfiguration.ePortPrty;
            // Stop bits 0 is 1, 1 is 1.5 and 2 is 2.
            StopBitsRadDropDownList.SelectedIndex = (int)_siteConfiguration.tSitePortConfiguration.ePortSbts;
            // A stored address of 0 or above 247 is displayed here but rejected by Verify.
            SlaveAddressRadTextBox.Text = _siteConfiguration.nSiteSlaveAddress.ToString();
            // Mode 0 is RTU and 1 is ASCII.
            ModeRadDropDownList.SelectedIndex = (int)_siteConfiguration.tSitePortConfiguration.ePortMode;

            // Copied into the field before the buttons are set, because turning a platform button
            // on raises its handler, which overwrites _modulePlatform with 101 or 102.
            _modulePlatform = _siteConfiguration.MdVf_FpcG_Ptfm;

            // 101 pairs with the ControlLogix button and 102 with the CompactLogix one. Any other
            // stored code turns neither button on, so _modulePlatform keeps that code and Verify
            // writes it back unchanged.
            ModulePlatformMVI56ERadioButton.ToggleState = _modulePlatform == (byte)101 ? ToggleState.On : ToggleState.Off;
            ModulePlatformMVI69ERadioButton.ToggleState = _modulePlatform == (byte)102 ? ToggleState.On : ToggleState.Off;

            // Set before the buttons, whose shared handler also writes this field as each button
            // changes state.
            _userAuthenticationEnable = _siteConfiguration.UserAuthenticationEnable;

            DisableUserAuthenticationRadRadioButton.ToggleState = _userAuthenticationEnable ? ToggleState.Off : ToggleState.On;
            EnableUserAuthenticationRadRadioButton.ToggleState = _userAuthenticationEnable ? ToggleState.On : ToggleState.Off;

            // Verify rejects a site with neither ID nor tag enabled, so a stored site with both
            // off opens with Tag checked instead.
            if( ( _siteConfiguration.OperatorIDEnable == false ) && ( _siteConfiguration.OperatorTagEnable == false ) )
            {
               // Require at least one authentication be enabled
               _siteConfiguration.OperatorTagEnable = true;
            }

            // The enabled states are computed here from the stored flags, and later changes go
            // through the radio and checkbox handlers.
            OperatorIDRadCheckBox.Enabled = _siteConfiguration.UserAuthenticationEnable;
            OperatorIDRadTextBox.Enabled = ( _siteConfiguration.UserAuthenticationEnable && _siteConfiguration.OperatorIDEnable );

            OperatorTagRadCheckBox.Enabled = _siteConfiguration.UserAuthenticationEnable;
            OperatorTagRadTextBox.Enabled = ( _siteConfiguration.UserAuthenticationEnable && _siteConfiguration.OperatorTagEnable );

            OperatorPasswordRadLabel.Enabled = _siteConfiguration.UserAuthenticationEnable;
            OperatorPasswordConfirmRadLabel.Enabled = _siteConfiguration.UserAuthenticationEnable;
            OperatorPasswordRadTextBox.Enabled = _siteConfiguration.UserAuthenticationEnable;
            OperatorPasswordConfirmRadTextBox.Enabled = _siteConfiguration.UserAuthenticationEnable;

            OperatorIDRadCheckBox.CheckState = _siteConfiguration.OperatorIDEnable ? CheckState.Checked : CheckState.Unchecked;
            OperatorTagRadCheckBox.CheckState = _siteConfiguration.OperatorTagEnable ? CheckState.Checked : CheckState.Unchecked;

            // ID, tag and password are loaded only when authentication is on. Otherwise the boxes
            // stay empty, and turning it on in the dialog needs fresh entries.
            if( _userAuthenticationEnable )
            {
               // Shown with ToString. If the ID box stays checked, Verify requires 3 or a value
               // from 100 to 32767.
               OperatorIDRadTextBox.Text = _siteConfiguration.OperatorID.ToString();
               OperatorTagRadTextBox.Text = _siteConfiguration.OperatorTag;

               // will use the decrypted version
               CryptoHelper cryptoHelper = new CryptoHelper();
               // The stored password is encrypted. Both boxes get the same plaintext so that an
               // untouched confirm field still matches at OK.
               string decryptedPassword = cryptoHelper.Decrypt( _siteConfiguration.OperatorPassword );

               // display the decrypted version
               OperatorPasswordRadTextBox.Text = decryptedPassword;
               OperatorPasswordConfirmRadTextBox.Text = decryptedPassword;
            }

            // Set before the event buttons, whose shared handler rewrites this field from the
            // sender's Text as they change.
            _eventCommitSession = _siteConfiguration.bEventActiveHost;

            DisableEventCommitSessionRadRadioButton.ToggleState = _eventCommitSession ? ToggleState.Off : ToggleState.On;
            EnableEventCommitSessionRadRadioButton.ToggleState = _eventCommitSession ? ToggleState.On : ToggleState.Off;

            // Set before the alarm buttons for the same reason as the event flag above.
            _alarmCommitSession = _siteConfiguration.bAlarmActiveHost;

            DisableAlarmCommitSessionRadRadioButton.ToggleState = _alarmCommitSession ? ToggleState.Off : ToggleState.On;
            EnableAlarmCommitSessionRadRadioButton.ToggleState = _alarmCommitSession ? ToggleState.On : ToggleState.Off;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// Closes without Verify, so ShowDialog(ref) does not reassign the caller's variable. Values
      /// written into _siteConfiguration by an earlier failed OK stay in that field.
      /// </summary>
      void SiteCancelRadButton_Click( object sender, EventArgs e )
      {
         try
         {
            DialogResult = DialogResult.Cancel;
            Close();
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// This is the only path that returns OK. When Verify returns false, the dialog stays open
      /// with focus on the field that failed.
      /// </summary>
      void SiteOKRadButton_Click( object sender, EventArgs e )
      {
         try
         {
            if( Verify() )
            {
               DialogResult = DialogResult.OK;

               Close();
            }
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      void NetworkRadRadioButton_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            // This keeps the two transport buttons opposite. The serial handler does the same in
            // return, so setting either one leaves exactly one on.
            SerialRadRadioButton.ToggleState = NetworkRadRadioButton.ToggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;

            // Only the network panel is handled here, and the serial panel is updated by the
            // serial handler when the line above changes that button.
            NetworkRadPanel.Visible = NetworkRadRadioButton.ToggleState == ToggleState.On;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      void SerialRadRadioButton_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            NetworkRadRadioButton.ToggleState = SerialRadRadioButton.ToggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;

            SerialRadPanel.Visible = SerialRadRadioButton.ToggleState == ToggleState.On;

            // Only this handler shows or hides the Modbus mode row.
            ModeRadLabel.Visible = SerialRadRadioButton.ToggleState == ToggleState.On;
            ModeRadDropDownList.Visible = SerialRadRadioButton.ToggleState == ToggleState.On;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// Checks run in a fixed order and stop at the first failure, with a message and focus on
      /// that field. Values accepted before the failure are already written into
      /// _siteConfiguration. _modulePlatform is copied before the authentication checks, and the
      /// three radio flags only after all checks pass.
      /// </summary>
      bool Verify()
      {
         try
         {
            ushort timeout;
            byte slaveAddress;
            bool parseSuccess;

            // The network and serial branches are tested on their own. If neither button is on,
            // both are skipped and eSiteTransportType keeps its stored value.
            if( NetworkRadRadioButton.ToggleState == ToggleState.On )
            {
               _siteConfiguration.eSiteTransportType = 0;

               IPAddress ipAddress;
               // IPAddress.TryParse also accepts IPv6 text. The parsed address's ToString form is
               // saved rather than the raw box text.
               parseSuccess = IPAddress.TryParse( ServerIPAddressRadMaskedEditBox.Text, out ipAddress );
               if( parseSuccess )
               {
                  _siteConfiguration.tSiteNetworkConfiguration.sIPAddress = ipAddress.ToString();
               }
               else
               {
                  MessageBox.Show( "Invalid IP Address", "Site Data Error" );
                  ServerIPAddressRadMaskedEditBox.Focus();
                  return false;
               }

               ushort portNumber;
               // Any ushort passes, including 0. The designer default is 502, the Modbus TCP port.
               parseSuccess = ushort.TryParse( ServerPortRadTextBox.Text, out portNumber );
               if( parseSuccess )
               {
                  _siteConfiguration.tSiteNetworkConfiguration.nPortNumber = portNumber;
               }
               else
               {
                  MessageBox.Show( "Invalid Port Number", "Site Data Error" );
                  ServerPortRadTextBox.Focus();
                  return false;
               }
            }

            if( SerialRadRadioButton.ToggleState == ToggleState.On )
            {
               // Set before the port-list check, so a rejection below still leaves transport type
               // 1 written.
               _siteConfiguration.eSiteTransportType = 1;

               // Only an empty port list is rejected here.
               if( SerialPortRadDropDownList.Items.Count == 0 )
               {
                  MessageBox.Show( "Undefined communications port", "Site Data Error" );
                  SerialPortRadDropDownList.Focus();
                  return false;
               }

               // The port is stored by its name, the item text, so that SiteForm_Load can find it
               // again with FindString.
               _siteConfiguration.tSitePortConfiguration.sPort = SerialPortRadDropDownList.SelectedItem.Text;
               // These write back the same list positions read in SiteForm_Load, so inserting or
               // reordering items changes the meaning of saved sites.
               _siteConfiguration.tSitePortConfiguration.nPortBaud = BaudRateRadDropDownList.SelectedIndex;
               _siteConfiguration.tSitePortConfiguration.ePortDbts = DataBitsRadDropDownList.SelectedIndex;
               _siteConfiguration.tSitePortConfiguration.ePortPrty = ParityRadDropDownList.SelectedIndex;
               _siteConfiguration.tSitePortConfiguration.ePortSbts = StopBitsRadDropDownList.SelectedIndex;
               _siteConfiguration.tSitePortConfiguration.ePortMode = ModeRadDropDownList.SelectedIndex;
            }

            // The timeout is in milliseconds and must be 10 to 32000. The designer default of 5000
            // passes, while 9 or 32001 fails.
            parseSuccess = ushort.TryParse( TimeoutRadTextBox.Text, out timeout );
            if( ( parseSuccess == true ) && ( timeout >= 10 ) && ( timeout <= 32000 ) )
            {
               _siteConfiguration.nSiteTimeout = timeout;
            }
            else
            {
               MessageBox.Show( "Invalid Timeout [10-32000] (ms)", "Site Data Error" );
               TimeoutRadTextBox.Focus();
               return false;
            }

            // byte.TryParse already rejects text outside 0 to 255. The check below narrows this to
            // 1 to 247, the Modbus unicast range, which excludes broadcast address 0. The designer
            // default of 244 passes.
            parseSuccess = byte.TryParse( SlaveAddressRadTextBox.Text, out slaveAddress );
            if( parseSuccess == true )
            {
               if( ( slaveAddress >= 1 ) && ( slaveAddress <= 247 ) )
               {
                  _siteConfiguration.nSiteSlaveAddress = slaveAddress;
               }
               else
               {
                  // A value that parses but is out of range is turned into a parse failure, so
                  // both kinds of bad input reach the single message below. For example, 0 and 248
                  // fail here, while 300 already fails in byte.TryParse.
                  parseSuccess = false;
               }
            }
            if ( parseSuccess == false )
            {
               MessageBox.Show( "Invalid Slave Address [1-247]", "Site Data Error" );
               SlaveAddressRadTextBox.Focus();
               return false;
            }

            _siteConfiguration.MdVf_FpcG_Ptfm = _modulePlatform;

            // When authentication is on, every ID, tag and password check must pass before any of
            // these values is written to _siteConfiguration.
            if( _userAuthenticationEnable )
            {
               // This stays 0 when the ID box is unchecked, and that 0 is what gets saved.
               ushort operatorID = 0;
               if( OperatorIDRadCheckBox.Checked )
               {
                  // Ensure the User Id is valid
                  if( false == ushort.TryParse( OperatorIDRadTextBox.Text, out operatorID ) )
                  {
                     // A non-number and an out-of-range number get the same message, so the user
                     // sees a single rule.
                     MessageBox.Show( "The entered operator identifier must be 3 or be between 100 and 32767", Application.ProductName );
                     OperatorIDRadTextBox.Focus();
                     return false;
                  }

                  // Accepts 3 or 100 to 32767. For example, 50 and 40000 are rejected even though
                  // both parse as ushort.
                  if( ( operatorID != 3 ) && ( ( operatorID < 100 ) || ( operatorID > 32767 ) ) )
                  {
                     MessageBox.Show( "The entered operator identifier must be 3 or be between 100 and 32767", Application.ProductName );
                     OperatorIDRadTextBox.Focus();
                     return false;
                  }
               }

               // This stays empty when the tag box is unchecked and is saved empty.
               string operatorTag = string.Empty;
               if( OperatorTagRadCheckBox.Checked )
               {
                  // Ensure the User Tag is <= 16 chars
                  operatorTag = OperatorTagRadTextBox.Text;

                  // Length counts UTF-16 chars, so a 16-character tag passes and 17 fails.
                  if( operatorTag.Length > 16 )
                  {
                     MessageBox.Show( "The entered operator tag must be 16 characters or less", Application.ProductName );
                     OperatorTagRadTextBox.Focus();
                     return false;
                  }
               }

               // SiteForm_Load checks Tag when both are stored off, so this fails only when the
               // user has cleared both boxes.
               if( ( OperatorIDRadCheckBox.Checked == false ) && ( OperatorTagRadCheckBox.Checked == false ) )
               {
                  MessageBox.Show( "Must enable either the Operator ID or Operator Tag or Both", Application.ProductName );
                  OperatorIDRadCheckBox.Focus();
                  return false;
               }

               ushort password = 0;
               // The password must be a whole number from 0 to 65535, yet the text as typed is
               // what gets encrypted, so "007" and "7" are stored differently.
               if( ushort.TryParse( OperatorPasswordRadTextBox.Text, out password ) == false )
               {
                  MessageBox.Show( "The entered password must be between 0 and 65535", Application.ProductName );
                  OperatorPasswordRadTextBox.Focus();
                  return false;
               }
               else
               {
                  if( ( password < 0 ) || ( password > 65535 ) )
                  {
                     MessageBox.Show( "The entered password must be between 0 and 65535", Application.ProductName );
                     OperatorPasswordRadTextBox.Focus();
                     return false;
                  }
               }

               // This is a plain string comparison, so "7" and "07" do not match even though both
               // parse.
               if( OperatorPasswordRadTextBox.Text != OperatorPasswordConfirmRadTextBox.Text )
               {
                  // Focus goes to the confirm box, because the first box has already passed its
                  // numeric check.
                  MessageBox.Show( "The entered passwords do not match", Application.ProductName );
                  OperatorPasswordConfirmRadTextBox.Focus();
                  return false;
               }

               // Written only after every authentication check has passed, so a failure above
               // leaves the stored ID, tag and enable flags as they were.
               _siteConfiguration.OperatorIDEnable = OperatorIDRadCheckBox.Checked;
               _siteConfiguration.OperatorID = operatorID;

               _siteConfiguration.OperatorTagEnable = OperatorTagRadCheckBox.Checked;
               _siteConfiguration.OperatorTag = operatorTag;

               // Encrypt the password
               CryptoHelper cryptoHelper = new CryptoHelper();
               
               // The confirm text is known to equal this text at this point, so the value
               // encrypted matches what the user typed twice.
               string encryptedPassword = cryptoHelper.Encrypt(OperatorPasswordRadTextBox.Text);
               _siteConfiguration.OperatorPassword = encryptedPassword;
            }
            else
            {
               // With authentication off, only the password is cleared. Operator ID, tag and their
               // enable flags keep their previously stored values.
               _siteConfiguration.OperatorPassword = string.Empty;
            }

            _siteConfiguration.UserAuthenticationEnable = _userAuthenticationEnable;
            _siteConfiguration.bEventActiveHost = _eventCommitSession;
            _siteConfiguration.bAlarmActiveHost = _alarmCommitSession;

            // True is the only signal SiteOKRadButton_Click uses to set OK and close.
            return true;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }

         // After an exception has been reported, Verify returns false, so the dialog stays open
         // just as it does for a validation failure.
         return false;
      }

      /// <summary>
      /// Escape mirrors the Cancel button. F1 looks for the manual and opens it when the file
      /// exists.
      /// </summary>
      void SiteForm_KeyDown( object sender, KeyEventArgs e )
      {
         try
         {
            // KeyPreview is set in InitializeComponent, so these keys reach the form before the
            // focused control.
            if( e.KeyCode == Keys.Escape )
            {
               DialogResult = DialogResult.Cancel;
               Close();
            }

            if( e.KeyCode == Keys.F1 )
            {
               // Open user manual
               string manualFlename = Application.ProductName + " User Manual.pdf";

               // Spaces become underscores, so a product named "A B" looks for
               // "A_B_User_Manual.pdf" beside the executable.
               manualFlename = manualFlename.Replace(" ", "_");

               // The path is joined with a backslash to the folder of the running executable, so
               // the manual must sit in that same folder.
               string fullPath = Path.GetDirectoryName( Application.ExecutablePath ) + "\\" + manualFlename;

               // A missing manual is ignored without a message.
               if( File.Exists( fullPath ) == true )
               {
                  Process objProcess;
                  ProcessStartInfo objProsessStartInfo;

                  objProcess = new Process();
                  objProsessStartInfo = new ProcessStartInfo();
                  // The PDF path itself is started, so it opens in whatever program the system
                  // associates with .pdf files.
                  objProsessStartInfo.FileName = fullPath;
                  objProcess.StartInfo = objProsessStartInfo;
                  objProcess.Start();
               }
            }
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// This handler is wired to both the Enabled and Disabled buttons. The flag comes only from
      /// the sender's Text: exactly "Disabled" gives false and any other text gives true, so
      /// renaming a button changes the saved value.
      /// </summary>
      void DisableUserAuthenticationRadRadioButton_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            string radioText = ( sender as RadRadioButton ).Text;
            _userAuthenticationEnable = ( radioText == "Disabled" ) ? false : true;

            // Both checkboxes follow the flag. Each text box also needs its own checkbox checked,
            // so with authentication on and ID unchecked the ID box stays disabled.
            OperatorIDRadCheckBox.Enabled = _userAuthenticationEnable;
            OperatorIDRadTextBox.Enabled = ( _userAuthenticationEnable && OperatorIDRadCheckBox.Checked );

            OperatorTagRadCheckBox.Enabled = _userAuthenticationEnable;
            OperatorTagRadTextBox.Enabled = ( _userAuthenticationEnable && OperatorTagRadCheckBox.Checked );

            // The password labels and boxes have no checkbox of their own and follow the flag
            // alone.
            OperatorPasswordRadLabel.Enabled = _userAuthenticationEnable;
            OperatorPasswordConfirmRadLabel.Enabled = _userAuthenticationEnable;
            OperatorPasswordRadTextBox.Enabled = _userAuthenticationEnable;
            OperatorPasswordConfirmRadTextBox.Enabled = _userAuthenticationEnable;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// This handler is wired to both event commit buttons and decides by the sender's Text, the
      /// same way as the authentication handler.
      /// </summary>
      void EnableEventCommitSessionRadRadioButton_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            string radioText = ( sender as RadRadioButton ).Text;
            _eventCommitSession = ( radioText == "Disabled" ) ? false : true;

         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// Despite its name, this handler is wired to both alarm commit buttons and decides by the
      /// sender's Text.
      /// </summary>
      void DisableAlarmCommitSessionRadRadioButton_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            string radioText = ( sender as RadRadioButton ).Text;
            _alarmCommitSession = ( radioText == "Disabled" ) ? false : true;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// This reads the Enabled authentication button directly rather than
      /// _userAuthenticationEnable.
      /// </summary>
      void OperatorIDRadCheckBox_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            // For example, with authentication Enabled and the box checked, the ID text is
            // enabled, and unchecking either one disables it.
            OperatorIDRadTextBox.Enabled = ( EnableUserAuthenticationRadRadioButton.ToggleState == ToggleState.On ) && OperatorIDRadCheckBox.Checked;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      void OperatorTagRadCheckBox_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            // Applies the same rule as the ID handler to the tag box.
            OperatorTagRadTextBox.Enabled = ( EnableUserAuthenticationRadRadioButton.ToggleState == ToggleState.On ) && OperatorTagRadCheckBox.Checked;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      /// <summary>
      /// On selects 101 and off selects 102, the mirror of the CompactLogix handler, so whichever
      /// button raises the event the result agrees.
      /// </summary>
      void ModulePlatformMVI56ERadioButton_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            _modulePlatform = ModulePlatformMVI56ERadioButton.ToggleState == ToggleState.On ? (byte)101 : (byte)102;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      void ModulePlatformMVI69ERadioButton_ToggleStateChanged( object sender, StateChangedEventArgs args )
      {
         try
         {
            _modulePlatform = ModulePlatformMVI69ERadioButton.ToggleState == ToggleState.On ? (byte)102 : (byte)101;
         }
         catch( Exception ex )
         {
            MessageBox.Show( MethodBase.GetCurrentMethod().Name + " Exception: \n" + ex.Message, Application.ProductName );
         }
      }

      protected override void Dispose( bool disposing )
      {
         // components is disposed only when disposing is true. The base class then releases the
         // form's own resources.
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Creates every control, places it and attaches all event handlers, including Load and
      /// KeyDown. The baud, data bits, parity, stop bits and mode lists are filled here in a fixed
      /// order, and that order defines the indexes SiteForm_Load reads and Verify saves. Each
      /// BeginInit and SuspendLayout is matched by an EndInit and ResumeLayout at the end, so
      /// layout runs once after everything is set. The handlers attached here are live from then
      /// on, which is why the ToggleState assignments in SiteForm_Load raise them.
      /// </summary>
      void InitializeComponent()
      {
         RadListDataItem stopBitsOneItem = new RadListDataItem();
         RadListDataItem stopBitsOneAndHalfItem = new RadListDataItem();
         RadListDataItem stopBitsTwoItem = new RadListDataItem();
         RadListDataItem parityNoneItem = new RadListDataItem();
         RadListDataItem parityOddItem = new RadListDataItem();
         RadListDataItem parityEvenItem = new RadListDataItem();
         RadListDataItem dataBitsEightItem = new RadListDataItem();
         RadListDataItem dataBitsSevenItem = new RadListDataItem();
         RadListDataItem baud300Item = new RadListDataItem();
         RadListDataItem baud600Item = new RadListDataItem();
         RadListDataItem baud1200Item = new RadListDataItem();
         RadListDataItem baud2400Item = new RadListDataItem();
         RadListDataItem baud4800Item = new RadListDataItem();
         RadListDataItem baud9600Item = new RadListDataItem();
         RadListDataItem baud19200Item = new RadListDataItem();
         RadListDataItem modeRtuItem = new RadListDataItem();
         RadListDataItem modeAsciiItem = new RadListDataItem();
         ComponentResourceManager resources = new ComponentResourceManager( typeof( SiteForm ) );
         SiteRadPageView = new RadPageView();
         SettingsRadPageViewPage = new RadPageViewPage();
         SettingsRadGroupBox = new RadGroupBox();
         TransportRadGroupBox = new RadGroupBox();
         SerialRadPanel = new RadPanel();
         SerialPortRadDropDownList = new RadDropDownList();
         SerialPortRadLabel = new RadLabel();
         StopBitsRadDropDownList = new RadDropDownList();
         ParityRadDropDownList = new RadDropDownList();
         DataBitsRadDropDownList = new RadDropDownList();
         BaudRateRadDropDownList = new RadDropDownList();
         StopBitsRadLabel = new RadLabel();
         ParityRadLabel = new RadLabel();
         DataBitsRadLabel = new RadLabel();
         BaudRateRadLabel = new RadLabel();
         NetworkRadPanel = new RadPanel();
         ServerIPAddressRadMaskedEditBox = new RadMaskedEditBox();
         ServerPortRadTextBox = new RadTextBox();
         ServerPortRadLabel = new RadLabel();
         ServerAddressRadLabel = new RadLabel();
         TypeRadLabel = new RadLabel();
         SerialRadRadioButton = new RadRadioButton();
         TimeoutRadTextBox = new RadTextBox();
         NetworkRadRadioButton = new RadRadioButton();
         TimeoutRadLabel = new RadLabel();
         ProtocolRadGroupBox = new RadGroupBox();
         ModeRadDropDownList = new RadDropDownList();
         ModeRadLabel = new RadLabel();
         SlaveAddressRadTextBox = new RadTextBox();
         SlaveAddressRadLabel = new RadLabel();
         OptionsRadPageViewPage = new RadPageViewPage();
         OptionsRadGroupBox = new RadGroupBox();
         AlarmDownloadRadGroupBox = new RadGroupBox();
         EnableAlarmCommitSessionRadRadioButton = new RadRadioButton();
         DisableAlarmCommitSessionRadRadioButton = new RadRadioButton();
         AlarmActiveHostEnableRadLabel = new RadLabel();
         EventDownloadRadGroupBox = new RadGroupBox();
         EnableEventCommitSessionRadRadioButton = new RadRadioButton();
         DisableEventCommitSessionRadRadioButton = new RadRadioButton();
         EventActiveHostEnableRadLabel = new RadLabel();
         UserAuthenticationRadGroupBox = new RadGroupBox();
         OperatorTagRadCheckBox = new RadCheckBox();
         OperatorIDRadCheckBox = new RadCheckBox();
         OperatorIDRadTextBox = new RadTextBox();
         EnableUserAuthenticationRadRadioButton = new RadRadioButton();
         DisableUserAuthenticationRadRadioButton = new RadRadioButton();
         OperatorTagRadTextBox = new RadTextBox();
         OperatorPasswordConfirmRadTextBox = new RadTextBox();
         OperatorPasswordRadTextBox = new RadTextBox();
         OperatorPasswordConfirmRadLabel = new RadLabel();
         OperatorPasswordRadLabel = new RadLabel();
         UserAuthenticationEnableRadLabel = new RadLabel();
         ActionCancelRadButton = new RadButton();
         ActionOKRadButton = new RadButton();
         SiteTitleRadLabel = new RadLabel();
         ModulePlatformGroupBox = new RadGroupBox();
         ModulePlatformMVI69ERadioButton = new RadRadioButton();
         ModulePlatformMVI56ERadioButton = new RadRadioButton();
         ModulePlatformLabel = new RadLabel();
         ( (ISupportInitialize)SiteRadPageView ).BeginInit();
         SiteRadPageView.SuspendLayout();
         SettingsRadPageViewPage.SuspendLayout();
         ( (ISupportInitialize)SettingsRadGroupBox ).BeginInit();
         SettingsRadGroupBox.SuspendLayout();
         ( (ISupportInitialize)TransportRadGroupBox ).BeginInit();
         TransportRadGroupBox.SuspendLayout();
         ( (ISupportInitialize)SerialRadPanel ).BeginInit();
         SerialRadPanel.SuspendLayout();
         ( (ISupportInitialize)SerialPortRadDropDownList ).BeginInit();
         ( (ISupportInitialize)SerialPortRadLabel ).BeginInit();
         ( (ISupportInitialize)StopBitsRadDropDownList ).BeginInit();
         ( (ISupportInitialize)ParityRadDropDownList ).BeginInit();
         ( (ISupportInitialize)DataBitsRadDropDownList ).BeginInit();
         ( (ISupportInitialize)BaudRateRadDropDownList ).BeginInit();
         ( (ISupportInitialize)StopBitsRadLabel ).BeginInit();
         ( (ISupportInitialize)ParityRadLabel ).BeginInit();
         ( (ISupportInitialize)DataBitsRadLabel ).BeginInit();
         ( (ISupportInitialize)BaudRateRadLabel ).BeginInit();
         ( (ISupportInitialize)NetworkRadPanel ).BeginInit();
         NetworkRadPanel.SuspendLayout();
         ( (ISupportInitialize)ServerIPAddressRadMaskedEditBox ).BeginInit();
         ( (ISupportInitialize)ServerPortRadTextBox ).BeginInit();
         ( (ISupportInitialize)ServerPortRadLabel ).BeginInit();
         ( (ISupportInitialize)ServerAddressRadLabel ).BeginInit();
         ( (ISupportInitialize)TypeRadLabel ).BeginInit();
         ( (ISupportInitialize)SerialRadRadioButton ).BeginInit();
         ( (ISupportInitialize)TimeoutRadTextBox ).BeginInit();
         ( (ISupportInitialize)NetworkRadRadioButton ).BeginInit();
         ( (ISupportInitialize)TimeoutRadLabel ).BeginInit();
         ( (ISupportInitialize)ProtocolRadGroupBox ).BeginInit();
         ProtocolRadGroupBox.SuspendLayout();
         ( (ISupportInitialize)ModeRadDropDownList ).BeginInit();
         ( (ISupportInitialize)ModeRadLabel ).BeginInit();
         ( (ISupportInitialize)SlaveAddressRadTextBox ).BeginInit();
         ( (ISupportInitialize)SlaveAddressRadLabel ).BeginInit();
         OptionsRadPageViewPage.SuspendLayout();
         ( (ISupportInitialize)OptionsRadGroupBox ).BeginInit();
         OptionsRadGroupBox.SuspendLayout();
         ( (ISupportInitialize)AlarmDownloadRadGroupBox ).BeginInit();
         AlarmDownloadRadGroupBox.SuspendLayout();
         ( (ISupportInitialize)EnableAlarmCommitSessionRadRadioButton ).BeginInit();
         ( (ISupportInitialize)DisableAlarmCommitSessionRadRadioButton ).BeginInit();
         ( (ISupportInitialize)AlarmActiveHostEnableRadLabel ).BeginInit();
         ( (ISupportInitialize)EventDownloadRadGroupBox ).BeginInit();
         EventDownloadRadGroupBox.SuspendLayout();
         ( (ISupportInitialize)EnableEventCommitSessionRadRadioButton ).BeginInit();
         ( (ISupportInitialize)DisableEventCommitSessionRadRadioButton ).BeginInit();
         ( (ISupportInitialize)EventActiveHostEnableRadLabel ).BeginInit();
         ( (ISupportInitialize)UserAuthenticationRadGroupBox ).BeginInit();
         UserAuthenticationRadGroupBox.SuspendLayout();
         ( (ISupportInitialize)OperatorTagRadCheckBox ).BeginInit();
         ( (ISupportInitialize)OperatorIDRadCheckBox ).BeginInit();
         ( (ISupportInitialize)OperatorIDRadTextBox ).BeginInit();
         ( (ISupportInitialize)EnableUserAuthenticationRadRadioButton ).BeginInit();
         ( (ISupportInitialize)DisableUserAuthenticationRadRadioButton ).BeginInit();
         ( (ISupportInitialize)OperatorTagRadTextBox ).BeginInit();
         ( (ISupportInitialize)OperatorPasswordConfirmRadTextBox ).BeginInit();
         ( (ISupportInitialize)OperatorPasswordRadTextBox ).BeginInit();
         ( (ISupportInitialize)OperatorPasswordConfirmRadLabel ).BeginInit();
         ( (ISupportInitialize)OperatorPasswordRadLabel ).BeginInit();
         ( (ISupportInitialize)UserAuthenticationEnableRadLabel ).BeginInit();
         ( (ISupportInitialize)ActionCancelRadButton ).BeginInit();
         ( (ISupportInitialize)ActionOKRadButton ).BeginInit();
         ( (ISupportInitialize)SiteTitleRadLabel ).BeginInit();
         ( (ISupportInitialize)ModulePlatformGroupBox ).BeginInit();
         ModulePlatformGroupBox.SuspendLayout();
         ( (ISupportInitialize)ModulePlatformMVI69ERadioButton ).BeginInit();
         ( (ISupportInitialize)ModulePlatformMVI56ERadioButton ).BeginInit();
         ( (ISupportInitialize)ModulePlatformLabel ).BeginInit();
         ( (ISupportInitialize)this ).BeginInit();
         SuspendLayout();
         //
         // SiteRadPageView
         //
         SiteRadPageView.Controls.Add( SettingsRadPageViewPage );
         SiteRadPageView.Controls.Add( OptionsRadPageViewPage );
         SiteRadPageView.Location = new Point( -3, 48 );
         SiteRadPageView.Name = "SiteRadPageView";
         SiteRadPageView.SelectedPage = OptionsRadPageViewPage;
         SiteRadPageView.Size = new Size( 599, 510 );
         SiteRadPageView.TabIndex = 8;
         ( (RadPageViewStripElement)SiteRadPageView.GetChildAt( 0 ) ).StripButtons = (StripViewButtons)( -1 );
         //
         // SettingsRadPageViewPage
         //
         SettingsRadPageViewPage.Controls.Add( SettingsRadGroupBox );
         SettingsRadPageViewPage.ItemSize = new SizeF( 56F, 28F );
         SettingsRadPageViewPage.Location = new Point( 10, 37 );
         SettingsRadPageViewPage.Name = "SettingsRadPageViewPage";
         SettingsRadPageViewPage.Size = new Size( 578, 462 );
         SettingsRadPageViewPage.Text = "Settings";
         //
         // SettingsRadGroupBox
         //
         SettingsRadGroupBox.AccessibleRole = AccessibleRole.Grouping;
         SettingsRadGroupBox.Controls.Add( TransportRadGroupBox );
         SettingsRadGroupBox.Controls.Add( ProtocolRadGroupBox );
         SettingsRadGroupBox.HeaderText = "Communications Information";
         SettingsRadGroupBox.Location = new Point( 5, 3 );
         SettingsRadGroupBox.Name = "SettingsRadGroupBox";
         SettingsRadGroupBox.Size = new Size( 570, 452 );
         SettingsRadGroupBox.TabIndex = 0;
         SettingsRadGroupBox.Text = "Communications Information";
         //
         // TransportRadGroupBox
         //
         TransportRadGroupBox.AccessibleRole = AccessibleRole.Grouping;
         TransportRadGroupBox.Controls.Add( SerialRadPanel );
         TransportRadGroupBox.Controls.Add( NetworkRadPanel );
         TransportRadGroupBox.Controls.Add( TypeRadLabel );
         TransportRadGroupBox.Controls.Add( SerialRadRadioButton );
         TransportRadGroupBox.Controls.Add( TimeoutRadTextBox );
         TransportRadGroupBox.Controls.Add( NetworkRadRadioButton );
         TransportRadGroupBox.Controls.Add( TimeoutRadLabel );
         TransportRadGroupBox.HeaderText = "Transport Information";
         TransportRadGroupBox.Location = new Point( 21, 34 );
         TransportRadGroupBox.Name = "TransportRadGroupBox";
         TransportRadGroupBox.Size = new Size( 532, 295 );
         TransportRadGroupBox.TabIndex = 11;
         TransportRadGroupBox.Text = "Transport Information";
         //
         // SerialRadPanel
         //
         SerialRadPanel.Controls.Add( SerialPortRadDropDownList );
         SerialRadPanel.Controls.Add( SerialPortRadLabel );
         SerialRadPanel.Controls.Add( StopBitsRadDropDownList );
         SerialRadPanel.Controls.Add( ParityRadDropDownList );
         SerialRadPanel.Controls.Add( DataBitsRadDropDownList );
         SerialRadPanel.Controls.Add( BaudRateRadDropDownList );
         SerialRadPanel.Controls.Add( StopBitsRadLabel );
         SerialRadPanel.Controls.Add( ParityRadLabel );
         SerialRadPanel.Controls.Add( DataBitsRadLabel );
         SerialRadPanel.Controls.Add( BaudRateRadLabel );
         SerialRadPanel.ForeColor = Color.Black;
         SerialRadPanel.Location = new Point( 6, 67 );
         SerialRadPanel.Name = "SerialRadPanel";
         SerialRadPanel.Size = new Size( 521, 180 );
         SerialRadPanel.TabIndex = 18;
         //
         // SerialPortRadDropDownList
         //
         SerialPortRadDropDownList.Location = new Point( 266, 17 );
         SerialPortRadDropDownList.Name = "SerialPortRadDropDownList";
         SerialPortRadDropDownList.Size = new Size( 156, 20 );
         SerialPortRadDropDownList.TabIndex = 25;
         //
         // SerialPortRadLabel
         //
         SerialPortRadLabel.AutoSize = false;
         SerialPortRadLabel.Location = new Point( 16, 20 );
         SerialPortRadLabel.Name = "SerialPortRadLabel";
         SerialPortRadLabel.Size = new Size( 135, 22 );
         SerialPortRadLabel.TabIndex = 24;
         SerialPortRadLabel.Text = "Serial port:";
         SerialPortRadLabel.TextAlignment = ContentAlignment.MiddleRight;
         //
         // StopBitsRadDropDownList
         //
         stopBitsOneItem.Text = "1";
         stopBitsOneAndHalfItem.Text = "1.5";
         stopBitsTwoItem.Text = "2";
         StopBitsRadDropDownList.Items.Add( stopBitsOneItem );
         StopBitsRadDropDownList.Items.Add( stopBitsOneAndHalfItem );
         StopBitsRadDropDownList.Items.Add( stopBitsTwoItem );
         StopBitsRadDropDownList.Location = new Point( 266, 139 );
         StopBitsRadDropDownList.Name = "StopBitsRadDropDownList";
         StopBitsRadDropDownList.Size = new Size( 156, 20 );
         StopBitsRadDropDownList.TabIndex = 23;
         //
         // ParityRadDropDownList
         //
         parityNoneItem.Text = "None";
         parityOddItem.Text = "Odd";
         parityEvenItem.Text = "Even";
         ParityRadDropDownList.Items.Add( parityNoneItem );
         ParityRadDropDownList.Items.Add( parityOddItem );
         ParityRadDropDownList.Items.Add( parityEvenItem );
         ParityRadDropDownList.Location = new Point( 266, 109 );
         ParityRadDropDownList.Name = "ParityRadDropDownList";
         ParityRadDropDownList.Size = new Size( 156, 20 );
         ParityRadDropDownList.TabIndex = 22;
         //
         // DataBitsRadDropDownList
         //
         dataBitsEightItem.Text = "8";
         dataBitsSevenItem.Text = "7";
         DataBitsRadDropDownList.Items.Add( dataBitsEightItem );
         DataBitsRadDropDownList.Items.Add( dataBitsSevenItem );
         DataBitsRadDropDownList.Location = new Point( 266, 79 );
         DataBitsRadDropDownList.Name = "DataBitsRadDropDownList";
         DataBitsRadDropDownList.Size = new Size( 156, 20 );
         DataBitsRadDropDownList.TabIndex = 21;
         //
         // BaudRateRadDropDownList
         //
         baud300Item.Text = "300";
         baud600Item.Text = "600";
         baud1200Item.Text = "1200";
         baud2400Item.Text = "2400";
         baud4800Item.Text = "4800";
         baud9600Item.Text = "9600";
         baud19200Item.Text = "19200";
         BaudRateRadDropDownList.Items.Add( baud300Item );
         BaudRateRadDropDownList.Items.Add( baud600Item );
         BaudRateRadDropDownList.Items.Add( baud1200Item );
         BaudRateRadDropDownList.Items.Add( baud2400Item );
         BaudRateRadDropDownList.Items.Add( baud4800Item );
         BaudRateRadDropDownList.Items.Add( baud9600Item );
         BaudRateRadDropDownList.Items.Add( baud19200Item );
         BaudRateRadDropDownList.Location = new Point( 266, 49 );
         BaudRateRadDropDownList.Name = "BaudRateRadDropDownList";
         BaudRateRadDropDownList.Size = new Size( 156, 20 );
         BaudRateRadDropDownList.TabIndex = 20;
         //
         // StopBitsRadLabel
         //
         StopBitsRadLabel.AutoSize = false;
         StopBitsRadLabel.Location = new Point( 16, 139 );
         StopBitsRadLabel.Name = "StopBitsRadLabel";
         StopBitsRadLabel.Size = new Size( 135, 22 );
         StopBitsRadLabel.TabIndex = 18;
         StopBitsRadLabel.Text = "Stop bits:";
         StopBitsRadLabel.TextAlignment = ContentAlignment.MiddleRight;
         //
         // ParityRadLabel
         //
         ParityRadLabel.AutoSize = false;
         ParityRadLabel.Location = new Point( 16, 109 );
         ParityRadLabel.Name = "ParityRadLabel";
         ParityRadLabel.Size = new Size( 135, 22 );
         ParityRadLabel.TabIndex = 17;
         ParityRadLabel.Text = "Parity:";
         ParityRadLabel.TextAlignment = ContentAlignment.MiddleRight;
         //
         // DataBitsRadLabel
         //
         DataBitsRadLabel.AutoSize = false;
         DataBitsRadLabel.Location = new Point( 16, 78 );
         DataBitsRadLabel.Name = "DataBitsRadLabel";
         DataBitsRadLabel.Size = new Size( 135, 22 );
         DataBitsRadLabel.TabIndex = 16;
         DataBitsRadLabel.Text = "Data bits:";
         DataBitsRadLabel.TextAlignment = ContentAlignment.MiddleRight;
         //
         // BaudRateRadLabel
         //
         BaudRateRadLabel.AutoSize = false;
         BaudRateRadLabel.Location = new Point( 16, 49 );
         BaudRateRadLabel.Name = "BaudRateRadLabel";
         BaudRateRadLabel.Size = new Size( 135, 22 );
         BaudRateRadLabel.TabIndex = 14;
         BaudRateRadLabel.Text = "Bits per second:";
         BaudRateRadLabel.TextAlignment = ContentAlignment.MiddleRight;
         //
         // NetworkRadPanel
         //
         NetworkRadPanel.Controls.Add( ServerIPAddressRadMaskedEditBox );
         NetworkRadPanel.Controls.Add( ServerPortRadTextBox );
         NetworkRadPanel.Controls.Add( ServerPortRadLabel );
         NetworkRadPanel.Controls.Add( ServerAddressRadLabel );
         NetworkRadPanel.ForeColor = Color.Black;
         NetworkRadPanel.Location = new Point( 6, 67 );
         NetworkRadPanel.Name = "NetworkRadPanel";
         NetworkRadPanel.Size = new Size( 521, 180 );
         NetworkRadPanel.TabIndex = 17;
         //
         // ServerIPAddressRadMaskedEditBox
         //
         ServerIPAddressRadMaskedEditBox.Location = new Point( 266, 18 );
         ServerIPAddressRadMaskedEditBox.Name = "ServerIPAddressRadMaskedEditBox";
         ServerIPAddressRadMaskedEditBox.Size = new Size( 156, 20 );
         ServerIPAddressRadMaskedEditBox.TabIndex = 18;
         ServerIPAddressRadMaskedEditBox.TabStop = false;
         //
         // ServerPortRadTextBox
         //
         ServerPortRadTextBox.Location = new Point( 266, 59 );
         ServerPortRadTextBox.Name = "ServerPortRadTextBox";
         ServerPortRadTextBox.Size = new Size( 91, 20 );
         ServerPortRadTextBox.TabIndex = 17;
         ServerPortRadTextBox.Text = "502";
         //
         // ServerPortRadLabel
         //
         ServerPortRadLabel.Location = new Point( 16, 59 );
         ServerPortRadLabel.Name = "ServerPortRadLabel";
         ServerPortRadLabel.Size = new Size( 105, 18 );
         ServerPortRadLabel.TabIndex = 16;
         ServerPortRadLabel.Text = "Server Port Number";
         //
         // ServerAddressRadLabel
         //
         ServerAddressRadLabel.Location = new Point( 16, 18 );
         ServerAddressRadLabel.Name = "ServerAddressRadLabel";
         ServerAddressRadLabel.Size = new Size( 93, 18 );
         ServerAddressRadLabel.TabIndex = 14;
         ServerAddressRadLabel.Text = "Server IP Address";
         //
         // TypeRadLabel
         //
         TypeRadLabel.Location = new Point( 22, 32 );
         TypeRadLabel.Name = "TypeRadLabel";
         TypeRadLabel.Size = new Size( 30, 18 );
         TypeRadLabel.TabIndex = 16;
         TypeRadLabel.Text = "Type";
         //
         // SerialRadRadioButton
         //
         SerialRadRadioButton.Location = new Point( 365, 32 );
         SerialRadRadioButton.Name = "SerialRadRadioButton";
         SerialRadRadioButton.Size = new Size( 47, 18 );
         SerialRadRadioButton.TabIndex = 15;
         SerialRadRadioButton.Text = "Serial";
         SerialRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( SerialRadRadioButton_ToggleStateChanged );
         //
         // TimeoutRadTextBox
         //
         TimeoutRadTextBox.Location = new Point( 266, 259 );
         TimeoutRadTextBox.Name = "TimeoutRadTextBox";
         TimeoutRadTextBox.Size = new Size( 91, 20 );
         TimeoutRadTextBox.TabIndex = 9;
         TimeoutRadTextBox.Text = "5000";
         //
         // NetworkRadRadioButton
         //
         NetworkRadRadioButton.Location = new Point( 272, 32 );
         NetworkRadRadioButton.Name = "NetworkRadRadioButton";
         NetworkRadRadioButton.Size = new Size( 53, 18 );
         NetworkRadRadioButton.TabIndex = 14;
         NetworkRadRadioButton.Text = "TCP/IP";
         NetworkRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( NetworkRadRadioButton_ToggleStateChanged );
         //
         // TimeoutRadLabel
         //
         TimeoutRadLabel.Location = new Point( 22, 259 );
         TimeoutRadLabel.Name = "TimeoutRadLabel";
         TimeoutRadLabel.Size = new Size( 72, 18 );
         TimeoutRadLabel.TabIndex = 8;
         TimeoutRadLabel.Text = "Timeout (ms)";
         //
         // ProtocolRadGroupBox
         //
         ProtocolRadGroupBox.AccessibleRole = AccessibleRole.Grouping;
         ProtocolRadGroupBox.Controls.Add( ModeRadDropDownList );
         ProtocolRadGroupBox.Controls.Add( ModeRadLabel );
         ProtocolRadGroupBox.Controls.Add( SlaveAddressRadTextBox );
         ProtocolRadGroupBox.Controls.Add( SlaveAddressRadLabel );
         ProtocolRadGroupBox.HeaderText = "Protocol Information";
         ProtocolRadGroupBox.Location = new Point( 21, 335 );
         ProtocolRadGroupBox.Name = "ProtocolRadGroupBox";
         ProtocolRadGroupBox.Size = new Size( 532, 106 );
         ProtocolRadGroupBox.TabIndex = 10;
         ProtocolRadGroupBox.Text = "Protocol Information";
         //
         // ModeRadDropDownList
         //
         modeRtuItem.Text = "RTU";
         modeAsciiItem.Text = "ASCII";
         ModeRadDropDownList.Items.Add( modeRtuItem );
         ModeRadDropDownList.Items.Add( modeAsciiItem );
         ModeRadDropDownList.Location = new Point( 266, 67 );
         ModeRadDropDownList.Name = "ModeRadDropDownList";
         ModeRadDropDownList.Size = new Size( 156, 20 );
         ModeRadDropDownList.TabIndex = 24;
         //
         // ModeRadLabel
         //
         ModeRadLabel.Location = new Point( 22, 67 );
         ModeRadLabel.Name = "ModeRadLabel";
         ModeRadLabel.Size = new Size( 80, 18 );
         ModeRadLabel.TabIndex = 14;
         ModeRadLabel.Text = "Modbus Mode";
         //
         // SlaveAddressRadTextBox
         //
         SlaveAddressRadTextBox.Location = new Point( 266, 28 );
         SlaveAddressRadTextBox.Name = "SlaveAddressRadTextBox";
         SlaveAddressRadTextBox.Size = new Size( 91, 20 );
         SlaveAddressRadTextBox.TabIndex = 13;
         SlaveAddressRadTextBox.Text = "244";
         //
         // SlaveAddressRadLabel
         //
         SlaveAddressRadLabel.Location = new Point( 22, 28 );
         SlaveAddressRadLabel.Name = "SlaveAddressRadLabel";
         SlaveAddressRadLabel.Size = new Size( 120, 18 );
         SlaveAddressRadLabel.TabIndex = 12;
         SlaveAddressRadLabel.Text = "Modbus Slave Address";
         //
         // OptionsRadPageViewPage
         //
         OptionsRadPageViewPage.Controls.Add( OptionsRadGroupBox );
         OptionsRadPageViewPage.ItemSize = new SizeF( 56F, 28F );
         OptionsRadPageViewPage.Location = new Point( 10, 37 );
         OptionsRadPageViewPage.Name = "OptionsRadPageViewPage";
         OptionsRadPageViewPage.Size = new Size( 578, 462 );
         OptionsRadPageViewPage.Text = "Options";
         //
         // OptionsRadGroupBox
         //
         OptionsRadGroupBox.AccessibleRole = AccessibleRole.Grouping;
         OptionsRadGroupBox.Controls.Add( ModulePlatformGroupBox );
         OptionsRadGroupBox.Controls.Add( AlarmDownloadRadGroupBox );
         OptionsRadGroupBox.Controls.Add( EventDownloadRadGroupBox );
         OptionsRadGroupBox.Controls.Add( UserAuthenticationRadGroupBox );
         OptionsRadGroupBox.HeaderText = "Option Information";
         OptionsRadGroupBox.Location = new Point( 4, 4 );
         OptionsRadGroupBox.Name = "OptionsRadGroupBox";
         OptionsRadGroupBox.Size = new Size( 569, 451 );
         OptionsRadGroupBox.TabIndex = 0;
         OptionsRadGroupBox.Text = "Option Information";
         //
         // AlarmDownloadRadGroupBox
         //
         AlarmDownloadRadGroupBox.AccessibleRole = AccessibleRole.Grouping;
         AlarmDownloadRadGroupBox.Controls.Add( EnableAlarmCommitSessionRadRadioButton );
         AlarmDownloadRadGroupBox.Controls.Add( DisableAlarmCommitSessionRadRadioButton );
         AlarmDownloadRadGroupBox.Controls.Add( AlarmActiveHostEnableRadLabel );
         AlarmDownloadRadGroupBox.HeaderText = "Alarm Download Information";
         AlarmDownloadRadGroupBox.Location = new Point( 19, 371 );
         AlarmDownloadRadGroupBox.Name = "AlarmDownloadRadGroupBox";
         AlarmDownloadRadGroupBox.Size = new Size( 532, 70 );
         AlarmDownloadRadGroupBox.TabIndex = 13;
         AlarmDownloadRadGroupBox.Text = "Alarm Download Information";
         //
         // EnableAlarmCommitSessionRadRadioButton
         //
         EnableAlarmCommitSessionRadRadioButton.Location = new Point( 362, 36 );
         EnableAlarmCommitSessionRadRadioButton.Name = "EnableAlarmCommitSessionRadRadioButton";
         EnableAlarmCommitSessionRadRadioButton.Size = new Size( 60, 18 );
         EnableAlarmCommitSessionRadRadioButton.TabIndex = 22;
         EnableAlarmCommitSessionRadRadioButton.Text = "Enabled";
         EnableAlarmCommitSessionRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( DisableAlarmCommitSessionRadRadioButton_ToggleStateChanged );
         //
         // DisableAlarmCommitSessionRadRadioButton
         //
         DisableAlarmCommitSessionRadRadioButton.Location = new Point( 262, 35 );
         DisableAlarmCommitSessionRadRadioButton.Name = "DisableAlarmCommitSessionRadRadioButton";
         DisableAlarmCommitSessionRadRadioButton.Size = new Size( 63, 18 );
         DisableAlarmCommitSessionRadRadioButton.TabIndex = 21;
         DisableAlarmCommitSessionRadRadioButton.Text = "Disabled";
         DisableAlarmCommitSessionRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( DisableAlarmCommitSessionRadRadioButton_ToggleStateChanged );
         //
         // AlarmActiveHostEnableRadLabel
         //
         AlarmActiveHostEnableRadLabel.Location = new Point( 22, 36 );
         AlarmActiveHostEnableRadLabel.Name = "AlarmActiveHostEnableRadLabel";
         AlarmActiveHostEnableRadLabel.Size = new Size( 119, 18 );
         AlarmActiveHostEnableRadLabel.TabIndex = 20;
         AlarmActiveHostEnableRadLabel.Text = "Alarm Commit Session";
         //
         // EventDownloadRadGroupBox
         //
         EventDownloadRadGroupBox.AccessibleRole = AccessibleRole.Grouping;
         EventDownloadRadGroupBox.Controls.Add( EnableEventCommitSessionRadRadioButton );
         EventDownloadRadGroupBox.Controls.Add( DisableEventCommitSessionRadRadioButton );
         EventDownloadRadGroupBox.Controls.Add( EventActiveHostEnableRadLabel );
         EventDownloadRadGroupBox.HeaderText = "Event Download Information";
         EventDownloadRadGroupBox.Location = new Point( 19, 296 );
         EventDownloadRadGroupBox.Name = "EventDownloadRadGroupBox";
         EventDownloadRadGroupBox.Size = new Size( 532, 70 );
         EventDownloadRadGroupBox.TabIndex = 12;
         EventDownloadRadGroupBox.Text = "Event Download Information";
         //
         // EnableEventCommitSessionRadRadioButton
         //
         EnableEventCommitSessionRadRadioButton.Location = new Point( 363, 27 );
         EnableEventCommitSessionRadRadioButton.Name = "EnableEventCommitSessionRadRadioButton";
         EnableEventCommitSessionRadRadioButton.Size = new Size( 60, 18 );
         EnableEventCommitSessionRadRadioButton.TabIndex = 17;
         EnableEventCommitSessionRadRadioButton.Text = "Enabled";
         EnableEventCommitSessionRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( EnableEventCommitSessionRadRadioButton_ToggleStateChanged );
         //
         // DisableEventCommitSessionRadRadioButton
         //
         DisableEventCommitSessionRadRadioButton.Location = new Point( 263, 27 );
         DisableEventCommitSessionRadRadioButton.Name = "DisableEventCommitSessionRadRadioButton";
         DisableEventCommitSessionRadRadioButton.Size = new Size( 63, 18 );
         DisableEventCommitSessionRadRadioButton.TabIndex = 16;
         DisableEventCommitSessionRadRadioButton.Text = "Disabled";
         DisableEventCommitSessionRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( EnableEventCommitSessionRadRadioButton_ToggleStateChanged );
         //
         // EventActiveHostEnableRadLabel
         //
         EventActiveHostEnableRadLabel.Location = new Point( 22, 28 );
         EventActiveHostEnableRadLabel.Name = "EventActiveHostEnableRadLabel";
         EventActiveHostEnableRadLabel.Size = new Size( 117, 18 );
         EventActiveHostEnableRadLabel.TabIndex = 12;
         EventActiveHostEnableRadLabel.Text = "Event Commit Session";
         //
         // UserAuthenticationRadGroupBox
         //
         UserAuthenticationRadGroupBox.AccessibleRole = AccessibleRole.Grouping;
         UserAuthenticationRadGroupBox.Controls.Add( OperatorTagRadCheckBox );
         UserAuthenticationRadGroupBox.Controls.Add( OperatorIDRadCheckBox );
         UserAuthenticationRadGroupBox.Controls.Add( OperatorIDRadTextBox );
         UserAuthenticationRadGroupBox.Controls.Add( EnableUserAuthenticationRadRadioButton );
         UserAuthenticationRadGroupBox.Controls.Add( DisableUserAuthenticationRadRadioButton );
         UserAuthenticationRadGroupBox.Controls.Add( OperatorTagRadTextBox );
         UserAuthenticationRadGroupBox.Controls.Add( OperatorPasswordConfirmRadTextBox );
         UserAuthenticationRadGroupBox.Controls.Add( OperatorPasswordRadTextBox );
         UserAuthenticationRadGroupBox.Controls.Add( OperatorPasswordConfirmRadLabel );
         UserAuthenticationRadGroupBox.Controls.Add( OperatorPasswordRadLabel );
         UserAuthenticationRadGroupBox.Controls.Add( UserAuthenticationEnableRadLabel );
         UserAuthenticationRadGroupBox.HeaderText = "Security Information";
         UserAuthenticationRadGroupBox.Location = new Point( 19, 100 );
         UserAuthenticationRadGroupBox.Name = "UserAuthenticationRadGroupBox";
         UserAuthenticationRadGroupBox.Size = new Size( 532, 190 );
         UserAuthenticationRadGroupBox.TabIndex = 11;
         UserAuthenticationRadGroupBox.Text = "Security Information";
         //
         // OperatorTagRadCheckBox
         //
         OperatorTagRadCheckBox.Location = new Point( 64, 93 );
         OperatorTagRadCheckBox.Name = "OperatorTagRadCheckBox";
         OperatorTagRadCheckBox.Size = new Size( 87, 18 );
         OperatorTagRadCheckBox.TabIndex = 26;
         OperatorTagRadCheckBox.Text = "Operator Tag";
         OperatorTagRadCheckBox.ToggleStateChanged += new StateChangedEventHandler( OperatorTagRadCheckBox_ToggleStateChanged );
         //
         // OperatorIDRadCheckBox
         //
         OperatorIDRadCheckBox.Location = new Point( 64, 65 );
         OperatorIDRadCheckBox.Name = "OperatorIDRadCheckBox";
         OperatorIDRadCheckBox.Size = new Size( 79, 18 );
         OperatorIDRadCheckBox.TabIndex = 25;
         OperatorIDRadCheckBox.Text = "Operator ID";
         OperatorIDRadCheckBox.ToggleStateChanged += new StateChangedEventHandler( OperatorIDRadCheckBox_ToggleStateChanged );
         //
         // OperatorIDRadTextBox
         //
         OperatorIDRadTextBox.Location = new Point( 262, 65 );
         OperatorIDRadTextBox.Name = "OperatorIDRadTextBox";
         OperatorIDRadTextBox.Size = new Size( 220, 20 );
         OperatorIDRadTextBox.TabIndex = 23;
         //
         // EnableUserAuthenticationRadRadioButton
         //
         EnableUserAuthenticationRadRadioButton.Location = new Point( 363, 28 );
         EnableUserAuthenticationRadRadioButton.Name = "EnableUserAuthenticationRadRadioButton";
         EnableUserAuthenticationRadRadioButton.Size = new Size( 60, 18 );
         EnableUserAuthenticationRadRadioButton.TabIndex = 21;
         EnableUserAuthenticationRadRadioButton.Text = "Enabled";
         EnableUserAuthenticationRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( DisableUserAuthenticationRadRadioButton_ToggleStateChanged );
         //
         // DisableUserAuthenticationRadRadioButton
         //
         DisableUserAuthenticationRadRadioButton.Location = new Point( 262, 28 );
         DisableUserAuthenticationRadRadioButton.Name = "DisableUserAuthenticationRadRadioButton";
         DisableUserAuthenticationRadRadioButton.Size = new Size( 63, 18 );
         DisableUserAuthenticationRadRadioButton.TabIndex = 20;
         DisableUserAuthenticationRadRadioButton.Text = "Disabled";
         DisableUserAuthenticationRadRadioButton.ToggleStateChanged += new StateChangedEventHandler( DisableUserAuthenticationRadRadioButton_ToggleStateChanged );
         //
         // OperatorTagRadTextBox
         //
         OperatorTagRadTextBox.Location = new Point( 262, 93 );
         OperatorTagRadTextBox.Name = "OperatorTagRadTextBox";
         OperatorTagRadTextBox.Size = new Size( 220, 20 );
         OperatorTagRadTextBox.TabIndex = 19;
         //
         // OperatorPasswordConfirmRadTextBox
         //
         OperatorPasswordConfirmRadTextBox.Location = new Point( 262, 147 );
         OperatorPasswordConfirmRadTextBox.Name = "OperatorPasswordConfirmRadTextBox";
         OperatorPasswordConfirmRadTextBox.PasswordChar = '●';
         OperatorPasswordConfirmRadTextBox.Size = new Size( 220, 20 );
         OperatorPasswordConfirmRadTextBox.TabIndex = 17;
         OperatorPasswordConfirmRadTextBox.UseSystemPasswordChar = true;
         //
         // OperatorPasswordRadTextBox
         //
         OperatorPasswordRadTextBox.Location = new Point( 262, 120 );
         OperatorPasswordRadTextBox.Name = "OperatorPasswordRadTextBox";
         OperatorPasswordRadTextBox.PasswordChar = '●';
         OperatorPasswordRadTextBox.Size = new Size( 220, 20 );
         OperatorPasswordRadTextBox.TabIndex = 16;
         OperatorPasswordRadTextBox.UseSystemPasswordChar = true;
         //
         // OperatorPasswordConfirmRadLabel
         //
         OperatorPasswordConfirmRadLabel.Location = new Point( 64, 148 );
         OperatorPasswordConfirmRadLabel.Name = "OperatorPasswordConfirmRadLabel";
         OperatorPasswordConfirmRadLabel.Size = new Size( 96, 18 );
         OperatorPasswordConfirmRadLabel.TabIndex = 15;
         OperatorPasswordConfirmRadLabel.Text = "Confirm Password";
         //
         // OperatorPasswordRadLabel
         //
         OperatorPasswordRadLabel.Location = new Point( 64, 121 );
         OperatorPasswordRadLabel.Name = "OperatorPasswordRadLabel";
         OperatorPasswordRadLabel.Size = new Size( 53, 18 );
         OperatorPasswordRadLabel.TabIndex = 14;
         OperatorPasswordRadLabel.Text = "Password";
         //
         // UserAuthenticationEnableRadLabel
         //
         UserAuthenticationEnableRadLabel.Location = new Point( 22, 28 );
         UserAuthenticationEnableRadLabel.Name = "UserAuthenticationEnableRadLabel";
         UserAuthenticationEnableRadLabel.Size = new Size( 164, 18 );
         UserAuthenticationEnableRadLabel.TabIndex = 12;
         UserAuthenticationEnableRadLabel.Text = "Enable Operator Authentication";
         //
         // ActionCancelRadButton
         //
         ActionCancelRadButton.Location = new Point( 310, 564 );
         ActionCancelRadButton.Name = "ActionCancelRadButton";
         ActionCancelRadButton.Size = new Size( 137, 30 );
         ActionCancelRadButton.TabIndex = 7;
         ActionCancelRadButton.Text = "&Cancel";
         ActionCancelRadButton.Click += new EventHandler( SiteCancelRadButton_Click );
         //
         // ActionOKRadButton
         //
         ActionOKRadButton.Location = new Point( 453, 564 );
         ActionOKRadButton.Name = "ActionOKRadButton";
         ActionOKRadButton.Size = new Size( 137, 30 );
         ActionOKRadButton.TabIndex = 6;
         ActionOKRadButton.Text = "&OK";
         ActionOKRadButton.Click += new EventHandler( SiteOKRadButton_Click );
         //
         // SiteTitleRadLabel
         //
         SiteTitleRadLabel.Image = DraroZo.Properties.Resources.Site_32x32_E;
         SiteTitleRadLabel.Location = new Point( 7, 11 );
         SiteTitleRadLabel.Name = "SiteTitleRadLabel";
         SiteTitleRadLabel.Size = new Size( 129, 34 );
         SiteTitleRadLabel.TabIndex = 9;
         SiteTitleRadLabel.Text = "Site Configuration";
         SiteTitleRadLabel.TextImageRelation = TextImageRelation.ImageBeforeText;
         //
         // ModulePlatformGroupBox
         //
         ModulePlatformGroupBox.AccessibleRole = AccessibleRole.Grouping;
         ModulePlatformGroupBox.Controls.Add( ModulePlatformMVI69ERadioButton );
         ModulePlatformGroupBox.Controls.Add( ModulePlatformMVI56ERadioButton );
         ModulePlatformGroupBox.Controls.Add( ModulePlatformLabel );
         ModulePlatformGroupBox.HeaderText = "Module Platform Information";
         ModulePlatformGroupBox.Location = new Point( 19, 23 );
         ModulePlatformGroupBox.Name = "ModulePlatformGroupBox";
         ModulePlatformGroupBox.Size = new Size( 532, 70 );
         ModulePlatformGroupBox.TabIndex = 14;
         ModulePlatformGroupBox.Text = "Module Platform Information";
         //
         // ModulePlatformMVI69ERadioButton
         //
         ModulePlatformMVI69ERadioButton.Location = new Point( 362, 36 );
         ModulePlatformMVI69ERadioButton.Name = "ModulePlatformMVI69ERadioButton";
         ModulePlatformMVI69ERadioButton.Size = new Size( 92, 18 );
         ModulePlatformMVI69ERadioButton.TabIndex = 22;
         ModulePlatformMVI69ERadioButton.Text = "CompactLogix";
         ModulePlatformMVI69ERadioButton.ToggleStateChanged += new StateChangedEventHandler( ModulePlatformMVI69ERadioButton_ToggleStateChanged );
         //
         // ModulePlatformMVI56ERadioButton
         //
         ModulePlatformMVI56ERadioButton.Location = new Point( 262, 35 );
         ModulePlatformMVI56ERadioButton.Name = "ModulePlatformMVI56ERadioButton";
         ModulePlatformMVI56ERadioButton.Size = new Size( 84, 18 );
         ModulePlatformMVI56ERadioButton.TabIndex = 21;
         ModulePlatformMVI56ERadioButton.Text = "ControlLogix";
         ModulePlatformMVI56ERadioButton.ToggleStateChanged += new StateChangedEventHandler( ModulePlatformMVI56ERadioButton_ToggleStateChanged );
         //
         // ModulePlatformLabel
         //
         ModulePlatformLabel.Location = new Point( 22, 36 );
         ModulePlatformLabel.Name = "ModulePlatformLabel";
         ModulePlatformLabel.Size = new Size( 91, 18 );
         ModulePlatformLabel.TabIndex = 20;
         ModulePlatformLabel.Text = "Module platform";
         //
         // SiteForm
         //
         AutoScaleMode = AutoScaleMode.None;
         AutoSizeMode = AutoSizeMode.GrowAndShrink;
         ClientSize = new Size( 592, 603 );
         ControlBox = false;
         Controls.Add( SiteTitleRadLabel );
         Controls.Add( SiteRadPageView );
         Controls.Add( ActionCancelRadButton );
         Controls.Add( ActionOKRadButton );
         FormBorderStyle = FormBorderStyle.Fixed3D;
         Icon = (Icon)resources.GetObject( "$this.Icon" );
         KeyPreview = true;
         Name = "SiteForm";
         RootElement.ApplyShapeToControl = true;
         Text = "Site Configuration";
         ThemeName = "ControlDefault";
         Load += new EventHandler( SiteForm_Load );
         KeyDown += new KeyEventHandler( SiteForm_KeyDown );
         ( (ISupportInitialize)SiteRadPageView ).EndInit();
         SiteRadPageView.ResumeLayout( false );
         SettingsRadPageViewPage.ResumeLayout( false );
         ( (ISupportInitialize)SettingsRadGroupBox ).EndInit();
         SettingsRadGroupBox.ResumeLayout( false );
         ( (ISupportInitialize)TransportRadGroupBox ).EndInit();
         TransportRadGroupBox.ResumeLayout( false );
         TransportRadGroupBox.PerformLayout();
         ( (ISupportInitialize)SerialRadPanel ).EndInit();
         SerialRadPanel.ResumeLayout( false );
         SerialRadPanel.PerformLayout();
         ( (ISupportInitialize)SerialPortRadDropDownList ).EndInit();
         ( (ISupportInitialize)SerialPortRadLabel ).EndInit();
         ( (ISupportInitialize)StopBitsRadDropDownList ).EndInit();
         ( (ISupportInitialize)ParityRadDropDownList ).EndInit();
         ( (ISupportInitialize)DataBitsRadDropDownList ).EndInit();
         ( (ISupportInitialize)BaudRateRadDropDownList ).EndInit();
         ( (ISupportInitialize)StopBitsRadLabel ).EndInit();
         ( (ISupportInitialize)ParityRadLabel ).EndInit();
         ( (ISupportInitialize)DataBitsRadLabel ).EndInit();
         ( (ISupportInitialize)BaudRateRadLabel ).EndInit();
         ( (ISupportInitialize)NetworkRadPanel ).EndInit();
         NetworkRadPanel.ResumeLayout( false );
         NetworkRadPanel.PerformLayout();
         ( (ISupportInitialize)ServerIPAddressRadMaskedEditBox ).EndInit();
         ( (ISupportInitialize)ServerPortRadTextBox ).EndInit();
         ( (ISupportInitialize)ServerPortRadLabel ).EndInit();
         ( (ISupportInitialize)ServerAddressRadLabel ).EndInit();
         ( (ISupportInitialize)TypeRadLabel ).EndInit();
         ( (ISupportInitialize)SerialRadRadioButton ).EndInit();
         ( (ISupportInitialize)TimeoutRadTextBox ).EndInit();
         ( (ISupportInitialize)NetworkRadRadioButton ).EndInit();
         ( (ISupportInitialize)TimeoutRadLabel ).EndInit();
         ( (ISupportInitialize)ProtocolRadGroupBox ).EndInit();
         ProtocolRadGroupBox.ResumeLayout( false );
         ProtocolRadGroupBox.PerformLayout();
         ( (ISupportInitialize)ModeRadDropDownList ).EndInit();
         ( (ISupportInitialize)ModeRadLabel ).EndInit();
         ( (ISupportInitialize)SlaveAddressRadTextBox ).EndInit();
         ( (ISupportInitialize)SlaveAddressRadLabel ).EndInit();
         OptionsRadPageViewPage.ResumeLayout( false );
         ( (ISupportInitialize)OptionsRadGroupBox ).EndInit();
         OptionsRadGroupBox.ResumeLayout( false );
         ( (ISupportInitialize)AlarmDownloadRadGroupBox ).EndInit();
         AlarmDownloadRadGroupBox.ResumeLayout( false );
         AlarmDownloadRadGroupBox.PerformLayout();
         ( (ISupportInitialize)EnableAlarmCommitSessionRadRadioButton ).EndInit();
         ( (ISupportInitialize)DisableAlarmCommitSessionRadRadioButton ).EndInit();
         ( (ISupportInitialize)AlarmActiveHostEnableRadLabel ).EndInit();
         ( (ISupportInitialize)EventDownloadRadGroupBox ).EndInit();
         EventDownloadRadGroupBox.ResumeLayout( false );
         EventDownloadRadGroupBox.PerformLayout();
         ( (ISupportInitialize)EnableEventCommitSessionRadRadioButton ).EndInit();
         ( (ISupportInitialize)DisableEventCommitSessionRadRadioButton ).EndInit();
         ( (ISupportInitialize)EventActiveHostEnableRadLabel ).EndInit();
         ( (ISupportInitialize)UserAuthenticationRadGroupBox ).EndInit();
         UserAuthenticationRadGroupBox.ResumeLayout( false );
         UserAuthenticationRadGroupBox.PerformLayout();
         ( (ISupportInitialize)OperatorTagRadCheckBox ).EndInit();
         ( (ISupportInitialize)OperatorIDRadCheckBox ).EndInit();
         ( (ISupportInitialize)OperatorIDRadTextBox ).EndInit();
         ( (ISupportInitialize)EnableUserAuthenticationRadRadioButton ).EndInit();
         ( (ISupportInitialize)DisableUserAuthenticationRadRadioButton ).EndInit();
         ( (ISupportInitialize)OperatorTagRadTextBox ).EndInit();
         ( (ISupportInitialize)OperatorPasswordConfirmRadTextBox ).EndInit();
         ( (ISupportInitialize)OperatorPasswordRadTextBox ).EndInit();
         ( (ISupportInitialize)OperatorPasswordConfirmRadLabel ).EndInit();
         ( (ISupportInitialize)OperatorPasswordRadLabel ).EndInit();
         ( (ISupportInitialize)UserAuthenticationEnableRadLabel ).EndInit();
         ( (ISupportInitialize)ActionCancelRadButton ).EndInit();
         ( (ISupportInitialize)ActionOKRadButton ).EndInit();
         ( (ISupportInitialize)SiteTitleRadLabel ).EndInit();
         ( (ISupportInitialize)ModulePlatformGroupBox ).EndInit();
         ModulePlatformGroupBox.ResumeLayout( false );
         ModulePlatformGroupBox.PerformLayout();
         ( (ISupportInitialize)ModulePlatformMVI69ERadioButton ).EndInit();
         ( (ISupportInitialize)ModulePlatformMVI56ERadioButton ).EndInit();
         ( (ISupportInitialize)ModulePlatformLabel ).EndInit();
         ( (ISupportInitialize)this ).EndInit();
         ResumeLayout( false );
         PerformLayout();
      }
   }
}
