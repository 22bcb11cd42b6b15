/*
 * Holds an ordered list of export groups, each a named list of label and tag pairs, and builds the
 * built-in default set of them. It is serialized to XML as an ExportDataMap element holding a
 * Groups element with one Group element per entry. A new map starts empty.
 * CreateDefaultExportDataGroups appends seven groups with fixed pairs: configuration, events,
 * alarms, and hourly and daily gas and liquid archives. It then calls
 * CreateDefaultUserDefinedExportDataGroups, which appends six groups of ten blank items, giving
 * thirteen groups in the member order of eExportDataGroups. Equals compares two maps group by
 * group at matching positions, and neither builder clears the list first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace OBRITO
{
    /// <summary>
    /// XmlRoot names the document element ExportDataMap, and the inner element names come from the
    /// attributes on ExportDataGroups. XmlSerializer needs the public parameterless constructor
    /// below and the public getter and setter on that property; removing either stops this type
    /// from serializing.
    /// </summary>
    [Serializable]
    [XmlRoot("ExportDataMap")]
    public class ExportDataMap : IEquatable<ExportDataMap>
    {
        #region Equality member
        /// <summary>
        /// Compares two maps in list order. The group counts must match, and then each group here
        /// is checked with its own Equals against the group at the same index in test. Order
        /// matters, so two maps holding the same groups in a different order compare unequal. Any
        /// exception along the way is logged and turned into false instead of reaching the caller,
        /// for example from a null test, a null group list or a null entry in this list.
        /// </summary>
        public bool Equals(ExportDataMap test)
        {
            try
            {
                // Checking the counts first keeps test.ExportDataGroups[i++] in range inside the
                // loop. With 13 groups here and 12 in test, the method returns false before it can
                // index past test's last element.
                if (ExportDataGroups.Count != test.ExportDataGroups.Count)
                    return false;
                // i walks test's list in step with the foreach over this list, so the first group
                // is compared with test[0], the second with test[1], and so on. The post-increment
                // inside the index moves i on only after the current element has been read.
                int i = 0;
                foreach (ExportDataGroup Group in ExportDataGroups)
                    if (!Group.Equals(test.ExportDataGroups[i++]))
                        return false;
            }
            catch (Exception ex)
            {
                // The string names this method and goes into the log entry together with the
                // exception, after which the maps are reported as different.
                string ErrorString = "OBRITO.ExportDataMap.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, ErrorString);
                return false;
            }
            // Reached only when the counts matched and every positional pair compared equal, which
            // includes two empty lists, because then the loop body never runs.
            return true;
        }
        #endregion

        #region Public Enums

        /// <summary>
        /// Member order matches the order in which CreateDefaultExportDataGroups appends groups to
        /// an empty map, so each member's numeric value equals that group's index there. For
        /// example, DailyGas_Archive is 5, and the sixth group appended is the one built with
        /// DailyGas. Reordering either the members or the appends breaks this correspondence.
        /// </summary>
        public enum eExportDataGroups
        {
            Configuration,
            Events,
            Alarms,
            /// <summary>
            /// The archive members carry an _Archive suffix that the group identifiers built below
            /// lack: HourlyGas_Archive lines up with the group whose first constructor argument is
            /// HourlyGas.
            /// </summary>
            HourlyGas_Archive,
            HourlyLiquid_Archive,
            DailyGas_Archive,
            DailyLiquid_Archive,
            /// <summary>
            /// The six user-defined members, from HourlyUserDefinedFieldGas_Archive (7) to
            /// HistoryUserDefinedField_Archive (12), follow the order of the six groups in
            /// CreateDefaultUserDefinedExportDataGroups. That builder runs after the seven fixed
            /// groups have been appended.
            /// </summary>
            HourlyUserDefinedFieldGas_Archive,
            HourlyUserDefinedFieldLiquid_Archive,
            DailyUserDefinedFieldGas_Archive,
            DailyUserDefinedFieldLiquid_Archive,
            ConfigurationUserDefinedField,
            HistoryUserDefinedField_Archive
        }

        #endregion

        #region Local Variables and Properties

        /// <summary>
        /// XmlArray and XmlArrayItem write the list as a Groups element wrapping one Group element
        /// per ExportDataGroup. The list is positional: Equals compares by index and the builders
        /// append in a fixed order. Inserting or reordering entries therefore changes both equality
        /// results and which group sits at each enum position.
        /// </summary>
        [XmlArray("Groups"),
        XmlArrayItem("Group", Type = typeof(ExportDataGroup))]
        public List<ExportDataGroup> ExportDataGroups { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Starts with an empty, non-null list, so Equals and both builders can be used at once.
        /// When a document with no Groups element is deserialized, the property keeps this empty
        /// list.
        /// </summary>
        public ExportDataMap()
        {
            ExportDataGroups = new List<ExportDataGroup>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Appends six placeholder groups, each holding ten items whose label and tag are both
        /// empty strings, giving 60 blank items in total. Every call appends a fresh set without
        /// removing anything, so calling it twice leaves twelve such groups.
        /// CreateDefaultExportDataGroups already calls it once at its end.
        /// </summary>
        public void CreateDefaultUserDefinedExportDataGroups()
        {
            // The same local is reassigned for each of the six groups. Each group must be added to
            // ExportDataGroups before the variable points at the next new group; otherwise the
            // filled group never reaches the list.
            ExportDataGroup group = new ExportDataGroup("HourlyGasUserDefinedGroup", "Hourly Gas User Defined Fields");
            // A group's item count is simply the number of these Add lines, so adding or removing
            // one changes that group's count from ten.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            // Appended first of the six, so after the full default build on an empty map it sits
            // at index 7, the position of HourlyUserDefinedFieldGas_Archive.
            ExportDataGroups.Add(group);

            // Second placeholder group, built exactly like the first. It lands at index 8 after
            // the full default build, the position of HourlyUserDefinedFieldLiquid_Archive.
            group = new ExportDataGroup("HourlyLiquidUserDefinedGroup", "Hourly Liquid User Defined Fields");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            ExportDataGroups.Add(group);

            // Third placeholder group, at index 9 after the full default build, the position of
            // DailyUserDefinedFieldGas_Archive.
            group = new ExportDataGroup("DailyGasUserDefinedGroup", "Daily Gas User Defined Fields");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            ExportDataGroups.Add(group);

            // Fourth placeholder group, at index 10, the position of
            // DailyUserDefinedFieldLiquid_Archive.
            group = new ExportDataGroup("DailyLiquidUserDefinedGroup", "Daily Liquid User Defined Fields");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            ExportDataGroups.Add(group);

            // Fifth placeholder group, at index 11, the position of ConfigurationUserDefinedField,
            // which unlike the archive members has no _Archive suffix.
            group = new ExportDataGroup("ConfigurationUserDefinedGroup", "Configuration User Defined Fields");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            ExportDataGroups.Add(group);

            // Last placeholder group, at index 12, the position of
            // HistoryUserDefinedField_Archive, the final enum member.
            group = new ExportDataGroup("HistoryUserDefinedGroup", "History User Defined Fields");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem(String.Empty, String.Empty));
            // Called on its own on an empty map, this method puts the six groups at indices 0 to 5
            // instead, so they no longer match their enum positions.
            ExportDataGroups.Add(group);
        }

        /// <summary>
        /// Appends the full default layout in this order: 87 configuration items, 8 event items and
        /// 9 alarm items, then 54 items for each gas archive and 36 for each liquid archive, and
        /// finally the six blank user-defined groups. It only appends. On a map that already holds
        /// groups, the new ones follow the existing entries, so the positional match with
        /// eExportDataGroups holds only when the list started empty.
        /// </summary>
        public void CreateDefaultExportDataGroups()
        {
            // Both constructor arguments are Configuration here, as they are for Events and
            // Alarms, while the archive groups pass a compact identifier and a spaced caption.
            // Every tag in this group begins with Mcfg.
            ExportDataGroup group = new ExportDataGroup("Configuration", "Configuration");
            // Each item pairs a readable label with a dotted tag path, here Meter with Mcfg.Mtr1.
            // The label Meter opens every fixed group, each time with that group's own tag:
            // Event.Meter, Alarm.Meter or Archive.Meter.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter", "Mcfg.Mtr1"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Date Time", "Mcfg.DateTime"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Tag", "Mcfg.Mtag"));
            // Mcfg.MopC is exported twice in this group: its child Mcfg.MopC.Menb here, labelled
            // Enable, and Mcfg.MopC itself further down as Meter Control Options.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Enable", "Mcfg.MopC.Menb"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("General Type", "Mcfg.DvId.Kind"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Manufacturer", "Mcfg.DvId.Makr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Model", "Mcfg.DvId.Modl"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Serial Number", "Mcfg.DvId.SrlN"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Size", "Mcfg.DvId.Size"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Nominal K-Factor", "Mcfg.NKfc"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Status", "Mcfg.Mstt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Active Stream Number", "Mcfg.AcS0"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Signals", "Mcfg.MSgl"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Process Input Calibration", "Mcfg.Calb"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Active Stream Select", "Mcfg.SmSl"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Checksum Alarms", "Mcfg.CkAM"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross meter characterization", "Mcfg.Mtyp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Product Group", "Mcfg.PrdG"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Units Primary Input", "Mcfg.UnCf.Pi"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Units Mass", "Mcfg.UnCf.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Units Energy", "Mcfg.UnCf.Eg"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Units Volume", "Mcfg.UnCf.Vl"));
            // The two end-of-period items sit under Mcfg.Eopd, with Dy for the day and Hr for the
            // hour. These are the same Dy and Hr segments that separate the daily archive tags
            // from the hourly ones below.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter End-of-day Minute", "Mcfg.Eopd.Dy"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter End-of-hour Minute", "Mcfg.Eopd.Hr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Calculation Options", "Mcfg.MopA"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Control Options", "Mcfg.MopC"));
            // From here to the Wtrc block, seven inputs (DifP, Frat, Pfrq, Temp, Pres, DnsF and
            // Wtrc) each get the same eight fields in the same order: XmtL, XmtH, RngL, RngH,
            // ThrL, ThrH, Opts and Calb. That makes 56 items. Each label is its tag without the
            // leading Mcfg segment, so a field added to one block needs adding to all seven to
            // keep them parallel.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.XmtL", "Mcfg.IscM.DifP.XmtL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.XmtH", "Mcfg.IscM.DifP.XmtH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.RngL", "Mcfg.IscM.DifP.RngL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.RngH", "Mcfg.IscM.DifP.RngH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.ThrL", "Mcfg.IscM.DifP.ThrL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.ThrH", "Mcfg.IscM.DifP.ThrH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.Opts", "Mcfg.IscM.DifP.Opts"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DifP.Calb", "Mcfg.IscM.DifP.Calb"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.XmtL", "Mcfg.IscM.Frat.XmtL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.XmtH", "Mcfg.IscM.Frat.XmtH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.RngL", "Mcfg.IscM.Frat.RngL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.RngH", "Mcfg.IscM.Frat.RngH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.ThrL", "Mcfg.IscM.Frat.ThrL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.ThrH", "Mcfg.IscM.Frat.ThrH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.Opts", "Mcfg.IscM.Frat.Opts"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Frat.Calb", "Mcfg.IscM.Frat.Calb"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.XmtL", "Mcfg.IscM.Pfrq.XmtL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.XmtH", "Mcfg.IscM.Pfrq.XmtH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.RngL", "Mcfg.IscM.Pfrq.RngL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.RngH", "Mcfg.IscM.Pfrq.RngH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.ThrL", "Mcfg.IscM.Pfrq.ThrL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.ThrH", "Mcfg.IscM.Pfrq.ThrH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.Opts", "Mcfg.IscM.Pfrq.Opts"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pfrq.Calb", "Mcfg.IscM.Pfrq.Calb"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.XmtL", "Mcfg.IscM.Temp.XmtL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.XmtH", "Mcfg.IscM.Temp.XmtH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.RngL", "Mcfg.IscM.Temp.RngL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.RngH", "Mcfg.IscM.Temp.RngH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.ThrL", "Mcfg.IscM.Temp.ThrL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.ThrH", "Mcfg.IscM.Temp.ThrH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.Opts", "Mcfg.IscM.Temp.Opts"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Temp.Calb", "Mcfg.IscM.Temp.Calb"));
            // The Pres block mirrors the others. The archive groups use the same input codes under
            // Mrsl.InSc, for example Mrsl.InSc.Pres labelled Pressure.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.XmtL", "Mcfg.IscM.Pres.XmtL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.XmtH", "Mcfg.IscM.Pres.XmtH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.RngL", "Mcfg.IscM.Pres.RngL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.RngH", "Mcfg.IscM.Pres.RngH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.ThrL", "Mcfg.IscM.Pres.ThrL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.ThrH", "Mcfg.IscM.Pres.ThrH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.Opts", "Mcfg.IscM.Pres.Opts"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Pres.Calb", "Mcfg.IscM.Pres.Calb"));
            // DnsF and Wtrc complete the seven configured inputs. Of the archive groups only the
            // liquid ones export them, as Density and Water content; both gas groups stop at Pres.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.XmtL", "Mcfg.IscM.DnsF.XmtL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.XmtH", "Mcfg.IscM.DnsF.XmtH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.RngL", "Mcfg.IscM.DnsF.RngL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.RngH", "Mcfg.IscM.DnsF.RngH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.ThrL", "Mcfg.IscM.DnsF.ThrL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.ThrH", "Mcfg.IscM.DnsF.ThrH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.Opts", "Mcfg.IscM.DnsF.Opts"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.DnsF.Calb", "Mcfg.IscM.DnsF.Calb"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.XmtL", "Mcfg.IscM.Wtrc.XmtL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.XmtH", "Mcfg.IscM.Wtrc.XmtH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.RngL", "Mcfg.IscM.Wtrc.RngL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.RngH", "Mcfg.IscM.Wtrc.RngH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.ThrL", "Mcfg.IscM.Wtrc.ThrL"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.ThrH", "Mcfg.IscM.Wtrc.ThrH"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.Opts", "Mcfg.IscM.Wtrc.Opts"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("IscM.Wtrc.Calb", "Mcfg.IscM.Wtrc.Calb"));
            // The four accumulator selectors use zero-based indices with one-based labels:
            // Resettable Accumulator 1 Select reads Mcfg.RaSl[0] and number 4 reads Mcfg.RaSl[3].
            // The indices here have a single digit, unlike the two-digit Scaz.Molf[00] style in
            // the gas archives.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Resettable Accumulator 1 Select", "Mcfg.RaSl[0]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Resettable Accumulator 2 Select", "Mcfg.RaSl[1]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Resettable Accumulator 3 Select", "Mcfg.RaSl[2]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Resettable Accumulator 4 Select", "Mcfg.RaSl[3]"));
            // Component Map is the 87th and last configuration item.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Component Map", "Mcfg.Cmap"));
            // Appended first, so on an empty map the configuration group is index 0, matching
            // eExportDataGroups.Configuration.
            ExportDataGroups.Add(group);
            
            // Eight items, all tagged under Event. The labels Previous Value and New Value read
            // Event.OldValue and Event.NewValue, so label and tag wording differ there.
            group = new ExportDataGroup("Events", "Events");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter", "Event.Meter"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Event Number", "Event.EventNumber"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Event ID", "Event.IDTag"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Description", "Event.EventDescription"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Timestamp", "Event.DateTime"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Previous Value", "Event.OldValue"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("New Value", "Event.NewValue"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Operator Name", "Event.OperatorName"));
            // Events becomes index 1 on an empty map.
            ExportDataGroups.Add(group);

            // Nine items under Alarm. The first five columns follow the events group in the same
            // order (Meter, number, ID, Description, Timestamp), and then come Previous Alarms,
            // New Alarms and a raw and sanitized value pair.
            group = new ExportDataGroup("Alarms", "Alarms");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter", "Alarm.Meter"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Alarm Number", "Alarm.AlarmNumber"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Alarm ID", "Alarm.IDTag"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Description", "Alarm.AlarmDescription"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Timestamp", "Alarm.DateTime"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Previous Alarms", "Alarm.PreviousAlarms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("New Alarms", "Alarm.NewAlarms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Raw Value", "Alarm.RawValue"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Sanitized Value", "Alarm.SanitizedValue"));
            // Alarms becomes index 2 on an empty map.
            ExportDataGroups.Add(group);

            // Hourly gas archive with 54 items. Its record and accumulator tags carry an Hr
            // segment, which the daily gas group swaps for Dy.
            group = new ExportDataGroup("HourlyGas", "Hourly Gas Archive");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter", "Archive.Meter"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Type", "Archive.Type"));
            // This Timestamp reads Archive.ClosingTimestamp, whereas the Timestamp labels in the
            // event and alarm groups read Event.DateTime and Alarm.DateTime. All four archive
            // groups share these first three Archive tags.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Timestamp", "Archive.ClosingTimestamp"));
            // AcSm and StSm are exported with their tag segment as the label, as the IscM items
            // are in the configuration group.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AcSm", "MrkS.RkvS.Hr.RkvI.AcSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("StSm", "MrkS.RkvS.Hr.RkvI.StSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flowing period", "MrkS.RkvS.Hr.RkvI.Flsc"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Duration", "MrkS.RkvS.Hr.RkvI.Durn"));
            // Archive Total and Archive Residue read Macm.AcmK.Hr, and Archive Pulse Count below
            // reads Macm.PlsK.Hr. Together with the MrkS.RkvS.Hr record tags, these are the only
            // Hr tags in the group.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Total", "Macm.AcmK.Hr.Totl"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Residue", "Macm.AcmK.Hr.Rsdu"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Alarms", "Mrsl.Malm"));
            // Differential Pressure, Flow Rate, Pulse Frequency, Temperature and Pressure use five
            // of the seven input codes configured under Mcfg.IscM, read here through Mrsl.InSc.
            // Archive Pulse Count sits between the first two of them.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Differential Pressure", "Mrsl.InSc.DifP"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Pulse Count", "Macm.PlsK.Hr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flow Rate", "Mrsl.InSc.Frat"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pulse Frequency", "Mrsl.InSc.Pfrq"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Temperature", "Mrsl.InSc.Temp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pressure", "Mrsl.InSc.Pres"));
            // The four AGA 8 items appear only in the gas groups. The liquid groups keep the three
            // AGA 3 items but list Meter Factor before the Cd item, whereas here Cd comes first.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Relative Density at reference", "Mrsl.Gref"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Compressibility at reference", "Mrsl.Zref"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Compressibility flowing", "Mrsl.Zflw"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Supercompressibility Fpv", "Mrsl.Ifpv"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Pressure Extension", "Mrsl.Ixtf"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("K Factor", "Mrsl.Kfac"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Coefficient of Discharge Cd", "Mrsl.I3cd"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Factor", "Mrsl.Mfac"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Expansion Factor Y", "Mrsl.I3yy"));
            // Each quantity is exported as a Start and End pair: Start reads the record's FpAO
            // value and End reads Mrsl.FpAc with the same suffix. For example, Mass uses Ms in
            // both MrkS.RkvS.Hr.RkvI.FpAO.Ms and Mrsl.FpAc.Ms. Gas exports four such pairs: Ms,
            // Eg, Nt and Gr.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass Start", "MrkS.RkvS.Hr.RkvI.FpAO.Ms"));
            // End tags have no Hr segment, so the daily gas group reuses them unchanged.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass End", "Mrsl.FpAc.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Energy Start", "MrkS.RkvS.Hr.RkvI.FpAO.Eg"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Energy End", "Mrsl.FpAc.Eg"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume Start", "MrkS.RkvS.Hr.RkvI.FpAO.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume End", "Mrsl.FpAc.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume Start", "MrkS.RkvS.Hr.RkvI.FpAO.Gr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume End", "Mrsl.FpAc.Gr"));
            // The 21 composition columns read Scaz.Molf[00] to Scaz.Molf[20] in order, one per
            // named component, each with a two-digit index. The daily gas group repeats the same
            // 21 entries, so keeping the two groups identical means changing both.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Methane", "Scaz.Molf[00]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Nitrogen", "Scaz.Molf[01]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Carbon Dioxide", "Scaz.Molf[02]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Ethane", "Scaz.Molf[03]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Propane", "Scaz.Molf[04]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water", "Scaz.Molf[05]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Hydrogen Sulfide", "Scaz.Molf[06]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Hydrogen", "Scaz.Molf[07]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Carbon Monoxide", "Scaz.Molf[08]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Oxygen", "Scaz.Molf[09]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Isobutane", "Scaz.Molf[10]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("n-Butane", "Scaz.Molf[11]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Isopentane", "Scaz.Molf[12]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("n-Pentane", "Scaz.Molf[13]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Hexane", "Scaz.Molf[14]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Heptane", "Scaz.Molf[15]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Octane", "Scaz.Molf[16]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Nonane", "Scaz.Molf[17]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Decane", "Scaz.Molf[18]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Helium", "Scaz.Molf[19]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Argon", "Scaz.Molf[20]"));
            // Appended fourth, at index 3, the position of HourlyGas_Archive.
            ExportDataGroups.Add(group);

            // Hourly liquid archive with 36 items. Up to Pressure it matches the hourly gas group
            // column for column; after that, liquid items replace the AGA 8 and composition
            // columns.
            group = new ExportDataGroup("HourlyLiquid", "Hourly Liquid Archive");
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter", "Archive.Meter"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Type", "Archive.Type"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Timestamp", "Archive.ClosingTimestamp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AcSm", "MrkS.RkvS.Hr.RkvI.AcSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("StSm", "MrkS.RkvS.Hr.RkvI.StSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flowing period", "MrkS.RkvS.Hr.RkvI.Flsc"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Duration", "MrkS.RkvS.Hr.RkvI.Durn"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Total", "Macm.AcmK.Hr.Totl"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Residue", "Macm.AcmK.Hr.Rsdu"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Alarms", "Mrsl.Malm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Differential Pressure", "Mrsl.InSc.DifP"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Pulse Count", "Macm.PlsK.Hr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flow Rate", "Mrsl.InSc.Frat"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pulse Frequency", "Mrsl.InSc.Pfrq"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Temperature", "Mrsl.InSc.Temp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pressure", "Mrsl.InSc.Pres"));
            // Density and Water content read Mrsl.InSc.DnsF and Mrsl.InSc.Wtrc, the two inputs the
            // gas groups leave out. Density at reference and CTPL follow, from Mrsl.DnsR and
            // Mrsl.CtpC.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Density", "Mrsl.InSc.DnsF"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water content", "Mrsl.InSc.Wtrc"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Density at reference", "Mrsl.DnsR"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("CTPL", "Mrsl.CtpC"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Pressure Extension", "Mrsl.Ixtf"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("K Factor", "Mrsl.Kfac"));
            // Meter Factor comes before the AGA 3 Cd item here, the reverse of the gas groups, so
            // gas and liquid groups do not share column positions after K Factor.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Factor", "Mrsl.Mfac"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Coefficient of Discharge Cd", "Mrsl.I3cd"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Expansion Factor Y", "Mrsl.I3yy"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Vapor Pressure absolute", "Mrsl.VpsA"));
            // Liquid exports five Start and End pairs: Ms, Nt, Gr, St and Wt. There is no Eg
            // energy pair, and the St and Wt pairs appear only in the liquid groups.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass Start", "MrkS.RkvS.Hr.RkvI.FpAO.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass End", "Mrsl.FpAc.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume Start", "MrkS.RkvS.Hr.RkvI.FpAO.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume End", "Mrsl.FpAc.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume Start", "MrkS.RkvS.Hr.RkvI.FpAO.Gr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume End", "Mrsl.FpAc.Gr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Standard Volume Start", "MrkS.RkvS.Hr.RkvI.FpAO.St"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Standard Volume End", "Mrsl.FpAc.St"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water Volume Start", "MrkS.RkvS.Hr.RkvI.FpAO.Wt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water Volume End", "Mrsl.FpAc.Wt"));
            // Appended fifth, at index 4, the position of HourlyLiquid_Archive.
            ExportDataGroups.Add(group);

            // Daily gas archive, 54 columns. It has the same labels, in the same order, as the
            // hourly gas group, reading the daily record and accumulator tags in place of the
            // hourly ones.
            group = new ExportDataGroup("DailyGas", "Daily Gas Archive");
            // Item by item, only the tags under MrkS.RkvS, Macm.AcmK and Macm.PlsK differ from the
            // hourly gas group. Every Mrsl and Scaz tag, including all End columns, stays the
            // same. For example, Mass Start moves from MrkS.RkvS.Hr.RkvI.FpAO.Ms to
            // MrkS.RkvS.Dy.RkvI.FpAO.Ms while Mass End stays Mrsl.FpAc.Ms.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter", "Archive.Meter"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Type", "Archive.Type"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Timestamp", "Archive.ClosingTimestamp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AcSm", "MrkS.RkvS.Dy.RkvI.AcSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("StSm", "MrkS.RkvS.Dy.RkvI.StSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flowing period", "MrkS.RkvS.Dy.RkvI.Flsc"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Duration", "MrkS.RkvS.Dy.RkvI.Durn"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Total", "Macm.AcmK.Dy.Totl"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Residue", "Macm.AcmK.Dy.Rsdu"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Alarms", "Mrsl.Malm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Differential Pressure", "Mrsl.InSc.DifP"));
            // The pulse count tag ends in the Dy segment itself, whereas the AcmK tags add a field
            // name such as Totl after it.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Pulse Count", "Macm.PlsK.Dy"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flow Rate", "Mrsl.InSc.Frat"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pulse Frequency", "Mrsl.InSc.Pfrq"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Temperature", "Mrsl.InSc.Temp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pressure", "Mrsl.InSc.Pres"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Relative Density at reference", "Mrsl.Gref"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Compressibility at reference", "Mrsl.Zref"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Compressibility flowing", "Mrsl.Zflw"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 8 Supercompressibility Fpv", "Mrsl.Ifpv"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Pressure Extension", "Mrsl.Ixtf"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("K Factor", "Mrsl.Kfac"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Coefficient of Discharge Cd", "Mrsl.I3cd"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Factor", "Mrsl.Mfac"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Expansion Factor Y", "Mrsl.I3yy"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass Start", "MrkS.RkvS.Dy.RkvI.FpAO.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass End", "Mrsl.FpAc.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Energy Start", "MrkS.RkvS.Dy.RkvI.FpAO.Eg"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Energy End", "Mrsl.FpAc.Eg"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume Start", "MrkS.RkvS.Dy.RkvI.FpAO.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume End", "Mrsl.FpAc.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume Start", "MrkS.RkvS.Dy.RkvI.FpAO.Gr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume End", "Mrsl.FpAc.Gr"));
            // Composition entries 00 to 20 are the same as in the hourly gas group, since Scaz
            // tags carry no Hr or Dy segment.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Methane", "Scaz.Molf[00]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Nitrogen", "Scaz.Molf[01]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Carbon Dioxide", "Scaz.Molf[02]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Ethane", "Scaz.Molf[03]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Propane", "Scaz.Molf[04]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water", "Scaz.Molf[05]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Hydrogen Sulfide", "Scaz.Molf[06]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Hydrogen", "Scaz.Molf[07]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Carbon Monoxide", "Scaz.Molf[08]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Oxygen", "Scaz.Molf[09]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Isobutane", "Scaz.Molf[10]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("n-Butane", "Scaz.Molf[11]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Isopentane", "Scaz.Molf[12]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("n-Pentane", "Scaz.Molf[13]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Hexane", "Scaz.Molf[14]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Heptane", "Scaz.Molf[15]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Octane", "Scaz.Molf[16]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Nonane", "Scaz.Molf[17]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Decane", "Scaz.Molf[18]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Helium", "Scaz.Molf[19]"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Argon", "Scaz.Molf[20]"));
            // Appended sixth, at index 5, the position of DailyGas_Archive.
            ExportDataGroups.Add(group);

            // Daily liquid archive, 36 columns. It has the same labels, in the same order, as the
            // hourly liquid group, reading the daily record and accumulator tags in place of the
            // hourly ones.
            group = new ExportDataGroup("DailyLiquid", "Daily Liquid Archive");
            // The same daily-for-hourly swap as in the daily gas group, applied to the 36 liquid
            // items. The Dy tags are the record, AcmK and PlsK tags plus the five FpAO Start tags,
            // while all Mrsl tags match the hourly liquid group.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter", "Archive.Meter"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Type", "Archive.Type"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Timestamp", "Archive.ClosingTimestamp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AcSm", "MrkS.RkvS.Dy.RkvI.AcSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("StSm", "MrkS.RkvS.Dy.RkvI.StSm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flowing period", "MrkS.RkvS.Dy.RkvI.Flsc"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Duration", "MrkS.RkvS.Dy.RkvI.Durn"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Total", "Macm.AcmK.Dy.Totl"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Residue", "Macm.AcmK.Dy.Rsdu"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Alarms", "Mrsl.Malm"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Differential Pressure", "Mrsl.InSc.DifP"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Archive Pulse Count", "Macm.PlsK.Dy"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Flow Rate", "Mrsl.InSc.Frat"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pulse Frequency", "Mrsl.InSc.Pfrq"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Temperature", "Mrsl.InSc.Temp"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Pressure", "Mrsl.InSc.Pres"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Density", "Mrsl.InSc.DnsF"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water content", "Mrsl.InSc.Wtrc"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Density at reference", "Mrsl.DnsR"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("CTPL", "Mrsl.CtpC"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Pressure Extension", "Mrsl.Ixtf"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("K Factor", "Mrsl.Kfac"));
            // Meter Factor again precedes Cd, so the two liquid groups keep the same column order.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Meter Factor", "Mrsl.Mfac"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Coefficient of Discharge Cd", "Mrsl.I3cd"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("AGA 3 Expansion Factor Y", "Mrsl.I3yy"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Vapor Pressure absolute", "Mrsl.VpsA"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass Start", "MrkS.RkvS.Dy.RkvI.FpAO.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Mass End", "Mrsl.FpAc.Ms"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume Start", "MrkS.RkvS.Dy.RkvI.FpAO.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Net Volume End", "Mrsl.FpAc.Nt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume Start", "MrkS.RkvS.Dy.RkvI.FpAO.Gr"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Volume End", "Mrsl.FpAc.Gr"));
            // The St and Wt pairs end the group as in the hourly liquid group; Gross Standard
            // Volume Start reads MrkS.RkvS.Dy.RkvI.FpAO.St and its End reads Mrsl.FpAc.St.
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Standard Volume Start", "MrkS.RkvS.Dy.RkvI.FpAO.St"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Gross Standard Volume End", "Mrsl.FpAc.St"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water Volume Start", "MrkS.RkvS.Dy.RkvI.FpAO.Wt"));
            group.tExportDataGroupItem.Add(new ExportDataGroupItem("Water Volume End", "Mrsl.FpAc.Wt"));
            // Appended seventh, at index 6, the position of DailyLiquid_Archive, the last of the
            // fixed groups.
            ExportDataGroups.Add(group);
            // Calling the user-defined builder last puts its six groups at indices 7 to 12, after
            // the fixed ones. On a map that started empty, this completes the thirteen-entry list
            // matching eExportDataGroups. Moving this call earlier would shift every fixed group's
            // position by six.
            CreateDefaultUserDefinedExportDataGroups();
        }
        #endregion
    }
}
