/*
 * Holds one module's parsed records: single-record sections plus lists of indexed records that
 * other code must fill. GetValue maps a section name, tag and one-based index to the matching
 * record's own GetValue. Any exception, including an index past a list's fill, is logged with the
 * call's arguments and reported as false with an empty value.
 */
using System;
using System.Collections.Generic;

namespace OBRITO
{
    /// <summary>
    /// Holds everything read from one module; all lists start empty, so indexed sections only
    /// resolve after they have been filled.
    /// </summary>
    public class ModuleData
    {
        //members
        public MdVf MdVf;
        public Icfg Icfg;
        public Iopr Iopr;

        public List<Mrsl> MrslList;
        public List<Macm> MacmList;
        public List<Mcfg> McfgList;
        public List<Musr> MusrList;
        public List<Tlzr> TlzrList;
        public List<MasR> MasRList;

        public List<RkCf> HourlyRkCfList;
        public List<RkCf> DailyRkCfList;

        public List<Scfg> ScfgList;
        public List<Scaz> ScazList;

        public List<EventFact> EventFactList;
        public List<AlarmFact> AlarmFactList;

        public List<ArchiveFact> HourlyArchiveFactList;
        public List<ArchiveFact> DailyArchiveFactList;

        public List<Operator> OperatorList;

        //constructor
        public ModuleData()
        {
            // These single-record sections are created up front, so the MdVf and Icfg branches of
            // GetValue never dereference null.
            MdVf = new MdVf();
            Icfg = new Icfg();
            Iopr = new Iopr();
            
            MacmList = new List<Macm>();
            MrslList = new List<Mrsl>();
            McfgList = new List<Mcfg>();
            MusrList = new List<Musr>();
            TlzrList = new List<Tlzr>();
            MasRList = new List<MasR>();

            // Hourly and daily RkCf records are kept in separate lists of the same type, and
            // GetValue has no section that reads either.
            HourlyRkCfList = new List<RkCf>();
            DailyRkCfList = new List<RkCf>();

            ScfgList = new List<Scfg>();
            ScazList = new List<Scaz>();
            
            EventFactList = new List<EventFact>();
            AlarmFactList = new List<AlarmFact>();

            HourlyArchiveFactList = new List<ArchiveFact>();
            DailyArchiveFactList = new List<ArchiveFact>();

            OperatorList = new List<Operator>();
        }

        //methods
        public bool GetValue(string section, string tag, int index, out string value)
        {

            bool bRv = false;
            // The out value is set to empty before the try, so a thrown exception still leaves
            // callers with an empty string.
            value = string.Empty;
            // s collects the section record's output and reaches value only after a successful
            // lookup.
            string s = string.Empty;
            try
            {
                // The section tests are not chained with else; at most one can match because the
                // names differ.
                if (section == "MdVf")
                {
                    bRv = MdVf.GetValue(tag, out s);
                }
                if (section == "Icfg")
                {
                    bRv = Icfg.GetValue(tag, out s);
                }
                if (section == "Mrsl")
                {
                    // Index 0 passes this check but reads element -1, and an index past the list's
                    // fill throws; both are caught below and give false.
                    if (index >= 0 && index <= 16)
                    {
                        // The index is one-based: index 1 reads MrslList[0] and index 16 reads
                        // MrslList[15]. Index 17 fails the range check, skips the branch and
                        // returns false without logging, even if the list holds more than 16
                        // entries.
                        bRv = MrslList[index - 1].GetValue(tag, out s);
                    }
                }
                if (section == "Macm")
                {
                    if (index >= 0 && index <= 16)
                    {
                        // Uses the same one-based mapping and 16-entry cap as Mrsl, so index 5
                        // reads MacmList[4].
                        bRv = MacmList[index - 1].GetValue(tag, out s);
                    }
                }
                if (section == "Mcfg")
                {
                    if (index >= 0 && index <= 16)
                    {
                        bRv = McfgList[index - 1].GetValue(tag, out s);
                    }
                }
                if (section == "Musr")
                {
                    if (index >= 0 && index <= 16)
                    {
                        bRv = MusrList[index - 1].GetValue(tag, out s);
                    }
                }
                if (section == "Tlzr")
                {
                    if (index >= 0 && index <= 16)
                    {
                        bRv = TlzrList[index - 1].GetValue(tag, out s);
                    }
                }
                if (section == "MasR")
                {
                    if (index >= 0 && index <= 16)
                    {
                        bRv = MasRList[index - 1].GetValue(tag, out s);
                    }
                }
                if (section == "Scfg")
                {
                    if (index >= 0 && index <= 16)
                    {
                        // Scfg and Scaz lookups follow the same rule; with three Scfg entries
                        // filled, index 4 throws and ends in the catch.
                        bRv = ScfgList[index - 1].GetValue(tag, out s);
                    }
                }
                if (section == "Scaz")
                {
                    if (index >= 0 && index <= 16)
                    {
                        bRv = ScazList[index - 1].GetValue(tag, out s);
                    }
                }
                //return value
                if (bRv == true)
                {
                    // The value is copied out only on success, so callers get an empty string
                    // whenever false is returned.
                    value = s;
                }
            }
            catch (Exception ex)
            {
                // The log text records the arguments; section Mcfg, tag T and index 0 give
                // OBRITO.ModuleData.GetValue(Mcfg,T,0).
                string strF = "OBRITO.ModuleData.GetValue(" + section + "," + tag + "," + index.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(ex, strF);
                // Forces false on any exception; value was never assigned from s on this path, so
                // it stays empty.
                bRv = false;
            }
            // A section name that matches no branch leaves bRv at its initial false, so unknown
            // sections return false without an entry in the log.
            return bRv;
        }
    }
}
