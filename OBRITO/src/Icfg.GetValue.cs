/*
 * Translates a text tag into the current value of one configuration setting of the partial class
 * Icfg, written to an out string, and returns whether the tag was recognised. The single method
 * runs a fixed chain of exact, ordinal string tests inside one try block. The first test that
 * matches formats its setting and returns true, and a tag that matches none returns false.
 * Nullable settings print through ToString, or as empty text when unset; four tags format
 * IcfgDateTime, and TsCs goes through Util.GetDateTime first. Any exception is logged through
 * ExceptionLog.AddExceptionLog and becomes a false result.
 */
using System;

using System.Xml.Serialization;
using WELBERIA;
namespace OBRITO
{
    public partial class Icfg
    {
        /// <summary>
        /// Looks up one configuration setting by its tag name and writes it as text to value.
        /// Returns true when the tag is one of those listed below, even when the setting is unset
        /// and value comes back empty. Returns false for an unrecognised tag, or when reading or
        /// formatting the setting throws. Callers need both the result and the text. True with an
        /// empty string means "known but unset". False with an empty string means "not found or
        /// failed", and those two false cases cannot be told apart from the result alone.
        /// </summary>
        public bool GetValue(string tag,out string value)
        {
            // Stays false until a branch matches. Every match sets it to true and returns at once,
            // so the final return sees it unchanged only after every comparison has failed.
            bool bResult = false;
            // Assigned before the try so the out parameter is set on every path, including the
            // catch. If a branch throws before its own assignment, the caller sees this empty
            // string and never a partial value.
            value = string.Empty;
            // The tag itself is never dereferenced, so a null tag does not throw. Every == below
            // is false for null, so a null tag falls through the whole chain and returns false
            // without logging anything.
            try
            {
                // Tags are matched with the string == operator, which is ordinal and
                // case-sensitive. "datetime", or "DateTime" with a trailing space, does not match
                // and returns false. The chain is tested top to bottom and the first match
                // returns. If a tag string ever appeared twice, only the earlier block would run.
                // Lookup cost grows with position: this tag costs one comparison, and the last
                // stream tag costs 638.
                if (tag=="DateTime")
                {
                    // Four-digit year, with month, day, hour, minute and second each zero-padded
                    // to two digits. HH is the 24-hour clock, so five past seven in the evening
                    // with nine seconds gives 19:05:09, where hh would give 07. MM is month and mm
                    // is minute, so swapping their case silently swaps the fields. In a custom
                    // format the colon is the time-separator specifier, so it is written as the
                    // current culture's time separator. Date and Time are separate calls that each
                    // read IcfgDateTime, while this tag returns both parts from a single read.
                    value = this.IcfgDateTime.ToString("yyyy-MM-dd HH:mm:ss");                    
                    // Set only after value has been assigned, so a true result never goes out with
                    // the placeholder from the top of the method. Every matching branch below uses
                    // this same set-then-return pair, so any exception is raised while bResult is
                    // still false.
                    bResult = true;
                    // Returning inside the try ends the method at once. There is no finally block
                    // and no later test is made, so the first matching string decides which
                    // setting is read.
                    return bResult;
                }
                // Comparison 2. The hyphen and the digits belong to the tag, so ISO8601 or
                // iso-8601 fail this test and every later one, and the call returns false with an
                // empty value.
                if (tag == "ISO-8601")
                {
                    // T and Z are not custom format specifiers, so they are copied into the text
                    // as written. No fractional seconds are included. The digits are the same ones
                    // the DateTime tag produces; only the character between date and time and the
                    // trailing Z differ. The colons follow the current culture's time separator,
                    // as in the DateTime tag.
                    value = this.IcfgDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");                    
                    bResult = true;
                    return bResult;
                }
                // Comparison 3. The == operator compares whole strings, so Date. and Dates return
                // false. DateTime, which starts with the same four letters, is matched two tests
                // earlier and never gets here. Custom date formats use the current culture's
                // calendar, so where that calendar is not Gregorian, the year, month and day
                // digits follow it.
                if (tag == "Date")
                {
                    // Date half of the DateTime format only. A month of 3 and a day of 7 are
                    // written as 03 and 07.
                    value = this.IcfgDateTime.ToString("yyyy-MM-dd");                    
                    bResult = true;
                    return bResult;
                }
                // Comparison 4, the last of the four tags that format IcfgDateTime. There are no
                // fractional seconds, so two readings taken within the same second give identical
                // text.
                if (tag == "Time")
                {
                    // Time half of the DateTime format, such as 19:05:09. There is no date part,
                    // so readings taken on different days can give the same text.
                    value = this.IcfgDateTime.ToString("HH:mm:ss");                    
                    bResult = true;
                    return bResult;
                }
                //Common Part
                if(tag=="SlvP")
                {
                    // Pattern shared by every nullable setting below. An unset value yields an
                    // empty string and the call still returns true, so empty means "not
                    // configured", not "unknown tag". A set value is formatted by ToString() under
                    // the current culture, so any fractional type prints with that culture's
                    // decimal separator.
                    value = this.SlvP.HasValue ? this.SlvP.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 6. SlvP and SlvV differ only in their last letter, and matching is
                // case-sensitive, so slvV or SLVV return false.
                if(tag=="SlvV")
                {
                    // When set, this.SlvV is read twice: once for HasValue and once for ToString.
                    // For a nullable, ToString on an unset value also gives an empty string, so
                    // the two arms agree on how an unset setting prints.
                    value = this.SlvV.HasValue ? this.SlvV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                #region port part
                // Port tags use a single-digit index in brackets, with dots between parts, while
                // the properties use underscores: Port[0].Uart.Baud reads Port0_Uart_Baud. The tag
                // text is what callers send, so it can change only together with every caller; the
                // property names are internal. Port[0] answers fifteen tags, from Uart to
                // PwAu.Writ, and its first tag is comparison 7.
                if (tag=="Port[0].Uart")
                {
                    // The whole-UART setting is its own property. The sub-settings below are read
                    // from their own properties, not extracted from this one, and none of them
                    // needs it to be set.
                    value = this.Port0_Uart.HasValue ? this.Port0_Uart.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 8. Only the full three-part tag matches. Port[0].Baud lacks the Uart
                // segment, so it is tested against all 638 strings and returns false.
                if(tag=="Port[0].Uart.Baud")
                {
                    value = this.Port0_Uart_Baud.HasValue ? this.Port0_Uart_Baud.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 9. Port indexes are single digits with no padding, unlike the meter
                // and stream indexes further down, so Port[00].Uart.Prty returns false.
                if(tag=="Port[0].Uart.Prty")
                {
                    value = this.Port0_Uart_Prty.HasValue ? this.Port0_Uart_Prty.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 10. Nothing is trimmed before matching, so a leading or trailing
                // space, or a space after a dot, makes this tag fail every test.
                if(tag=="Port[0].Uart.Dbts")
                {
                    value = this.Port0_Uart_Dbts.HasValue ? this.Port0_Uart_Dbts.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 11. Only port indexes 0 and 1 are answered. Port[2].Uart.Sbts, like
                // every Port[2] tag, goes through all 638 positions and returns false.
                if(tag=="Port[0].Uart.Sbts")
                {
                    value = this.Port0_Uart_Sbts.HasValue ? this.Port0_Uart_Sbts.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 12. The text is exactly what ToString gives for Port0_Uart_Asci; this
                // method maps nothing to names or codes.
                if(tag=="Port[0].Uart.Asci")
                {
                    value = this.Port0_Uart_Asci.HasValue ? this.Port0_Uart_Asci.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 13. Its Port[1] twin is at 30, seventeen positions later, because
                // Port[1] places Mstr and Hide ahead of its Swap.
                if(tag=="Port[0].Uart.Swap")
                {
                    value = this.Port0_Uart_Swap.HasValue ? this.Port0_Uart_Swap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 14, the last Uart sub-tag of index 0. The port-level tags follow from
                // 15.
                if(tag=="Port[0].Uart.Pthr")
                {
                    value = this.Port0_Uart_Pthr.HasValue ? this.Port0_Uart_Pthr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // TmoC, ToIR, Dly1 and Dly0 belong to the port, not to Uart, so their tags have no
                // .Uart segment. Port[0].Uart.TmoC does not match and returns false.
                if(tag=="Port[0].TmoC")
                {
                    value = this.Port0_TmoC.HasValue ? this.Port0_TmoC.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 16. ToIR and TmoC, just above, are separate settings, so one being
                // unset has no effect on what the other returns.
                if(tag=="Port[0].ToIR")
                {
                    value = this.Port0_ToIR.HasValue ? this.Port0_ToIR.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 17. Dly1 is tested before Dly0. The two strings differ, so this order
                // changes only how many tests a lookup costs, not which setting it reads.
                if(tag=="Port[0].Dly1")
                {
                    value = this.Port0_Dly1.HasValue ? this.Port0_Dly1.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 18. Dly1 and Dly0 differ only in their final digit, so a caller who
                // sends the wrong one gets the other delay's value with a true result, not an
                // error.
                if(tag=="Port[0].Dly0")
                {
                    value = this.Port0_Dly0.HasValue ? this.Port0_Dly0.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 19. PwAu is a setting of its own. PwAu followed by anything other
                // than .Read or .Writ returns false.
                if(tag=="Port[0].PwAu")
                {
                    value = this.Port0_PwAu.HasValue ? this.Port0_PwAu.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Read and Writ hang off PwAu the same way Baud and the other sub-tags hang off
                // Uart. Each is an independent property.
                if(tag=="Port[0].PwAu.Read")
                {
                    value = this.Port0_PwAu_Read.HasValue ? this.Port0_PwAu_Read.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 21, the last Port[0] tag. A Port[0] tag that fails here still has 617
                // more tests to pass through before the method returns false.
                if(tag=="Port[0].PwAu.Writ")
                {
                    value = this.Port0_PwAu_Writ.HasValue ? this.Port0_PwAu_Writ.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Port[1] answers seventeen tags: the fifteen that Port[0] has, plus Uart.Mstr and
                // Uart.Hide. Those two exist only for index 1, so Port[0].Uart.Mstr falls through
                // and returns false. This block is reached after 21 failed comparisons.
                if(tag=="Port[1].Uart")
                {
                    value = this.Port1_Uart.HasValue ? this.Port1_Uart.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 23. Up to Asci, each Port[1] tag sits 15 positions after its Port[0]
                // twin; here Baud is at 8 and 23.
                if(tag=="Port[1].Uart.Baud")
                {
                    value = this.Port1_Uart_Baud.HasValue ? this.Port1_Uart_Baud.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 24. The digit inside the brackets and the digit in Port1_Uart_Prty
                // must stay equal. If they drifted apart, one port's tag would report the other
                // port's setting with a true result.
                if(tag=="Port[1].Uart.Prty")
                {
                    value = this.Port1_Uart_Prty.HasValue ? this.Port1_Uart_Prty.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 25. Port1_Uart_Dbts and Port0_Uart_Dbts are separate properties, so
                // changing one port's value leaves the other port's text unchanged.
                if(tag=="Port[1].Uart.Dbts")
                {
                    value = this.Port1_Uart_Dbts.HasValue ? this.Port1_Uart_Dbts.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 26. Port[1].Uart.sbts in lowercase fails this test and returns false.
                if(tag=="Port[1].Uart.Sbts")
                {
                    value = this.Port1_Uart_Sbts.HasValue ? this.Port1_Uart_Sbts.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 27, the last Port[1] tag whose gap to its Port[0] twin is 15.
                if(tag=="Port[1].Uart.Asci")
                {
                    value = this.Port1_Uart_Asci.HasValue ? this.Port1_Uart_Asci.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Mstr is one of the two sub-tags that Port[0] has no counterpart for.
                if(tag=="Port[1].Uart.Mstr")
                {
                    value = this.Port1_Uart_Mstr.HasValue ? this.Port1_Uart_Mstr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 29. This tag and Port[1].Uart.Mstr at 28 are the only Uart sub-tags
                // with no Port[0] counterpart, so Port[0].Uart.Hide returns false.
                if(tag=="Port[1].Uart.Hide")
                {
                    value = this.Port1_Uart_Hide.HasValue ? this.Port1_Uart_Hide.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 30, seventeen after Port[0].Uart.Swap at 13.
                if(tag=="Port[1].Uart.Swap")
                {
                    value = this.Port1_Uart_Swap.HasValue ? this.Port1_Uart_Swap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 31, the last Uart sub-tag of index 1.
                if(tag=="Port[1].Uart.Pthr")
                {
                    value = this.Port1_Uart_Pthr.HasValue ? this.Port1_Uart_Pthr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 32. The four port-level tags of index 1, TmoC, ToIR, Dly1 and Dly0,
                // occupy positions 32 to 35.
                if(tag=="Port[1].TmoC")
                {
                    value = this.Port1_TmoC.HasValue ? this.Port1_TmoC.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 33.
                if(tag=="Port[1].ToIR")
                {
                    value = this.Port1_ToIR.HasValue ? this.Port1_ToIR.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 34.
                if(tag=="Port[1].Dly1")
                {
                    value = this.Port1_Dly1.HasValue ? this.Port1_Dly1.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 35, the last port-level delay tag of index 1.
                if(tag=="Port[1].Dly0")
                {
                    value = this.Port1_Dly0.HasValue ? this.Port1_Dly0.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 36. Port[1].PwAu, like Port[0].PwAu, is separate from its Read and
                // Writ sub-tags.
                if(tag=="Port[1].PwAu")
                {
                    value = this.Port1_PwAu.HasValue ? this.Port1_PwAu.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 37.
                if(tag=="Port[1].PwAu.Read")
                {
                    value = this.Port1_PwAu_Read.HasValue ? this.Port1_PwAu_Read.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 38, the last port tag. The chain moves on to Iopt at 39.
                if(tag=="Port[1].PwAu.Writ")
                {
                    value = this.Port1_PwAu_Writ.HasValue ? this.Port1_PwAu_Writ.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }                
                #endregion
                // Iopt and its three sub-tags are matched only with a dot separator. The
                // property's own spelling, such as Iopt_EvLk, is not a tag and returns false.
                if (tag=="Iopt")
                {
                    value = this.Iopt.HasValue ? this.Iopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 40. The Iopt group here reads Iopt_ properties. The site tag
                // MsCf.Site.Iopt further down reads MsCf_Site_Iopt, a different property.
                if (tag=="Iopt.EvLk")
                {
                    value = this.Iopt_EvLk.HasValue ? this.Iopt_EvLk.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 41.
                if (tag=="Iopt.BrpU")
                {
                    value = this.Iopt_BrpU.HasValue ? this.Iopt_BrpU.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 42, the last Iopt tag.
                if (tag=="Iopt.HPsw")
                {
                    value = this.Iopt_HPsw.HasValue ? this.Iopt_HPsw.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Eopd.Dy and Eopd.Hr are top-level settings. They read different properties from
                // the site tag MsCf_Site.Eopd and the per-meter MsCf.Metr[NN].Eopd tags further
                // down.
                if (tag=="Eopd.Dy")
                {
                    value = this.Eopd_Dy.HasValue ? this.Eopd_Dy.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 44. Eopd on its own is not a tag, so only Eopd.Dy and Eopd.Hr return
                // true and Eopd returns false.
                if (tag== "Eopd.Hr")
                {
                    value = this.Eopd_Hr.HasValue ? this.Eopd_Hr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // The only setting converted before formatting. The stored value is an unsigned
                // number that Util.GetDateTime turns into a DateTime. Its text uses slashes
                // between the date parts, unlike the hyphens of the DateTime tag, so a caller that
                // parses both must accept both shapes.
                if(tag=="TsCs")
                {
                    // Copied into a local so the property getter runs once and HasValue and Value
                    // come from the same value.
                    uint? val = this.TsCs;
                    // Comparison 45 led here. TsCs is read as uint? in this branch, so every set
                    // value from 0 to 4294967295 goes on to the conversion. This method checks no
                    // range before it calls Util.GetDateTime.
                    if(val.HasValue)
                    {
                        // Value is read only after HasValue is true. On an unset nullable it would
                        // throw InvalidOperationException, which the catch would turn into a false
                        // result and a log entry.
                        uint intVal = val.Value;
                        // Which unit and starting point the number counts from is decided by
                        // Util.GetDateTime, not here. Anything that call throws is caught below,
                        // and the method then returns false with value still empty.
                        DateTime dtVal = Util.GetDateTime(intVal);
                        // In a custom format the slash is the date-separator specifier, so it is
                        // written as the current culture's date separator. Under a culture whose
                        // date separator is a dot, the text comes out with dots instead of
                        // slashes. HH is the 24-hour clock, so an evening time such as 19:05:09 is
                        // not folded to 07.
                        value = dtVal.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        // Unset gives an empty string and a true result, the same convention as
                        // every other setting.
                        value = string.Empty;
                    }
                    // Reached from both arms, so an unset TsCs and a converted one both report
                    // true. Only an exception from Util.GetDateTime or from formatting skips this
                    // line, and then the catch gives false.
                    bResult = true;
                    return bResult;
                }
                // This setting is a float. Its ToString() uses general formatting with seven
                // significant digits under the current culture. For example, 1234567.8 prints as
                // 1234568, 0.00001 prints as 1E-05, and under a culture with a comma decimal
                // separator 0.5 prints as 0,5. A caller parsing the text back must expect exponent
                // notation and the culture's separator.
                if (tag=="PrmI.Brps")
                {
                    // Comparison 46. PrmI_Brps is copied into a local, as in the TsCs branch, so
                    // HasValue and the formatted text come from a single read.
                    float? val = this.PrmI_Brps;
                    if (val.HasValue)
                    {                        
                        // val is still the nullable. Its ToString() forwards to the float's own
                        // ToString() when a value is present.
                        value = val.ToString();
                    }
                    else
                    {
                        // This is the same empty text that ToString of the unset nullable would
                        // give. The branch still returns true below.
                        value = string.Empty;
                    }
                    bResult = true;
                    return bResult;
                }
                // PtPW, PtWA, PtWS, PtBA and PtBS are five independent top-level settings. None of
                // them is read from or derived from another here.
                if (tag=="PtPW")
                {
                    // Comparison 47. The five Pt tags run PW, WA, WS, BA, BS at positions 47 to
                    // 51.
                    value = this.PtPW.HasValue ? this.PtPW.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 48.
                if (tag=="PtWA")
                {
                    value = this.PtWA.HasValue ? this.PtWA.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 49.
                if (tag=="PtWS")
                {
                    value = this.PtWS.HasValue ? this.PtWS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 50.
                if (tag=="PtBA")
                {
                    value = this.PtBA.HasValue ? this.PtBA.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 51, the last Pt tag.
                if (tag=="PtBS")
                {
                    value = this.PtBS.HasValue ? this.PtBS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Switch settings come in pairs: Tmot and LocV for each of Eldw, Aldw, OpMg, XmCb,
                // Nron and Masc, twelve tags in all. Each tag has three dotted parts, and
                // SwCf.Eldw.Tmot maps to the property SwCf_Eldw_Tmot.
                if (tag=="SwCf.Eldw.Tmot")
                {
                    // Comparison 52. No tag names a switch or the switch group as a whole, so SwCf
                    // and SwCf.Eldw match nothing and return false.
                    value = this.SwCf_Eldw_Tmot.HasValue ? this.SwCf_Eldw_Tmot.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 53. Tmot and LocV of one switch are separate properties. Either can
                // be unset while the other is set, and the unset one returns empty text with true.
                if (tag=="SwCf.Eldw.LocV")
                {
                    value = this.SwCf_Eldw_LocV.HasValue ? this.SwCf_Eldw_LocV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 54. Each switch takes two consecutive positions, Tmot first and LocV
                // second.
                if (tag=="SwCf.Aldw.Tmot")
                {
                    value = this.SwCf_Aldw_Tmot.HasValue ? this.SwCf_Aldw_Tmot.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 55.
                if (tag=="SwCf.Aldw.LocV")
                {
                    value = this.SwCf_Aldw_LocV.HasValue ? this.SwCf_Aldw_LocV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 56.
                if (tag=="SwCf.OpMg.Tmot")
                {
                    value = this.SwCf_OpMg_Tmot.HasValue ? this.SwCf_OpMg_Tmot.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 57.
                if (tag=="SwCf.OpMg.LocV")
                {
                    value = this.SwCf_OpMg_LocV.HasValue ? this.SwCf_OpMg_LocV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 58.
                if (tag=="SwCf.XmCb.Tmot")
                {
                    value = this.SwCf_XmCb_Tmot.HasValue ? this.SwCf_XmCb_Tmot.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 59.
                if (tag=="SwCf.XmCb.LocV")
                {
                    value = this.SwCf_XmCb_LocV.HasValue ? this.SwCf_XmCb_LocV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 60.
                if (tag=="SwCf.Nron.Tmot")
                {
                    value = this.SwCf_Nron_Tmot.HasValue ? this.SwCf_Nron_Tmot.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 61.
                if (tag=="SwCf.Nron.LocV")
                {
                    value = this.SwCf_Nron_LocV.HasValue ? this.SwCf_Nron_LocV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // These two read switch properties. The per-meter MsCf.Metr[NN].Masc tags further
                // down read different properties.
                if (tag=="SwCf.Masc.Tmot")
                {
                    // Comparison 62.
                    value = this.SwCf_Masc_Tmot.HasValue ? this.SwCf_Masc_Tmot.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 63, the last switch tag.
                if (tag=="SwCf.Masc.LocV")
                {
                    value = this.SwCf_Masc_LocV.HasValue ? this.SwCf_Masc_LocV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Text settings are plain strings, not nullables. Null becomes an empty string,
                // while an empty or whitespace string is passed through unchanged, so a caller
                // cannot tell a null setting from an explicitly empty one.
                if (tag=="TgPf")
                {
                    // Comparison 64. The null test reads this.TgPf and the assignment reads TgPf
                    // without this. Both name the same member, so a non-null setting is read
                    // twice.
                    value = (this.TgPf==null) ? string.Empty : TgPf;
                    bResult = true;
                    return bResult;
                }
                // Comparison 65. Whatever characters the setting holds, line breaks included,
                // reach the caller as they are; nothing is escaped.
                if (tag=="Snam")
                {
                    value = (this.Snam==null) ? string.Empty : Snam;
                    bResult = true;
                    return bResult;
                }
                // Comparison 66, the last text setting. These three are the only tags whose text
                // is not produced by a ToString call.
                if (tag=="Pjct")
                {
                    value = (this.Pjct==null) ? string.Empty : Pjct;
                    bResult = true;
                    return bResult;
                }
                // ISgl.CkAl ends in a lowercase l, while the family below starts with CkAI and a
                // capital I. Matching is case-sensitive, so each spelling reaches only its own
                // property, and swapping the two letters falls through to false.
                if (tag=="ISgl")
                {
                    // Comparison 67.
                    value = this.ISgl.HasValue ? this.ISgl.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                if (tag=="ISgl.CkAl")
                {
                    // Comparison 68.
                    value = this.ISgl_CkAl.HasValue ? this.ISgl_CkAl.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // CkAI and its ten sub-tags, from Iblk to CmAu, are separate properties. CkAI is
                // reached after 68 failed comparisons.
                if (tag=="CkAI")
                {
                    // Comparison 69.
                    value = this.CkAI.HasValue ? this.CkAI.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 70.
                if (tag=="CkAI.Iblk")
                {
                    value = this.CkAI_Iblk.HasValue ? this.CkAI_Iblk.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 71.
                if (tag=="CkAI.Rcfg")
                {
                    value = this.CkAI_Rcfg.HasValue ? this.CkAI_Rcfg.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 72.
                if (tag=="CkAI.Ncfg")
                {
                    value = this.CkAI_Ncfg.HasValue ? this.CkAI_Ncfg.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 73.
                if (tag=="CkAI.Evlg")
                {
                    value = this.CkAI_Evlg.HasValue ? this.CkAI_Evlg.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 74.
                if (tag=="CkAI.Allg")
                {
                    value = this.CkAI_Allg.HasValue ? this.CkAI_Allg.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 75.
                if (tag=="CkAI.Lghd")
                {
                    value = this.CkAI_Lghd.HasValue ? this.CkAI_Lghd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 76.
                if (tag=="CkAI.Vcfg")
                {
                    value = this.CkAI_Vcfg.HasValue ? this.CkAI_Vcfg.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 77. VRsl has a capital R, unlike Vcfg just above, so CkAI.Vrsl
                // returns false.
                if (tag=="CkAI.VRsl")
                {
                    value = this.CkAI_VRsl.HasValue ? this.CkAI_VRsl.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 78.
                if (tag=="CkAI.OpDb")
                {
                    value = this.CkAI_OpDb.HasValue ? this.CkAI_OpDb.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 79, the last CkAI tag. The MsCf tags start at 80.
                if (tag=="CkAI.CmAu")
                {
                    value = this.CkAI_CmAu.HasValue ? this.CkAI_CmAu.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                #region ms part
                // Prvr and its nine sub-tags use the MsCf.Prvr prefix with dots throughout,
                // mapping to properties named MsCf_Prvr_Name. Of the 638 tags in the chain, 559
                // are at this point or later, so these and the meter and stream tags below pay for
                // the 79 comparisons above them.
                if (tag=="MsCf.Prvr")
                {
                    // Comparison 80. No tag consists of MsCf alone, so MsCf returns false after
                    // all 638 tests.
                    value = this.MsCf_Prvr.HasValue ? this.MsCf_Prvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 81.
                if (tag=="MsCf.Prvr.Vcls")
                {
                    value = this.MsCf_Prvr_Vcls.HasValue ? this.MsCf_Prvr_Vcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 82.
                if (tag=="MsCf.Prvr.Vopt")
                {
                    value = this.MsCf_Prvr_Vopt.HasValue ? this.MsCf_Prvr_Vopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 83.
                if (tag=="MsCf.Prvr.Vrun")
                {
                    value = this.MsCf_Prvr_Vrun.HasValue ? this.MsCf_Prvr_Vrun.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 84.
                if (tag=="MsCf.Prvr.Vifm")
                {
                    value = this.MsCf_Prvr_Vifm.HasValue ? this.MsCf_Prvr_Vifm.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 85.
                if (tag=="MsCf.Prvr.VszU")
                {
                    value = this.MsCf_Prvr_VszU.HasValue ? this.MsCf_Prvr_VszU.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 86. MsCf.Prvr.Vrfc and the per-meter Mrfc tags further down read
                // different properties.
                if (tag=="MsCf.Prvr.Vrfc")
                {
                    value = this.MsCf_Prvr_Vrfc.HasValue ? this.MsCf_Prvr_Vrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 87. PrmV here, PrmM for meters and PrmS for streams are three
                // different tags that read three different properties; only the last letter tells
                // them apart.
                if (tag=="MsCf.Prvr.PrmV")
                {
                    value = this.MsCf_Prvr_PrmV.HasValue ? this.MsCf_Prvr_PrmV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 88.
                if (tag=="MsCf.Prvr.Vlmt")
                {
                    value = this.MsCf_Prvr_Vlmt.HasValue ? this.MsCf_Prvr_Vlmt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 89. IscV here and IscM in the meter tags likewise read different
                // properties.
                if (tag=="MsCf.Prvr.IscV")
                {
                    value = this.MsCf_Prvr_IscV.HasValue ? this.MsCf_Prvr_IscV.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // MsCf.Site is matched with a dot. Its four sub-tags are matched in the form
                // written below, MsCf_Site, then a dot, then the name, and also with the dotted
                // MsCf.Site prefix, so MsCf.Site.Iopt and MsCf_Site.Iopt read the same setting.
                if (tag=="MsCf.Site")
                {
                    // Comparison 90. Only the dotted MsCf.Site names the site entry. MsCf_Site
                    // with no sub-tag matches nothing and returns false.
                    value = this.MsCf_Site.HasValue ? this.MsCf_Site.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 91. Each of the four site tests makes two string comparisons,
                // underscore form first. A tag that gets past this block has made eight string
                // tests here, while these comments count four positions.
                if (tag=="MsCf_Site.Iopt" || tag=="MsCf.Site.Iopt")
                {
                    value = this.MsCf_Site_Iopt.HasValue ? this.MsCf_Site_Iopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 92.
                if (tag=="MsCf_Site.Prml" || tag=="MsCf.Site.Prml")
                {
                    value = this.MsCf_Site_Prml.HasValue ? this.MsCf_Site_Prml.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 93.
                if (tag=="MsCf_Site.EvAb" || tag=="MsCf.Site.EvAb")
                {
                    value = this.MsCf_Site_EvAb.HasValue ? this.MsCf_Site_EvAb.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 94. The site Eopd read here, the top-level Eopd.Dy and Eopd.Hr, and
                // each meter's Eopd are all separate properties.
                if (tag=="MsCf_Site.Eopd" || tag=="MsCf.Site.Eopd")
                {
                    value = this.MsCf_Site_Eopd.HasValue ? this.MsCf_Site_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter tags carry a two-digit, zero-padded index from 00 to 15, so MsCf.Metr[00]
                // matches and MsCf.Metr[0] does not. Each index answers fourteen tags: the meter
                // entry itself and thirteen sub-tags from Pvin to Masc. They read properties named
                // MsCf_MetrNN and MsCf_MetrNN_Name. No index is parsed, so an index of 16 or
                // higher matches nothing and returns false. Meter 00's first tag is comparison 95.
                if (tag=="MsCf.Metr[00]")
                {
                    // Comparison 95, reading MsCf_Metr00. Meter tags get no rewrite like the one
                    // applied to stream tags, so MMsCf.Metr[00] returns false.
                    value = this.MsCf_Metr00.HasValue ? this.MsCf_Metr00.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Sub-tags do not look at the meter entry. Each reads its own nullable and returns
                // true with an empty string when that nullable is unset.
                if (tag=="MsCf.Metr[00].Pvin")
                {
                    // Comparison 96 = 95 + 1. Sub-tag offsets are the same for every meter: Pvin
                    // +1, Mcls +2, Mrfc +3, Mopt +4, IscM +5, Cmap +6, Plrv +7, UnCf +8, Arvr +9,
                    // PrmM +10, Dmtr +11, Eopd +12, Masc +13.
                    value = this.MsCf_Metr00_Pvin.HasValue ? this.MsCf_Metr00_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 97.
                if (tag=="MsCf.Metr[00].Mcls")
                {
                    value = this.MsCf_Metr00_Mcls.HasValue ? this.MsCf_Metr00_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 98.
                if (tag=="MsCf.Metr[00].Mrfc")
                {
                    value = this.MsCf_Metr00_Mrfc.HasValue ? this.MsCf_Metr00_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 99.
                if (tag=="MsCf.Metr[00].Mopt")
                {
                    value = this.MsCf_Metr00_Mopt.HasValue ? this.MsCf_Metr00_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 100.
                if (tag=="MsCf.Metr[00].IscM")
                {
                    value = this.MsCf_Metr00_IscM.HasValue ? this.MsCf_Metr00_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 101.
                if (tag=="MsCf.Metr[00].Cmap")
                {
                    value = this.MsCf_Metr00_Cmap.HasValue ? this.MsCf_Metr00_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 102.
                if (tag=="MsCf.Metr[00].Plrv")
                {
                    value = this.MsCf_Metr00_Plrv.HasValue ? this.MsCf_Metr00_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 103.
                if (tag=="MsCf.Metr[00].UnCf")
                {
                    value = this.MsCf_Metr00_UnCf.HasValue ? this.MsCf_Metr00_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 104.
                if (tag=="MsCf.Metr[00].Arvr")
                {
                    value = this.MsCf_Metr00_Arvr.HasValue ? this.MsCf_Metr00_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 105.
                if (tag=="MsCf.Metr[00].PrmM")
                {
                    value = this.MsCf_Metr00_PrmM.HasValue ? this.MsCf_Metr00_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 106.
                if (tag=="MsCf.Metr[00].Dmtr")
                {
                    value = this.MsCf_Metr00_Dmtr.HasValue ? this.MsCf_Metr00_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // This per-meter Eopd is a different property from the top-level Eopd.Dy and
                // Eopd.Hr and from the site's Eopd.
                if (tag=="MsCf.Metr[00].Eopd")
                {
                    // Comparison 107 = 95 + 12.
                    value = this.MsCf_Metr00_Eopd.HasValue ? this.MsCf_Metr00_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 108, the last meter 00 tag. A tag for meter 01 has failed 108 tests
                // by the time it reaches the next block.
                if (tag=="MsCf.Metr[00].Masc")
                {
                    value = this.MsCf_Metr00_Masc.HasValue ? this.MsCf_Metr00_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 01 repeats the same fourteen tags with index [01]. Its first tag is
                // comparison 109, and each later meter starts 14 comparisons further on.
                if (tag=="MsCf.Metr[01]")
                {
                    // Reads MsCf_Metr01. MsCf.Metr[1], with one digit, matches neither this test
                    // nor any other and returns false.
                    value = this.MsCf_Metr01.HasValue ? this.MsCf_Metr01.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 110 = 109 + 1.
                if (tag=="MsCf.Metr[01].Pvin")
                {
                    value = this.MsCf_Metr01_Pvin.HasValue ? this.MsCf_Metr01_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 111.
                if (tag=="MsCf.Metr[01].Mcls")
                {
                    value = this.MsCf_Metr01_Mcls.HasValue ? this.MsCf_Metr01_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 112.
                if (tag=="MsCf.Metr[01].Mrfc")
                {
                    value = this.MsCf_Metr01_Mrfc.HasValue ? this.MsCf_Metr01_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 113.
                if (tag=="MsCf.Metr[01].Mopt")
                {
                    value = this.MsCf_Metr01_Mopt.HasValue ? this.MsCf_Metr01_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 114.
                if (tag=="MsCf.Metr[01].IscM")
                {
                    value = this.MsCf_Metr01_IscM.HasValue ? this.MsCf_Metr01_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 115 = 109 + 6.
                if (tag=="MsCf.Metr[01].Cmap")
                {
                    value = this.MsCf_Metr01_Cmap.HasValue ? this.MsCf_Metr01_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 116.
                if (tag=="MsCf.Metr[01].Plrv")
                {
                    value = this.MsCf_Metr01_Plrv.HasValue ? this.MsCf_Metr01_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 117.
                if (tag=="MsCf.Metr[01].UnCf")
                {
                    value = this.MsCf_Metr01_UnCf.HasValue ? this.MsCf_Metr01_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 118.
                if (tag=="MsCf.Metr[01].Arvr")
                {
                    value = this.MsCf_Metr01_Arvr.HasValue ? this.MsCf_Metr01_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 119.
                if (tag=="MsCf.Metr[01].PrmM")
                {
                    value = this.MsCf_Metr01_PrmM.HasValue ? this.MsCf_Metr01_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 120.
                if (tag=="MsCf.Metr[01].Dmtr")
                {
                    value = this.MsCf_Metr01_Dmtr.HasValue ? this.MsCf_Metr01_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 121 = 109 + 12.
                if (tag=="MsCf.Metr[01].Eopd")
                {
                    value = this.MsCf_Metr01_Eopd.HasValue ? this.MsCf_Metr01_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 122, the last meter 01 tag.
                if (tag=="MsCf.Metr[01].Masc")
                {
                    value = this.MsCf_Metr01_Masc.HasValue ? this.MsCf_Metr01_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 02 starts at comparison 95 + 14 × 2 = 123.
                if (tag=="MsCf.Metr[02]")
                {
                    // Reads MsCf_Metr02. The entry and its thirteen sub-tags share only the 02 in
                    // their tags and property names; each reads its own property.
                    value = this.MsCf_Metr02.HasValue ? this.MsCf_Metr02.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 124 = 123 + 1.
                if (tag=="MsCf.Metr[02].Pvin")
                {
                    value = this.MsCf_Metr02_Pvin.HasValue ? this.MsCf_Metr02_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 125.
                if (tag=="MsCf.Metr[02].Mcls")
                {
                    value = this.MsCf_Metr02_Mcls.HasValue ? this.MsCf_Metr02_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 126.
                if (tag=="MsCf.Metr[02].Mrfc")
                {
                    value = this.MsCf_Metr02_Mrfc.HasValue ? this.MsCf_Metr02_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 127.
                if (tag=="MsCf.Metr[02].Mopt")
                {
                    value = this.MsCf_Metr02_Mopt.HasValue ? this.MsCf_Metr02_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 128.
                if (tag=="MsCf.Metr[02].IscM")
                {
                    value = this.MsCf_Metr02_IscM.HasValue ? this.MsCf_Metr02_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 129 = 123 + 6.
                if (tag=="MsCf.Metr[02].Cmap")
                {
                    value = this.MsCf_Metr02_Cmap.HasValue ? this.MsCf_Metr02_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 130.
                if (tag=="MsCf.Metr[02].Plrv")
                {
                    value = this.MsCf_Metr02_Plrv.HasValue ? this.MsCf_Metr02_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 131.
                if (tag=="MsCf.Metr[02].UnCf")
                {
                    value = this.MsCf_Metr02_UnCf.HasValue ? this.MsCf_Metr02_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 132.
                if (tag=="MsCf.Metr[02].Arvr")
                {
                    value = this.MsCf_Metr02_Arvr.HasValue ? this.MsCf_Metr02_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 133 = 123 + 10.
                if (tag=="MsCf.Metr[02].PrmM")
                {
                    value = this.MsCf_Metr02_PrmM.HasValue ? this.MsCf_Metr02_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 134.
                if (tag=="MsCf.Metr[02].Dmtr")
                {
                    value = this.MsCf_Metr02_Dmtr.HasValue ? this.MsCf_Metr02_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 135.
                if (tag=="MsCf.Metr[02].Eopd")
                {
                    value = this.MsCf_Metr02_Eopd.HasValue ? this.MsCf_Metr02_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 136, the last meter 02 tag.
                if (tag=="MsCf.Metr[02].Masc")
                {
                    value = this.MsCf_Metr02_Masc.HasValue ? this.MsCf_Metr02_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 03 starts at comparison 137. When editing a block, the digits in the tag
                // and in the property name must be kept equal, or one meter's tag will read
                // another meter's setting.
                if (tag=="MsCf.Metr[03]")
                {
                    // Reads MsCf_Metr03. The segment name is case-sensitive, so MsCf.metr[03] or
                    // MSCF.Metr[03] return false.
                    value = this.MsCf_Metr03.HasValue ? this.MsCf_Metr03.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 138 = 137 + 1.
                if (tag=="MsCf.Metr[03].Pvin")
                {
                    value = this.MsCf_Metr03_Pvin.HasValue ? this.MsCf_Metr03_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 139.
                if (tag=="MsCf.Metr[03].Mcls")
                {
                    value = this.MsCf_Metr03_Mcls.HasValue ? this.MsCf_Metr03_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 140.
                if (tag=="MsCf.Metr[03].Mrfc")
                {
                    value = this.MsCf_Metr03_Mrfc.HasValue ? this.MsCf_Metr03_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 141.
                if (tag=="MsCf.Metr[03].Mopt")
                {
                    value = this.MsCf_Metr03_Mopt.HasValue ? this.MsCf_Metr03_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 142 = 137 + 5.
                if (tag=="MsCf.Metr[03].IscM")
                {
                    value = this.MsCf_Metr03_IscM.HasValue ? this.MsCf_Metr03_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 143.
                if (tag=="MsCf.Metr[03].Cmap")
                {
                    value = this.MsCf_Metr03_Cmap.HasValue ? this.MsCf_Metr03_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 144.
                if (tag=="MsCf.Metr[03].Plrv")
                {
                    value = this.MsCf_Metr03_Plrv.HasValue ? this.MsCf_Metr03_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 145.
                if (tag=="MsCf.Metr[03].UnCf")
                {
                    value = this.MsCf_Metr03_UnCf.HasValue ? this.MsCf_Metr03_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 146.
                if (tag=="MsCf.Metr[03].Arvr")
                {
                    value = this.MsCf_Metr03_Arvr.HasValue ? this.MsCf_Metr03_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 147.
                if (tag=="MsCf.Metr[03].PrmM")
                {
                    value = this.MsCf_Metr03_PrmM.HasValue ? this.MsCf_Metr03_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 148 = 137 + 11.
                if (tag=="MsCf.Metr[03].Dmtr")
                {
                    value = this.MsCf_Metr03_Dmtr.HasValue ? this.MsCf_Metr03_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 149.
                if (tag=="MsCf.Metr[03].Eopd")
                {
                    value = this.MsCf_Metr03_Eopd.HasValue ? this.MsCf_Metr03_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 150, the last meter 03 tag.
                if (tag=="MsCf.Metr[03].Masc")
                {
                    value = this.MsCf_Metr03_Masc.HasValue ? this.MsCf_Metr03_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 04 starts at comparison 151.
                if (tag=="MsCf.Metr[04]")
                {
                    // Comparison 151, reading MsCf_Metr04. MsCf.Metr[04].Unknown fails every
                    // remaining meter and stream test and returns false.
                    value = this.MsCf_Metr04.HasValue ? this.MsCf_Metr04.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 152.
                if (tag=="MsCf.Metr[04].Pvin")
                {
                    value = this.MsCf_Metr04_Pvin.HasValue ? this.MsCf_Metr04_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 153.
                if (tag=="MsCf.Metr[04].Mcls")
                {
                    value = this.MsCf_Metr04_Mcls.HasValue ? this.MsCf_Metr04_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 154.
                if (tag=="MsCf.Metr[04].Mrfc")
                {
                    value = this.MsCf_Metr04_Mrfc.HasValue ? this.MsCf_Metr04_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 155.
                if (tag=="MsCf.Metr[04].Mopt")
                {
                    value = this.MsCf_Metr04_Mopt.HasValue ? this.MsCf_Metr04_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 156.
                if (tag=="MsCf.Metr[04].IscM")
                {
                    value = this.MsCf_Metr04_IscM.HasValue ? this.MsCf_Metr04_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 157 = 151 + 6.
                if (tag=="MsCf.Metr[04].Cmap")
                {
                    value = this.MsCf_Metr04_Cmap.HasValue ? this.MsCf_Metr04_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 158.
                if (tag=="MsCf.Metr[04].Plrv")
                {
                    value = this.MsCf_Metr04_Plrv.HasValue ? this.MsCf_Metr04_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 159.
                if (tag=="MsCf.Metr[04].UnCf")
                {
                    value = this.MsCf_Metr04_UnCf.HasValue ? this.MsCf_Metr04_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 160 = 151 + 9.
                if (tag=="MsCf.Metr[04].Arvr")
                {
                    value = this.MsCf_Metr04_Arvr.HasValue ? this.MsCf_Metr04_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 161.
                if (tag=="MsCf.Metr[04].PrmM")
                {
                    value = this.MsCf_Metr04_PrmM.HasValue ? this.MsCf_Metr04_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 162.
                if (tag=="MsCf.Metr[04].Dmtr")
                {
                    value = this.MsCf_Metr04_Dmtr.HasValue ? this.MsCf_Metr04_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 163.
                if (tag=="MsCf.Metr[04].Eopd")
                {
                    value = this.MsCf_Metr04_Eopd.HasValue ? this.MsCf_Metr04_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 164, the last meter 04 tag.
                if (tag=="MsCf.Metr[04].Masc")
                {
                    value = this.MsCf_Metr04_Masc.HasValue ? this.MsCf_Metr04_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 05 starts at comparison 165.
                if (tag=="MsCf.Metr[05]")
                {
                    // Comparison 165, reading MsCf_Metr05. A space inside the brackets, as in
                    // MsCf.Metr[ 5], makes the tag fail every test.
                    value = this.MsCf_Metr05.HasValue ? this.MsCf_Metr05.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 166.
                if (tag=="MsCf.Metr[05].Pvin")
                {
                    value = this.MsCf_Metr05_Pvin.HasValue ? this.MsCf_Metr05_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 167.
                if (tag=="MsCf.Metr[05].Mcls")
                {
                    value = this.MsCf_Metr05_Mcls.HasValue ? this.MsCf_Metr05_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 168.
                if (tag=="MsCf.Metr[05].Mrfc")
                {
                    value = this.MsCf_Metr05_Mrfc.HasValue ? this.MsCf_Metr05_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 169.
                if (tag=="MsCf.Metr[05].Mopt")
                {
                    value = this.MsCf_Metr05_Mopt.HasValue ? this.MsCf_Metr05_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 170 = 165 + 5.
                if (tag=="MsCf.Metr[05].IscM")
                {
                    value = this.MsCf_Metr05_IscM.HasValue ? this.MsCf_Metr05_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 171.
                if (tag=="MsCf.Metr[05].Cmap")
                {
                    value = this.MsCf_Metr05_Cmap.HasValue ? this.MsCf_Metr05_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 172.
                if (tag=="MsCf.Metr[05].Plrv")
                {
                    value = this.MsCf_Metr05_Plrv.HasValue ? this.MsCf_Metr05_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 173.
                if (tag=="MsCf.Metr[05].UnCf")
                {
                    value = this.MsCf_Metr05_UnCf.HasValue ? this.MsCf_Metr05_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 174.
                if (tag=="MsCf.Metr[05].Arvr")
                {
                    value = this.MsCf_Metr05_Arvr.HasValue ? this.MsCf_Metr05_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 175 = 165 + 10.
                if (tag=="MsCf.Metr[05].PrmM")
                {
                    value = this.MsCf_Metr05_PrmM.HasValue ? this.MsCf_Metr05_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 176.
                if (tag=="MsCf.Metr[05].Dmtr")
                {
                    value = this.MsCf_Metr05_Dmtr.HasValue ? this.MsCf_Metr05_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 177.
                if (tag=="MsCf.Metr[05].Eopd")
                {
                    value = this.MsCf_Metr05_Eopd.HasValue ? this.MsCf_Metr05_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 178, the last meter 05 tag.
                if (tag=="MsCf.Metr[05].Masc")
                {
                    value = this.MsCf_Metr05_Masc.HasValue ? this.MsCf_Metr05_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 06 starts at comparison 179.
                if (tag=="MsCf.Metr[06]")
                {
                    // Comparison 179, reading MsCf_Metr06. Only square brackets around the index
                    // are matched, so MsCf.Metr(06) or MsCf.Metr.06 return false.
                    value = this.MsCf_Metr06.HasValue ? this.MsCf_Metr06.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 180.
                if (tag=="MsCf.Metr[06].Pvin")
                {
                    value = this.MsCf_Metr06_Pvin.HasValue ? this.MsCf_Metr06_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 181.
                if (tag=="MsCf.Metr[06].Mcls")
                {
                    value = this.MsCf_Metr06_Mcls.HasValue ? this.MsCf_Metr06_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 182.
                if (tag=="MsCf.Metr[06].Mrfc")
                {
                    value = this.MsCf_Metr06_Mrfc.HasValue ? this.MsCf_Metr06_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 183 = 179 + 4.
                if (tag=="MsCf.Metr[06].Mopt")
                {
                    value = this.MsCf_Metr06_Mopt.HasValue ? this.MsCf_Metr06_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 184.
                if (tag=="MsCf.Metr[06].IscM")
                {
                    value = this.MsCf_Metr06_IscM.HasValue ? this.MsCf_Metr06_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 185.
                if (tag=="MsCf.Metr[06].Cmap")
                {
                    value = this.MsCf_Metr06_Cmap.HasValue ? this.MsCf_Metr06_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 186.
                if (tag=="MsCf.Metr[06].Plrv")
                {
                    value = this.MsCf_Metr06_Plrv.HasValue ? this.MsCf_Metr06_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 187 = 179 + 8.
                if (tag=="MsCf.Metr[06].UnCf")
                {
                    value = this.MsCf_Metr06_UnCf.HasValue ? this.MsCf_Metr06_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 188.
                if (tag=="MsCf.Metr[06].Arvr")
                {
                    value = this.MsCf_Metr06_Arvr.HasValue ? this.MsCf_Metr06_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 189.
                if (tag=="MsCf.Metr[06].PrmM")
                {
                    value = this.MsCf_Metr06_PrmM.HasValue ? this.MsCf_Metr06_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 190.
                if (tag=="MsCf.Metr[06].Dmtr")
                {
                    value = this.MsCf_Metr06_Dmtr.HasValue ? this.MsCf_Metr06_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 191.
                if (tag=="MsCf.Metr[06].Eopd")
                {
                    value = this.MsCf_Metr06_Eopd.HasValue ? this.MsCf_Metr06_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 192, the last meter 06 tag.
                if (tag=="MsCf.Metr[06].Masc")
                {
                    value = this.MsCf_Metr06_Masc.HasValue ? this.MsCf_Metr06_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 07 starts at comparison 193.
                if (tag=="MsCf.Metr[07]")
                {
                    // Comparison 193, reading MsCf_Metr07. A lookup for this meter first fails the
                    // 7 × 14 = 98 tests of meters 00 to 06.
                    value = this.MsCf_Metr07.HasValue ? this.MsCf_Metr07.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 194.
                if (tag=="MsCf.Metr[07].Pvin")
                {
                    value = this.MsCf_Metr07_Pvin.HasValue ? this.MsCf_Metr07_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 195.
                if (tag=="MsCf.Metr[07].Mcls")
                {
                    value = this.MsCf_Metr07_Mcls.HasValue ? this.MsCf_Metr07_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 196.
                if (tag=="MsCf.Metr[07].Mrfc")
                {
                    value = this.MsCf_Metr07_Mrfc.HasValue ? this.MsCf_Metr07_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 197.
                if (tag=="MsCf.Metr[07].Mopt")
                {
                    value = this.MsCf_Metr07_Mopt.HasValue ? this.MsCf_Metr07_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 198.
                if (tag=="MsCf.Metr[07].IscM")
                {
                    value = this.MsCf_Metr07_IscM.HasValue ? this.MsCf_Metr07_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 199.
                if (tag=="MsCf.Metr[07].Cmap")
                {
                    value = this.MsCf_Metr07_Cmap.HasValue ? this.MsCf_Metr07_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 200.
                if (tag=="MsCf.Metr[07].Plrv")
                {
                    value = this.MsCf_Metr07_Plrv.HasValue ? this.MsCf_Metr07_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 201.
                if (tag=="MsCf.Metr[07].UnCf")
                {
                    value = this.MsCf_Metr07_UnCf.HasValue ? this.MsCf_Metr07_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 202.
                if (tag=="MsCf.Metr[07].Arvr")
                {
                    value = this.MsCf_Metr07_Arvr.HasValue ? this.MsCf_Metr07_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 203.
                if (tag=="MsCf.Metr[07].PrmM")
                {
                    value = this.MsCf_Metr07_PrmM.HasValue ? this.MsCf_Metr07_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 204 = 95 + 14 × 7 + 11.
                if (tag=="MsCf.Metr[07].Dmtr")
                {
                    value = this.MsCf_Metr07_Dmtr.HasValue ? this.MsCf_Metr07_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 205.
                if (tag=="MsCf.Metr[07].Eopd")
                {
                    value = this.MsCf_Metr07_Eopd.HasValue ? this.MsCf_Metr07_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 206, the last meter 07 tag.
                if (tag=="MsCf.Metr[07].Masc")
                {
                    value = this.MsCf_Metr07_Masc.HasValue ? this.MsCf_Metr07_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 08 starts at comparison 207.
                if (tag=="MsCf.Metr[08]")
                {
                    // Comparison 207, reading MsCf_Metr08. The index is compared as text, so
                    // MsCf.Metr[8] and MsCf.Metr[008] return false.
                    value = this.MsCf_Metr08.HasValue ? this.MsCf_Metr08.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 208.
                if (tag=="MsCf.Metr[08].Pvin")
                {
                    value = this.MsCf_Metr08_Pvin.HasValue ? this.MsCf_Metr08_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 209.
                if (tag=="MsCf.Metr[08].Mcls")
                {
                    value = this.MsCf_Metr08_Mcls.HasValue ? this.MsCf_Metr08_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 210.
                if (tag=="MsCf.Metr[08].Mrfc")
                {
                    value = this.MsCf_Metr08_Mrfc.HasValue ? this.MsCf_Metr08_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 211.
                if (tag=="MsCf.Metr[08].Mopt")
                {
                    value = this.MsCf_Metr08_Mopt.HasValue ? this.MsCf_Metr08_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 212.
                if (tag=="MsCf.Metr[08].IscM")
                {
                    value = this.MsCf_Metr08_IscM.HasValue ? this.MsCf_Metr08_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 213 = 207 + 6.
                if (tag=="MsCf.Metr[08].Cmap")
                {
                    value = this.MsCf_Metr08_Cmap.HasValue ? this.MsCf_Metr08_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 214.
                if (tag=="MsCf.Metr[08].Plrv")
                {
                    value = this.MsCf_Metr08_Plrv.HasValue ? this.MsCf_Metr08_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 215.
                if (tag=="MsCf.Metr[08].UnCf")
                {
                    value = this.MsCf_Metr08_UnCf.HasValue ? this.MsCf_Metr08_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 216.
                if (tag=="MsCf.Metr[08].Arvr")
                {
                    value = this.MsCf_Metr08_Arvr.HasValue ? this.MsCf_Metr08_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 217.
                if (tag=="MsCf.Metr[08].PrmM")
                {
                    value = this.MsCf_Metr08_PrmM.HasValue ? this.MsCf_Metr08_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 218.
                if (tag=="MsCf.Metr[08].Dmtr")
                {
                    value = this.MsCf_Metr08_Dmtr.HasValue ? this.MsCf_Metr08_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 219 = 207 + 12.
                if (tag=="MsCf.Metr[08].Eopd")
                {
                    value = this.MsCf_Metr08_Eopd.HasValue ? this.MsCf_Metr08_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 220, the last meter 08 tag.
                if (tag=="MsCf.Metr[08].Masc")
                {
                    value = this.MsCf_Metr08_Masc.HasValue ? this.MsCf_Metr08_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 09 starts at comparison 221. Its index is still written with the leading
                // zero, as [09].
                if (tag=="MsCf.Metr[09]")
                {
                    // Reads MsCf_Metr09.
                    value = this.MsCf_Metr09.HasValue ? this.MsCf_Metr09.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 222.
                if (tag=="MsCf.Metr[09].Pvin")
                {
                    value = this.MsCf_Metr09_Pvin.HasValue ? this.MsCf_Metr09_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 223.
                if (tag=="MsCf.Metr[09].Mcls")
                {
                    value = this.MsCf_Metr09_Mcls.HasValue ? this.MsCf_Metr09_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 224.
                if (tag=="MsCf.Metr[09].Mrfc")
                {
                    value = this.MsCf_Metr09_Mrfc.HasValue ? this.MsCf_Metr09_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 225.
                if (tag=="MsCf.Metr[09].Mopt")
                {
                    value = this.MsCf_Metr09_Mopt.HasValue ? this.MsCf_Metr09_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 226.
                if (tag=="MsCf.Metr[09].IscM")
                {
                    value = this.MsCf_Metr09_IscM.HasValue ? this.MsCf_Metr09_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 227.
                if (tag=="MsCf.Metr[09].Cmap")
                {
                    value = this.MsCf_Metr09_Cmap.HasValue ? this.MsCf_Metr09_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 228 = 221 + 7.
                if (tag=="MsCf.Metr[09].Plrv")
                {
                    value = this.MsCf_Metr09_Plrv.HasValue ? this.MsCf_Metr09_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 229.
                if (tag=="MsCf.Metr[09].UnCf")
                {
                    value = this.MsCf_Metr09_UnCf.HasValue ? this.MsCf_Metr09_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 230.
                if (tag=="MsCf.Metr[09].Arvr")
                {
                    value = this.MsCf_Metr09_Arvr.HasValue ? this.MsCf_Metr09_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 231.
                if (tag=="MsCf.Metr[09].PrmM")
                {
                    value = this.MsCf_Metr09_PrmM.HasValue ? this.MsCf_Metr09_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 232.
                if (tag=="MsCf.Metr[09].Dmtr")
                {
                    value = this.MsCf_Metr09_Dmtr.HasValue ? this.MsCf_Metr09_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 233.
                if (tag=="MsCf.Metr[09].Eopd")
                {
                    value = this.MsCf_Metr09_Eopd.HasValue ? this.MsCf_Metr09_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 234, the last meter 09 tag.
                if (tag=="MsCf.Metr[09].Masc")
                {
                    value = this.MsCf_Metr09_Masc.HasValue ? this.MsCf_Metr09_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 10 starts at comparison 235. From here the index fills both digits without
                // padding.
                if (tag=="MsCf.Metr[10]")
                {
                    // Reads MsCf_Metr10. MsCf.Metr[010], with three digits, returns false, as no
                    // meter tag has more than two.
                    value = this.MsCf_Metr10.HasValue ? this.MsCf_Metr10.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 236.
                if (tag=="MsCf.Metr[10].Pvin")
                {
                    value = this.MsCf_Metr10_Pvin.HasValue ? this.MsCf_Metr10_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 237.
                if (tag=="MsCf.Metr[10].Mcls")
                {
                    value = this.MsCf_Metr10_Mcls.HasValue ? this.MsCf_Metr10_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 238.
                if (tag=="MsCf.Metr[10].Mrfc")
                {
                    value = this.MsCf_Metr10_Mrfc.HasValue ? this.MsCf_Metr10_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 239.
                if (tag=="MsCf.Metr[10].Mopt")
                {
                    value = this.MsCf_Metr10_Mopt.HasValue ? this.MsCf_Metr10_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 240.
                if (tag=="MsCf.Metr[10].IscM")
                {
                    value = this.MsCf_Metr10_IscM.HasValue ? this.MsCf_Metr10_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 241.
                if (tag=="MsCf.Metr[10].Cmap")
                {
                    value = this.MsCf_Metr10_Cmap.HasValue ? this.MsCf_Metr10_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 242.
                if (tag=="MsCf.Metr[10].Plrv")
                {
                    value = this.MsCf_Metr10_Plrv.HasValue ? this.MsCf_Metr10_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 243 = 235 + 8.
                if (tag=="MsCf.Metr[10].UnCf")
                {
                    value = this.MsCf_Metr10_UnCf.HasValue ? this.MsCf_Metr10_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 244.
                if (tag=="MsCf.Metr[10].Arvr")
                {
                    value = this.MsCf_Metr10_Arvr.HasValue ? this.MsCf_Metr10_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 245.
                if (tag=="MsCf.Metr[10].PrmM")
                {
                    value = this.MsCf_Metr10_PrmM.HasValue ? this.MsCf_Metr10_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 246.
                if (tag=="MsCf.Metr[10].Dmtr")
                {
                    value = this.MsCf_Metr10_Dmtr.HasValue ? this.MsCf_Metr10_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 247.
                if (tag=="MsCf.Metr[10].Eopd")
                {
                    value = this.MsCf_Metr10_Eopd.HasValue ? this.MsCf_Metr10_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 248, the last meter 10 tag.
                if (tag=="MsCf.Metr[10].Masc")
                {
                    value = this.MsCf_Metr10_Masc.HasValue ? this.MsCf_Metr10_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 11 starts at comparison 249.
                if (tag=="MsCf.Metr[11]")
                {
                    // Comparison 249, reading MsCf_Metr11.
                    value = this.MsCf_Metr11.HasValue ? this.MsCf_Metr11.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 250.
                if (tag=="MsCf.Metr[11].Pvin")
                {
                    value = this.MsCf_Metr11_Pvin.HasValue ? this.MsCf_Metr11_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 251.
                if (tag=="MsCf.Metr[11].Mcls")
                {
                    value = this.MsCf_Metr11_Mcls.HasValue ? this.MsCf_Metr11_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 252.
                if (tag=="MsCf.Metr[11].Mrfc")
                {
                    value = this.MsCf_Metr11_Mrfc.HasValue ? this.MsCf_Metr11_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 253.
                if (tag=="MsCf.Metr[11].Mopt")
                {
                    value = this.MsCf_Metr11_Mopt.HasValue ? this.MsCf_Metr11_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 254.
                if (tag=="MsCf.Metr[11].IscM")
                {
                    value = this.MsCf_Metr11_IscM.HasValue ? this.MsCf_Metr11_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 255.
                if (tag=="MsCf.Metr[11].Cmap")
                {
                    value = this.MsCf_Metr11_Cmap.HasValue ? this.MsCf_Metr11_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 256.
                if (tag=="MsCf.Metr[11].Plrv")
                {
                    value = this.MsCf_Metr11_Plrv.HasValue ? this.MsCf_Metr11_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 257.
                if (tag=="MsCf.Metr[11].UnCf")
                {
                    value = this.MsCf_Metr11_UnCf.HasValue ? this.MsCf_Metr11_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 258 = 249 + 9.
                if (tag=="MsCf.Metr[11].Arvr")
                {
                    value = this.MsCf_Metr11_Arvr.HasValue ? this.MsCf_Metr11_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 259.
                if (tag=="MsCf.Metr[11].PrmM")
                {
                    value = this.MsCf_Metr11_PrmM.HasValue ? this.MsCf_Metr11_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 260.
                if (tag=="MsCf.Metr[11].Dmtr")
                {
                    value = this.MsCf_Metr11_Dmtr.HasValue ? this.MsCf_Metr11_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 261.
                if (tag=="MsCf.Metr[11].Eopd")
                {
                    value = this.MsCf_Metr11_Eopd.HasValue ? this.MsCf_Metr11_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 262, the last meter 11 tag.
                if (tag=="MsCf.Metr[11].Masc")
                {
                    value = this.MsCf_Metr11_Masc.HasValue ? this.MsCf_Metr11_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 12 starts at comparison 263.
                if (tag=="MsCf.Metr[12]")
                {
                    // Comparison 263, reading MsCf_Metr12.
                    value = this.MsCf_Metr12.HasValue ? this.MsCf_Metr12.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 264.
                if (tag=="MsCf.Metr[12].Pvin")
                {
                    value = this.MsCf_Metr12_Pvin.HasValue ? this.MsCf_Metr12_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 265.
                if (tag=="MsCf.Metr[12].Mcls")
                {
                    value = this.MsCf_Metr12_Mcls.HasValue ? this.MsCf_Metr12_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 266.
                if (tag=="MsCf.Metr[12].Mrfc")
                {
                    value = this.MsCf_Metr12_Mrfc.HasValue ? this.MsCf_Metr12_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 267.
                if (tag=="MsCf.Metr[12].Mopt")
                {
                    value = this.MsCf_Metr12_Mopt.HasValue ? this.MsCf_Metr12_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 268.
                if (tag=="MsCf.Metr[12].IscM")
                {
                    value = this.MsCf_Metr12_IscM.HasValue ? this.MsCf_Metr12_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 269.
                if (tag=="MsCf.Metr[12].Cmap")
                {
                    value = this.MsCf_Metr12_Cmap.HasValue ? this.MsCf_Metr12_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 270 = 263 + 7.
                if (tag=="MsCf.Metr[12].Plrv")
                {
                    value = this.MsCf_Metr12_Plrv.HasValue ? this.MsCf_Metr12_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 271.
                if (tag=="MsCf.Metr[12].UnCf")
                {
                    value = this.MsCf_Metr12_UnCf.HasValue ? this.MsCf_Metr12_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 272.
                if (tag=="MsCf.Metr[12].Arvr")
                {
                    value = this.MsCf_Metr12_Arvr.HasValue ? this.MsCf_Metr12_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 273.
                if (tag=="MsCf.Metr[12].PrmM")
                {
                    value = this.MsCf_Metr12_PrmM.HasValue ? this.MsCf_Metr12_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 274.
                if (tag=="MsCf.Metr[12].Dmtr")
                {
                    value = this.MsCf_Metr12_Dmtr.HasValue ? this.MsCf_Metr12_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 275.
                if (tag=="MsCf.Metr[12].Eopd")
                {
                    value = this.MsCf_Metr12_Eopd.HasValue ? this.MsCf_Metr12_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 276, the last meter 12 tag.
                if (tag=="MsCf.Metr[12].Masc")
                {
                    value = this.MsCf_Metr12_Masc.HasValue ? this.MsCf_Metr12_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 13 starts at comparison 277.
                if (tag=="MsCf.Metr[13]")
                {
                    // Comparison 277, reading MsCf_Metr13.
                    value = this.MsCf_Metr13.HasValue ? this.MsCf_Metr13.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 278.
                if (tag=="MsCf.Metr[13].Pvin")
                {
                    value = this.MsCf_Metr13_Pvin.HasValue ? this.MsCf_Metr13_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 279.
                if (tag=="MsCf.Metr[13].Mcls")
                {
                    value = this.MsCf_Metr13_Mcls.HasValue ? this.MsCf_Metr13_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 280.
                if (tag=="MsCf.Metr[13].Mrfc")
                {
                    value = this.MsCf_Metr13_Mrfc.HasValue ? this.MsCf_Metr13_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 281.
                if (tag=="MsCf.Metr[13].Mopt")
                {
                    value = this.MsCf_Metr13_Mopt.HasValue ? this.MsCf_Metr13_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 282.
                if (tag=="MsCf.Metr[13].IscM")
                {
                    value = this.MsCf_Metr13_IscM.HasValue ? this.MsCf_Metr13_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 283.
                if (tag=="MsCf.Metr[13].Cmap")
                {
                    value = this.MsCf_Metr13_Cmap.HasValue ? this.MsCf_Metr13_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 284.
                if (tag=="MsCf.Metr[13].Plrv")
                {
                    value = this.MsCf_Metr13_Plrv.HasValue ? this.MsCf_Metr13_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 285 = 277 + 8.
                if (tag=="MsCf.Metr[13].UnCf")
                {
                    value = this.MsCf_Metr13_UnCf.HasValue ? this.MsCf_Metr13_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 286.
                if (tag=="MsCf.Metr[13].Arvr")
                {
                    value = this.MsCf_Metr13_Arvr.HasValue ? this.MsCf_Metr13_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 287.
                if (tag=="MsCf.Metr[13].PrmM")
                {
                    value = this.MsCf_Metr13_PrmM.HasValue ? this.MsCf_Metr13_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 288.
                if (tag=="MsCf.Metr[13].Dmtr")
                {
                    value = this.MsCf_Metr13_Dmtr.HasValue ? this.MsCf_Metr13_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 289.
                if (tag=="MsCf.Metr[13].Eopd")
                {
                    value = this.MsCf_Metr13_Eopd.HasValue ? this.MsCf_Metr13_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 290, the last meter 13 tag.
                if (tag=="MsCf.Metr[13].Masc")
                {
                    value = this.MsCf_Metr13_Masc.HasValue ? this.MsCf_Metr13_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 14 starts at comparison 291.
                if (tag=="MsCf.Metr[14]")
                {
                    // Comparison 291, reading MsCf_Metr14.
                    value = this.MsCf_Metr14.HasValue ? this.MsCf_Metr14.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 292.
                if (tag=="MsCf.Metr[14].Pvin")
                {
                    value = this.MsCf_Metr14_Pvin.HasValue ? this.MsCf_Metr14_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 293.
                if (tag=="MsCf.Metr[14].Mcls")
                {
                    value = this.MsCf_Metr14_Mcls.HasValue ? this.MsCf_Metr14_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 294.
                if (tag=="MsCf.Metr[14].Mrfc")
                {
                    value = this.MsCf_Metr14_Mrfc.HasValue ? this.MsCf_Metr14_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 295.
                if (tag=="MsCf.Metr[14].Mopt")
                {
                    value = this.MsCf_Metr14_Mopt.HasValue ? this.MsCf_Metr14_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 296.
                if (tag=="MsCf.Metr[14].IscM")
                {
                    value = this.MsCf_Metr14_IscM.HasValue ? this.MsCf_Metr14_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 297.
                if (tag=="MsCf.Metr[14].Cmap")
                {
                    value = this.MsCf_Metr14_Cmap.HasValue ? this.MsCf_Metr14_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 298.
                if (tag=="MsCf.Metr[14].Plrv")
                {
                    value = this.MsCf_Metr14_Plrv.HasValue ? this.MsCf_Metr14_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 299 = 291 + 8.
                if (tag=="MsCf.Metr[14].UnCf")
                {
                    value = this.MsCf_Metr14_UnCf.HasValue ? this.MsCf_Metr14_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 300.
                if (tag=="MsCf.Metr[14].Arvr")
                {
                    value = this.MsCf_Metr14_Arvr.HasValue ? this.MsCf_Metr14_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 301.
                if (tag=="MsCf.Metr[14].PrmM")
                {
                    value = this.MsCf_Metr14_PrmM.HasValue ? this.MsCf_Metr14_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 302.
                if (tag=="MsCf.Metr[14].Dmtr")
                {
                    value = this.MsCf_Metr14_Dmtr.HasValue ? this.MsCf_Metr14_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 303.
                if (tag=="MsCf.Metr[14].Eopd")
                {
                    value = this.MsCf_Metr14_Eopd.HasValue ? this.MsCf_Metr14_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 304, the last meter 14 tag.
                if (tag=="MsCf.Metr[14].Masc")
                {
                    value = this.MsCf_Metr14_Masc.HasValue ? this.MsCf_Metr14_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Meter 15 is the highest index answered, starting at comparison 305. Its last
                // sub-tag, Masc, is comparison 318.
                if (tag=="MsCf.Metr[15]")
                {
                    // Reads MsCf_Metr15. MsCf.Metr[16] and every higher index pass this block and
                    // the whole stream section without a match.
                    value = this.MsCf_Metr15.HasValue ? this.MsCf_Metr15.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 306.
                if (tag=="MsCf.Metr[15].Pvin")
                {
                    value = this.MsCf_Metr15_Pvin.HasValue ? this.MsCf_Metr15_Pvin.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 307.
                if (tag=="MsCf.Metr[15].Mcls")
                {
                    value = this.MsCf_Metr15_Mcls.HasValue ? this.MsCf_Metr15_Mcls.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 308.
                if (tag=="MsCf.Metr[15].Mrfc")
                {
                    value = this.MsCf_Metr15_Mrfc.HasValue ? this.MsCf_Metr15_Mrfc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 309.
                if (tag=="MsCf.Metr[15].Mopt")
                {
                    value = this.MsCf_Metr15_Mopt.HasValue ? this.MsCf_Metr15_Mopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 310.
                if (tag=="MsCf.Metr[15].IscM")
                {
                    value = this.MsCf_Metr15_IscM.HasValue ? this.MsCf_Metr15_IscM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 311.
                if (tag=="MsCf.Metr[15].Cmap")
                {
                    value = this.MsCf_Metr15_Cmap.HasValue ? this.MsCf_Metr15_Cmap.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 312.
                if (tag=="MsCf.Metr[15].Plrv")
                {
                    value = this.MsCf_Metr15_Plrv.HasValue ? this.MsCf_Metr15_Plrv.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 313.
                if (tag=="MsCf.Metr[15].UnCf")
                {
                    value = this.MsCf_Metr15_UnCf.HasValue ? this.MsCf_Metr15_UnCf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 314.
                if (tag=="MsCf.Metr[15].Arvr")
                {
                    value = this.MsCf_Metr15_Arvr.HasValue ? this.MsCf_Metr15_Arvr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 315 = 305 + 10.
                if (tag=="MsCf.Metr[15].PrmM")
                {
                    value = this.MsCf_Metr15_PrmM.HasValue ? this.MsCf_Metr15_PrmM.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 316.
                if (tag=="MsCf.Metr[15].Dmtr")
                {
                    value = this.MsCf_Metr15_Dmtr.HasValue ? this.MsCf_Metr15_Dmtr.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 317.
                if (tag=="MsCf.Metr[15].Eopd")
                {
                    value = this.MsCf_Metr15_Eopd.HasValue ? this.MsCf_Metr15_Eopd.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 318, the last meter tag. Every tag that reaches the rewrite check
                // just below has failed all 318 tests so far.
                if (tag=="MsCf.Metr[15].Masc")
                {
                    value = this.MsCf_Metr15_Masc.HasValue ? this.MsCf_Metr15_Masc.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream tags carry a two-digit index from 00 to 63: sixty-four streams of five
                // tags each, 320 tags in all, half of the chain. The stream entry itself is
                // matched as MsCf.Strm[NN]. Its four sub-tags, Sopt, PrmS, Mfit and Molf, are
                // written below starting with MMsCf.Strm[NN]. A sub-tag sent as
                // MsCf.Strm[NN].Name is given the leading M first, so both forms match. The
                // sub-tags still read the
                // MsCf_StrmNN_Name properties. The stream 00 entry is comparison 319, and stream
                // NN starts at comparison 319 + 5 × NN.
                if (tag!=null && tag.StartsWith("MsCf.Strm[", StringComparison.Ordinal) && tag.Length>"MsCf.Strm[00]".Length)
                {
                    // A tag such as MsCf.Strm[07].Mfit, 18 characters long, passes both tests and
                    // becomes MMsCf.Strm[07].Mfit, the spelling compared below. Only the local
                    // parameter changes; the caller's own string is not modified, because tag is
                    // passed by value.
                    tag = "M" + tag;
                }
                // Comparison 319. The entry tag MsCf.Strm[00] is exactly 13 characters, not more,
                // so the step above left it in its MsCf form and it is compared as sent.
                if (tag=="MsCf.Strm[00]")
                {
                    // Reads MsCf_Strm00. The entry keeps the MsCf spelling while its sub-tags are
                    // compared as MMsCf, but all five read properties whose names start with
                    // MsCf_Strm00.
                    value = this.MsCf_Strm00.HasValue ? this.MsCf_Strm00.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Read independently of the stream entry above. Unset gives an empty string and
                // true.
                if (tag=="MMsCf.Strm[00].Sopt")
                {
                    // Comparison 320. A tag sent as MMsCf.Strm[00] for the entry is not rewritten
                    // and matches no entry test, so the extra M works only for the four sub-tags.
                    value = this.MsCf_Strm00_Sopt.HasValue ? this.MsCf_Strm00_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 321.
                if (tag=="MMsCf.Strm[00].PrmS")
                {
                    value = this.MsCf_Strm00_PrmS.HasValue ? this.MsCf_Strm00_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 322.
                if (tag=="MMsCf.Strm[00].Mfit")
                {
                    value = this.MsCf_Strm00_Mfit.HasValue ? this.MsCf_Strm00_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 323, the last stream 00 tag.
                if (tag=="MMsCf.Strm[00].Molf")
                {
                    value = this.MsCf_Strm00_Molf.HasValue ? this.MsCf_Strm00_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 01 starts at comparison 324.
                if (tag=="MsCf.Strm[01]")
                {
                    // Reads MsCf_Strm01. MsCf.Strm[1] has 12 characters, too short for the
                    // rewrite, and matches no entry, so it returns false.
                    value = this.MsCf_Strm01.HasValue ? this.MsCf_Strm01.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 325.
                if (tag=="MMsCf.Strm[01].Sopt")
                {
                    value = this.MsCf_Strm01_Sopt.HasValue ? this.MsCf_Strm01_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 326.
                if (tag=="MMsCf.Strm[01].PrmS")
                {
                    value = this.MsCf_Strm01_PrmS.HasValue ? this.MsCf_Strm01_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 327.
                if (tag=="MMsCf.Strm[01].Mfit")
                {
                    value = this.MsCf_Strm01_Mfit.HasValue ? this.MsCf_Strm01_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 328, the last stream 01 tag.
                if (tag=="MMsCf.Strm[01].Molf")
                {
                    value = this.MsCf_Strm01_Molf.HasValue ? this.MsCf_Strm01_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 329, the stream 02 entry. Its Sopt, PrmS, Mfit and Molf follow at 330
                // to 333.
                if (tag=="MsCf.Strm[02]")
                {
                    value = this.MsCf_Strm02.HasValue ? this.MsCf_Strm02.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 330.
                if (tag=="MMsCf.Strm[02].Sopt")
                {
                    value = this.MsCf_Strm02_Sopt.HasValue ? this.MsCf_Strm02_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 331.
                if (tag=="MMsCf.Strm[02].PrmS")
                {
                    value = this.MsCf_Strm02_PrmS.HasValue ? this.MsCf_Strm02_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 332.
                if (tag=="MMsCf.Strm[02].Mfit")
                {
                    value = this.MsCf_Strm02_Mfit.HasValue ? this.MsCf_Strm02_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 333, the last stream 02 tag.
                if (tag=="MMsCf.Strm[02].Molf")
                {
                    value = this.MsCf_Strm02_Molf.HasValue ? this.MsCf_Strm02_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 334, stream 03. MsCf.Strm[3].Sopt is 17 characters, so it is
                // rewritten to MMsCf.Strm[3].Sopt, which matches nothing and returns false.
                if (tag=="MsCf.Strm[03]")
                {
                    value = this.MsCf_Strm03.HasValue ? this.MsCf_Strm03.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 335.
                if (tag=="MMsCf.Strm[03].Sopt")
                {
                    value = this.MsCf_Strm03_Sopt.HasValue ? this.MsCf_Strm03_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 336.
                if (tag=="MMsCf.Strm[03].PrmS")
                {
                    value = this.MsCf_Strm03_PrmS.HasValue ? this.MsCf_Strm03_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 337.
                if (tag=="MMsCf.Strm[03].Mfit")
                {
                    value = this.MsCf_Strm03_Mfit.HasValue ? this.MsCf_Strm03_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 338, the last stream 03 tag.
                if (tag=="MMsCf.Strm[03].Molf")
                {
                    value = this.MsCf_Strm03_Molf.HasValue ? this.MsCf_Strm03_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 339, stream 04. MsCf.Strm[04]. with a trailing dot is 14 characters,
                // so it gets the extra M and then matches neither the entry nor a sub-tag.
                if (tag=="MsCf.Strm[04]")
                {
                    value = this.MsCf_Strm04.HasValue ? this.MsCf_Strm04.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 340.
                if (tag=="MMsCf.Strm[04].Sopt")
                {
                    value = this.MsCf_Strm04_Sopt.HasValue ? this.MsCf_Strm04_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 341.
                if (tag=="MMsCf.Strm[04].PrmS")
                {
                    value = this.MsCf_Strm04_PrmS.HasValue ? this.MsCf_Strm04_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 342.
                if (tag=="MMsCf.Strm[04].Mfit")
                {
                    value = this.MsCf_Strm04_Mfit.HasValue ? this.MsCf_Strm04_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 343, the last stream 04 tag.
                if (tag=="MMsCf.Strm[04].Molf")
                {
                    value = this.MsCf_Strm04_Molf.HasValue ? this.MsCf_Strm04_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 344, stream 05. The entry reads MsCf_Strm05 and the sub-tags read
                // MsCf_Strm05_Sopt and its siblings; none of the five is derived from another.
                if (tag=="MsCf.Strm[05]")
                {
                    value = this.MsCf_Strm05.HasValue ? this.MsCf_Strm05.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 345.
                if (tag=="MMsCf.Strm[05].Sopt")
                {
                    value = this.MsCf_Strm05_Sopt.HasValue ? this.MsCf_Strm05_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 346.
                if (tag=="MMsCf.Strm[05].PrmS")
                {
                    value = this.MsCf_Strm05_PrmS.HasValue ? this.MsCf_Strm05_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 347.
                if (tag=="MMsCf.Strm[05].Mfit")
                {
                    value = this.MsCf_Strm05_Mfit.HasValue ? this.MsCf_Strm05_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 348, the last stream 05 tag.
                if (tag=="MMsCf.Strm[05].Molf")
                {
                    value = this.MsCf_Strm05_Molf.HasValue ? this.MsCf_Strm05_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 349, stream 06. The rewrite only adds a character at the front, so
                // matching stays case-sensitive: MsCf.Strm[06].sopt becomes MMsCf.Strm[06].sopt
                // and returns false.
                if (tag=="MsCf.Strm[06]")
                {
                    value = this.MsCf_Strm06.HasValue ? this.MsCf_Strm06.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 350.
                if (tag=="MMsCf.Strm[06].Sopt")
                {
                    value = this.MsCf_Strm06_Sopt.HasValue ? this.MsCf_Strm06_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 351.
                if (tag=="MMsCf.Strm[06].PrmS")
                {
                    value = this.MsCf_Strm06_PrmS.HasValue ? this.MsCf_Strm06_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 352.
                if (tag=="MMsCf.Strm[06].Mfit")
                {
                    value = this.MsCf_Strm06_Mfit.HasValue ? this.MsCf_Strm06_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 353, the last stream 06 tag.
                if (tag=="MMsCf.Strm[06].Molf")
                {
                    value = this.MsCf_Strm06_Molf.HasValue ? this.MsCf_Strm06_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 354, stream 07. MsCf.Strm[07].Mfit matches at 357 = 354 + 3, after
                // 318 failed earlier tests, one rewrite check and 38 failed stream tests.
                if (tag=="MsCf.Strm[07]")
                {
                    value = this.MsCf_Strm07.HasValue ? this.MsCf_Strm07.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 355.
                if (tag=="MMsCf.Strm[07].Sopt")
                {
                    value = this.MsCf_Strm07_Sopt.HasValue ? this.MsCf_Strm07_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 356.
                if (tag=="MMsCf.Strm[07].PrmS")
                {
                    value = this.MsCf_Strm07_PrmS.HasValue ? this.MsCf_Strm07_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 357.
                if (tag=="MMsCf.Strm[07].Mfit")
                {
                    value = this.MsCf_Strm07_Mfit.HasValue ? this.MsCf_Strm07_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 358, the last stream 07 tag.
                if (tag=="MMsCf.Strm[07].Molf")
                {
                    value = this.MsCf_Strm07_Molf.HasValue ? this.MsCf_Strm07_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 359, stream 08. MsCf.Strm with no bracket does not start with
                // MsCf.Strm[, so it is not rewritten, and it returns false.
                if (tag=="MsCf.Strm[08]")
                {
                    value = this.MsCf_Strm08.HasValue ? this.MsCf_Strm08.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 360.
                if (tag=="MMsCf.Strm[08].Sopt")
                {
                    value = this.MsCf_Strm08_Sopt.HasValue ? this.MsCf_Strm08_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 361.
                if (tag=="MMsCf.Strm[08].PrmS")
                {
                    value = this.MsCf_Strm08_PrmS.HasValue ? this.MsCf_Strm08_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 362.
                if (tag=="MMsCf.Strm[08].Mfit")
                {
                    value = this.MsCf_Strm08_Mfit.HasValue ? this.MsCf_Strm08_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 363, the last stream 08 tag.
                if (tag=="MMsCf.Strm[08].Molf")
                {
                    value = this.MsCf_Strm08_Molf.HasValue ? this.MsCf_Strm08_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 09 starts at comparison 364, with its index written as [09].
                if (tag=="MsCf.Strm[09]")
                {
                    // Reads MsCf_Strm09.
                    value = this.MsCf_Strm09.HasValue ? this.MsCf_Strm09.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 365.
                if (tag=="MMsCf.Strm[09].Sopt")
                {
                    value = this.MsCf_Strm09_Sopt.HasValue ? this.MsCf_Strm09_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 366.
                if (tag=="MMsCf.Strm[09].PrmS")
                {
                    value = this.MsCf_Strm09_PrmS.HasValue ? this.MsCf_Strm09_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 367.
                if (tag=="MMsCf.Strm[09].Mfit")
                {
                    value = this.MsCf_Strm09_Mfit.HasValue ? this.MsCf_Strm09_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 368, the last stream 09 tag.
                if (tag=="MMsCf.Strm[09].Molf")
                {
                    value = this.MsCf_Strm09_Molf.HasValue ? this.MsCf_Strm09_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 10 starts at comparison 319 + 5 × 10 = 369.
                if (tag=="MsCf.Strm[10]")
                {
                    // Reads MsCf_Strm10. MsCf.Strm[010] is 14 characters, so it is rewritten and
                    // then matches nothing.
                    value = this.MsCf_Strm10.HasValue ? this.MsCf_Strm10.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 370.
                if (tag=="MMsCf.Strm[10].Sopt")
                {
                    value = this.MsCf_Strm10_Sopt.HasValue ? this.MsCf_Strm10_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 371.
                if (tag=="MMsCf.Strm[10].PrmS")
                {
                    value = this.MsCf_Strm10_PrmS.HasValue ? this.MsCf_Strm10_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 372.
                if (tag=="MMsCf.Strm[10].Mfit")
                {
                    value = this.MsCf_Strm10_Mfit.HasValue ? this.MsCf_Strm10_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 373, the last stream 10 tag.
                if (tag=="MMsCf.Strm[10].Molf")
                {
                    value = this.MsCf_Strm10_Molf.HasValue ? this.MsCf_Strm10_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 374, the stream 11 entry, with its sub-tags at 375 to 378.
                if (tag=="MsCf.Strm[11]")
                {
                    value = this.MsCf_Strm11.HasValue ? this.MsCf_Strm11.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 375.
                if (tag=="MMsCf.Strm[11].Sopt")
                {
                    value = this.MsCf_Strm11_Sopt.HasValue ? this.MsCf_Strm11_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 376.
                if (tag=="MMsCf.Strm[11].PrmS")
                {
                    value = this.MsCf_Strm11_PrmS.HasValue ? this.MsCf_Strm11_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 377.
                if (tag=="MMsCf.Strm[11].Mfit")
                {
                    value = this.MsCf_Strm11_Mfit.HasValue ? this.MsCf_Strm11_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 378, the last stream 11 tag.
                if (tag=="MMsCf.Strm[11].Molf")
                {
                    value = this.MsCf_Strm11_Molf.HasValue ? this.MsCf_Strm11_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 379, stream 12. MsCf.Strm[12].Unknown is rewritten like any long
                // stream tag, then fails every remaining test and returns false.
                if (tag=="MsCf.Strm[12]")
                {
                    value = this.MsCf_Strm12.HasValue ? this.MsCf_Strm12.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 380.
                if (tag=="MMsCf.Strm[12].Sopt")
                {
                    value = this.MsCf_Strm12_Sopt.HasValue ? this.MsCf_Strm12_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 381.
                if (tag=="MMsCf.Strm[12].PrmS")
                {
                    value = this.MsCf_Strm12_PrmS.HasValue ? this.MsCf_Strm12_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 382.
                if (tag=="MMsCf.Strm[12].Mfit")
                {
                    value = this.MsCf_Strm12_Mfit.HasValue ? this.MsCf_Strm12_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 383, the last stream 12 tag.
                if (tag=="MMsCf.Strm[12].Molf")
                {
                    value = this.MsCf_Strm12_Molf.HasValue ? this.MsCf_Strm12_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 384, stream 13. The rewrite keeps any stray space, so MsCf.Strm[13]
                // .Sopt becomes MMsCf.Strm[13] .Sopt and fails.
                if (tag=="MsCf.Strm[13]")
                {
                    value = this.MsCf_Strm13.HasValue ? this.MsCf_Strm13.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 385.
                if (tag=="MMsCf.Strm[13].Sopt")
                {
                    value = this.MsCf_Strm13_Sopt.HasValue ? this.MsCf_Strm13_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 386.
                if (tag=="MMsCf.Strm[13].PrmS")
                {
                    value = this.MsCf_Strm13_PrmS.HasValue ? this.MsCf_Strm13_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 387.
                if (tag=="MMsCf.Strm[13].Mfit")
                {
                    value = this.MsCf_Strm13_Mfit.HasValue ? this.MsCf_Strm13_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 388, the last stream 13 tag.
                if (tag=="MMsCf.Strm[13].Molf")
                {
                    value = this.MsCf_Strm13_Molf.HasValue ? this.MsCf_Strm13_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 389, stream 14. The rewrite runs once per call, and its result starts
                // with MM, which no later step examines, so a tag never gains a second M.
                if (tag=="MsCf.Strm[14]")
                {
                    value = this.MsCf_Strm14.HasValue ? this.MsCf_Strm14.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 390.
                if (tag=="MMsCf.Strm[14].Sopt")
                {
                    value = this.MsCf_Strm14_Sopt.HasValue ? this.MsCf_Strm14_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 391.
                if (tag=="MMsCf.Strm[14].PrmS")
                {
                    value = this.MsCf_Strm14_PrmS.HasValue ? this.MsCf_Strm14_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 392.
                if (tag=="MMsCf.Strm[14].Mfit")
                {
                    value = this.MsCf_Strm14_Mfit.HasValue ? this.MsCf_Strm14_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 393, the last stream 14 tag.
                if (tag=="MMsCf.Strm[14].Molf")
                {
                    value = this.MsCf_Strm14_Molf.HasValue ? this.MsCf_Strm14_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 394, stream 15, the last stream index that also has a meter of the
                // same number.
                if (tag=="MsCf.Strm[15]")
                {
                    value = this.MsCf_Strm15.HasValue ? this.MsCf_Strm15.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 395.
                if (tag=="MMsCf.Strm[15].Sopt")
                {
                    value = this.MsCf_Strm15_Sopt.HasValue ? this.MsCf_Strm15_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 396.
                if (tag=="MMsCf.Strm[15].PrmS")
                {
                    value = this.MsCf_Strm15_PrmS.HasValue ? this.MsCf_Strm15_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 397.
                if (tag=="MMsCf.Strm[15].Mfit")
                {
                    value = this.MsCf_Strm15_Mfit.HasValue ? this.MsCf_Strm15_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 398, the last stream 15 tag.
                if (tag=="MMsCf.Strm[15].Molf")
                {
                    value = this.MsCf_Strm15_Molf.HasValue ? this.MsCf_Strm15_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 399, stream 16. MsCf.Strm[16] is answered even though MsCf.Metr[16]
                // is not; the two index ranges are separate.
                if (tag=="MsCf.Strm[16]")
                {
                    value = this.MsCf_Strm16.HasValue ? this.MsCf_Strm16.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 400.
                if (tag=="MMsCf.Strm[16].Sopt")
                {
                    value = this.MsCf_Strm16_Sopt.HasValue ? this.MsCf_Strm16_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 401.
                if (tag=="MMsCf.Strm[16].PrmS")
                {
                    value = this.MsCf_Strm16_PrmS.HasValue ? this.MsCf_Strm16_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 402.
                if (tag=="MMsCf.Strm[16].Mfit")
                {
                    value = this.MsCf_Strm16_Mfit.HasValue ? this.MsCf_Strm16_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 403, the last stream 16 tag.
                if (tag=="MMsCf.Strm[16].Molf")
                {
                    value = this.MsCf_Strm16_Molf.HasValue ? this.MsCf_Strm16_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 404, the stream 17 entry, with its sub-tags at 405 to 408.
                if (tag=="MsCf.Strm[17]")
                {
                    value = this.MsCf_Strm17.HasValue ? this.MsCf_Strm17.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 405.
                if (tag=="MMsCf.Strm[17].Sopt")
                {
                    value = this.MsCf_Strm17_Sopt.HasValue ? this.MsCf_Strm17_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 406.
                if (tag=="MMsCf.Strm[17].PrmS")
                {
                    value = this.MsCf_Strm17_PrmS.HasValue ? this.MsCf_Strm17_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 407.
                if (tag=="MMsCf.Strm[17].Mfit")
                {
                    value = this.MsCf_Strm17_Mfit.HasValue ? this.MsCf_Strm17_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 408, the last stream 17 tag.
                if (tag=="MMsCf.Strm[17].Molf")
                {
                    value = this.MsCf_Strm17_Molf.HasValue ? this.MsCf_Strm17_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 409, the stream 18 entry, with its sub-tags at 410 to 413.
                if (tag=="MsCf.Strm[18]")
                {
                    value = this.MsCf_Strm18.HasValue ? this.MsCf_Strm18.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 410.
                if (tag=="MMsCf.Strm[18].Sopt")
                {
                    value = this.MsCf_Strm18_Sopt.HasValue ? this.MsCf_Strm18_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 411.
                if (tag=="MMsCf.Strm[18].PrmS")
                {
                    value = this.MsCf_Strm18_PrmS.HasValue ? this.MsCf_Strm18_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 412.
                if (tag=="MMsCf.Strm[18].Mfit")
                {
                    value = this.MsCf_Strm18_Mfit.HasValue ? this.MsCf_Strm18_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 413, the last stream 18 tag.
                if (tag=="MMsCf.Strm[18].Molf")
                {
                    value = this.MsCf_Strm18_Molf.HasValue ? this.MsCf_Strm18_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 414, the stream 19 entry, with its sub-tags at 415 to 418.
                if (tag=="MsCf.Strm[19]")
                {
                    value = this.MsCf_Strm19.HasValue ? this.MsCf_Strm19.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 415.
                if (tag=="MMsCf.Strm[19].Sopt")
                {
                    value = this.MsCf_Strm19_Sopt.HasValue ? this.MsCf_Strm19_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 416.
                if (tag=="MMsCf.Strm[19].PrmS")
                {
                    value = this.MsCf_Strm19_PrmS.HasValue ? this.MsCf_Strm19_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 417.
                if (tag=="MMsCf.Strm[19].Mfit")
                {
                    value = this.MsCf_Strm19_Mfit.HasValue ? this.MsCf_Strm19_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 418, the last stream 19 tag.
                if (tag=="MMsCf.Strm[19].Molf")
                {
                    value = this.MsCf_Strm19_Molf.HasValue ? this.MsCf_Strm19_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 20 starts at comparison 419.
                if (tag=="MsCf.Strm[20]")
                {
                    // Reads MsCf_Strm20. By this entry a lookup has passed 318 earlier positions
                    // and the rewrite check, and this is the 101st stream test.
                    value = this.MsCf_Strm20.HasValue ? this.MsCf_Strm20.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 420.
                if (tag=="MMsCf.Strm[20].Sopt")
                {
                    value = this.MsCf_Strm20_Sopt.HasValue ? this.MsCf_Strm20_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 421.
                if (tag=="MMsCf.Strm[20].PrmS")
                {
                    value = this.MsCf_Strm20_PrmS.HasValue ? this.MsCf_Strm20_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 422.
                if (tag=="MMsCf.Strm[20].Mfit")
                {
                    value = this.MsCf_Strm20_Mfit.HasValue ? this.MsCf_Strm20_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 423, the last stream 20 tag.
                if (tag=="MMsCf.Strm[20].Molf")
                {
                    value = this.MsCf_Strm20_Molf.HasValue ? this.MsCf_Strm20_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 424, the stream 21 entry, with its sub-tags at 425 to 428.
                if (tag=="MsCf.Strm[21]")
                {
                    value = this.MsCf_Strm21.HasValue ? this.MsCf_Strm21.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 425.
                if (tag=="MMsCf.Strm[21].Sopt")
                {
                    value = this.MsCf_Strm21_Sopt.HasValue ? this.MsCf_Strm21_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 426.
                if (tag=="MMsCf.Strm[21].PrmS")
                {
                    value = this.MsCf_Strm21_PrmS.HasValue ? this.MsCf_Strm21_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 427.
                if (tag=="MMsCf.Strm[21].Mfit")
                {
                    value = this.MsCf_Strm21_Mfit.HasValue ? this.MsCf_Strm21_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 428, the last stream 21 tag.
                if (tag=="MMsCf.Strm[21].Molf")
                {
                    value = this.MsCf_Strm21_Molf.HasValue ? this.MsCf_Strm21_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 429, the stream 22 entry, with its sub-tags at 430 to 433.
                if (tag=="MsCf.Strm[22]")
                {
                    value = this.MsCf_Strm22.HasValue ? this.MsCf_Strm22.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 430.
                if (tag=="MMsCf.Strm[22].Sopt")
                {
                    value = this.MsCf_Strm22_Sopt.HasValue ? this.MsCf_Strm22_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 431.
                if (tag=="MMsCf.Strm[22].PrmS")
                {
                    value = this.MsCf_Strm22_PrmS.HasValue ? this.MsCf_Strm22_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 432.
                if (tag=="MMsCf.Strm[22].Mfit")
                {
                    value = this.MsCf_Strm22_Mfit.HasValue ? this.MsCf_Strm22_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 433, the last stream 22 tag.
                if (tag=="MMsCf.Strm[22].Molf")
                {
                    value = this.MsCf_Strm22_Molf.HasValue ? this.MsCf_Strm22_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 434, the stream 23 entry, with its sub-tags at 435 to 438.
                if (tag=="MsCf.Strm[23]")
                {
                    value = this.MsCf_Strm23.HasValue ? this.MsCf_Strm23.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 435.
                if (tag=="MMsCf.Strm[23].Sopt")
                {
                    value = this.MsCf_Strm23_Sopt.HasValue ? this.MsCf_Strm23_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 436.
                if (tag=="MMsCf.Strm[23].PrmS")
                {
                    value = this.MsCf_Strm23_PrmS.HasValue ? this.MsCf_Strm23_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 437.
                if (tag=="MMsCf.Strm[23].Mfit")
                {
                    value = this.MsCf_Strm23_Mfit.HasValue ? this.MsCf_Strm23_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 438, the last stream 23 tag.
                if (tag=="MMsCf.Strm[23].Molf")
                {
                    value = this.MsCf_Strm23_Molf.HasValue ? this.MsCf_Strm23_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 439, the stream 24 entry, with its sub-tags at 440 to 443.
                if (tag=="MsCf.Strm[24]")
                {
                    value = this.MsCf_Strm24.HasValue ? this.MsCf_Strm24.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 440.
                if (tag=="MMsCf.Strm[24].Sopt")
                {
                    value = this.MsCf_Strm24_Sopt.HasValue ? this.MsCf_Strm24_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 441.
                if (tag=="MMsCf.Strm[24].PrmS")
                {
                    value = this.MsCf_Strm24_PrmS.HasValue ? this.MsCf_Strm24_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 442.
                if (tag=="MMsCf.Strm[24].Mfit")
                {
                    value = this.MsCf_Strm24_Mfit.HasValue ? this.MsCf_Strm24_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 443, the last stream 24 tag.
                if (tag=="MMsCf.Strm[24].Molf")
                {
                    value = this.MsCf_Strm24_Molf.HasValue ? this.MsCf_Strm24_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 444, the stream 25 entry, with its sub-tags at 445 to 448.
                if (tag=="MsCf.Strm[25]")
                {
                    value = this.MsCf_Strm25.HasValue ? this.MsCf_Strm25.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 445.
                if (tag=="MMsCf.Strm[25].Sopt")
                {
                    value = this.MsCf_Strm25_Sopt.HasValue ? this.MsCf_Strm25_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 446.
                if (tag=="MMsCf.Strm[25].PrmS")
                {
                    value = this.MsCf_Strm25_PrmS.HasValue ? this.MsCf_Strm25_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 447.
                if (tag=="MMsCf.Strm[25].Mfit")
                {
                    value = this.MsCf_Strm25_Mfit.HasValue ? this.MsCf_Strm25_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 448, the last stream 25 tag.
                if (tag=="MMsCf.Strm[25].Molf")
                {
                    value = this.MsCf_Strm25_Molf.HasValue ? this.MsCf_Strm25_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 449, the stream 26 entry, with its sub-tags at 450 to 453.
                if (tag=="MsCf.Strm[26]")
                {
                    value = this.MsCf_Strm26.HasValue ? this.MsCf_Strm26.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 450.
                if (tag=="MMsCf.Strm[26].Sopt")
                {
                    value = this.MsCf_Strm26_Sopt.HasValue ? this.MsCf_Strm26_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 451.
                if (tag=="MMsCf.Strm[26].PrmS")
                {
                    value = this.MsCf_Strm26_PrmS.HasValue ? this.MsCf_Strm26_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 452.
                if (tag=="MMsCf.Strm[26].Mfit")
                {
                    value = this.MsCf_Strm26_Mfit.HasValue ? this.MsCf_Strm26_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 453, the last stream 26 tag.
                if (tag=="MMsCf.Strm[26].Molf")
                {
                    value = this.MsCf_Strm26_Molf.HasValue ? this.MsCf_Strm26_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 454, the stream 27 entry, with its sub-tags at 455 to 458.
                if (tag=="MsCf.Strm[27]")
                {
                    value = this.MsCf_Strm27.HasValue ? this.MsCf_Strm27.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 455.
                if (tag=="MMsCf.Strm[27].Sopt")
                {
                    value = this.MsCf_Strm27_Sopt.HasValue ? this.MsCf_Strm27_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 456.
                if (tag=="MMsCf.Strm[27].PrmS")
                {
                    value = this.MsCf_Strm27_PrmS.HasValue ? this.MsCf_Strm27_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 457.
                if (tag=="MMsCf.Strm[27].Mfit")
                {
                    value = this.MsCf_Strm27_Mfit.HasValue ? this.MsCf_Strm27_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 458, the last stream 27 tag.
                if (tag=="MMsCf.Strm[27].Molf")
                {
                    value = this.MsCf_Strm27_Molf.HasValue ? this.MsCf_Strm27_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 459, the stream 28 entry, with its sub-tags at 460 to 463.
                if (tag=="MsCf.Strm[28]")
                {
                    value = this.MsCf_Strm28.HasValue ? this.MsCf_Strm28.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 460.
                if (tag=="MMsCf.Strm[28].Sopt")
                {
                    value = this.MsCf_Strm28_Sopt.HasValue ? this.MsCf_Strm28_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 461.
                if (tag=="MMsCf.Strm[28].PrmS")
                {
                    value = this.MsCf_Strm28_PrmS.HasValue ? this.MsCf_Strm28_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 462.
                if (tag=="MMsCf.Strm[28].Mfit")
                {
                    value = this.MsCf_Strm28_Mfit.HasValue ? this.MsCf_Strm28_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 463, the last stream 28 tag.
                if (tag=="MMsCf.Strm[28].Molf")
                {
                    value = this.MsCf_Strm28_Molf.HasValue ? this.MsCf_Strm28_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 464, the stream 29 entry, with its sub-tags at 465 to 468.
                if (tag=="MsCf.Strm[29]")
                {
                    value = this.MsCf_Strm29.HasValue ? this.MsCf_Strm29.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 465.
                if (tag=="MMsCf.Strm[29].Sopt")
                {
                    value = this.MsCf_Strm29_Sopt.HasValue ? this.MsCf_Strm29_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 466.
                if (tag=="MMsCf.Strm[29].PrmS")
                {
                    value = this.MsCf_Strm29_PrmS.HasValue ? this.MsCf_Strm29_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 467.
                if (tag=="MMsCf.Strm[29].Mfit")
                {
                    value = this.MsCf_Strm29_Mfit.HasValue ? this.MsCf_Strm29_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 468, the last stream 29 tag.
                if (tag=="MMsCf.Strm[29].Molf")
                {
                    value = this.MsCf_Strm29_Molf.HasValue ? this.MsCf_Strm29_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 30 starts at comparison 469.
                if (tag=="MsCf.Strm[30]")
                {
                    // Reads MsCf_Strm30. This stream's Molf is at 473, so an unknown tag still has
                    // 165 tests to fail after this block.
                    value = this.MsCf_Strm30.HasValue ? this.MsCf_Strm30.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 470.
                if (tag=="MMsCf.Strm[30].Sopt")
                {
                    value = this.MsCf_Strm30_Sopt.HasValue ? this.MsCf_Strm30_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 471.
                if (tag=="MMsCf.Strm[30].PrmS")
                {
                    value = this.MsCf_Strm30_PrmS.HasValue ? this.MsCf_Strm30_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 472.
                if (tag=="MMsCf.Strm[30].Mfit")
                {
                    value = this.MsCf_Strm30_Mfit.HasValue ? this.MsCf_Strm30_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 473, the last stream 30 tag.
                if (tag=="MMsCf.Strm[30].Molf")
                {
                    value = this.MsCf_Strm30_Molf.HasValue ? this.MsCf_Strm30_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 474, the stream 31 entry, with its sub-tags at 475 to 478.
                if (tag=="MsCf.Strm[31]")
                {
                    value = this.MsCf_Strm31.HasValue ? this.MsCf_Strm31.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 475.
                if (tag=="MMsCf.Strm[31].Sopt")
                {
                    value = this.MsCf_Strm31_Sopt.HasValue ? this.MsCf_Strm31_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 476.
                if (tag=="MMsCf.Strm[31].PrmS")
                {
                    value = this.MsCf_Strm31_PrmS.HasValue ? this.MsCf_Strm31_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 477.
                if (tag=="MMsCf.Strm[31].Mfit")
                {
                    value = this.MsCf_Strm31_Mfit.HasValue ? this.MsCf_Strm31_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 478, the last stream 31 tag.
                if (tag=="MMsCf.Strm[31].Molf")
                {
                    value = this.MsCf_Strm31_Molf.HasValue ? this.MsCf_Strm31_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 479, stream 32, the first of the upper 32 stream indexes.
                if (tag=="MsCf.Strm[32]")
                {
                    value = this.MsCf_Strm32.HasValue ? this.MsCf_Strm32.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 480.
                if (tag=="MMsCf.Strm[32].Sopt")
                {
                    value = this.MsCf_Strm32_Sopt.HasValue ? this.MsCf_Strm32_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 481.
                if (tag=="MMsCf.Strm[32].PrmS")
                {
                    value = this.MsCf_Strm32_PrmS.HasValue ? this.MsCf_Strm32_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 482.
                if (tag=="MMsCf.Strm[32].Mfit")
                {
                    value = this.MsCf_Strm32_Mfit.HasValue ? this.MsCf_Strm32_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 483, the last stream 32 tag.
                if (tag=="MMsCf.Strm[32].Molf")
                {
                    value = this.MsCf_Strm32_Molf.HasValue ? this.MsCf_Strm32_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 484, the stream 33 entry, with its sub-tags at 485 to 488.
                if (tag=="MsCf.Strm[33]")
                {
                    value = this.MsCf_Strm33.HasValue ? this.MsCf_Strm33.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 485.
                if (tag=="MMsCf.Strm[33].Sopt")
                {
                    value = this.MsCf_Strm33_Sopt.HasValue ? this.MsCf_Strm33_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 486.
                if (tag=="MMsCf.Strm[33].PrmS")
                {
                    value = this.MsCf_Strm33_PrmS.HasValue ? this.MsCf_Strm33_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 487.
                if (tag=="MMsCf.Strm[33].Mfit")
                {
                    value = this.MsCf_Strm33_Mfit.HasValue ? this.MsCf_Strm33_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 488, the last stream 33 tag.
                if (tag=="MMsCf.Strm[33].Molf")
                {
                    value = this.MsCf_Strm33_Molf.HasValue ? this.MsCf_Strm33_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 489, the stream 34 entry, with its sub-tags at 490 to 493.
                if (tag=="MsCf.Strm[34]")
                {
                    value = this.MsCf_Strm34.HasValue ? this.MsCf_Strm34.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 490.
                if (tag=="MMsCf.Strm[34].Sopt")
                {
                    value = this.MsCf_Strm34_Sopt.HasValue ? this.MsCf_Strm34_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 491.
                if (tag=="MMsCf.Strm[34].PrmS")
                {
                    value = this.MsCf_Strm34_PrmS.HasValue ? this.MsCf_Strm34_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 492.
                if (tag=="MMsCf.Strm[34].Mfit")
                {
                    value = this.MsCf_Strm34_Mfit.HasValue ? this.MsCf_Strm34_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 493, the last stream 34 tag.
                if (tag=="MMsCf.Strm[34].Molf")
                {
                    value = this.MsCf_Strm34_Molf.HasValue ? this.MsCf_Strm34_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 494, the stream 35 entry, with its sub-tags at 495 to 498.
                if (tag=="MsCf.Strm[35]")
                {
                    value = this.MsCf_Strm35.HasValue ? this.MsCf_Strm35.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 495.
                if (tag=="MMsCf.Strm[35].Sopt")
                {
                    value = this.MsCf_Strm35_Sopt.HasValue ? this.MsCf_Strm35_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 496.
                if (tag=="MMsCf.Strm[35].PrmS")
                {
                    value = this.MsCf_Strm35_PrmS.HasValue ? this.MsCf_Strm35_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 497.
                if (tag=="MMsCf.Strm[35].Mfit")
                {
                    value = this.MsCf_Strm35_Mfit.HasValue ? this.MsCf_Strm35_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 498, the last stream 35 tag.
                if (tag=="MMsCf.Strm[35].Molf")
                {
                    value = this.MsCf_Strm35_Molf.HasValue ? this.MsCf_Strm35_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 499, the stream 36 entry, with its sub-tags at 500 to 503.
                if (tag=="MsCf.Strm[36]")
                {
                    value = this.MsCf_Strm36.HasValue ? this.MsCf_Strm36.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 500.
                if (tag=="MMsCf.Strm[36].Sopt")
                {
                    value = this.MsCf_Strm36_Sopt.HasValue ? this.MsCf_Strm36_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 501.
                if (tag=="MMsCf.Strm[36].PrmS")
                {
                    value = this.MsCf_Strm36_PrmS.HasValue ? this.MsCf_Strm36_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 502.
                if (tag=="MMsCf.Strm[36].Mfit")
                {
                    value = this.MsCf_Strm36_Mfit.HasValue ? this.MsCf_Strm36_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 503, the last stream 36 tag.
                if (tag=="MMsCf.Strm[36].Molf")
                {
                    value = this.MsCf_Strm36_Molf.HasValue ? this.MsCf_Strm36_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 504, the stream 37 entry, with its sub-tags at 505 to 508.
                if (tag=="MsCf.Strm[37]")
                {
                    value = this.MsCf_Strm37.HasValue ? this.MsCf_Strm37.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 505.
                if (tag=="MMsCf.Strm[37].Sopt")
                {
                    value = this.MsCf_Strm37_Sopt.HasValue ? this.MsCf_Strm37_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 506.
                if (tag=="MMsCf.Strm[37].PrmS")
                {
                    value = this.MsCf_Strm37_PrmS.HasValue ? this.MsCf_Strm37_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 507.
                if (tag=="MMsCf.Strm[37].Mfit")
                {
                    value = this.MsCf_Strm37_Mfit.HasValue ? this.MsCf_Strm37_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 508, the last stream 37 tag.
                if (tag=="MMsCf.Strm[37].Molf")
                {
                    value = this.MsCf_Strm37_Molf.HasValue ? this.MsCf_Strm37_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 509, the stream 38 entry, with its sub-tags at 510 to 513.
                if (tag=="MsCf.Strm[38]")
                {
                    value = this.MsCf_Strm38.HasValue ? this.MsCf_Strm38.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 510.
                if (tag=="MMsCf.Strm[38].Sopt")
                {
                    value = this.MsCf_Strm38_Sopt.HasValue ? this.MsCf_Strm38_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 511.
                if (tag=="MMsCf.Strm[38].PrmS")
                {
                    value = this.MsCf_Strm38_PrmS.HasValue ? this.MsCf_Strm38_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 512.
                if (tag=="MMsCf.Strm[38].Mfit")
                {
                    value = this.MsCf_Strm38_Mfit.HasValue ? this.MsCf_Strm38_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 513, the last stream 38 tag.
                if (tag=="MMsCf.Strm[38].Molf")
                {
                    value = this.MsCf_Strm38_Molf.HasValue ? this.MsCf_Strm38_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 514, the stream 39 entry, with its sub-tags at 515 to 518.
                if (tag=="MsCf.Strm[39]")
                {
                    value = this.MsCf_Strm39.HasValue ? this.MsCf_Strm39.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 515.
                if (tag=="MMsCf.Strm[39].Sopt")
                {
                    value = this.MsCf_Strm39_Sopt.HasValue ? this.MsCf_Strm39_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 516.
                if (tag=="MMsCf.Strm[39].PrmS")
                {
                    value = this.MsCf_Strm39_PrmS.HasValue ? this.MsCf_Strm39_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 517.
                if (tag=="MMsCf.Strm[39].Mfit")
                {
                    value = this.MsCf_Strm39_Mfit.HasValue ? this.MsCf_Strm39_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 518, the last stream 39 tag.
                if (tag=="MMsCf.Strm[39].Molf")
                {
                    value = this.MsCf_Strm39_Molf.HasValue ? this.MsCf_Strm39_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 40 starts at comparison 519.
                if (tag=="MsCf.Strm[40]")
                {
                    // Reads MsCf_Strm40. This stream's Molf is at 523, and 115 positions follow
                    // it.
                    value = this.MsCf_Strm40.HasValue ? this.MsCf_Strm40.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 520.
                if (tag=="MMsCf.Strm[40].Sopt")
                {
                    value = this.MsCf_Strm40_Sopt.HasValue ? this.MsCf_Strm40_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 521.
                if (tag=="MMsCf.Strm[40].PrmS")
                {
                    value = this.MsCf_Strm40_PrmS.HasValue ? this.MsCf_Strm40_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 522.
                if (tag=="MMsCf.Strm[40].Mfit")
                {
                    value = this.MsCf_Strm40_Mfit.HasValue ? this.MsCf_Strm40_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 523, the last stream 40 tag.
                if (tag=="MMsCf.Strm[40].Molf")
                {
                    value = this.MsCf_Strm40_Molf.HasValue ? this.MsCf_Strm40_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 524, the stream 41 entry, with its sub-tags at 525 to 528.
                if (tag=="MsCf.Strm[41]")
                {
                    value = this.MsCf_Strm41.HasValue ? this.MsCf_Strm41.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 525.
                if (tag=="MMsCf.Strm[41].Sopt")
                {
                    value = this.MsCf_Strm41_Sopt.HasValue ? this.MsCf_Strm41_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 526.
                if (tag=="MMsCf.Strm[41].PrmS")
                {
                    value = this.MsCf_Strm41_PrmS.HasValue ? this.MsCf_Strm41_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 527.
                if (tag=="MMsCf.Strm[41].Mfit")
                {
                    value = this.MsCf_Strm41_Mfit.HasValue ? this.MsCf_Strm41_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 528, the last stream 41 tag.
                if (tag=="MMsCf.Strm[41].Molf")
                {
                    value = this.MsCf_Strm41_Molf.HasValue ? this.MsCf_Strm41_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 529, the stream 42 entry, with its sub-tags at 530 to 533.
                if (tag=="MsCf.Strm[42]")
                {
                    value = this.MsCf_Strm42.HasValue ? this.MsCf_Strm42.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 530.
                if (tag=="MMsCf.Strm[42].Sopt")
                {
                    value = this.MsCf_Strm42_Sopt.HasValue ? this.MsCf_Strm42_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 531.
                if (tag=="MMsCf.Strm[42].PrmS")
                {
                    value = this.MsCf_Strm42_PrmS.HasValue ? this.MsCf_Strm42_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 532.
                if (tag=="MMsCf.Strm[42].Mfit")
                {
                    value = this.MsCf_Strm42_Mfit.HasValue ? this.MsCf_Strm42_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 533, the last stream 42 tag.
                if (tag=="MMsCf.Strm[42].Molf")
                {
                    value = this.MsCf_Strm42_Molf.HasValue ? this.MsCf_Strm42_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 534, the stream 43 entry, with its sub-tags at 535 to 538.
                if (tag=="MsCf.Strm[43]")
                {
                    value = this.MsCf_Strm43.HasValue ? this.MsCf_Strm43.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 535.
                if (tag=="MMsCf.Strm[43].Sopt")
                {
                    value = this.MsCf_Strm43_Sopt.HasValue ? this.MsCf_Strm43_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 536.
                if (tag=="MMsCf.Strm[43].PrmS")
                {
                    value = this.MsCf_Strm43_PrmS.HasValue ? this.MsCf_Strm43_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 537.
                if (tag=="MMsCf.Strm[43].Mfit")
                {
                    value = this.MsCf_Strm43_Mfit.HasValue ? this.MsCf_Strm43_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 538, the last stream 43 tag.
                if (tag=="MMsCf.Strm[43].Molf")
                {
                    value = this.MsCf_Strm43_Molf.HasValue ? this.MsCf_Strm43_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 539, the stream 44 entry, with its sub-tags at 540 to 543.
                if (tag=="MsCf.Strm[44]")
                {
                    value = this.MsCf_Strm44.HasValue ? this.MsCf_Strm44.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 540.
                if (tag=="MMsCf.Strm[44].Sopt")
                {
                    value = this.MsCf_Strm44_Sopt.HasValue ? this.MsCf_Strm44_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 541.
                if (tag=="MMsCf.Strm[44].PrmS")
                {
                    value = this.MsCf_Strm44_PrmS.HasValue ? this.MsCf_Strm44_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 542.
                if (tag=="MMsCf.Strm[44].Mfit")
                {
                    value = this.MsCf_Strm44_Mfit.HasValue ? this.MsCf_Strm44_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 543, the last stream 44 tag.
                if (tag=="MMsCf.Strm[44].Molf")
                {
                    value = this.MsCf_Strm44_Molf.HasValue ? this.MsCf_Strm44_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 544, the stream 45 entry, with its sub-tags at 545 to 548.
                if (tag=="MsCf.Strm[45]")
                {
                    value = this.MsCf_Strm45.HasValue ? this.MsCf_Strm45.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 545.
                if (tag=="MMsCf.Strm[45].Sopt")
                {
                    value = this.MsCf_Strm45_Sopt.HasValue ? this.MsCf_Strm45_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 546.
                if (tag=="MMsCf.Strm[45].PrmS")
                {
                    value = this.MsCf_Strm45_PrmS.HasValue ? this.MsCf_Strm45_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 547.
                if (tag=="MMsCf.Strm[45].Mfit")
                {
                    value = this.MsCf_Strm45_Mfit.HasValue ? this.MsCf_Strm45_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 548, the last stream 45 tag.
                if (tag=="MMsCf.Strm[45].Molf")
                {
                    value = this.MsCf_Strm45_Molf.HasValue ? this.MsCf_Strm45_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 549, the stream 46 entry, with its sub-tags at 550 to 553.
                if (tag=="MsCf.Strm[46]")
                {
                    value = this.MsCf_Strm46.HasValue ? this.MsCf_Strm46.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 550.
                if (tag=="MMsCf.Strm[46].Sopt")
                {
                    value = this.MsCf_Strm46_Sopt.HasValue ? this.MsCf_Strm46_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 551.
                if (tag=="MMsCf.Strm[46].PrmS")
                {
                    value = this.MsCf_Strm46_PrmS.HasValue ? this.MsCf_Strm46_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 552.
                if (tag=="MMsCf.Strm[46].Mfit")
                {
                    value = this.MsCf_Strm46_Mfit.HasValue ? this.MsCf_Strm46_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 553, the last stream 46 tag.
                if (tag=="MMsCf.Strm[46].Molf")
                {
                    value = this.MsCf_Strm46_Molf.HasValue ? this.MsCf_Strm46_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 554, the stream 47 entry, with its sub-tags at 555 to 558.
                if (tag=="MsCf.Strm[47]")
                {
                    value = this.MsCf_Strm47.HasValue ? this.MsCf_Strm47.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 555.
                if (tag=="MMsCf.Strm[47].Sopt")
                {
                    value = this.MsCf_Strm47_Sopt.HasValue ? this.MsCf_Strm47_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 556.
                if (tag=="MMsCf.Strm[47].PrmS")
                {
                    value = this.MsCf_Strm47_PrmS.HasValue ? this.MsCf_Strm47_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 557.
                if (tag=="MMsCf.Strm[47].Mfit")
                {
                    value = this.MsCf_Strm47_Mfit.HasValue ? this.MsCf_Strm47_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 558, the last stream 47 tag.
                if (tag=="MMsCf.Strm[47].Molf")
                {
                    value = this.MsCf_Strm47_Molf.HasValue ? this.MsCf_Strm47_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 559, the stream 48 entry, with its sub-tags at 560 to 563.
                if (tag=="MsCf.Strm[48]")
                {
                    value = this.MsCf_Strm48.HasValue ? this.MsCf_Strm48.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 560.
                if (tag=="MMsCf.Strm[48].Sopt")
                {
                    value = this.MsCf_Strm48_Sopt.HasValue ? this.MsCf_Strm48_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 561.
                if (tag=="MMsCf.Strm[48].PrmS")
                {
                    value = this.MsCf_Strm48_PrmS.HasValue ? this.MsCf_Strm48_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 562.
                if (tag=="MMsCf.Strm[48].Mfit")
                {
                    value = this.MsCf_Strm48_Mfit.HasValue ? this.MsCf_Strm48_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 563, the last stream 48 tag.
                if (tag=="MMsCf.Strm[48].Molf")
                {
                    value = this.MsCf_Strm48_Molf.HasValue ? this.MsCf_Strm48_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 564, the stream 49 entry, with its sub-tags at 565 to 568.
                if (tag=="MsCf.Strm[49]")
                {
                    value = this.MsCf_Strm49.HasValue ? this.MsCf_Strm49.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 565.
                if (tag=="MMsCf.Strm[49].Sopt")
                {
                    value = this.MsCf_Strm49_Sopt.HasValue ? this.MsCf_Strm49_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 566.
                if (tag=="MMsCf.Strm[49].PrmS")
                {
                    value = this.MsCf_Strm49_PrmS.HasValue ? this.MsCf_Strm49_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 567.
                if (tag=="MMsCf.Strm[49].Mfit")
                {
                    value = this.MsCf_Strm49_Mfit.HasValue ? this.MsCf_Strm49_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 568, the last stream 49 tag.
                if (tag=="MMsCf.Strm[49].Molf")
                {
                    value = this.MsCf_Strm49_Molf.HasValue ? this.MsCf_Strm49_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 50 starts at comparison 569.
                if (tag=="MsCf.Strm[50]")
                {
                    // Reads MsCf_Strm50. This stream's Molf is at 573, and 65 positions follow it.
                    value = this.MsCf_Strm50.HasValue ? this.MsCf_Strm50.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 570.
                if (tag=="MMsCf.Strm[50].Sopt")
                {
                    value = this.MsCf_Strm50_Sopt.HasValue ? this.MsCf_Strm50_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 571.
                if (tag=="MMsCf.Strm[50].PrmS")
                {
                    value = this.MsCf_Strm50_PrmS.HasValue ? this.MsCf_Strm50_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 572.
                if (tag=="MMsCf.Strm[50].Mfit")
                {
                    value = this.MsCf_Strm50_Mfit.HasValue ? this.MsCf_Strm50_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 573, the last stream 50 tag.
                if (tag=="MMsCf.Strm[50].Molf")
                {
                    value = this.MsCf_Strm50_Molf.HasValue ? this.MsCf_Strm50_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 574, the stream 51 entry, with its sub-tags at 575 to 578.
                if (tag=="MsCf.Strm[51]")
                {
                    value = this.MsCf_Strm51.HasValue ? this.MsCf_Strm51.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 575.
                if (tag=="MMsCf.Strm[51].Sopt")
                {
                    value = this.MsCf_Strm51_Sopt.HasValue ? this.MsCf_Strm51_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 576.
                if (tag=="MMsCf.Strm[51].PrmS")
                {
                    value = this.MsCf_Strm51_PrmS.HasValue ? this.MsCf_Strm51_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 577.
                if (tag=="MMsCf.Strm[51].Mfit")
                {
                    value = this.MsCf_Strm51_Mfit.HasValue ? this.MsCf_Strm51_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 578, the last stream 51 tag.
                if (tag=="MMsCf.Strm[51].Molf")
                {
                    value = this.MsCf_Strm51_Molf.HasValue ? this.MsCf_Strm51_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 579, the stream 52 entry, with its sub-tags at 580 to 583.
                if (tag=="MsCf.Strm[52]")
                {
                    value = this.MsCf_Strm52.HasValue ? this.MsCf_Strm52.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 580.
                if (tag=="MMsCf.Strm[52].Sopt")
                {
                    value = this.MsCf_Strm52_Sopt.HasValue ? this.MsCf_Strm52_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 581.
                if (tag=="MMsCf.Strm[52].PrmS")
                {
                    value = this.MsCf_Strm52_PrmS.HasValue ? this.MsCf_Strm52_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 582.
                if (tag=="MMsCf.Strm[52].Mfit")
                {
                    value = this.MsCf_Strm52_Mfit.HasValue ? this.MsCf_Strm52_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 583, the last stream 52 tag.
                if (tag=="MMsCf.Strm[52].Molf")
                {
                    value = this.MsCf_Strm52_Molf.HasValue ? this.MsCf_Strm52_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 584, the stream 53 entry, with its sub-tags at 585 to 588.
                if (tag=="MsCf.Strm[53]")
                {
                    value = this.MsCf_Strm53.HasValue ? this.MsCf_Strm53.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 585.
                if (tag=="MMsCf.Strm[53].Sopt")
                {
                    value = this.MsCf_Strm53_Sopt.HasValue ? this.MsCf_Strm53_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 586.
                if (tag=="MMsCf.Strm[53].PrmS")
                {
                    value = this.MsCf_Strm53_PrmS.HasValue ? this.MsCf_Strm53_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 587.
                if (tag=="MMsCf.Strm[53].Mfit")
                {
                    value = this.MsCf_Strm53_Mfit.HasValue ? this.MsCf_Strm53_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 588, the last stream 53 tag.
                if (tag=="MMsCf.Strm[53].Molf")
                {
                    value = this.MsCf_Strm53_Molf.HasValue ? this.MsCf_Strm53_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 589, the stream 54 entry, with its sub-tags at 590 to 593.
                if (tag=="MsCf.Strm[54]")
                {
                    value = this.MsCf_Strm54.HasValue ? this.MsCf_Strm54.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 590.
                if (tag=="MMsCf.Strm[54].Sopt")
                {
                    value = this.MsCf_Strm54_Sopt.HasValue ? this.MsCf_Strm54_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 591.
                if (tag=="MMsCf.Strm[54].PrmS")
                {
                    value = this.MsCf_Strm54_PrmS.HasValue ? this.MsCf_Strm54_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 592.
                if (tag=="MMsCf.Strm[54].Mfit")
                {
                    value = this.MsCf_Strm54_Mfit.HasValue ? this.MsCf_Strm54_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 593, the last stream 54 tag.
                if (tag=="MMsCf.Strm[54].Molf")
                {
                    value = this.MsCf_Strm54_Molf.HasValue ? this.MsCf_Strm54_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 594, the stream 55 entry, with its sub-tags at 595 to 598.
                if (tag=="MsCf.Strm[55]")
                {
                    value = this.MsCf_Strm55.HasValue ? this.MsCf_Strm55.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 595.
                if (tag=="MMsCf.Strm[55].Sopt")
                {
                    value = this.MsCf_Strm55_Sopt.HasValue ? this.MsCf_Strm55_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 596.
                if (tag=="MMsCf.Strm[55].PrmS")
                {
                    value = this.MsCf_Strm55_PrmS.HasValue ? this.MsCf_Strm55_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 597.
                if (tag=="MMsCf.Strm[55].Mfit")
                {
                    value = this.MsCf_Strm55_Mfit.HasValue ? this.MsCf_Strm55_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 598, the last stream 55 tag.
                if (tag=="MMsCf.Strm[55].Molf")
                {
                    value = this.MsCf_Strm55_Molf.HasValue ? this.MsCf_Strm55_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 599, the stream 56 entry, with its sub-tags at 600 to 603.
                if (tag=="MsCf.Strm[56]")
                {
                    value = this.MsCf_Strm56.HasValue ? this.MsCf_Strm56.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 600.
                if (tag=="MMsCf.Strm[56].Sopt")
                {
                    value = this.MsCf_Strm56_Sopt.HasValue ? this.MsCf_Strm56_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 601.
                if (tag=="MMsCf.Strm[56].PrmS")
                {
                    value = this.MsCf_Strm56_PrmS.HasValue ? this.MsCf_Strm56_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 602.
                if (tag=="MMsCf.Strm[56].Mfit")
                {
                    value = this.MsCf_Strm56_Mfit.HasValue ? this.MsCf_Strm56_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 603, the last stream 56 tag.
                if (tag=="MMsCf.Strm[56].Molf")
                {
                    value = this.MsCf_Strm56_Molf.HasValue ? this.MsCf_Strm56_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 604, the stream 57 entry, with its sub-tags at 605 to 608.
                if (tag=="MsCf.Strm[57]")
                {
                    value = this.MsCf_Strm57.HasValue ? this.MsCf_Strm57.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 605.
                if (tag=="MMsCf.Strm[57].Sopt")
                {
                    value = this.MsCf_Strm57_Sopt.HasValue ? this.MsCf_Strm57_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 606.
                if (tag=="MMsCf.Strm[57].PrmS")
                {
                    value = this.MsCf_Strm57_PrmS.HasValue ? this.MsCf_Strm57_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 607.
                if (tag=="MMsCf.Strm[57].Mfit")
                {
                    value = this.MsCf_Strm57_Mfit.HasValue ? this.MsCf_Strm57_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 608, the last stream 57 tag.
                if (tag=="MMsCf.Strm[57].Molf")
                {
                    value = this.MsCf_Strm57_Molf.HasValue ? this.MsCf_Strm57_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 609, the stream 58 entry, with its sub-tags at 610 to 613.
                if (tag=="MsCf.Strm[58]")
                {
                    value = this.MsCf_Strm58.HasValue ? this.MsCf_Strm58.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 610.
                if (tag=="MMsCf.Strm[58].Sopt")
                {
                    value = this.MsCf_Strm58_Sopt.HasValue ? this.MsCf_Strm58_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 611.
                if (tag=="MMsCf.Strm[58].PrmS")
                {
                    value = this.MsCf_Strm58_PrmS.HasValue ? this.MsCf_Strm58_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 612.
                if (tag=="MMsCf.Strm[58].Mfit")
                {
                    value = this.MsCf_Strm58_Mfit.HasValue ? this.MsCf_Strm58_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 613, the last stream 58 tag.
                if (tag=="MMsCf.Strm[58].Molf")
                {
                    value = this.MsCf_Strm58_Molf.HasValue ? this.MsCf_Strm58_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 614, the stream 59 entry, with its sub-tags at 615 to 618.
                if (tag=="MsCf.Strm[59]")
                {
                    value = this.MsCf_Strm59.HasValue ? this.MsCf_Strm59.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 615.
                if (tag=="MMsCf.Strm[59].Sopt")
                {
                    value = this.MsCf_Strm59_Sopt.HasValue ? this.MsCf_Strm59_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 616.
                if (tag=="MMsCf.Strm[59].PrmS")
                {
                    value = this.MsCf_Strm59_PrmS.HasValue ? this.MsCf_Strm59_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 617.
                if (tag=="MMsCf.Strm[59].Mfit")
                {
                    value = this.MsCf_Strm59_Mfit.HasValue ? this.MsCf_Strm59_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 618, the last stream 59 tag.
                if (tag=="MMsCf.Strm[59].Molf")
                {
                    value = this.MsCf_Strm59_Molf.HasValue ? this.MsCf_Strm59_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 60 starts at comparison 619.
                if (tag=="MsCf.Strm[60]")
                {
                    // Reads MsCf_Strm60. Only streams 60 to 63, twenty positions, remain after
                    // this point.
                    value = this.MsCf_Strm60.HasValue ? this.MsCf_Strm60.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 620.
                if (tag=="MMsCf.Strm[60].Sopt")
                {
                    value = this.MsCf_Strm60_Sopt.HasValue ? this.MsCf_Strm60_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 621.
                if (tag=="MMsCf.Strm[60].PrmS")
                {
                    value = this.MsCf_Strm60_PrmS.HasValue ? this.MsCf_Strm60_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 622.
                if (tag=="MMsCf.Strm[60].Mfit")
                {
                    value = this.MsCf_Strm60_Mfit.HasValue ? this.MsCf_Strm60_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 623, the last stream 60 tag.
                if (tag=="MMsCf.Strm[60].Molf")
                {
                    value = this.MsCf_Strm60_Molf.HasValue ? this.MsCf_Strm60_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 624, the stream 61 entry, with its sub-tags at 625 to 628.
                if (tag=="MsCf.Strm[61]")
                {
                    value = this.MsCf_Strm61.HasValue ? this.MsCf_Strm61.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 625.
                if (tag=="MMsCf.Strm[61].Sopt")
                {
                    value = this.MsCf_Strm61_Sopt.HasValue ? this.MsCf_Strm61_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 626.
                if (tag=="MMsCf.Strm[61].PrmS")
                {
                    value = this.MsCf_Strm61_PrmS.HasValue ? this.MsCf_Strm61_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 627.
                if (tag=="MMsCf.Strm[61].Mfit")
                {
                    value = this.MsCf_Strm61_Mfit.HasValue ? this.MsCf_Strm61_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 628, the last stream 61 tag.
                if (tag=="MMsCf.Strm[61].Molf")
                {
                    value = this.MsCf_Strm61_Molf.HasValue ? this.MsCf_Strm61_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 629, the stream 62 entry, with its sub-tags at 630 to 633.
                if (tag=="MsCf.Strm[62]")
                {
                    value = this.MsCf_Strm62.HasValue ? this.MsCf_Strm62.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 630.
                if (tag=="MMsCf.Strm[62].Sopt")
                {
                    value = this.MsCf_Strm62_Sopt.HasValue ? this.MsCf_Strm62_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 631.
                if (tag=="MMsCf.Strm[62].PrmS")
                {
                    value = this.MsCf_Strm62_PrmS.HasValue ? this.MsCf_Strm62_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 632.
                if (tag=="MMsCf.Strm[62].Mfit")
                {
                    value = this.MsCf_Strm62_Mfit.HasValue ? this.MsCf_Strm62_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 633, the last stream 62 tag.
                if (tag=="MMsCf.Strm[62].Molf")
                {
                    value = this.MsCf_Strm62_Molf.HasValue ? this.MsCf_Strm62_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Stream 63 is the highest index answered, starting at comparison 634.
                // MsCf.Strm[64] matches nothing and returns false.
                if (tag=="MsCf.Strm[63]")
                {
                    // Reads MsCf_Strm63. MsCf.Strm[64].Sopt is rewritten first, like any long
                    // stream tag, and then also returns false.
                    value = this.MsCf_Strm63.HasValue ? this.MsCf_Strm63.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 635.
                if (tag=="MMsCf.Strm[63].Sopt")
                {
                    value = this.MsCf_Strm63_Sopt.HasValue ? this.MsCf_Strm63_Sopt.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 636.
                if (tag=="MMsCf.Strm[63].PrmS")
                {
                    value = this.MsCf_Strm63_PrmS.HasValue ? this.MsCf_Strm63_PrmS.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Comparison 637.
                if (tag=="MMsCf.Strm[63].Mfit")
                {
                    value = this.MsCf_Strm63_Mfit.HasValue ? this.MsCf_Strm63_Mfit.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                // Last tag in the chain, comparison 638. An unrecognised tag has been compared
                // against all 638 strings before falling out to the final return.
                if (tag=="MMsCf.Strm[63].Molf")
                {
                    // A match here has come after 637 failed tests and one rewrite check.
                    value = this.MsCf_Strm63_Molf.HasValue ? this.MsCf_Strm63_Molf.ToString() : string.Empty;
                    bResult = true;
                    return bResult;
                }
                #endregion ms part
            }
            catch(Exception exc)
            {
                // The tag is included in the log source so the failing lookup can be identified.
                // With tag "Date", the source reads OBRITO.Icfg.GetValue(Date).
                string strSource = "OBRITO.Icfg.GetValue(" + tag+")";
                // The exception is recorded and not rethrown, so the caller sees false with an
                // empty value, the same result as an unknown tag. If the logging call itself
                // throws, that exception leaves this method, because nothing here catches it.
                ExceptionLog.AddExceptionLog(exc, strSource);
                // bResult is already false here, because every branch sets it to true only after
                // its value is formatted. When the failure came from a stream sub-tag, the logged
                // source shows the rewritten MMsCf form, because strSource is built from the local
                // tag after the rewrite step.
                bResult = false;
                // Returns from the catch, so the caller gets false and the empty value set at the
                // top. The exception does not propagate past this method.
                return bResult;
            }

            // Reached only when no branch matched. bResult is still false from its initialisation,
            // and value is still the empty string.
            return bResult;
        }
    }    
}
