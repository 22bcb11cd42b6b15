/*
 * Loads one stored record for a site and meter into this object and reports through a bool whether
 * the load completed. Get stamps the site's nVrsn, asks WELBERIA.Macm for a table, and then parses
 * 140 cells of row 0 into locals. These are four identifying columns, then 68 daily and 68 monthly
 * readings that become null when their cell is empty. The object's fields are overwritten in a
 * single block only after the last cell converts. A failure anywhere inside the try, whether from
 * the query or from a conversion, is logged through WELBERIA.ExceptionLog and returned as false.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Data;
using System.Data.Common;
using WELBERIA;



namespace OBRITO
{
    public partial class Tlzr
    {
        #region All Get methods
	 /// <summary>
	 /// Reads the first row of the stored totaliser record for newSite.siteID and MeterID and
	 /// copies it onto this object. Returns true only when a row was found and every column parsed.
	 /// On false, the fields keep their earlier values, except _Vrsn, which has already been set by
	 /// then.
	 /// </summary>
	 public bool Get(Site newSite, long MeterID)
        {
            // The flag is declared before the try so that the single return after the catch block
            // can read it. A variable declared inside the try would be out of scope there.
            bool blnResult = false;
            // The try covers the data-access call as well as the parsing. An exception thrown from
            // dalMacm.Get, for instance while running its query, is logged by the same catch and
            // ends as false, the same as a cell that fails to convert.
            try
            {
                // This runs before the lookup, so _Vrsn takes the site's value even when the
                // method later returns false or hits an exception. Every other field is written
                // only after the whole row has parsed.
                this._Vrsn = newSite.nVrsn;

                // A new data-access object is created for each call, so nothing from an earlier
                // lookup carries over.
                WELBERIA.Macm dalMacm = new WELBERIA.Macm();
                // Only row 0 of the result is read. If the query returns several rows, which one
                // counts depends on the row order the query gives back.
                System.Data.DataTable dt = dalMacm.Get(newSite.siteID, MeterID);
                // A missing table means no stored record. The method returns false without
                // logging, so callers cannot tell this apart from a parse failure by the return
                // value alone.
                if (dt == null)
                {
                    // After this exit the object pairs the new _Vrsn with whatever site, meter,
                    // date and readings it held before. Those may belong to an earlier record or
                    // may never have been loaded at all.
                    return false;
                }
                // Each of these three checks returns false before any field other than _Vrsn is
                // touched.
                if (dt.Rows == null)
                {
                    // The null checks run in this order because reading dt.Rows on a null table
                    // would throw NullReferenceException. That would be caught and logged, whereas
                    // the explicit test on dt lets a missing table return false without an
                    // exception.
                    return false;
                }
                // An empty result is not an error. No exception is logged, and the object keeps
                // whatever values it held before.
                if (dt.Rows.Count <= 0)
                {
                    // Count is never negative, so this exit fires for exactly zero rows. Every
                    // Rows[0] access below relies on this check to guarantee at least one row
                    // before the first index.
                    return false;
                }

                //local variables
                long lSiteID = Convert.ToInt64(dt.Rows[0]["SiteID"].ToString());
                // SiteID, MeterID, MacmDateTime and QualityID have no empty-value check. A DBNull
                // in any of them gives an empty string, the conversion throws, and the method logs
                // the exception and returns false.
                Int64 lMeterID = Convert.ToInt64(dt.Rows[0]["MeterID"].ToString());
                // The text form of the stored date is parsed again under the current culture.
                // Changing the thread culture between the ToString and the parse could change how
                // day and month are read.
                DateTime dtMacmDateTime = Convert.ToDateTime(dt.Rows[0]["MacmDateTime"].ToString());
                // The integer is cast to eQuality without checking that it is a defined member. An
                // unknown number is stored as an unnamed enum value rather than rejected.
                ConfigurationEnumerations.eQuality enumQuality = (ConfigurationEnumerations.eQuality)Convert.ToInt32(dt.Rows[0]["QualityID"].ToString());
                // Each reading below follows the same rule. A DBNull or empty cell turns into an
                // empty string and leaves the value null, and any other text must parse or the
                // whole call fails.
                uint? nTlCp_Dy_TlCv_Ms_AcEP_Totl = null;
                // The uint totals reject negative text, text with a decimal part, and values above
                // 4294967295 by throwing. For example, "-1" or "12.5" makes the method return
                // false and leaves every field as it was.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Totl"].ToString());
                // The float fields are parsed with Convert.ToSingle under the current culture. For
                // example, "1,5" reads as 1.5 where the comma is the decimal mark and as 15 where
                // it is a group separator.
                float? nTlCp_Dy_TlCv_Ms_AcEP_Rsdu = null;
                // Each cell is found by column name. If the table lacks any name used in this
                // method, the DataRow indexer throws ArgumentException, which the catch logs. The
                // query behind dalMacm.Get therefore has to return every one of these columns,
                // even when the values in them are null.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_Rsdu"].ToString());
                // A float keeps about seven significant digits, so a stored value such as
                // 123456789 reads back as 123456792.
                float? nTlCp_Dy_TlCv_Ms_AcEP_FpAc = null;
                // Each reading reads its cell twice, once for the empty test and once for the
                // conversion. Both reads come from the same row of a table held only by this
                // method, so the two always see the same text.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEP_FpAc"].ToString());
                // The EN total uses the same uint parse as the EP total above, with the same range
                // of 0 to 4294967295.
                uint? nTlCp_Dy_TlCv_Ms_AcEN_Totl = null;
                // A cell holding only spaces does not equal string.Empty, so it is not treated as
                // missing. Convert.ToUInt32 then throws FormatException on it and the whole load
                // fails. Spaces around digits are allowed, so " 42 " reads as 42.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Totl"].ToString());
                // The uint parse accepts no thousands separators, so a total stored as the text
                // "1,000" throws FormatException. The same text in a float column is accepted
                // under a culture whose group separator is a comma, and it is read as 1000.
                float? nTlCp_Dy_TlCv_Ms_AcEN_Rsdu = null;
                // If a column arrives with the decimal type, its text keeps its scale, so a value
                // held as 12.00 becomes "12.00". A float column such as this one reads that as 12,
                // while the same text in a uint column fails the parse.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_Rsdu"].ToString());
                // A float stores whole numbers exactly only up to 16777216. A stored 16777217
                // therefore reads back as 16777216, and larger values kept in a float column lose
                // their last digits.
                float? nTlCp_Dy_TlCv_Ms_AcEN_FpAc = null;
                // FpAc is accepted at any value that parses, including 0 and negative text such as
                // "-3.5". Nothing compares it with its total or with Rsdu.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_AcEN_FpAc"].ToString());
                // From here through the StpR value, each group is a plain float with no special
                // range check. Any text that parses, including negative numbers, is accepted.
                float? nTlCp_Dy_TlCv_Ms_DltP = null;
                // The first exception in this sequence stops the parse, so later columns are never
                // looked at. The logged exception describes only the first bad cell, even when
                // several cells are bad.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltP"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltP"].ToString());
                // Failures differ in kind. Text that is not a number raises FormatException, a
                // total outside the uint range raises OverflowException, and a missing column
                // raises ArgumentException. All three reach the same catch and give the same
                // false.
                float? nTlCp_Dy_TlCv_Ms_DltC = null;
                // The number text comes from the cell's own ToString under the current culture and
                // is parsed under that same culture. Within one call, the decimal mark used to
                // format a stored float matches the one the parse expects.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltC"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltC"].ToString());
                // None of the locals survive an exception, because they are declared inside the
                // try. The catch can report only the arguments, never the values parsed before the
                // failure.
                float? nTlCp_Dy_TlCv_Ms_DltN = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltN"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_DltN"].ToString());
                // Each TlCv group reads eleven columns, two uint totals and nine floats, so six
                // groups make 66 daily cells. TstP and TstN bring the daily section to 68.
                float? nTlCp_Dy_TlCv_Ms_StpS = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpS"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpS"].ToString());
                // StpR is the last of the eleven Ms columns. Every group ends on StpR, and the
                // next group begins again with its AcEP total, which marks where one group's block
                // stops.
                float? nTlCp_Dy_TlCv_Ms_StpR = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpR"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Ms_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Ms_StpR"].ToString());
                // The Eg group repeats the Ms layout exactly: a uint total, Rsdu and FpAc for EP,
                // the same three for EN, and then DltP, DltC, DltN, StpS and StpR as floats.
                uint? nTlCp_Dy_TlCv_Eg_AcEP_Totl = null;
                // A wrong column string compiles without complaint. It fails at run time with
                // ArgumentException when the name is missing from the table, or it quietly reads
                // another column when the wrong name happens to exist.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Eg_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Eg_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEP_FpAc"].ToString());
                uint? nTlCp_Dy_TlCv_Eg_AcEN_Totl = null;
                // A total of 4000000000 fits in a uint and is kept. A total of 5000000000 throws
                // OverflowException, which fails the load even though only this one cell is out of
                // range.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Eg_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Eg_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_AcEN_FpAc"].ToString());
                // The empty test compares text, not value. A stored 0 becomes "0", passes the test
                // and is kept as 0 rather than turned into null.
                float? nTlCp_Dy_TlCv_Eg_DltP = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltP"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltP"].ToString());
                float? nTlCp_Dy_TlCv_Eg_DltC = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltC"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltC"].ToString());
                float? nTlCp_Dy_TlCv_Eg_DltN = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltN"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_DltN"].ToString());
                float? nTlCp_Dy_TlCv_Eg_StpS = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpS"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpS"].ToString());
                float? nTlCp_Dy_TlCv_Eg_StpR = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpR"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Eg_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Eg_StpR"].ToString());
                // The Nt group uses the same layout and the same parse rules as the Ms group.
                uint? nTlCp_Dy_TlCv_Nt_AcEP_Totl = null;
                // The uint parse accepts a leading plus sign, so "+25" loads as 25.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Nt_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Nt_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEP_FpAc"].ToString());
                uint? nTlCp_Dy_TlCv_Nt_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Nt_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Nt_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_AcEN_FpAc"].ToString());
                // Float text may carry an exponent, so "2.5E2" loads as 250 here. A uint column
                // rejects the same text with FormatException.
                float? nTlCp_Dy_TlCv_Nt_DltP = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltP"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltP"].ToString());
                float? nTlCp_Dy_TlCv_Nt_DltC = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltC"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltC"].ToString());
                float? nTlCp_Dy_TlCv_Nt_DltN = null;
                // A trailing decimal point is accepted by the float parse, so text such as "3."
                // loads as 3.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltN"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_DltN"].ToString());
                float? nTlCp_Dy_TlCv_Nt_StpS = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpS"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpS"].ToString());
                float? nTlCp_Dy_TlCv_Nt_StpR = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpR"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Nt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Nt_StpR"].ToString());
                // The Gr group uses the same layout and the same parse rules as the Ms group.
                uint? nTlCp_Dy_TlCv_Gr_AcEP_Totl = null;
                // Gr is the fourth of the six groups. The group order Ms, Eg, Nt, Gr, St, Wt is
                // repeated in the daily assignments, the monthly parse and the monthly
                // assignments.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Gr_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Gr_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEP_FpAc"].ToString());
                uint? nTlCp_Dy_TlCv_Gr_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Gr_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Gr_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_AcEN_FpAc"].ToString());
                float? nTlCp_Dy_TlCv_Gr_DltP = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltP"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltP"].ToString());
                // A value with more digits than a float keeps, such as 0.123456789, is rounded on
                // load to 0.12345679. A later comparison with the stored number will therefore not
                // match exactly.
                float? nTlCp_Dy_TlCv_Gr_DltC = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltC"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltC"].ToString());
                float? nTlCp_Dy_TlCv_Gr_DltN = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltN"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_DltN"].ToString());
                float? nTlCp_Dy_TlCv_Gr_StpS = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpS"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpS"].ToString());
                float? nTlCp_Dy_TlCv_Gr_StpR = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpR"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Gr_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Gr_StpR"].ToString());
                // The St group uses the same layout and the same parse rules as the Ms group.
                uint? nTlCp_Dy_TlCv_St_AcEP_Totl = null;
                // A further group beside these six would need eleven parse blocks here and eleven
                // matching blocks in the monthly section. It would also need 22 field assignments
                // below.
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Totl"].ToString());
                float? nTlCp_Dy_TlCv_St_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_St_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEP_FpAc"].ToString());
                uint? nTlCp_Dy_TlCv_St_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Totl"].ToString());
                float? nTlCp_Dy_TlCv_St_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_St_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_AcEN_FpAc"].ToString());
                float? nTlCp_Dy_TlCv_St_DltP = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_DltP"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_DltP"].ToString());
                float? nTlCp_Dy_TlCv_St_DltC = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_DltC"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_DltC"].ToString());
                // Cells within a group are independent. DltN can be empty and left null while DltP
                // and DltC hold values, and no rule requires a group to be wholly present or
                // wholly empty.
                float? nTlCp_Dy_TlCv_St_DltN = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_DltN"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_DltN"].ToString());
                float? nTlCp_Dy_TlCv_St_StpS = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_StpS"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_StpS"].ToString());
                float? nTlCp_Dy_TlCv_St_StpR = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_St_StpR"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_St_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_St_StpR"].ToString());
                // The Wt group uses the same layout and the same parse rules as the Ms group.
                uint? nTlCp_Dy_TlCv_Wt_AcEP_Totl = null;
                // Wt is the last of the six daily groups. Its StpR is the 66th daily reading and
                // comes just before the two Tst columns.
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Wt_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Wt_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEP_FpAc"].ToString());
                uint? nTlCp_Dy_TlCv_Wt_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Totl"].ToString());
                float? nTlCp_Dy_TlCv_Wt_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_Rsdu"].ToString());
                float? nTlCp_Dy_TlCv_Wt_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_AcEN_FpAc"].ToString());
                float? nTlCp_Dy_TlCv_Wt_DltP = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltP"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltP"].ToString());
                float? nTlCp_Dy_TlCv_Wt_DltC = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltC"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltC"].ToString());
                float? nTlCp_Dy_TlCv_Wt_DltN = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltN"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_DltN"].ToString());
                float? nTlCp_Dy_TlCv_Wt_StpS = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpS"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpS"].ToString());
                // If this cell is the first to fail, the 65 daily readings parsed before it are
                // dropped with the locals. No field except _Vrsn has been written at that point.
                float? nTlCp_Dy_TlCv_Wt_StpR = null;
                if (dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpR"].ToString() != string.Empty)
                    nTlCp_Dy_TlCv_Wt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Dy_TlCv_Wt_StpR"].ToString());
                // TstP and TstN are read as uint, so negative or fractional text throws and fails
                // the whole call, the same as the totals.
                uint? nTlCp_Dy_TstP = null;
                // TstP and TstN carry no group code, so their daily and monthly names differ only
                // in the Dy or Mo part. A copied line with the wrong period reads the other
                // section's count.
                if (dt.Rows[0]["TlCp_Dy_TstP"].ToString() != string.Empty)
                    nTlCp_Dy_TstP = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TstP"].ToString());
                // With these two columns the daily section holds 68 cells. Of these, 14 are uint,
                // the twelve group totals plus TstP and TstN, and 54 are float.
                uint? nTlCp_Dy_TstN = null;
                if (dt.Rows[0]["TlCp_Dy_TstN"].ToString() != string.Empty)
                    nTlCp_Dy_TstN = Convert.ToUInt32(dt.Rows[0]["TlCp_Dy_TstN"].ToString());
                // The monthly (Mo) block repeats the daily (Dy) block column for column. A column
                // added to one block has to be added to the other and to the assignments below, or
                // the two will drift apart.
                uint? nTlCp_Mo_TlCv_Ms_AcEP_Totl = null;
                // A bad monthly cell fails the whole load just as a bad daily one does. A call
                // whose daily readings are all valid still returns false, and keeps none of them,
                // if any monthly cell does not parse.
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Ms_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Ms_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEP_FpAc"].ToString());
                uint? nTlCp_Mo_TlCv_Ms_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Ms_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Ms_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_AcEN_FpAc"].ToString());
                // Daily and monthly values are parsed independently. Nothing checks that a monthly
                // reading is at least the matching daily one, so any pair of values that parses is
                // loaded.
                float? nTlCp_Mo_TlCv_Ms_DltP = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltP"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltP"].ToString());
                float? nTlCp_Mo_TlCv_Ms_DltC = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltC"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltC"].ToString());
                float? nTlCp_Mo_TlCv_Ms_DltN = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltN"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_DltN"].ToString());
                float? nTlCp_Mo_TlCv_Ms_StpS = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpS"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpS"].ToString());
                float? nTlCp_Mo_TlCv_Ms_StpR = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpR"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Ms_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Ms_StpR"].ToString());
                // When the monthly Eg group begins, 83 cells have been read. These are the four
                // identifying columns, the 68 daily readings and the 11 monthly Ms readings.
                uint? nTlCp_Mo_TlCv_Eg_AcEP_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Eg_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Eg_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEP_FpAc"].ToString());
                uint? nTlCp_Mo_TlCv_Eg_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Eg_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Eg_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_AcEN_FpAc"].ToString());
                float? nTlCp_Mo_TlCv_Eg_DltP = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltP"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltP"].ToString());
                float? nTlCp_Mo_TlCv_Eg_DltC = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltC"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltC"].ToString());
                float? nTlCp_Mo_TlCv_Eg_DltN = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltN"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_DltN"].ToString());
                float? nTlCp_Mo_TlCv_Eg_StpS = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpS"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpS"].ToString());
                float? nTlCp_Mo_TlCv_Eg_StpR = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpR"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Eg_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Eg_StpR"].ToString());
                // Leading zeros do not matter to the uint parse, so text such as "007" loads as 7.
                uint? nTlCp_Mo_TlCv_Nt_AcEP_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Nt_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Nt_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEP_FpAc"].ToString());
                uint? nTlCp_Mo_TlCv_Nt_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Nt_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Nt_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_AcEN_FpAc"].ToString());
                float? nTlCp_Mo_TlCv_Nt_DltP = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltP"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltP"].ToString());
                float? nTlCp_Mo_TlCv_Nt_DltC = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltC"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltC"].ToString());
                float? nTlCp_Mo_TlCv_Nt_DltN = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltN"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_DltN"].ToString());
                float? nTlCp_Mo_TlCv_Nt_StpS = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpS"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpS"].ToString());
                float? nTlCp_Mo_TlCv_Nt_StpR = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpR"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Nt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Nt_StpR"].ToString());
                uint? nTlCp_Mo_TlCv_Gr_AcEP_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Gr_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Gr_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEP_FpAc"].ToString());
                uint? nTlCp_Mo_TlCv_Gr_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Gr_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Gr_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_AcEN_FpAc"].ToString());
                float? nTlCp_Mo_TlCv_Gr_DltP = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltP"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltP"].ToString());
                float? nTlCp_Mo_TlCv_Gr_DltC = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltC"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltC"].ToString());
                float? nTlCp_Mo_TlCv_Gr_DltN = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltN"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_DltN"].ToString());
                float? nTlCp_Mo_TlCv_Gr_StpS = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpS"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpS"].ToString());
                float? nTlCp_Mo_TlCv_Gr_StpR = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpR"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Gr_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Gr_StpR"].ToString());
                // Each monthly column name differs from its daily twin only in the Mo part.
                // Mistyping it as Dy reads the daily value into the monthly local without any
                // error, because both columns exist in the table.
                uint? nTlCp_Mo_TlCv_St_AcEP_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Totl"].ToString());
                float? nTlCp_Mo_TlCv_St_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_St_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEP_FpAc"].ToString());
                uint? nTlCp_Mo_TlCv_St_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Totl"].ToString());
                float? nTlCp_Mo_TlCv_St_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_St_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_AcEN_FpAc"].ToString());
                float? nTlCp_Mo_TlCv_St_DltP = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_DltP"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_DltP"].ToString());
                float? nTlCp_Mo_TlCv_St_DltC = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_DltC"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_DltC"].ToString());
                float? nTlCp_Mo_TlCv_St_DltN = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_DltN"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_DltN"].ToString());
                float? nTlCp_Mo_TlCv_St_StpS = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_StpS"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_StpS"].ToString());
                float? nTlCp_Mo_TlCv_St_StpR = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_St_StpR"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_St_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_St_StpR"].ToString());
                // The Wt block that starts here closes the monthly groups. Its StpR is the 66th
                // monthly reading and the 134th reading overall.
                uint? nTlCp_Mo_TlCv_Wt_AcEP_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_AcEP_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Wt_AcEP_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_AcEP_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Wt_AcEP_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_AcEP_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEP_FpAc"].ToString());
                uint? nTlCp_Mo_TlCv_Wt_AcEN_Totl = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Totl"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_AcEN_Totl = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Totl"].ToString());
                float? nTlCp_Mo_TlCv_Wt_AcEN_Rsdu = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Rsdu"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_AcEN_Rsdu = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_Rsdu"].ToString());
                float? nTlCp_Mo_TlCv_Wt_AcEN_FpAc = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_FpAc"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_AcEN_FpAc = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_AcEN_FpAc"].ToString());
                float? nTlCp_Mo_TlCv_Wt_DltP = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltP"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_DltP = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltP"].ToString());
                float? nTlCp_Mo_TlCv_Wt_DltC = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltC"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_DltC = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltC"].ToString());
                float? nTlCp_Mo_TlCv_Wt_DltN = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltN"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_DltN = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_DltN"].ToString());
                float? nTlCp_Mo_TlCv_Wt_StpS = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpS"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_StpS = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpS"].ToString());
                float? nTlCp_Mo_TlCv_Wt_StpR = null;
                if (dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpR"].ToString() != string.Empty)
                    nTlCp_Mo_TlCv_Wt_StpR = Convert.ToSingle(dt.Rows[0]["TlCp_Mo_TlCv_Wt_StpR"].ToString());
                // The monthly TstP and TstN follow the same uint rule as the daily ones.
                uint? nTlCp_Mo_TstP = null;
                // Mo TstP is the 139th of the 140 cells read. Only Mo TstN follows before the
                // object is updated.
                if (dt.Rows[0]["TlCp_Mo_TstP"].ToString() != string.Empty)
                    nTlCp_Mo_TstP = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TstP"].ToString());
                // Once Mo TstN is parsed, no later statement reads the table, so the assignments
                // below depend only on the locals.
                uint? nTlCp_Mo_TstN = null;
                if (dt.Rows[0]["TlCp_Mo_TstN"].ToString() != string.Empty)
                    nTlCp_Mo_TstN = Convert.ToUInt32(dt.Rows[0]["TlCp_Mo_TstN"].ToString());
                

                //new variables can now be assigned to the properties
                this._siteID = lSiteID;
                // _meterID takes the MeterID argument, not the value read back from the row, so
                // lMeterID is parsed only as a check that the column converts.
                this._meterID = MeterID;
                // Fields are assigned only after every column above has parsed. This way a failure
                // part-way through never leaves the object half-updated with a mix of old and new
                // readings.
                this._TlzrDateTime = dtMacmDateTime;
                // This is the quality value cast at the top, which may be an undefined eQuality
                // number.
                this._Quality = enumQuality;
                // Null values are copied through as null, so after a successful load a null field
                // means the stored cell was empty, not that loading was skipped.
                this._TlCp_Dy_TlCv_Ms_AcEP_Totl = nTlCp_Dy_TlCv_Ms_AcEP_Totl;
                // Apart from the totals and the Tst counts, every local on the right is float?.
                // The types give little help against a swapped pair such as Rsdu and FpAc, so the
                // names on both sides have to match.
                this._TlCp_Dy_TlCv_Ms_AcEP_Rsdu = nTlCp_Dy_TlCv_Ms_AcEP_Rsdu;
                this._TlCp_Dy_TlCv_Ms_AcEP_FpAc = nTlCp_Dy_TlCv_Ms_AcEP_FpAc;
                this._TlCp_Dy_TlCv_Ms_AcEN_Totl = nTlCp_Dy_TlCv_Ms_AcEN_Totl;
                this._TlCp_Dy_TlCv_Ms_AcEN_Rsdu = nTlCp_Dy_TlCv_Ms_AcEN_Rsdu;
                this._TlCp_Dy_TlCv_Ms_AcEN_FpAc = nTlCp_Dy_TlCv_Ms_AcEN_FpAc;
                // The Dlt and Stp values are copied in the order they were parsed. That makes a
                // missing or doubled line easy to see when the two blocks are compared.
                this._TlCp_Dy_TlCv_Ms_DltP = nTlCp_Dy_TlCv_Ms_DltP;
                this._TlCp_Dy_TlCv_Ms_DltC = nTlCp_Dy_TlCv_Ms_DltC;
                this._TlCp_Dy_TlCv_Ms_DltN = nTlCp_Dy_TlCv_Ms_DltN;
                this._TlCp_Dy_TlCv_Ms_StpS = nTlCp_Dy_TlCv_Ms_StpS;
                this._TlCp_Dy_TlCv_Ms_StpR = nTlCp_Dy_TlCv_Ms_StpR;
                // The eleven Eg assignments mirror the eleven Eg parse blocks. A field left out of
                // this list would keep its earlier value after a successful load, even though its
                // column was still read and checked.
                this._TlCp_Dy_TlCv_Eg_AcEP_Totl = nTlCp_Dy_TlCv_Eg_AcEP_Totl;
                this._TlCp_Dy_TlCv_Eg_AcEP_Rsdu = nTlCp_Dy_TlCv_Eg_AcEP_Rsdu;
                this._TlCp_Dy_TlCv_Eg_AcEP_FpAc = nTlCp_Dy_TlCv_Eg_AcEP_FpAc;
                this._TlCp_Dy_TlCv_Eg_AcEN_Totl = nTlCp_Dy_TlCv_Eg_AcEN_Totl;
                this._TlCp_Dy_TlCv_Eg_AcEN_Rsdu = nTlCp_Dy_TlCv_Eg_AcEN_Rsdu;
                this._TlCp_Dy_TlCv_Eg_AcEN_FpAc = nTlCp_Dy_TlCv_Eg_AcEN_FpAc;
                this._TlCp_Dy_TlCv_Eg_DltP = nTlCp_Dy_TlCv_Eg_DltP;
                this._TlCp_Dy_TlCv_Eg_DltC = nTlCp_Dy_TlCv_Eg_DltC;
                this._TlCp_Dy_TlCv_Eg_DltN = nTlCp_Dy_TlCv_Eg_DltN;
                this._TlCp_Dy_TlCv_Eg_StpS = nTlCp_Dy_TlCv_Eg_StpS;
                this._TlCp_Dy_TlCv_Eg_StpR = nTlCp_Dy_TlCv_Eg_StpR;
                // A null local overwrites whatever the field held. Loading a record with an empty
                // cell therefore clears a value left by an earlier load rather than keeping it.
                this._TlCp_Dy_TlCv_Nt_AcEP_Totl = nTlCp_Dy_TlCv_Nt_AcEP_Totl;
                this._TlCp_Dy_TlCv_Nt_AcEP_Rsdu = nTlCp_Dy_TlCv_Nt_AcEP_Rsdu;
                this._TlCp_Dy_TlCv_Nt_AcEP_FpAc = nTlCp_Dy_TlCv_Nt_AcEP_FpAc;
                this._TlCp_Dy_TlCv_Nt_AcEN_Totl = nTlCp_Dy_TlCv_Nt_AcEN_Totl;
                this._TlCp_Dy_TlCv_Nt_AcEN_Rsdu = nTlCp_Dy_TlCv_Nt_AcEN_Rsdu;
                this._TlCp_Dy_TlCv_Nt_AcEN_FpAc = nTlCp_Dy_TlCv_Nt_AcEN_FpAc;
                this._TlCp_Dy_TlCv_Nt_DltP = nTlCp_Dy_TlCv_Nt_DltP;
                this._TlCp_Dy_TlCv_Nt_DltC = nTlCp_Dy_TlCv_Nt_DltC;
                this._TlCp_Dy_TlCv_Nt_DltN = nTlCp_Dy_TlCv_Nt_DltN;
                this._TlCp_Dy_TlCv_Nt_StpS = nTlCp_Dy_TlCv_Nt_StpS;
                this._TlCp_Dy_TlCv_Nt_StpR = nTlCp_Dy_TlCv_Nt_StpR;
                this._TlCp_Dy_TlCv_Gr_AcEP_Totl = nTlCp_Dy_TlCv_Gr_AcEP_Totl;
                this._TlCp_Dy_TlCv_Gr_AcEP_Rsdu = nTlCp_Dy_TlCv_Gr_AcEP_Rsdu;
                this._TlCp_Dy_TlCv_Gr_AcEP_FpAc = nTlCp_Dy_TlCv_Gr_AcEP_FpAc;
                this._TlCp_Dy_TlCv_Gr_AcEN_Totl = nTlCp_Dy_TlCv_Gr_AcEN_Totl;
                this._TlCp_Dy_TlCv_Gr_AcEN_Rsdu = nTlCp_Dy_TlCv_Gr_AcEN_Rsdu;
                this._TlCp_Dy_TlCv_Gr_AcEN_FpAc = nTlCp_Dy_TlCv_Gr_AcEN_FpAc;
                this._TlCp_Dy_TlCv_Gr_DltP = nTlCp_Dy_TlCv_Gr_DltP;
                this._TlCp_Dy_TlCv_Gr_DltC = nTlCp_Dy_TlCv_Gr_DltC;
                this._TlCp_Dy_TlCv_Gr_DltN = nTlCp_Dy_TlCv_Gr_DltN;
                this._TlCp_Dy_TlCv_Gr_StpS = nTlCp_Dy_TlCv_Gr_StpS;
                this._TlCp_Dy_TlCv_Gr_StpR = nTlCp_Dy_TlCv_Gr_StpR;
                this._TlCp_Dy_TlCv_St_AcEP_Totl = nTlCp_Dy_TlCv_St_AcEP_Totl;
                this._TlCp_Dy_TlCv_St_AcEP_Rsdu = nTlCp_Dy_TlCv_St_AcEP_Rsdu;
                this._TlCp_Dy_TlCv_St_AcEP_FpAc = nTlCp_Dy_TlCv_St_AcEP_FpAc;
                this._TlCp_Dy_TlCv_St_AcEN_Totl = nTlCp_Dy_TlCv_St_AcEN_Totl;
                this._TlCp_Dy_TlCv_St_AcEN_Rsdu = nTlCp_Dy_TlCv_St_AcEN_Rsdu;
                this._TlCp_Dy_TlCv_St_AcEN_FpAc = nTlCp_Dy_TlCv_St_AcEN_FpAc;
                this._TlCp_Dy_TlCv_St_DltP = nTlCp_Dy_TlCv_St_DltP;
                this._TlCp_Dy_TlCv_St_DltC = nTlCp_Dy_TlCv_St_DltC;
                this._TlCp_Dy_TlCv_St_DltN = nTlCp_Dy_TlCv_St_DltN;
                this._TlCp_Dy_TlCv_St_StpS = nTlCp_Dy_TlCv_St_StpS;
                this._TlCp_Dy_TlCv_St_StpR = nTlCp_Dy_TlCv_St_StpR;
                this._TlCp_Dy_TlCv_Wt_AcEP_Totl = nTlCp_Dy_TlCv_Wt_AcEP_Totl;
                this._TlCp_Dy_TlCv_Wt_AcEP_Rsdu = nTlCp_Dy_TlCv_Wt_AcEP_Rsdu;
                this._TlCp_Dy_TlCv_Wt_AcEP_FpAc = nTlCp_Dy_TlCv_Wt_AcEP_FpAc;
                this._TlCp_Dy_TlCv_Wt_AcEN_Totl = nTlCp_Dy_TlCv_Wt_AcEN_Totl;
                this._TlCp_Dy_TlCv_Wt_AcEN_Rsdu = nTlCp_Dy_TlCv_Wt_AcEN_Rsdu;
                this._TlCp_Dy_TlCv_Wt_AcEN_FpAc = nTlCp_Dy_TlCv_Wt_AcEN_FpAc;
                this._TlCp_Dy_TlCv_Wt_DltP = nTlCp_Dy_TlCv_Wt_DltP;
                this._TlCp_Dy_TlCv_Wt_DltC = nTlCp_Dy_TlCv_Wt_DltC;
                this._TlCp_Dy_TlCv_Wt_DltN = nTlCp_Dy_TlCv_Wt_DltN;
                this._TlCp_Dy_TlCv_Wt_StpS = nTlCp_Dy_TlCv_Wt_StpS;
                this._TlCp_Dy_TlCv_Wt_StpR = nTlCp_Dy_TlCv_Wt_StpR;
                // The daily Tst counts are copied last in the daily section, just as they were
                // parsed last. The monthly list below starts again with the Ms EP total.
                this._TlCp_Dy_TstP = nTlCp_Dy_TstP;
                this._TlCp_Dy_TstN = nTlCp_Dy_TstN;
                // The monthly assignments mirror the daily ones in the same order. Keep both lists
                // in step with the parse blocks above.
                this._TlCp_Mo_TlCv_Ms_AcEP_Totl = nTlCp_Mo_TlCv_Ms_AcEP_Totl;
                this._TlCp_Mo_TlCv_Ms_AcEP_Rsdu = nTlCp_Mo_TlCv_Ms_AcEP_Rsdu;
                this._TlCp_Mo_TlCv_Ms_AcEP_FpAc = nTlCp_Mo_TlCv_Ms_AcEP_FpAc;
                this._TlCp_Mo_TlCv_Ms_AcEN_Totl = nTlCp_Mo_TlCv_Ms_AcEN_Totl;
                this._TlCp_Mo_TlCv_Ms_AcEN_Rsdu = nTlCp_Mo_TlCv_Ms_AcEN_Rsdu;
                this._TlCp_Mo_TlCv_Ms_AcEN_FpAc = nTlCp_Mo_TlCv_Ms_AcEN_FpAc;
                this._TlCp_Mo_TlCv_Ms_DltP = nTlCp_Mo_TlCv_Ms_DltP;
                this._TlCp_Mo_TlCv_Ms_DltC = nTlCp_Mo_TlCv_Ms_DltC;
                this._TlCp_Mo_TlCv_Ms_DltN = nTlCp_Mo_TlCv_Ms_DltN;
                this._TlCp_Mo_TlCv_Ms_StpS = nTlCp_Mo_TlCv_Ms_StpS;
                this._TlCp_Mo_TlCv_Ms_StpR = nTlCp_Mo_TlCv_Ms_StpR;
                this._TlCp_Mo_TlCv_Eg_AcEP_Totl = nTlCp_Mo_TlCv_Eg_AcEP_Totl;
                this._TlCp_Mo_TlCv_Eg_AcEP_Rsdu = nTlCp_Mo_TlCv_Eg_AcEP_Rsdu;
                this._TlCp_Mo_TlCv_Eg_AcEP_FpAc = nTlCp_Mo_TlCv_Eg_AcEP_FpAc;
                this._TlCp_Mo_TlCv_Eg_AcEN_Totl = nTlCp_Mo_TlCv_Eg_AcEN_Totl;
                this._TlCp_Mo_TlCv_Eg_AcEN_Rsdu = nTlCp_Mo_TlCv_Eg_AcEN_Rsdu;
                this._TlCp_Mo_TlCv_Eg_AcEN_FpAc = nTlCp_Mo_TlCv_Eg_AcEN_FpAc;
                this._TlCp_Mo_TlCv_Eg_DltP = nTlCp_Mo_TlCv_Eg_DltP;
                this._TlCp_Mo_TlCv_Eg_DltC = nTlCp_Mo_TlCv_Eg_DltC;
                this._TlCp_Mo_TlCv_Eg_DltN = nTlCp_Mo_TlCv_Eg_DltN;
                this._TlCp_Mo_TlCv_Eg_StpS = nTlCp_Mo_TlCv_Eg_StpS;
                this._TlCp_Mo_TlCv_Eg_StpR = nTlCp_Mo_TlCv_Eg_StpR;
                this._TlCp_Mo_TlCv_Nt_AcEP_Totl = nTlCp_Mo_TlCv_Nt_AcEP_Totl;
                this._TlCp_Mo_TlCv_Nt_AcEP_Rsdu = nTlCp_Mo_TlCv_Nt_AcEP_Rsdu;
                this._TlCp_Mo_TlCv_Nt_AcEP_FpAc = nTlCp_Mo_TlCv_Nt_AcEP_FpAc;
                this._TlCp_Mo_TlCv_Nt_AcEN_Totl = nTlCp_Mo_TlCv_Nt_AcEN_Totl;
                this._TlCp_Mo_TlCv_Nt_AcEN_Rsdu = nTlCp_Mo_TlCv_Nt_AcEN_Rsdu;
                this._TlCp_Mo_TlCv_Nt_AcEN_FpAc = nTlCp_Mo_TlCv_Nt_AcEN_FpAc;
                this._TlCp_Mo_TlCv_Nt_DltP = nTlCp_Mo_TlCv_Nt_DltP;
                this._TlCp_Mo_TlCv_Nt_DltC = nTlCp_Mo_TlCv_Nt_DltC;
                this._TlCp_Mo_TlCv_Nt_DltN = nTlCp_Mo_TlCv_Nt_DltN;
                this._TlCp_Mo_TlCv_Nt_StpS = nTlCp_Mo_TlCv_Nt_StpS;
                this._TlCp_Mo_TlCv_Nt_StpR = nTlCp_Mo_TlCv_Nt_StpR;
                this._TlCp_Mo_TlCv_Gr_AcEP_Totl = nTlCp_Mo_TlCv_Gr_AcEP_Totl;
                this._TlCp_Mo_TlCv_Gr_AcEP_Rsdu = nTlCp_Mo_TlCv_Gr_AcEP_Rsdu;
                this._TlCp_Mo_TlCv_Gr_AcEP_FpAc = nTlCp_Mo_TlCv_Gr_AcEP_FpAc;
                this._TlCp_Mo_TlCv_Gr_AcEN_Totl = nTlCp_Mo_TlCv_Gr_AcEN_Totl;
                this._TlCp_Mo_TlCv_Gr_AcEN_Rsdu = nTlCp_Mo_TlCv_Gr_AcEN_Rsdu;
                this._TlCp_Mo_TlCv_Gr_AcEN_FpAc = nTlCp_Mo_TlCv_Gr_AcEN_FpAc;
                this._TlCp_Mo_TlCv_Gr_DltP = nTlCp_Mo_TlCv_Gr_DltP;
                this._TlCp_Mo_TlCv_Gr_DltC = nTlCp_Mo_TlCv_Gr_DltC;
                this._TlCp_Mo_TlCv_Gr_DltN = nTlCp_Mo_TlCv_Gr_DltN;
                this._TlCp_Mo_TlCv_Gr_StpS = nTlCp_Mo_TlCv_Gr_StpS;
                this._TlCp_Mo_TlCv_Gr_StpR = nTlCp_Mo_TlCv_Gr_StpR;
                this._TlCp_Mo_TlCv_St_AcEP_Totl = nTlCp_Mo_TlCv_St_AcEP_Totl;
                this._TlCp_Mo_TlCv_St_AcEP_Rsdu = nTlCp_Mo_TlCv_St_AcEP_Rsdu;
                this._TlCp_Mo_TlCv_St_AcEP_FpAc = nTlCp_Mo_TlCv_St_AcEP_FpAc;
                this._TlCp_Mo_TlCv_St_AcEN_Totl = nTlCp_Mo_TlCv_St_AcEN_Totl;
                this._TlCp_Mo_TlCv_St_AcEN_Rsdu = nTlCp_Mo_TlCv_St_AcEN_Rsdu;
                this._TlCp_Mo_TlCv_St_AcEN_FpAc = nTlCp_Mo_TlCv_St_AcEN_FpAc;
                this._TlCp_Mo_TlCv_St_DltP = nTlCp_Mo_TlCv_St_DltP;
                this._TlCp_Mo_TlCv_St_DltC = nTlCp_Mo_TlCv_St_DltC;
                this._TlCp_Mo_TlCv_St_DltN = nTlCp_Mo_TlCv_St_DltN;
                this._TlCp_Mo_TlCv_St_StpS = nTlCp_Mo_TlCv_St_StpS;
                this._TlCp_Mo_TlCv_St_StpR = nTlCp_Mo_TlCv_St_StpR;
                this._TlCp_Mo_TlCv_Wt_AcEP_Totl = nTlCp_Mo_TlCv_Wt_AcEP_Totl;
                this._TlCp_Mo_TlCv_Wt_AcEP_Rsdu = nTlCp_Mo_TlCv_Wt_AcEP_Rsdu;
                this._TlCp_Mo_TlCv_Wt_AcEP_FpAc = nTlCp_Mo_TlCv_Wt_AcEP_FpAc;
                this._TlCp_Mo_TlCv_Wt_AcEN_Totl = nTlCp_Mo_TlCv_Wt_AcEN_Totl;
                this._TlCp_Mo_TlCv_Wt_AcEN_Rsdu = nTlCp_Mo_TlCv_Wt_AcEN_Rsdu;
                this._TlCp_Mo_TlCv_Wt_AcEN_FpAc = nTlCp_Mo_TlCv_Wt_AcEN_FpAc;
                this._TlCp_Mo_TlCv_Wt_DltP = nTlCp_Mo_TlCv_Wt_DltP;
                this._TlCp_Mo_TlCv_Wt_DltC = nTlCp_Mo_TlCv_Wt_DltC;
                this._TlCp_Mo_TlCv_Wt_DltN = nTlCp_Mo_TlCv_Wt_DltN;
                this._TlCp_Mo_TlCv_Wt_StpS = nTlCp_Mo_TlCv_Wt_StpS;
                this._TlCp_Mo_TlCv_Wt_StpR = nTlCp_Mo_TlCv_Wt_StpR;
                // With this line and the next, all 136 reading fields, along with the site, meter,
                // date and quality, come from the loaded row. _Vrsn comes from newSite.
                this._TlCp_Mo_TstP = nTlCp_Mo_TstP;
                this._TlCp_Mo_TstN = nTlCp_Mo_TstN;
                

                // This is reached only when every conversion succeeded and every field has been
                // assigned.
                blnResult = true;
            }
            catch (Exception ex)
            {
                // The log text uses the method's arguments, not values from the row, so it still
                // identifies the request when the row itself failed to parse.
                string slogDetails = "OBRITO.Macm.Get(" + newSite.siteID.ToString() + ", " + MeterID.ToString() + ")";
                // The exception is logged and swallowed. The caller sees only false and must read
                // the exception log to find which column failed.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, slogDetails);
            }

            // This is true only after a full load. Every early exit and every caught exception
            // leaves it false.
            return (blnResult);
        }
        #endregion
    }
}
