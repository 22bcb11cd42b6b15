/*
 * Collects alarm facts for a site by alarm class. Test_AlarmClasses tests each bit of
 * testConfiguration.AlarmClasses and appends, in a fixed order, the lists from the special, site,
 * prover, per-meter and stream methods into one list. Per-meter alarms are gathered only for meter
 * runs that are enabled in the module configuration and in both the export and test meter masks.
 * Each method catches its own exceptions, shows them in a message box with the method name, and
 * returns whatever it has collected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OBRITO;
using System.Reflection;

namespace DraroZo
{
    public partial class TestMethods
    {
        /// <summary>
        /// Reads bSwpW and bSwpB from moduleData.MdVf and returns the new list; a failed read is
        /// shown in a message box and the list is still returned.
        /// </summary>
        private static List<AlarmFact> Test_AlarmClass_StreamDatumPoint(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            List<AlarmFact> alarms = new List<AlarmFact>();
            try
            {
                
                bool swpW = moduleData.MdVf.bSwpW;
                bool swpB = moduleData.MdVf.bSwpB;

            }
            catch (Exception exc)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + exc.Message, Application.ProductName);
            }
            return alarms;
        }

        enum eProcessorOfflineCode : int
        {
            online = 0,
            offline = 1
        }

        // Bits of testConfiguration.AlarmClasses: the same bits Test_EventClasses gives the event
        // classes (1 special, 2 site, 4 meter, 16 prover).
        enum eTestAlarmClasses : uint
        {
            Special = 1,
            SiteDatum = 2,
            MeterDatum = 4,
            ProverDatum = 16
        }

        private static List<AlarmFact> Test_AlarmClass_ProverDatumPoint(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            List<AlarmFact> alarms = new List<AlarmFact>();
            try
            {

                bool swpW = moduleData.MdVf.bSwpW;
                bool swpB = moduleData.MdVf.bSwpB;
                
            }
            catch (Exception exc)
            {
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + exc.Message, Application.ProductName);
            }
            return alarms;
        }

        public static List<AlarmFact> Test_AlarmClasses(Site newSite, ModuleData moduleData, Configuration configuration)
        {
            int meterTotalSystemNumber;
            int meterSystemNumber;
            List<AlarmFact> alarms = new List<AlarmFact>();
            try
            {
                // Resets the shared _alarmNumber field before any class method runs, so each call
                // of this method starts it from zero whatever earlier calls left.
                _alarmNumber = 0;               
                
                if ((configuration.testConfiguration.AlarmClasses & (uint)eTestAlarmClasses.Special) > 0)
                {
                    foreach (var alarm in Test_AlarmClass_Special(newSite, moduleData, configuration))
                        alarms.Add(alarm);
                }


                if ((configuration.testConfiguration.AlarmClasses & (uint)eTestAlarmClasses.SiteDatum) > 0)
                {
                    foreach (var alarm in Test_AlarmClass_SiteDatumPoint(newSite, moduleData, configuration))
                        alarms.Add(alarm);
                }


                if ((configuration.testConfiguration.AlarmClasses & (uint)eTestAlarmClasses.ProverDatum) > 0)
                {
                    foreach (var alarm in Test_AlarmClass_ProverDatumPoint(newSite, moduleData, configuration))
                        alarms.Add(alarm);
                }


                if ((configuration.testConfiguration.AlarmClasses & (uint)eTestAlarmClasses.MeterDatum) > 0)
                {
                    // The meter count comes from NrMt, or from khAltgStm1 when NrMt is null;
                    // McfgList needs at least that many entries, otherwise the indexing throws and
                    // the outer catch ends the whole collection.
                    meterTotalSystemNumber = moduleData.MdVf.NrMt ?? khAltgStm1;
                    meterSystemNumber = moduleData.MdVf.NrSm ?? 4;
                    // Meter runs are numbered from 1, so run n uses McfgList[n - 1] and bit n - 1
                    // of each mask: run 3 reads McfgList[2] and tests 1 << 2 = 4 in both
                    // exportConfiguration.meterEnable and testConfiguration.MeterEnable.
                    for (byte meterRunIndex = 1; meterRunIndex <= meterTotalSystemNumber; meterRunIndex++)
                    {
                        if ((moduleData.McfgList[meterRunIndex - 1].MopC_Menb == true) && ((configuration.exportConfiguration.meterEnable & (1 << (meterRunIndex - 1))) > 0) && ((configuration.testConfiguration.MeterEnable & (1 << (meterRunIndex - 1))) > 0))
                        {
                            foreach (var alarm in Test_AlarmClass_MeterDatumPoint(newSite, moduleData, configuration, meterRunIndex))
                                alarms.Add(alarm);
                        }
                    }
                }


                // Stream alarms are gated by the MeterDatum bit as well, and are appended after
                // all per-meter alarms.
                if ((configuration.testConfiguration.AlarmClasses & (uint)eTestAlarmClasses.MeterDatum) > 0)
                {
                    foreach (var alarm in Test_AlarmClass_StreamDatumPoint(newSite, moduleData, configuration))
                        alarms.Add(alarm);
                }
            }
            catch (Exception exc)
            {
                // An exception stops the remaining classes, but alarms appended before it are
                // still returned to the caller.
                MessageBox.Show(MethodBase.GetCurrentMethod().Name + " Exception: \n" + exc.Message, Application.ProductName);
            }
            return alarms;
        }

    }
}
