/*
 * Loads one stored record, chosen by site, meter and timestamp, from the WELBERIA.Macm data layer
 * into this Tlzr instance. The version is copied from the Site first. The data layer then returns
 * a DataTable, and its first row is parsed column by column into locals: two key ids, a time, a
 * quality code and 136 nullable readings split into a daily and a monthly block. Only when every
 * parse has succeeded are the locals copied into the instance fields and true returned. Any
 * exception is passed to WELBERIA.ExceptionLog with the lookup key and becomes a false return.
 */
using System;
using System.Data;

namespace OBRITO
{
    public partial class Tlzr
    {
        /// <summary>
        /// Fills this object from the first stored row for the site, meter and timestamp. It
        /// returns true only when a row was found and every column converted. It returns false when
        /// there is no row, and also when a conversion or the data-layer call fails; a failure is
        /// logged here and never rethrown. On a false return the data fields keep their previous
        /// values, except _Vrsn.
        /// </summary>
        public bool Get(Site newSite, Int64 MeterID, DateTime MacmDateTime)
        {
            // Starts false and is set true in a single place, after the last field copy, so any
            // path that leaves through the zero-row case or through the catch returns false. The
            // early null-table exits return false directly and never read this variable.
            bool blnReturn = false;
            // Everything that can throw sits inside this try: the data-layer call, every column
            // lookup and all 140 conversions. With a null newSite the property read below throws.
            // The catch block then reads newSite.siteID again to build its label, so that second
            // exception leaves the method instead of becoming a false return.
            try
            {
                // This is set before the lookup, so it changes even when the method later returns
                // false.
                _Vrsn = newSite.nVrsn;

                // A fresh data-layer object is made on each call and held only in this local, so
                // this instance keeps no reference to it after the call returns.
                WELBERIA.Macm dalMacm = new WELBERIA.Macm();
                // The key goes to the data layer exactly as received. This method does not round
                // or truncate MacmDateTime first, so any fractional seconds in the argument reach
                // the lookup. Only siteID is taken from newSite here, and the same Site already
                // supplied the version above.
                DataTable dt = dalMacm.Get(newSite.siteID, MeterID, MacmDateTime);
                // A null table or null Rows collection is treated the same as no data: return
                // false without logging.
                if (dt == null) { return false; }
                // A table that is present but holds zero rows passes both checks and skips the
                // block below. It reaches the final return with the result still false, again
                // without a log entry and without touching any field except _Vrsn.
                if (dt.Rows == null) { return false; }
                // Only Rows[0] is read. Any further rows for the same key are ignored, so an order
                // imposed by the data layer decides which row wins.
                if (dt.Rows.Count > 0)
                {
                    // A missing column makes the row indexer throw ArgumentException. That is
                    // logged and returns false, so every column named here must exist in the table
                    // the data layer returns.
                    Int64 lSiteID = Convert.ToInt64(dt.Rows[0]["SiteID"].ToString());
                    // SiteID above, this MeterID read, and the MacmDateTime and QualityID reads
                    // below have no empty-string test. A DBNull in any of them gives "", the
                    // conversion throws FormatException, and the read ends with false. For
                    // example, a SiteID cell holding 42 becomes "42" and then 42L, while "42.0"
                    // throws FormatException because Convert.ToInt64 accepts only whole-number
                    // text. This MeterID value must parse even though the field below is set from
                    // the argument. A QualityID beyond the Int32 range throws OverflowException.
                    Int64 lMeterID = Convert.ToInt64(dt.Rows[0]["MeterID"].ToString());
                    // The round trip through ToString() uses the general format, which has no
                    // fractional seconds. A stored 10:15:30.750 is read back as 10:15:30.
                    DateTime dtMacmDateTime = Convert.ToDateTime(dt.Rows[0]["MacmDateTime"].ToString());
                    // Any integer is cast to eQuality below without a range check. A code with no
                    // matching member is kept as an unnamed enum value.
                    Int32 iQuality = Convert.ToInt32(dt.Rows[0]["QualityID"].ToString());
                    // Every Totl column goes through Convert.ToUInt32, which accepts only
                    // whole-number text from 0 to 4294967295. A stored 1500 becomes "1500" and
                    // then 1500u. "-1" or "4294967296" throws OverflowException, "12.5" or "12.00"
                    // throws FormatException, and either one ends the whole read with false. Each
                    // cell is looked up by name twice, once for the emptiness test and once for
                    // the conversion, so the two names in each pair must be spelt the same.
                    UInt32? TlCp_Dy_TlCv_Ms_AcEP_Totl = null;
                    // A DBNull cell's ToString() is String.Empty, so a null column becomes a null
                    // property rather than zero. The other nullable columns follow the same
                    // pattern.
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Totl"].ToString());
                    // The non-Totl readings are float? and go through Convert.ToSingle, which
                    // parses with the current culture; for a numeric cell that is the same culture
                    // ToString used to produce the text. A float keeps about seven significant
                    // digits. A stored 123456.789 is held as 123456.7890625, the nearest float,
                    // whose neighbours are 0.0078125 apart at that size. A stored 16777217 becomes
                    // 16777216.
                    float? TlCp_Dy_TlCv_Ms_AcEP_Rsdu = null;
                    // For a float column, the text ToString produces is what Convert.ToSingle
                    // parses right after, and that parse allows an exponent. A small value written
                    // as "1E-05" is therefore read back as the same float.
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Rsdu"].ToString());
                    // Because an empty cell becomes null rather than 0, a stored 0 and a missing
                    // value stay distinct: DBNull gives "" and leaves this local null, while a
                    // stored 0 gives "0" and sets it to 0f. The test is a plain string inequality,
                    // so a string cell holding " " is not treated as empty, and Convert.ToSingle
                    // then throws FormatException.
                    float? TlCp_Dy_TlCv_Ms_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_FpAc"].ToString());
                    // The AcEN triple mirrors the AcEP triple above: an unsigned total followed by
                    // two float? values. Because this total is unsigned too, a negative stored
                    // AcEN total fails the read with OverflowException instead of arriving as a
                    // negative number.
                    UInt32? TlCp_Dy_TlCv_Ms_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Ms_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Ms_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_FpAc"].ToString());
                    // The five columns from DltP to StpR in each group are all float? and have no
                    // unsigned member. A negative stored value such as -3.5 is accepted and kept
                    // as -3.5f; only text that is not a number, or a missing column, can fail
                    // them.
                    float? TlCp_Dy_TlCv_Ms_DltP = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltP"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltP"].ToString());
                    float? TlCp_Dy_TlCv_Ms_DltC = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltC"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltC"].ToString());
                    float? TlCp_Dy_TlCv_Ms_DltN = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltN"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltN"].ToString());
                    // Parsing runs strictly in the order written, and the first column that throws
                    // stops it. Columns after that one are never examined, and the locals parsed
                    // so far go out of scope when the catch runs.
                    float? TlCp_Dy_TlCv_Ms_StpS = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpS"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpS"].ToString());
                    float? TlCp_Dy_TlCv_Ms_StpR = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpR"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Ms_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpR"].ToString());
                    // The Eg group repeats the eleven-column layout of the Ms group: AcEP Totl,
                    // Rsdu and FpAc, AcEN Totl, Rsdu and FpAc, then DltP, DltC, DltN, StpS and
                    // StpR. Every local declared here needs a matching field copy in the
                    // assignment block below; a local parsed without a copy is read from the table
                    // and then dropped.
                    UInt32? TlCp_Dy_TlCv_Eg_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Totl"].ToString());
                    // Each float? here is independent of the Totl before it. A null total with a
                    // non-null Rsdu or FpAc, or the reverse, is loaded exactly as stored, with no
                    // check that the triple is complete.
                    float? TlCp_Dy_TlCv_Eg_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Eg_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Dy_TlCv_Eg_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Eg_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Eg_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_FpAc"].ToString());
                    // DltP, DltC and DltN are parsed independently, and no sum or ordering among
                    // them is checked here.
                    float? TlCp_Dy_TlCv_Eg_DltP = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltP"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltP"].ToString());
                    float? TlCp_Dy_TlCv_Eg_DltC = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltC"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltC"].ToString());
                    float? TlCp_Dy_TlCv_Eg_DltN = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltN"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltN"].ToString());
                    float? TlCp_Dy_TlCv_Eg_StpS = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpS"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpS"].ToString());
                    float? TlCp_Dy_TlCv_Eg_StpR = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpR"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Eg_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpR"].ToString());
                    // The Nt group follows the same eleven columns. When one of them fails, the
                    // label built in the catch holds only the site, meter and time, not the column
                    // name. Finding the bad cell means inspecting the stored row for that key.
                    UInt32? TlCp_Dy_TlCv_Nt_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Nt_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Nt_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Dy_TlCv_Nt_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Nt_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Nt_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_FpAc"].ToString());
                    float? TlCp_Dy_TlCv_Nt_DltP = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltP"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltP"].ToString());
                    float? TlCp_Dy_TlCv_Nt_DltC = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltC"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltC"].ToString());
                    float? TlCp_Dy_TlCv_Nt_DltN = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltN"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltN"].ToString());
                    float? TlCp_Dy_TlCv_Nt_StpS = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpS"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpS"].ToString());
                    float? TlCp_Dy_TlCv_Nt_StpR = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpR"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Nt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpR"].ToString());
                    // The Gr group follows the same layout. Each nullable column costs one name
                    // lookup for the test and a second one when the cell is not empty. The 136
                    // nullable columns therefore make up to 272 lookups per Get, or 136 when every
                    // cell is empty.
                    UInt32? TlCp_Dy_TlCv_Gr_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Gr_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Gr_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Dy_TlCv_Gr_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Gr_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Gr_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_FpAc"].ToString());
                    // Convert.ToSingle also accepts a leading sign and surrounding spaces, so "
                    // -0.5 " stored as text becomes -0.5f; only text that does not read as a
                    // number throws.
                    float? TlCp_Dy_TlCv_Gr_DltP = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltP"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltP"].ToString());
                    float? TlCp_Dy_TlCv_Gr_DltC = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltC"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltC"].ToString());
                    float? TlCp_Dy_TlCv_Gr_DltN = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltN"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltN"].ToString());
                    float? TlCp_Dy_TlCv_Gr_StpS = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpS"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpS"].ToString());
                    float? TlCp_Dy_TlCv_Gr_StpR = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpR"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Gr_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpR"].ToString());
                    // The St group follows the same layout. Its two Totl columns are the only
                    // integer readings in it; the other nine are float?, so only those two can
                    // fail on a negative value.
                    UInt32? TlCp_Dy_TlCv_St_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Totl"].ToString());
                    float? TlCp_Dy_TlCv_St_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_St_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Dy_TlCv_St_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Totl"].ToString());
                    float? TlCp_Dy_TlCv_St_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_St_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_FpAc"].ToString());
                    // Convert.ToSingle also allows the current culture's thousands separator, so
                    // under an English culture a text cell holding "1,234.5" becomes 1234.5f.
                    float? TlCp_Dy_TlCv_St_DltP = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_DltP"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_DltP"].ToString());
                    float? TlCp_Dy_TlCv_St_DltC = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_DltC"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_DltC"].ToString());
                    float? TlCp_Dy_TlCv_St_DltN = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_DltN"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_DltN"].ToString());
                    float? TlCp_Dy_TlCv_St_StpS = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_StpS"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_StpS"].ToString());
                    float? TlCp_Dy_TlCv_St_StpR = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_St_StpR"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_St_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_StpR"].ToString());
                    // The Wt group is the last of the six in the daily block; the two daily counts
                    // come after it. A table that lacks any one of these column names fails every
                    // Get, not just rows with data in it, because the name is looked up even when
                    // the cell is null.
                    UInt32? TlCp_Dy_TlCv_Wt_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Wt_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Wt_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Dy_TlCv_Wt_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Totl"].ToString());
                    float? TlCp_Dy_TlCv_Wt_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Rsdu"].ToString());
                    float? TlCp_Dy_TlCv_Wt_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_FpAc"].ToString());
                    float? TlCp_Dy_TlCv_Wt_DltP = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltP"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltP"].ToString());
                    float? TlCp_Dy_TlCv_Wt_DltC = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltC"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltC"].ToString());
                    float? TlCp_Dy_TlCv_Wt_DltN = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltN"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltN"].ToString());
                    float? TlCp_Dy_TlCv_Wt_StpS = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpS"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpS"].ToString());
                    float? TlCp_Dy_TlCv_Wt_StpR = null;
                    if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpR"].ToString() != String.Empty)
                        TlCp_Dy_TlCv_Wt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpR"].ToString());
                    // These two counts are unsigned, so a negative stored count fails the whole
                    // read just as a negative total does.
                    UInt32? TlCp_Dy_TstP = null;
                    if (dt.Rows[0]["TlCp_Dy_TstP"].ToString() != String.Empty)
                        TlCp_Dy_TstP = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TstP"].ToString());
                    UInt32? TlCp_Dy_TstN = null;
                    if (dt.Rows[0]["TlCp_Dy_TstN"].ToString() != String.Empty)
                        TlCp_Dy_TstN = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TstN"].ToString());
                    // The monthly block repeats the daily one, column for column, with "Mo" in
                    // place of "Dy". Both blocks must change together.
                    UInt32? TlCp_Mo_TlCv_Ms_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Totl"].ToString());
                    // Daily and monthly values are tested column by column, so one block being
                    // null says nothing about the other. A row with DBNull in
                    // TlCp_Dy_TlCv_Ms_AcEP_Totl and 900 in TlCp_Mo_TlCv_Ms_AcEP_Totl leaves the
                    // first local null and sets the second to 900u.
                    float? TlCp_Mo_TlCv_Ms_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Ms_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_FpAc"].ToString());
                    // Unlike the float readings, the totals accept no thousands separator. "1,500"
                    // in a string cell throws FormatException, while a leading "+" or surrounding
                    // spaces, as in " +1500 ", still give 1500u.
                    UInt32? TlCp_Mo_TlCv_Ms_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Ms_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Ms_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_FpAc"].ToString());
                    float? TlCp_Mo_TlCv_Ms_DltP = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltP"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltP"].ToString());
                    float? TlCp_Mo_TlCv_Ms_DltC = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltC"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltC"].ToString());
                    float? TlCp_Mo_TlCv_Ms_DltN = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltN"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltN"].ToString());
                    float? TlCp_Mo_TlCv_Ms_StpS = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpS"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpS"].ToString());
                    float? TlCp_Mo_TlCv_Ms_StpR = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpR"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Ms_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpR"].ToString());
                    // The monthly Eg group, like its daily counterpart, pairs an unsigned total
                    // with float? values in both the AcEP and AcEN triples, so the same overflow
                    // and format rules apply to its totals.
                    UInt32? TlCp_Mo_TlCv_Eg_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Eg_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Eg_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Mo_TlCv_Eg_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Eg_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Eg_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_FpAc"].ToString());
                    float? TlCp_Mo_TlCv_Eg_DltP = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltP"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltP"].ToString());
                    float? TlCp_Mo_TlCv_Eg_DltC = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltC"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltC"].ToString());
                    float? TlCp_Mo_TlCv_Eg_DltN = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltN"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltN"].ToString());
                    float? TlCp_Mo_TlCv_Eg_StpS = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpS"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpS"].ToString());
                    float? TlCp_Mo_TlCv_Eg_StpR = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpR"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Eg_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpR"].ToString());
                    // A column added to the daily Nt group needs its monthly counterpart here and
                    // a field copy for each in the assignment block. Both names must also be
                    // present in the returned table, or every Get returns false.
                    UInt32? TlCp_Mo_TlCv_Nt_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Nt_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Nt_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Mo_TlCv_Nt_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Nt_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Nt_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_FpAc"].ToString());
                    float? TlCp_Mo_TlCv_Nt_DltP = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltP"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltP"].ToString());
                    float? TlCp_Mo_TlCv_Nt_DltC = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltC"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltC"].ToString());
                    float? TlCp_Mo_TlCv_Nt_DltN = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltN"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltN"].ToString());
                    float? TlCp_Mo_TlCv_Nt_StpS = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpS"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpS"].ToString());
                    float? TlCp_Mo_TlCv_Nt_StpR = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpR"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Nt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpR"].ToString());
                    // The monthly Gr group follows the same pattern. None of these values is
                    // checked against its daily counterpart, so a monthly reading smaller than the
                    // daily one is accepted as stored.
                    UInt32? TlCp_Mo_TlCv_Gr_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Gr_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Gr_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Mo_TlCv_Gr_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Gr_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Gr_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_FpAc"].ToString());
                    float? TlCp_Mo_TlCv_Gr_DltP = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltP"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltP"].ToString());
                    float? TlCp_Mo_TlCv_Gr_DltC = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltC"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltC"].ToString());
                    float? TlCp_Mo_TlCv_Gr_DltN = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltN"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltN"].ToString());
                    float? TlCp_Mo_TlCv_Gr_StpS = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpS"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpS"].ToString());
                    float? TlCp_Mo_TlCv_Gr_StpR = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpR"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Gr_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpR"].ToString());
                    // The monthly St group follows the same pattern. Nothing here rounds the float
                    // readings, so the values copied into the fields carry whatever float
                    // precision the parse produced.
                    UInt32? TlCp_Mo_TlCv_St_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Totl"].ToString());
                    float? TlCp_Mo_TlCv_St_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_St_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Mo_TlCv_St_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Totl"].ToString());
                    float? TlCp_Mo_TlCv_St_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_St_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_FpAc"].ToString());
                    float? TlCp_Mo_TlCv_St_DltP = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_DltP"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_DltP"].ToString());
                    float? TlCp_Mo_TlCv_St_DltC = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_DltC"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_DltC"].ToString());
                    float? TlCp_Mo_TlCv_St_DltN = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_DltN"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_DltN"].ToString());
                    float? TlCp_Mo_TlCv_St_StpS = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_StpS"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_StpS"].ToString());
                    float? TlCp_Mo_TlCv_St_StpR = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_St_StpR"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_St_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_StpR"].ToString());
                    // The monthly Wt group is the last reading group of the row. Reaching the end
                    // of it and of the two monthly counts after it means all 140 columns were
                    // found and converted.
                    UInt32? TlCp_Mo_TlCv_Wt_AcEP_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Wt_AcEP_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Wt_AcEP_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_FpAc"].ToString());
                    UInt32? TlCp_Mo_TlCv_Wt_AcEN_Totl = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Totl"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Totl"].ToString());
                    float? TlCp_Mo_TlCv_Wt_AcEN_Rsdu = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Rsdu"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Rsdu"].ToString());
                    float? TlCp_Mo_TlCv_Wt_AcEN_FpAc = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_FpAc"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_FpAc"].ToString());
                    float? TlCp_Mo_TlCv_Wt_DltP = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltP"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltP"].ToString());
                    float? TlCp_Mo_TlCv_Wt_DltC = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltC"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltC"].ToString());
                    float? TlCp_Mo_TlCv_Wt_DltN = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltN"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltN"].ToString());
                    float? TlCp_Mo_TlCv_Wt_StpS = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpS"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpS"].ToString());
                    float? TlCp_Mo_TlCv_Wt_StpR = null;
                    if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpR"].ToString() != String.Empty)
                        TlCp_Mo_TlCv_Wt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpR"].ToString());
                    // The monthly counts are the final parses. Like the daily counts they are
                    // unsigned: a stored -1 throws OverflowException, and 4294967295 is the
                    // largest value that fits.
                    UInt32? TlCp_Mo_TstP = null;
                    if (dt.Rows[0]["TlCp_Mo_TstP"].ToString() != String.Empty)
                        TlCp_Mo_TstP = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TstP"].ToString());
                    UInt32? TlCp_Mo_TstN = null;
                    if (dt.Rows[0]["TlCp_Mo_TstN"].ToString() != String.Empty)
                        TlCp_Mo_TstN = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TstN"].ToString());
                    // Nothing is copied into the fields until every column above has converted. A
                    // bad value in any column throws before this point, so the object is never
                    // left half old and half new. Keep new columns parsed above this block to
                    // preserve that.
                    _siteID = lSiteID;
                    // The meter id comes from the caller's argument, while the site id comes from
                    // the row.
                    _meterID = MeterID;
                    // The stored time is taken from the row, not from the MacmDateTime argument,
                    // so the two can differ. An argument of 10:15:30.750 matched by a row that
                    // stores 10:15:30.750 still leaves this field at 10:15:30 after the ToString
                    // round trip.
                    _TlzrDateTime = dtMacmDateTime;
                    // A numeric cast; it does not validate the value against the enum members.
                    _Quality = (ConfigurationEnumerations.eQuality)iQuality;
                    // Each field receives its local as is, including null, so a column that was
                    // DBNull clears whatever the field held before. If an earlier Get left 1500
                    // here and this row's cell is DBNull, the field becomes null.
                    _TlCp_Dy_TlCv_Ms_AcEP_Totl = TlCp_Dy_TlCv_Ms_AcEP_Totl;
                    _TlCp_Dy_TlCv_Ms_AcEP_Rsdu = TlCp_Dy_TlCv_Ms_AcEP_Rsdu;
                    _TlCp_Dy_TlCv_Ms_AcEP_FpAc = TlCp_Dy_TlCv_Ms_AcEP_FpAc;
                    _TlCp_Dy_TlCv_Ms_AcEN_Totl = TlCp_Dy_TlCv_Ms_AcEN_Totl;
                    _TlCp_Dy_TlCv_Ms_AcEN_Rsdu = TlCp_Dy_TlCv_Ms_AcEN_Rsdu;
                    _TlCp_Dy_TlCv_Ms_AcEN_FpAc = TlCp_Dy_TlCv_Ms_AcEN_FpAc;
                    _TlCp_Dy_TlCv_Ms_DltP = TlCp_Dy_TlCv_Ms_DltP;
                    _TlCp_Dy_TlCv_Ms_DltC = TlCp_Dy_TlCv_Ms_DltC;
                    _TlCp_Dy_TlCv_Ms_DltN = TlCp_Dy_TlCv_Ms_DltN;
                    _TlCp_Dy_TlCv_Ms_StpS = TlCp_Dy_TlCv_Ms_StpS;
                    _TlCp_Dy_TlCv_Ms_StpR = TlCp_Dy_TlCv_Ms_StpR;
                    // The Eg copies follow the parse order of the Eg group above. Each field name
                    // must match its local exactly: two readings of the same type swapped here
                    // would still compile and would load silently into the wrong fields.
                    _TlCp_Dy_TlCv_Eg_AcEP_Totl = TlCp_Dy_TlCv_Eg_AcEP_Totl;
                    _TlCp_Dy_TlCv_Eg_AcEP_Rsdu = TlCp_Dy_TlCv_Eg_AcEP_Rsdu;
                    _TlCp_Dy_TlCv_Eg_AcEP_FpAc = TlCp_Dy_TlCv_Eg_AcEP_FpAc;
                    _TlCp_Dy_TlCv_Eg_AcEN_Totl = TlCp_Dy_TlCv_Eg_AcEN_Totl;
                    _TlCp_Dy_TlCv_Eg_AcEN_Rsdu = TlCp_Dy_TlCv_Eg_AcEN_Rsdu;
                    _TlCp_Dy_TlCv_Eg_AcEN_FpAc = TlCp_Dy_TlCv_Eg_AcEN_FpAc;
                    _TlCp_Dy_TlCv_Eg_DltP = TlCp_Dy_TlCv_Eg_DltP;
                    _TlCp_Dy_TlCv_Eg_DltC = TlCp_Dy_TlCv_Eg_DltC;
                    _TlCp_Dy_TlCv_Eg_DltN = TlCp_Dy_TlCv_Eg_DltN;
                    _TlCp_Dy_TlCv_Eg_StpS = TlCp_Dy_TlCv_Eg_StpS;
                    _TlCp_Dy_TlCv_Eg_StpR = TlCp_Dy_TlCv_Eg_StpR;
                    // The Nt copies follow the same order. Like the rest of this block they only
                    // copy locals, with no table access or conversion.
                    _TlCp_Dy_TlCv_Nt_AcEP_Totl = TlCp_Dy_TlCv_Nt_AcEP_Totl;
                    _TlCp_Dy_TlCv_Nt_AcEP_Rsdu = TlCp_Dy_TlCv_Nt_AcEP_Rsdu;
                    _TlCp_Dy_TlCv_Nt_AcEP_FpAc = TlCp_Dy_TlCv_Nt_AcEP_FpAc;
                    _TlCp_Dy_TlCv_Nt_AcEN_Totl = TlCp_Dy_TlCv_Nt_AcEN_Totl;
                    _TlCp_Dy_TlCv_Nt_AcEN_Rsdu = TlCp_Dy_TlCv_Nt_AcEN_Rsdu;
                    _TlCp_Dy_TlCv_Nt_AcEN_FpAc = TlCp_Dy_TlCv_Nt_AcEN_FpAc;
                    _TlCp_Dy_TlCv_Nt_DltP = TlCp_Dy_TlCv_Nt_DltP;
                    _TlCp_Dy_TlCv_Nt_DltC = TlCp_Dy_TlCv_Nt_DltC;
                    _TlCp_Dy_TlCv_Nt_DltN = TlCp_Dy_TlCv_Nt_DltN;
                    _TlCp_Dy_TlCv_Nt_StpS = TlCp_Dy_TlCv_Nt_StpS;
                    _TlCp_Dy_TlCv_Nt_StpR = TlCp_Dy_TlCv_Nt_StpR;
                    // The Gr copies follow the same order. The daily block has 68 copies in all:
                    // eleven per group for six groups, plus the two counts.
                    _TlCp_Dy_TlCv_Gr_AcEP_Totl = TlCp_Dy_TlCv_Gr_AcEP_Totl;
                    _TlCp_Dy_TlCv_Gr_AcEP_Rsdu = TlCp_Dy_TlCv_Gr_AcEP_Rsdu;
                    _TlCp_Dy_TlCv_Gr_AcEP_FpAc = TlCp_Dy_TlCv_Gr_AcEP_FpAc;
                    _TlCp_Dy_TlCv_Gr_AcEN_Totl = TlCp_Dy_TlCv_Gr_AcEN_Totl;
                    _TlCp_Dy_TlCv_Gr_AcEN_Rsdu = TlCp_Dy_TlCv_Gr_AcEN_Rsdu;
                    _TlCp_Dy_TlCv_Gr_AcEN_FpAc = TlCp_Dy_TlCv_Gr_AcEN_FpAc;
                    _TlCp_Dy_TlCv_Gr_DltP = TlCp_Dy_TlCv_Gr_DltP;
                    _TlCp_Dy_TlCv_Gr_DltC = TlCp_Dy_TlCv_Gr_DltC;
                    _TlCp_Dy_TlCv_Gr_DltN = TlCp_Dy_TlCv_Gr_DltN;
                    _TlCp_Dy_TlCv_Gr_StpS = TlCp_Dy_TlCv_Gr_StpS;
                    _TlCp_Dy_TlCv_Gr_StpR = TlCp_Dy_TlCv_Gr_StpR;
                    // The St copies follow the same order. A field that is not assigned in this
                    // block keeps its value from an earlier Get, so leaving one out would mix two
                    // rows in one object.
                    _TlCp_Dy_TlCv_St_AcEP_Totl = TlCp_Dy_TlCv_St_AcEP_Totl;
                    _TlCp_Dy_TlCv_St_AcEP_Rsdu = TlCp_Dy_TlCv_St_AcEP_Rsdu;
                    _TlCp_Dy_TlCv_St_AcEP_FpAc = TlCp_Dy_TlCv_St_AcEP_FpAc;
                    _TlCp_Dy_TlCv_St_AcEN_Totl = TlCp_Dy_TlCv_St_AcEN_Totl;
                    _TlCp_Dy_TlCv_St_AcEN_Rsdu = TlCp_Dy_TlCv_St_AcEN_Rsdu;
                    _TlCp_Dy_TlCv_St_AcEN_FpAc = TlCp_Dy_TlCv_St_AcEN_FpAc;
                    _TlCp_Dy_TlCv_St_DltP = TlCp_Dy_TlCv_St_DltP;
                    _TlCp_Dy_TlCv_St_DltC = TlCp_Dy_TlCv_St_DltC;
                    _TlCp_Dy_TlCv_St_DltN = TlCp_Dy_TlCv_St_DltN;
                    _TlCp_Dy_TlCv_St_StpS = TlCp_Dy_TlCv_St_StpS;
                    _TlCp_Dy_TlCv_St_StpR = TlCp_Dy_TlCv_St_StpR;
                    // The Wt copies close the daily reading groups. The copy order matches the
                    // parse order group by group, which makes a forgotten or doubled line easy to
                    // find when the two blocks are compared.
                    _TlCp_Dy_TlCv_Wt_AcEP_Totl = TlCp_Dy_TlCv_Wt_AcEP_Totl;
                    _TlCp_Dy_TlCv_Wt_AcEP_Rsdu = TlCp_Dy_TlCv_Wt_AcEP_Rsdu;
                    _TlCp_Dy_TlCv_Wt_AcEP_FpAc = TlCp_Dy_TlCv_Wt_AcEP_FpAc;
                    _TlCp_Dy_TlCv_Wt_AcEN_Totl = TlCp_Dy_TlCv_Wt_AcEN_Totl;
                    _TlCp_Dy_TlCv_Wt_AcEN_Rsdu = TlCp_Dy_TlCv_Wt_AcEN_Rsdu;
                    _TlCp_Dy_TlCv_Wt_AcEN_FpAc = TlCp_Dy_TlCv_Wt_AcEN_FpAc;
                    _TlCp_Dy_TlCv_Wt_DltP = TlCp_Dy_TlCv_Wt_DltP;
                    _TlCp_Dy_TlCv_Wt_DltC = TlCp_Dy_TlCv_Wt_DltC;
                    _TlCp_Dy_TlCv_Wt_DltN = TlCp_Dy_TlCv_Wt_DltN;
                    _TlCp_Dy_TlCv_Wt_StpS = TlCp_Dy_TlCv_Wt_StpS;
                    _TlCp_Dy_TlCv_Wt_StpR = TlCp_Dy_TlCv_Wt_StpR;
                    _TlCp_Dy_TstP = TlCp_Dy_TstP;
                    _TlCp_Dy_TstN = TlCp_Dy_TstN;
                    // The monthly copies repeat the daily ones with Mo in place of Dy: 68 more
                    // assignments in the same group order, so 136 nullable fields are set on each
                    // successful Get.
                    _TlCp_Mo_TlCv_Ms_AcEP_Totl = TlCp_Mo_TlCv_Ms_AcEP_Totl;
                    _TlCp_Mo_TlCv_Ms_AcEP_Rsdu = TlCp_Mo_TlCv_Ms_AcEP_Rsdu;
                    _TlCp_Mo_TlCv_Ms_AcEP_FpAc = TlCp_Mo_TlCv_Ms_AcEP_FpAc;
                    _TlCp_Mo_TlCv_Ms_AcEN_Totl = TlCp_Mo_TlCv_Ms_AcEN_Totl;
                    _TlCp_Mo_TlCv_Ms_AcEN_Rsdu = TlCp_Mo_TlCv_Ms_AcEN_Rsdu;
                    _TlCp_Mo_TlCv_Ms_AcEN_FpAc = TlCp_Mo_TlCv_Ms_AcEN_FpAc;
                    _TlCp_Mo_TlCv_Ms_DltP = TlCp_Mo_TlCv_Ms_DltP;
                    _TlCp_Mo_TlCv_Ms_DltC = TlCp_Mo_TlCv_Ms_DltC;
                    _TlCp_Mo_TlCv_Ms_DltN = TlCp_Mo_TlCv_Ms_DltN;
                    _TlCp_Mo_TlCv_Ms_StpS = TlCp_Mo_TlCv_Ms_StpS;
                    _TlCp_Mo_TlCv_Ms_StpR = TlCp_Mo_TlCv_Ms_StpR;
                    // The monthly Eg copies follow the parse order of the monthly Eg group. No
                    // step in this block reads a field, so the order among the copies does not
                    // change the result.
                    _TlCp_Mo_TlCv_Eg_AcEP_Totl = TlCp_Mo_TlCv_Eg_AcEP_Totl;
                    _TlCp_Mo_TlCv_Eg_AcEP_Rsdu = TlCp_Mo_TlCv_Eg_AcEP_Rsdu;
                    _TlCp_Mo_TlCv_Eg_AcEP_FpAc = TlCp_Mo_TlCv_Eg_AcEP_FpAc;
                    _TlCp_Mo_TlCv_Eg_AcEN_Totl = TlCp_Mo_TlCv_Eg_AcEN_Totl;
                    _TlCp_Mo_TlCv_Eg_AcEN_Rsdu = TlCp_Mo_TlCv_Eg_AcEN_Rsdu;
                    _TlCp_Mo_TlCv_Eg_AcEN_FpAc = TlCp_Mo_TlCv_Eg_AcEN_FpAc;
                    _TlCp_Mo_TlCv_Eg_DltP = TlCp_Mo_TlCv_Eg_DltP;
                    _TlCp_Mo_TlCv_Eg_DltC = TlCp_Mo_TlCv_Eg_DltC;
                    _TlCp_Mo_TlCv_Eg_DltN = TlCp_Mo_TlCv_Eg_DltN;
                    _TlCp_Mo_TlCv_Eg_StpS = TlCp_Mo_TlCv_Eg_StpS;
                    _TlCp_Mo_TlCv_Eg_StpR = TlCp_Mo_TlCv_Eg_StpR;
                    _TlCp_Mo_TlCv_Nt_AcEP_Totl = TlCp_Mo_TlCv_Nt_AcEP_Totl;
                    _TlCp_Mo_TlCv_Nt_AcEP_Rsdu = TlCp_Mo_TlCv_Nt_AcEP_Rsdu;
                    _TlCp_Mo_TlCv_Nt_AcEP_FpAc = TlCp_Mo_TlCv_Nt_AcEP_FpAc;
                    _TlCp_Mo_TlCv_Nt_AcEN_Totl = TlCp_Mo_TlCv_Nt_AcEN_Totl;
                    _TlCp_Mo_TlCv_Nt_AcEN_Rsdu = TlCp_Mo_TlCv_Nt_AcEN_Rsdu;
                    _TlCp_Mo_TlCv_Nt_AcEN_FpAc = TlCp_Mo_TlCv_Nt_AcEN_FpAc;
                    _TlCp_Mo_TlCv_Nt_DltP = TlCp_Mo_TlCv_Nt_DltP;
                    _TlCp_Mo_TlCv_Nt_DltC = TlCp_Mo_TlCv_Nt_DltC;
                    _TlCp_Mo_TlCv_Nt_DltN = TlCp_Mo_TlCv_Nt_DltN;
                    _TlCp_Mo_TlCv_Nt_StpS = TlCp_Mo_TlCv_Nt_StpS;
                    _TlCp_Mo_TlCv_Nt_StpR = TlCp_Mo_TlCv_Nt_StpR;
                    // The monthly Gr copies follow the same order. When a new monthly column is
                    // parsed above, its copy belongs in this block among its group, so that the 68
                    // monthly copies stay aligned with the 68 monthly parses.
                    _TlCp_Mo_TlCv_Gr_AcEP_Totl = TlCp_Mo_TlCv_Gr_AcEP_Totl;
                    _TlCp_Mo_TlCv_Gr_AcEP_Rsdu = TlCp_Mo_TlCv_Gr_AcEP_Rsdu;
                    _TlCp_Mo_TlCv_Gr_AcEP_FpAc = TlCp_Mo_TlCv_Gr_AcEP_FpAc;
                    _TlCp_Mo_TlCv_Gr_AcEN_Totl = TlCp_Mo_TlCv_Gr_AcEN_Totl;
                    _TlCp_Mo_TlCv_Gr_AcEN_Rsdu = TlCp_Mo_TlCv_Gr_AcEN_Rsdu;
                    _TlCp_Mo_TlCv_Gr_AcEN_FpAc = TlCp_Mo_TlCv_Gr_AcEN_FpAc;
                    _TlCp_Mo_TlCv_Gr_DltP = TlCp_Mo_TlCv_Gr_DltP;
                    _TlCp_Mo_TlCv_Gr_DltC = TlCp_Mo_TlCv_Gr_DltC;
                    _TlCp_Mo_TlCv_Gr_DltN = TlCp_Mo_TlCv_Gr_DltN;
                    _TlCp_Mo_TlCv_Gr_StpS = TlCp_Mo_TlCv_Gr_StpS;
                    _TlCp_Mo_TlCv_Gr_StpR = TlCp_Mo_TlCv_Gr_StpR;
                    _TlCp_Mo_TlCv_St_AcEP_Totl = TlCp_Mo_TlCv_St_AcEP_Totl;
                    _TlCp_Mo_TlCv_St_AcEP_Rsdu = TlCp_Mo_TlCv_St_AcEP_Rsdu;
                    _TlCp_Mo_TlCv_St_AcEP_FpAc = TlCp_Mo_TlCv_St_AcEP_FpAc;
                    _TlCp_Mo_TlCv_St_AcEN_Totl = TlCp_Mo_TlCv_St_AcEN_Totl;
                    _TlCp_Mo_TlCv_St_AcEN_Rsdu = TlCp_Mo_TlCv_St_AcEN_Rsdu;
                    _TlCp_Mo_TlCv_St_AcEN_FpAc = TlCp_Mo_TlCv_St_AcEN_FpAc;
                    _TlCp_Mo_TlCv_St_DltP = TlCp_Mo_TlCv_St_DltP;
                    _TlCp_Mo_TlCv_St_DltC = TlCp_Mo_TlCv_St_DltC;
                    _TlCp_Mo_TlCv_St_DltN = TlCp_Mo_TlCv_St_DltN;
                    _TlCp_Mo_TlCv_St_StpS = TlCp_Mo_TlCv_St_StpS;
                    _TlCp_Mo_TlCv_St_StpR = TlCp_Mo_TlCv_St_StpR;
                    // The monthly Wt copies and the two counts after them are the last field
                    // writes. Once they finish, the object holds the site id and time from the
                    // row, the meter id from the argument and the version from the Site.
                    _TlCp_Mo_TlCv_Wt_AcEP_Totl = TlCp_Mo_TlCv_Wt_AcEP_Totl;
                    _TlCp_Mo_TlCv_Wt_AcEP_Rsdu = TlCp_Mo_TlCv_Wt_AcEP_Rsdu;
                    _TlCp_Mo_TlCv_Wt_AcEP_FpAc = TlCp_Mo_TlCv_Wt_AcEP_FpAc;
                    _TlCp_Mo_TlCv_Wt_AcEN_Totl = TlCp_Mo_TlCv_Wt_AcEN_Totl;
                    _TlCp_Mo_TlCv_Wt_AcEN_Rsdu = TlCp_Mo_TlCv_Wt_AcEN_Rsdu;
                    _TlCp_Mo_TlCv_Wt_AcEN_FpAc = TlCp_Mo_TlCv_Wt_AcEN_FpAc;
                    _TlCp_Mo_TlCv_Wt_DltP = TlCp_Mo_TlCv_Wt_DltP;
                    _TlCp_Mo_TlCv_Wt_DltC = TlCp_Mo_TlCv_Wt_DltC;
                    _TlCp_Mo_TlCv_Wt_DltN = TlCp_Mo_TlCv_Wt_DltN;
                    _TlCp_Mo_TlCv_Wt_StpS = TlCp_Mo_TlCv_Wt_StpS;
                    _TlCp_Mo_TlCv_Wt_StpR = TlCp_Mo_TlCv_Wt_StpR;
                    _TlCp_Mo_TstP = TlCp_Mo_TstP;
                    // This is the last field write, and the only statement after it in the block
                    // sets the result flag, so from here on the object reflects exactly one stored
                    // row.
                    _TlCp_Mo_TstN = TlCp_Mo_TstN;
                    // This is reached only after all assignments are done, so a true return means
                    // every field reflects the same row.
                    blnReturn = true;
                }
            }
            catch (Exception ex)
            {
                // In this custom format the '/' is replaced by the current culture's date
                // separator, so the logged text can differ between machines. The key values are
                // included so that a failing row can be found again.
                string sMethod = "OBRITO.Macm.Get(" + newSite.siteID.ToString() + ", " + MeterID.ToString() + ", " + MacmDateTime.ToString("yyyy/MM/dd HH:mm:ss") + ")";
                // The exception is swallowed after logging. Callers see only the false return and
                // cannot tell a missing row from a bad one.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, sMethod);
            }

            // Both the zero-row path and the catch path arrive here; the null-table returns above
            // are the only exits that skip it. After a false return, a caller should treat the
            // data fields as stale, since none of them was written on that call.
            return blnReturn;
        }
    }
}
