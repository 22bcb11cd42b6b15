/*
 * Runs one download from a Modbus module and shows its progress in a window. The constructor reads
 * the XML configuration, applies the arguments and loads the dictionary. The toolbar handlers edit
 * the site, meter and export parts of the configuration and save them, but only while no run is
 * active. Start launches a background worker: it connects, then runs a fixed chain of stages, and
 * each Report reaches ShowState on the UI thread through ProgressChanged. The stages share
 * _server, _slaveAddress, _site and _meters, so DownloadConfiguration must run first: it sets the
 * version and swap flags and fills the meter list that later stages read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using BELROTIA;
using OBRITO;
using DraroZo.Properties;

namespace DraroZo
{
    /// <summary>
    /// The main window. It loads the configuration and the dictionary kept beside the program,
    /// applies the command-line arguments, opens the Site, Meters and Action dialogs, and runs the
    /// stages of eStates on a background worker: connect, security, download, export. With
    /// Execute.Run=true the run starts by itself and the program exits when it ends, with status 0
    /// on success, the failed stage's error state (22, 32 ...) or 1 for a connection error, and 2
    /// when an argument is rejected (nothing is read then).
    /// </summary>
    public class MainForm : RadForm
    {
        #region Member Variables

        /// <summary>
        /// Logs are read as a count register followed by the records: events, alarms and operators
        /// in holding registers at Icfg's download window locations, hourly archives in input
        /// registers at (meter - 1) * kArchiveMofs, daily ones kArchiveDaily further on.
        /// </summary>
        private const int kArchiveMofs = 4000;
        /// <summary>
        /// Worked example: for meter 3 the hourly log's count register is input register 8000 and
        /// the daily log's is 10000, with the records starting one register after each.
        /// </summary>
        private const int kArchiveDaily = 2000;

        /// <summary>
        /// Takes the program's path with the extension changed, so Prog.exe reads and writes
        /// Prog.xml in the same folder; every dialog that returns OK rewrites it.
        /// </summary>
        private readonly string _configurationFile = Path.ChangeExtension(Application.ExecutablePath, ".xml");
        /// <summary>
        /// Read only when the file is present; otherwise the dictionary keeps whatever its
        /// constructor gives.
        /// </summary>
        private readonly string _dictionaryFile = Path.Combine(Application.StartupPath, "Dictionary.csv");

        /// <summary>
        /// Also read by the worker thread during a run; the dialogs that replace its parts refuse
        /// to open while the worker is busy, so it does not change mid-run.
        /// </summary>
        private Configuration _configuration;
        /// <summary>
        /// Holds the dictionary and site configuration, and during a run the version and swap flags
        /// that the record constructors and parsers read.
        /// </summary>
        private readonly Site _site = new Site();
        /// <summary>
        /// One-based numbers of the meters whose Mcfg enables them; cleared and refilled by each
        /// DownloadConfiguration, so history and export see only the meters of the current run.
        /// </summary>
        private readonly List<byte> _meters = new List<byte>();
        /// <summary>
        /// True only when arguments beyond the program name were given and the parser returned
        /// false.
        /// </summary>
        private bool _argumentsRejected;

        /// <summary>
        /// Created fresh at the start of each run and closed in that run's finally block.
        /// </summary>
        private ModbusServer _server;
        /// <summary>
        /// Set by Connect; every read and write of the run addresses this slave.
        /// </summary>
        private short _slaveAddress;
        /// <summary>
        /// Supports progress reports and cancellation; its three handlers are wired in
        /// InitializeComponent.
        /// </summary>
        private BackgroundWorker _worker;

        private RadCommandBar MainRadCommandBar;
        private CommandBarButton SiteCommandBarButton;
        private CommandBarButton MeterCommandBarButton;
        private CommandBarButton ActionCommandBarButton;
        private CommandBarButton StartCommandBarButton;
        private CommandBarButton StopCommandBarButton;
        private CommandBarButton AboutCommandBarButton;
        private PictureBox ModulePictureBox;
        private ListBox StatusListBox;
        private RadLabel StatusRadLabel;

        #endregion

        #region Constructors

        /// <summary>
        /// The file is read before the arguments are parsed, so an argument overrides the file for
        /// this run; because the dialogs save the whole configuration, a parsed value is written to
        /// the file when a dialog later returns OK.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;

            // A missing file leaves the defaults. Element 0 of the arguments is the program, which
            // the parser skips because it has no '='.
            Configuration.DeSerializeFromXml(_configurationFile, out _configuration);
            string[] args = Environment.GetCommandLineArgs();
            // With only the program name present the parser is not run, so the arguments can never
            // be rejected.
            _argumentsRejected = (args.Length > 1) && !new CommandLine().Parser(args, ref _configuration);

            // The export indexes its groups by eExportDataGroups, as ActionForm does on load.
            if (_configuration.exportConfiguration.exportDataMap.ExportDataGroups.Count == 0)
                _configuration.exportConfiguration.exportDataMap.CreateDefaultExportDataGroups();
            if (_configuration.exportConfiguration.exportDataMap.ExportDataGroups.Count <= 7)
                _configuration.exportConfiguration.exportDataMap.CreateDefaultUserDefinedExportDataGroups();

            // Test-data mode: the debug switch of the configuration file selects every event and
            // alarm class for the filtered meters.
            if (_configuration.DebugCommandLine)
                _configuration.testConfiguration = new TestConfiguration(uint.MaxValue, uint.MaxValue, (ushort)_configuration.meterConfiguration.MeterEnable);

            // The dictionary supplies the tags that DownloadConfiguration matches to archive slots
            // and that the Action dialog receives through _site.
            Dictionary dictionary = new Dictionary();
            if (File.Exists(_dictionaryFile))
                dictionary.GetDictionaryFile(_dictionaryFile);
            _site.module = dictionary.module;
            _site.module.isDictionaryLoaded = true;
            _site.siteConfiguration = _configuration.siteConfiguration;
        }

        /// <summary>
        /// Builds the controls in code. Docked controls are laid out from the last added to the
        /// first, so the command bar takes the top edge, the status label the bottom, the picture
        /// the left, and the list fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            SiteCommandBarButton = NewButton("Site", Resources.Site_32x32_E, SiteCommandBarButton_Click);
            MeterCommandBarButton = NewButton("Meters", Resources.Site_32x32_E_Edit, MeterCommandBarButton_Click);
            ActionCommandBarButton = NewButton("Action", Resources.Action_32x32_E, ActionCommandBarButton_Click);
            StartCommandBarButton = NewButton("Start", Resources.Start_32x32_E, StartCommandBarButton_Click);
            StopCommandBarButton = NewButton("Stop", Resources.Stop_32x32_D, StopCommandBarButton_Click);
            AboutCommandBarButton = NewButton("About", null, AboutCommandBarButton_Click);

            CommandBarStripElement strip = new CommandBarStripElement();
            foreach (CommandBarButton button in new[] { SiteCommandBarButton, MeterCommandBarButton, ActionCommandBarButton })
                strip.Items.Add(button);
            strip.Items.Add(new CommandBarSeparator());
            strip.Items.Add(StartCommandBarButton);
            strip.Items.Add(StopCommandBarButton);
            strip.Items.Add(new CommandBarSeparator());
            strip.Items.Add(AboutCommandBarButton);
            CommandBarRowElement row = new CommandBarRowElement();
            row.Strips.Add(strip);
            MainRadCommandBar = new RadCommandBar();
            MainRadCommandBar.Rows.Add(row);
            MainRadCommandBar.Dock = DockStyle.Top;
            MainRadCommandBar.Height = 58;

            ModulePictureBox = new PictureBox();
            ModulePictureBox.Dock = DockStyle.Left;
            ModulePictureBox.Width = 120;
            ModulePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            ModulePictureBox.Image = Resources.moduleimage;

            StatusListBox = new ListBox();
            StatusListBox.Dock = DockStyle.Fill;
            StatusListBox.IntegralHeight = false;

            StatusRadLabel = new RadLabel();
            StatusRadLabel.AutoSize = false;
            StatusRadLabel.Dock = DockStyle.Bottom;
            StatusRadLabel.Height = 36;
            StatusRadLabel.ImageAlign = ContentAlignment.MiddleLeft;
            StatusRadLabel.TextAlign = ContentAlignment.MiddleLeft;
            StatusRadLabel.Padding = new Padding(36, 0, 0, 0);
            StatusRadLabel.Text = "Ready";

            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += Worker_DoWork;
            _worker.ProgressChanged += Worker_ProgressChanged;
            _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;

            Controls.Add(StatusListBox);
            Controls.Add(ModulePictureBox);
            Controls.Add(StatusRadLabel);
            Controls.Add(MainRadCommandBar);
            ClientSize = new Size(640, 400);
            Text = Application.ProductName;
            Shown += MainForm_Shown;
        }

        /// <summary>
        /// The name comes from the text, so "Site" yields "SiteCommandBarButton".
        /// </summary>
        private static CommandBarButton NewButton(string text, Image image, EventHandler click)
        {
            CommandBarButton button = new CommandBarButton();
            button.Name = text + "CommandBarButton";
            button.Text = text;
            button.ToolTipText = text;
            button.Image = image;
            button.Click += click;
            return button;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A rejected argument ends the program before any read; Execute.Run=true starts the run.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The error state shows the error image and message; the exit code is set before
            // Close, and no worker is started, so nothing is read from the module.
            if (_argumentsRejected)
            {
                ShowState(new UserState { States = eStates.unknown, Status = "Command-line argument rejected", StatusBarLabel = "Command-line argument rejected" });
                Environment.ExitCode = 2;
                Close();
            }
            else if (_configuration.ExecuteCommandLine)
            {
                // Takes the same path as pressing Start, so a later completion sets the exit code
                // and closes the window.
                StartCommandBarButton_Click(this, EventArgs.Empty);
            }
        }

        private void SiteCommandBarButton_Click(object sender, EventArgs e)
        {
            SiteConfiguration siteConfiguration = _configuration.siteConfiguration;
            // The dialog opens only while no run is active; on OK both the configuration and _site
            // are updated, so a following Action dialog sees the new site settings, and the file
            // is saved.
            if (!_worker.IsBusy && new SiteForm().ShowDialog(ref siteConfiguration) == DialogResult.OK)
            {
                _configuration.siteConfiguration = siteConfiguration;
                _site.siteConfiguration = siteConfiguration;
                Configuration.SerializeToXml(_configurationFile, _configuration);
            }
        }

        private void MeterCommandBarButton_Click(object sender, EventArgs e)
        {
            MeterConfiguration meterConfiguration = _configuration.meterConfiguration;
            // The meter dialog also receives the platform stored in the site configuration.
            if (!_worker.IsBusy && new MeterForm().ShowDialog(ref meterConfiguration, _configuration.siteConfiguration.MdVf_FpcG_Ptfm) == DialogResult.OK)
            {
                _configuration.meterConfiguration = meterConfiguration;
                Configuration.SerializeToXml(_configurationFile, _configuration);
            }
        }

        private void ActionCommandBarButton_Click(object sender, EventArgs e)
        {
            ExportConfiguration exportConfiguration = _configuration.exportConfiguration;
            // The Action dialog gets _site so it can use the loaded dictionary.
            if (!_worker.IsBusy && new ActionForm().ShowDialog(_site, ref exportConfiguration) == DialogResult.OK)
            {
                _configuration.exportConfiguration = exportConfiguration;
                Configuration.SerializeToXml(_configurationFile, _configuration);
            }
        }

        private void StartCommandBarButton_Click(object sender, EventArgs e)
        {
            // A second Start during a run is ignored; otherwise the previous run's lines are
            // cleared first.
            if (_worker.IsBusy) return;
            StatusListBox.Items.Clear();
            StartCommandBarButton.Image = Resources.Start_32x32_D;
            StopCommandBarButton.Image = Resources.Stop_32x32_E;
            _worker.RunWorkerAsync();
        }

        private void StopCommandBarButton_Click(object sender, EventArgs e)
        {
            // Only sets CancellationPending; Read checks it before each block, so the stop takes
            // effect at the next block boundary and ends with "Stopped" and result -1.
            if (_worker.IsBusy) _worker.CancelAsync();
        }

        private void AboutCommandBarButton_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, so ShowState may touch
            // the controls; only the UserState is used.
            ShowState((UserState)e.UserState);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartCommandBarButton.Image = Resources.Start_32x32_E;
            StopCommandBarButton.Image = Resources.Stop_32x32_D;
            if (_configuration.ExecuteCommandLine)
            {
                // e.Error is set when an exception other than cancellation escaped DoWork, for
                // instance from Connect, giving 1; otherwise the result is 0, the failed stage's
                // error state, 1 or -1. In interactive runs the window stays open.
                Environment.ExitCode = (e.Error != null) ? 1 : (int)e.Result;
                Close();
            }
        }

        /// <summary>
        /// Shows one progress report: the status bar text with a check or error image, the status
        /// in the list, and the module picture for the platform the module reports. In unattended
        /// runs the status also goes to the standard output.
        /// </summary>
        private void ShowState(UserState state)
        {
            StatusRadLabel.Text = state.StatusBarLabel;
            // Failure states are the stage state plus 2, so the error image is chosen when the
            // state number ends in 2: 22 % 10 gives 2 and the error image, 21 gives 1 and the
            // check. Unknown covers connection errors, stops and rejected arguments.
            StatusRadLabel.Image = ((int)state.States % 10 == 2 || state.States == eStates.unknown) ? Resources.Error_32 : Resources.Check_32;
            StatusListBox.Items.Add(state.Status);
            // Scrolls so that the newest line stays visible.
            StatusListBox.TopIndex = StatusListBox.Items.Count - 1;
            // Only the configuration stage reports a platform, and the other reports leave Ptfm at
            // 0, so the picture keeps the last platform shown.
            if (state.Ptfm != 0)
                ModulePictureBox.Image = (state.Ptfm == (byte)MdVf.ePtfm.MVI69E) ? Resources.MVI69E_moduleimage : Resources.moduleimage;
            if (_configuration.ExecuteCommandLine)
                Console.WriteLine(state.Status);
        }

        #endregion

        #region Run

        private void Report(eStates state, string status)
        {
            // The progress percentage carries the state number, not a percentage; ShowState reads
            // only the UserState, whose list and status bar texts are the same here.
            _worker.ReportProgress((int)state, new UserState { States = state, Status = status, StatusBarLabel = status });
        }

        /// <summary>
        /// Result: 0 when every stage completed, the failed stage's error state, 1 when the module
        /// cannot be reached, -1 when stopped.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            SiteConfiguration siteConfiguration = _configuration.siteConfiguration;
            // A new ModuleData per run starts every list empty, and DownloadConfiguration relies
            // on that to index its lists by meter - 1.
            ModuleData moduleData = new ModuleData();
            _server = new ModbusServer();
            try
            {
                // A false return gives result 1. An exception thrown inside Connect is not caught
                // here, so it reaches the completion handler as e.Error.
                if (!Connect(siteConfiguration))
                {
                    Report(eStates.unknown, "Connection error: the module does not answer");
                    e.Result = 1;
                    return;
                }
                // Stays unknown unless a stage fails, in which case Stage overwrites it with that
                // stage's error state.
                eStates failed = eStates.unknown;
                // The && chain stops at the first failing stage. The order matters: the
                // configuration stage parses Icfg, whose window locations the alarm, event and
                // operator stages use, and fills _meters and the RkCf lists that the history stage
                // reads.
                bool done = Stage(eStates.security, ref failed, () => Login(siteConfiguration))
                    && Stage(eStates.downloadconfiguration, ref failed, () => DownloadConfiguration(moduleData))
                    && Stage(eStates.downloadalarms, ref failed, () => DownloadAlarms(moduleData))
                    && Stage(eStates.downloadhistory, ref failed, () => DownloadHistory(moduleData))
                    && Stage(eStates.downloadevents, ref failed, () => DownloadEvents(moduleData))
                    && Stage(eStates.downloadoperators, ref failed, () => DownloadOperators(moduleData));
                if (done)
                {
                    // Export runs only after every download stage has succeeded.
                    Report(eStates.downloadcomplete, "Download complete");
                    done = Stage(eStates.export, ref failed, () => ExportMeters(moduleData));
                }
                if (done)
                    Report(eStates.complete, "Complete");
                e.Result = done ? 0 : (int)failed;
            }
            catch (OperationCanceledException)
            {
                Report(eStates.unknown, "Stopped");
                e.Result = -1;
            }
            finally
            {
                // Runs after success, failure, cancellation or an escaping exception, so the port
                // or socket is always released.
                _server.CloseConnection();
            }
        }

        /// <summary>
        /// Reports the stage, runs it, and reports its success (+1) or failure (+2).
        /// </summary>
        private bool Stage(eStates state, ref eStates failed, Action stage)
        {
            // Reports the stage by its enum name before it runs.
            Report(state, state.ToString());
            try
            {
                stage();
                // The success state is the stage value plus 1; ToString gives the number itself
                // when the enum has no member with that value.
                Report(state + 1, (state + 1).ToString());
                return true;
            }
            catch (OperationCanceledException)
            {
                // Rethrown so that a stop is not counted as a stage failure; DoWork catches it and
                // reports "Stopped".
                throw;
            }
            catch (Exception ex)
            {
                // For a stage at 20 this gives 22, the value DoWork returns as the result and the
                // exit code.
                failed = state + 2;
                Report(failed, failed.ToString() + ": " + ex.Message);
                return false;
            }
        }

        private bool Connect(SiteConfiguration siteConfiguration)
        {
            _slaveAddress = (short)siteConfiguration.nSiteSlaveAddress;
            _server.TimeOut = siteConfiguration.nSiteTimeout;
            _server.Retries = (short)siteConfiguration.nSiteRetries;
            _server.SilentInterval = siteConfiguration.nSiteSilentInterval;
            // TCP/IP uses the network address and port, and any other transport uses the serial
            // settings below.
            if (siteConfiguration.eSiteTransportType == (int)SiteConfiguration.eTransportType.TCPIP)
            {
                _server.Host = siteConfiguration.tSiteNetworkConfiguration.sIPAddress;
                _server.TcpPort = siteConfiguration.tSiteNetworkConfiguration.nPortNumber;
                // Connect is attempted only after OpenConnection succeeds, because && stops early.
                return _server.OpenConnection(_server.Host, ModbusServer.eTransportType.mbREMOTE) && _server.Connect();
            }
            // "COMn" selects port n; any other name (a device path) is opened by name.
            PortConfiguration port = siteConfiguration.tSitePortConfiguration;
            short comPort;
            // "COM3" gives port 3. "COMX" and device paths such as "/dev/ttyS0" give 0, and the
            // port is then opened by the name itself.
            _server.ComPort = (port.sPort.StartsWith("COM") && short.TryParse(port.sPort.Substring(3), out comPort)) ? comPort : (short)0;
            // nPortBaud indexes this table, so 0 selects 300 and 5 selects 9600; a value outside 0
            // to 6 throws, and the run ends with e.Error set.
            _server.BaudRate = new[] { 300, 600, 1200, 2400, 4800, 9600, 19200 }[port.nPortBaud];
            _server.Parity = (short)port.ePortPrty;
            // Any data bits setting other than Seven gives 8.
            _server.ByteSize = (short)(port.ePortDbts == (int)PortConfiguration.eDataBits.Seven ? 7 : 8);
            _server.StopBits = (short)port.ePortSbts;
            _server.TransmissionMode = (short)port.ePortMode;
            return _server.OpenConnection(port.sPort, ModbusServer.eTransportType.mbLOCAL) && _server.Connect();
        }

        /// <summary>
        /// Reads count registers from start in blocks of at most 120, stopping between reads when
        /// Stop was pressed. Holding registers (function 3), or input registers (function 4).
        /// </summary>
        private ushort[] Read(int start, int count, bool input = false)
        {
            ushort[] values = new ushort[count];
            // Worked example: 250 registers at 1000 are read as 120 at 1000, 120 at 1120 and 10 at
            // 1240. A count of 0 sends no request and returns an empty array.
            for (int done = 0; done < count; done += ModbusConstants.MaximumAnalogOutputHoldingRegisterQuantity)
            {
                // Checked before each request, so a stop never interrupts a block that has already
                // started.
                if (_worker.CancellationPending) throw new OperationCanceledException();
                short quantity = (short)Math.Min(count - done, ModbusConstants.MaximumAnalogOutputHoldingRegisterQuantity);
                ushort[] block;
                int status = input ? _server.ReadInputRegisters(_slaveAddress, start + done, quantity, out block)
                                   : _server.ReadOutputRegisters(_slaveAddress, start + done, quantity, out block);
                // A non-zero status raises IOException carrying the address and the status, which
                // fails the current stage.
                if (status != 0)
                    throw new IOException("reading " + quantity + " registers at " + (start + done) + " failed (" + status + ")");
                Array.Copy(block, 0, values, done, quantity);
            }
            return values;
        }

        /// <summary>
        /// Reads a log: the record count at start (at most maximum), then the records. A negative
        /// start means the module keeps no such log. With commit set, 0 is written back to the
        /// count register once the records are read.
        /// </summary>
        private List<ushort[]> ReadLog(int start, int length, int maximum, bool commit, bool input = false)
        {
            List<ushort[]> records = new List<ushort[]>();
            if (start < 0) return records;
            // The module's count is capped: a count register holding 500 with a maximum of 100
            // reads only the first 100 records.
            int count = Math.Min((int)Read(start, 1, input)[0], maximum);
            // The records lie back to back after the count; a count of 0 reads nothing and returns
            // an empty list.
            ushort[] values = Read(start + 1, count * length, input);
            for (int n = 0; n < count; n++)
            {
                ushort[] record = new ushort[length];
                Array.Copy(values, n * length, record, 0, length);
                records.Add(record);
            }
            // The count is cleared only after every record has been read, so when a read fails the
            // register is left alone and the records are still there on the next run.
            if (commit && _server.PresetSingleRegister(_slaveAddress, start, 0) != 0)
                throw new IOException("committing the log at " + start + " failed");
            return records;
        }

        /// <summary>
        /// Operator login, when the site enables it: password, operator number and tag are written
        /// to MdVf registers 20 (Pswd), 21 (Onbr) and 22-29 (Otag, two characters a register, low
        /// byte first); the module's answer is the authority word Auth (30-31), which must not be 0.
        /// </summary>
        private void Login(SiteConfiguration siteConfiguration)
        {
            if (!siteConfiguration.UserAuthenticationEnable) return;
            ushort password;
            // A password that is not a plain number is decrypted first; if the result is not a
            // number from 0 to 65535, Parse throws and the security stage fails.
            if (!ushort.TryParse(siteConfiguration.OperatorPassword, out password))
                password = ushort.Parse(new CryptoHelper().Decrypt(siteConfiguration.OperatorPassword));
            int[] login = new int[10];
            login[0] = password;
            // Written as 0 when the operator ID is disabled.
            login[1] = siteConfiguration.OperatorIDEnable ? siteConfiguration.OperatorID : 0;
            string tag = siteConfiguration.OperatorTagEnable ? siteConfiguration.OperatorTag : string.Empty;
            for (int n = 0; n < tag.Length && n < 16; n++)
                login[2 + n / 2] |= (tag[n] & 0xFF) << ((n % 2) * 8);
            // Writes all ten words in one request, even when the tag is empty.
            if (_server.PresetMultipleRegisters(_slaveAddress, 20, (short)login.Length, login) != 0)
                throw new IOException("writing the login failed");
            // Read after the write, so it reflects the module's answer to this login.
            ushort[] auth = Read(30, 2);
            if (auth[0] == 0 && auth[1] == 0)
                throw new UnauthorizedAccessException("the module refused the login");
        }

        /// <summary>
        /// MdVf first (version, platform, word and byte swap), then Icfg and Iopr; then for each
        /// meter of the platform that the meter filter selects, Mcfg, and when Mcfg enables the
        /// meter (MopC.Menb) the rest of its blocks. Every meter gets an entry in each list, so
        /// the lists are indexed by meter - 1.
        /// </summary>
        private void DownloadConfiguration(ModuleData moduleData)
        {
            // Read first because the version and swap flags it yields are passed to every later
            // Parse and stored on _site for the record constructors.
            moduleData.MdVf.Parse(MdVf.MdVfStartAddress, Read(MdVf.MdVfStartAddress, MdVf.MdVfSize));
            // Without a version nothing else can be parsed, so the configuration stage fails.
            if (!moduleData.MdVf.Vrsn.HasValue)
                throw new InvalidDataException("the module gave no version");
            ushort vrsn = moduleData.MdVf.Vrsn.Value;
            bool swapW = moduleData.MdVf.bSwpW;
            bool swapB = moduleData.MdVf.bSwpB;
            _site.nVrsn = vrsn;
            _site.bSwapW = swapW;
            _site.bSwapB = swapB;
            // A missing platform becomes 0, which is neither MVI69E nor a value that changes the
            // picture.
            byte platform = moduleData.MdVf.FpcG_Ptfm.GetValueOrDefault();
            // Carries the platform so that ShowState can switch the module picture.
            _worker.ReportProgress((int)eStates.downloadconfiguration, new UserState { States = eStates.downloadconfiguration, Status = "Platform " + platform + ", version " + vrsn.ToString("X4"), StatusBarLabel = "downloadconfiguration", Ptfm = platform });

            moduleData.Icfg.Parse(swapW, swapB, vrsn, Icfg.IcfgStartAddress, Read(Icfg.IcfgStartAddress, Icfg.IcfgSize));
            moduleData.Iopr.Parse(swapW, vrsn, Iopr.IoprStartAddress, Read(Iopr.IoprStartAddress, Iopr.IoprSize));

            _meters.Clear();
            // MVI69E modules get at most 12 meters; for the other platforms the limit is the full
            // meter count.
            int meters = (platform == (byte)MdVf.ePtfm.MVI69E) ? 12 : ConfigurationConstants.knMaxMetr;
            // Loops over every meter slot, not just the enabled ones, to keep the lists aligned
            // with meter - 1.
            for (byte meter = 1; meter <= ConfigurationConstants.knMaxMetr; meter++)
            {
                // Each meter's holding registers lie 1000 apart: meter 3 starts at 2000.
                int mbas = (meter - 1) * 1000;
                Mcfg mcfg = new Mcfg { meterID = meter };
                RkCf hourly = new RkCf { meterID = meter };
                RkCf daily = new RkCf { meterID = meter };
                Scfg scfg = new Scfg { meterID = meter };
                Scaz scaz = new Scaz { meterID = meter };
                Musr musr = new Musr { meterID = meter };
                Mrsl mrsl = new Mrsl { meterID = meter };
                Macm macm = new Macm { meterID = meter };
                Tlzr tlzr = new Tlzr { meterID = meter };
                MasR masr = new MasR { meterID = meter };
                moduleData.McfgList.Add(mcfg);
                moduleData.HourlyRkCfList.Add(hourly);
                moduleData.DailyRkCfList.Add(daily);
                moduleData.ScfgList.Add(scfg);
                moduleData.ScazList.Add(scaz);
                moduleData.MusrList.Add(musr);
                moduleData.MrslList.Add(mrsl);
                moduleData.MacmList.Add(macm);
                moduleData.TlzrList.Add(tlzr);
                moduleData.MasRList.Add(masr);

                // Bit meter - 1 of the filter selects a meter: meter 3 tests 0x04. Meters that are
                // not selected keep empty entries and are not read.
                if (meter > meters || (_configuration.meterConfiguration.MeterEnable & (1 << (meter - 1))) == 0)
                    continue;
                int start = mbas + Mcfg.McfgStartAddress;
                mcfg.Parse(swapW, swapB, vrsn, (ushort)start, Read(start, Mcfg.McfgSize));
                // A null MopC_Menb counts as disabled, as does false.
                if (mcfg.MopC_Menb != true)
                    continue;
                _meters.Add(meter);

                // RkCf's 200 words hold the hourly layout in the first 100 and the daily in the
                // second; each archive item slot is named by the dictionary tag at its source
                // address.
                start = mbas + Mcfg.McfgStartAddress + RkCf.RkCfStartAddress;
                // The first half of RkCfSize words is the hourly layout and the second half the
                // daily one; with 200 words the daily part starts 100 words after start.
                hourly.Parse(swapW, (ushort)start, Read(start, RkCf.RkCfSize / 2));
                daily.Parse(swapW, (ushort)(start + RkCf.RkCfSize / 2), Read(start + RkCf.RkCfSize / 2, RkCf.RkCfSize / 2));
                foreach (RkCf rkcf in new[] { hourly, daily })
                    for (int slot = 0; slot < RkCf.RiAdSize; slot++)
                    {
                        DictionaryTag dictionaryTag;
                        // Only defined slots whose type and offset match a dictionary tag get a
                        // tag; the other slots stay as they were created.
                        if (rkcf.IsDefined(slot) && _site.module.FindDictionaryTag(rkcf.ModbusRegisterDataType(slot), rkcf.ModbusRegisterOffset(slot), 0, 0, out dictionaryTag))
                            rkcf.dictionaryTagList[slot] = dictionaryTag;
                    }

                start = mbas + Mcfg.McfgStartAddress + Scfg.ScfgStartAddress;
                scfg.Parse(swapW, swapB, vrsn, (ushort)start, Read(start, Scfg.ScfgSize));
                start = mbas + Mcfg.McfgStartAddress + Scaz.ScazStartAddress;
                scaz.Parse(swapW, vrsn, (ushort)start, Read(start, Scaz.ScazSize));
                start = mbas + Musr.nIbas + Musr.nMbas;
                musr.Parse(swapW, swapB, vrsn, (ushort)start, Read(start, Musr.MusrSize));
                start = mbas + Mrsl.MrslStartAddress;
                mrsl.Parse(swapW, swapB, vrsn, (ushort)start, Read(start, Mrsl.MrslSize));
                start = mbas + Macm.MacmStartAddress;
                macm.Parse(swapW, swapB, vrsn, start, Read(start, Macm.MacmSize));
                start = mbas + Tlzr.TlzrSize;
                tlzr.Parse(swapW, swapB, vrsn, start, Read(start, Tlzr.TlzrSize));
                start = mbas + MasR.nMbas + MasR.nIbas;
                masr.Parse(swapW, swapB, vrsn, start, Read(start, MasR.MasRSize));
            }
        }

        /// <summary>
        /// A download window location of 0 (or none) means the log is not kept.
        /// </summary>
        private static int Window(ushort? location)
        {
            return (location.GetValueOrDefault() == 0) ? -1 : location.Value;
        }

        private void DownloadAlarms(ModuleData moduleData)
        {
            foreach (ushort[] record in ReadLog(Window(moduleData.Icfg.SwCf_Aldw_LocV), AlarmFact.alarm_length, ConfigurationConstants.knMaxEvrc, _configuration.siteConfiguration.bAlarmActiveHost))
                moduleData.AlarmFactList.Add(new AlarmFact(_site, _site.bSwapW, record) { alarmNumber = (ushort)moduleData.AlarmFactList.Count });
            if (_configuration.testConfiguration.AlarmClasses != 0)
                moduleData.AlarmFactList = TestMethods.Test_AlarmClasses(_site, moduleData, _configuration);
        }

        /// <summary>
        /// Each record is the closing timestamp (2 words) and the RkCf's Xsiz archive items.
        /// </summary>
        private void DownloadHistory(ModuleData moduleData)
        {
            foreach (byte meter in _meters)
            {
                int start = (meter - 1) * kArchiveMofs;
                // A missing Xsiz gives a record length of 2, so only the timestamps are read.
                int length = 2 + moduleData.HourlyRkCfList[meter - 1].Xsiz.GetValueOrDefault();
                // Archive logs come from input registers and are never committed, so their count
                // registers stay as the module left them.
                foreach (ushort[] record in ReadLog(start, length, ConfigurationConstants.knMaxRkvH, false, true))
                {
                    ArchiveFact archiveFact = new ArchiveFact();
                    archiveFact.TryParse(_site, _site.bSwapW, meter, ArchiveFact.eArchiveType.hourly, record);
                    moduleData.HourlyArchiveFactList.Add(archiveFact);
                }
                length = 2 + moduleData.DailyRkCfList[meter - 1].Xsiz.GetValueOrDefault();
                foreach (ushort[] record in ReadLog(start + kArchiveDaily, length, ConfigurationConstants.knMaxRkvD, false, true))
                {
                    ArchiveFact archiveFact = new ArchiveFact();
                    archiveFact.TryParse(_site, _site.bSwapW, meter, ArchiveFact.eArchiveType.daily, record);
                    moduleData.DailyArchiveFactList.Add(archiveFact);
                }
            }
        }

        private void DownloadEvents(ModuleData moduleData)
        {
            foreach (ushort[] record in ReadLog(Window(moduleData.Icfg.SwCf_Eldw_LocV), EventFact.event_length, ConfigurationConstants.knMaxEvrc, _configuration.siteConfiguration.bEventActiveHost))
                moduleData.EventFactList.Add(new EventFact(_site, _site.bSwapW, record) { eventNumber = (ushort)moduleData.EventFactList.Count });
            if (_configuration.testConfiguration.EventClasses != 0)
                moduleData.EventFactList = TestMethods.Test_EventClasses(_site, moduleData, _configuration);
        }

        private void DownloadOperators(ModuleData moduleData)
        {
            // The operator log is never committed.
            foreach (ushort[] record in ReadLog(Window(moduleData.Icfg.SwCf_OpMg_LocV), Operator.operator_length, ConfigurationConstants.knMaxEvrc, false))
                moduleData.OperatorList.Add(new Operator(_site.nVrsn, _site.bSwapW, _site.bSwapB, record));
        }

        /// <summary>
        /// Keeps the records inside the date range, then exports each downloaded meter the export
        /// selects: CSV to "Meter01_&lt;group&gt;.csv", or with consolidate set every meter to
        /// "&lt;group&gt;.csv"; FlowCal to "Meter01.cfx"; in the export folder (the program's folder
        /// when none is set). Site events go with the first meter.
        /// </summary>
        private void ExportMeters(ModuleData moduleData)
        {
            ExportConfiguration exportConfiguration = _configuration.exportConfiguration;
            if (exportConfiguration.ExportDateRangeEnable)
            {
                // In relative mode the range ends at the current UTC time and reaches back by the
                // days plus hours: 2 days and 6 hours give a start 54 hours before now.
                DateTime end = exportConfiguration.ExportRelativeDateRangeEnable ? DateTime.UtcNow : exportConfiguration.ExportDateRangeEndDateTime;
                DateTime start = exportConfiguration.ExportRelativeDateRangeEnable
                    ? end.AddDays(-exportConfiguration.ExportRelativeDateRangeRecentDays).AddHours(-exportConfiguration.ExportRelativeDateRangeRecentHours)
                    : exportConfiguration.ExportDateRangeStartDateTime;
                // Both ends are inclusive: a record stamped exactly at start or end is kept.
                moduleData.HourlyArchiveFactList.RemoveAll(fact => fact.ArchiveFactDateTime < start || fact.ArchiveFactDateTime > end);
                moduleData.DailyArchiveFactList.RemoveAll(fact => fact.ArchiveFactDateTime < start || fact.ArchiveFactDateTime > end);
                moduleData.EventFactList.RemoveAll(fact => fact.dtEvent < start || fact.dtEvent > end);
                moduleData.AlarmFactList.RemoveAll(fact => fact.dtAlarm < start || fact.dtAlarm > end);
            }

            string folder = (exportConfiguration.sExportFolder == string.Empty) ? Application.StartupPath : exportConfiguration.sExportFolder;
            Export export = new Export();
            // True only until the first meter has exported successfully.
            bool exportSiteData = true;
            foreach (byte meter in _meters)
            {
                // This is the export's own meter mask, separate from the download filter, so a
                // meter needs both bits set to be exported.
                if ((exportConfiguration.meterEnable & (1 << (meter - 1))) == 0)
                    continue;
                bool csv = exportConfiguration.exportType == ExportConfiguration.eExportType.CSV;
                // Meter 3 gives "Meter03_" for separate CSV files and "Meter03.cfx" for FlowCal;
                // consolidated CSV passes just the folder with a trailing separator.
                string fileName = (csv && exportConfiguration.exportConsolidateData) ? folder + Path.DirectorySeparatorChar
                    : Path.Combine(folder, "Meter" + meter.ToString("00") + (csv ? "_" : ".cfx"));
                string errorMessage;
                // The first failure stops the loop and fails the export stage with the meter
                // number in the message; meters already written stay on disk.
                if (!export.ExportData(_site.module, fileName, exportConfiguration, exportSiteData, meter, moduleData, out errorMessage))
                    throw new IOException("meter " + meter + ": " + errorMessage);
                exportSiteData = false;
                // One line per exported meter, with the name that was passed to the export.
                Report(eStates.export, "Exported meter " + meter + " to " + fileName);
            }
        }

        #endregion
    }
}
