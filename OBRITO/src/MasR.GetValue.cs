/*
 * Turns one named reading of a MasR object into text. GetValue tests the tag against a fixed chain
 * of exact string comparisons. Four plain words pick a pattern for MasRDateTime. Every other test
 * builds a dotted tag from a member name by replacing underscores with dots, then reads that
 * member. A matched tag gives true with the member's text, or an empty string when the member has
 * no value. An unmatched tag gives false with an empty string. Anything thrown while building the
 * text goes to WELBERIA.ExceptionLog with the tag in the logged name, and the call then returns
 * false.
 */
using System;
using WELBERIA;

namespace OBRITO
{
    public partial class MasR
    {
        /// <summary>
        /// Returns the text of the reading named by tag through value, and reports whether the tag
        /// was recognised. The lookup is a linear chain of == tests, which compare strings
        /// ordinally and case-sensitively. The first branch whose text equals tag wins, and no
        /// later branch is tried. Tags are neither trimmed nor normalised, so a different letter
        /// case or a stray space matches nothing.
        /// </summary>
        public bool GetValue(string tag, out string value)
        {
            // Starts false so that a tag which passes every test without a match returns false.
            // Each matched branch sets it to true only after its value assignment has finished.
            bool flag = false;
            // An out parameter must be assigned before any return, including the one reached
            // through the catch, so it is set here, before the try. It is also what callers
            // receive for an unmatched tag. The same holds for a branch whose text could not be
            // produced, because a right-hand side that throws never completes its assignment.
            value = string.Empty;
            // The try covers the whole chain. An exception while producing any reading's text is
            // therefore logged and turned into a false result instead of leaving the method.
            try
            {
                // The first four tags are plain words compared as written, with no Replace
                // involved. All four format the same MasRDateTime and differ only in the pattern
                // passed to ToString.
                if (tag == "DateTime")
                {
                    // In the custom pattern, yyyy is the year padded to at least four digits, and
                    // MM and dd are the two-digit month and day. HH is the hour on a 24-hour
                    // clock, padded to two digits; mm and ss are minutes and seconds. The hyphens
                    // and the space are copied as they stand, while each ':' is the time separator
                    // of the current culture. Under the invariant culture the result is 19
                    // characters, and a time of day of 14:07:09 fills the last eight.
                    value = this.MasRDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    // Set only after value has been assigned. If formatting throws, control
                    // reaches the catch with flag still false.
                    flag = true;
                }
                else if (tag == "ISO-8601")
                {
                    // Uses the same fields as the DateTime tag, with the letter T between date and
                    // time and a trailing Z. Neither T nor Z is a custom format specifier, so both
                    // are written as literal letters. The hour shown is the hour held in
                    // MasRDateTime. The result is 20 characters under the invariant culture, one
                    // more than the DateTime tag, and ends like T14:07:09Z.
                    value = this.MasRDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    flag = true;
                }
                else if (tag == "Date")
                {
                    // Returns the date part only: 10 characters of year, month and day joined by
                    // hyphens, with the time of day left out entirely.
                    value = this.MasRDateTime.ToString("yyyy-MM-dd");
                    flag = true;
                }
                else if (tag == "Time")
                {
                    // Returns the time part only, 8 characters under the invariant culture. HH
                    // runs from 00 to 23, so two in the afternoon appears as 14 and midnight as
                    // 00. As with the DateTime tag, the ':' separators follow the current culture.
                    value = this.MasRDateTime.ToString("HH:mm:ss");
                    flag = true;
                }
                else if (tag == "MaAM_NRst_EmMs_Totl".Replace("_", "."))
                {
                    // From here on, each test text is a member name with every underscore replaced
                    // by a dot. This branch therefore matches only MaAM.NRst.EmMs.Totl; the
                    // underscore spelling matches no branch and returns false. When HasValue is
                    // false the value is the empty string. Otherwise it is the member's own
                    // ToString result, with no format or culture passed.
                    value = this.MaAM_NRst_EmMs_Totl.HasValue ? this.MaAM_NRst_EmMs_Totl.ToString() : string.Empty;
                    // Set to true even when the member had no value and value stayed empty. A
                    // caller can therefore tell a known tag without a reading (true, empty) from
                    // an unknown tag (false, empty).
                    flag = true;
                }
                else if (tag == "MaAM_NRst_EmMs_Rsdu".Replace("_", "."))
                {
                    // Matches MaAM.NRst.EmMs.Rsdu, the sixth test in the chain. Throughout the
                    // MaAM tags, the fourth parts Totl, Rsdu and FpAc follow each third part in
                    // that order.
                    value = this.MaAM_NRst_EmMs_Rsdu.HasValue ? this.MaAM_NRst_EmMs_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_EmMs_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.NRst.EmMs.FpAc, the seventh test. Replace changes all three
                    // underscores, not only the first, which is why the tag carries three dots.
                    value = this.MaAM_NRst_EmMs_FpAc.HasValue ? this.MaAM_NRst_EmMs_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_EmGr_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.EmGr.Totl, test 8. The third part changes every three
                    // branches, through EmMs, EmGr, NHcM, OilM, NglM, FGsM, WtrM, UnOV, OilV,
                    // NglV, FGsV, MWtV and SWtV. That is thirteen third parts, giving 39 tags
                    // under each second part.
                    value = this.MaAM_NRst_EmGr_Totl.HasValue ? this.MaAM_NRst_EmGr_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_EmGr_Rsdu".Replace("_", "."))
                {
                    // Matches MaAM.NRst.EmGr.Rsdu, test 9. It differs from test 6 only in the
                    // third part, so a caller that writes EmMs where EmGr was meant gets the other
                    // member's text with true, not an error.
                    value = this.MaAM_NRst_EmGr_Rsdu.HasValue ? this.MaAM_NRst_EmGr_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_EmGr_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.NRst.EmGr.FpAc. The member is read twice, once for HasValue and
                    // once for ToString. Both reads happen inside the try, so a throw from either
                    // one is logged under this tag.
                    value = this.MaAM_NRst_EmGr_FpAc.HasValue ? this.MaAM_NRst_EmGr_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NHcM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.NHcM.Totl, test 11. NHcM appears again near the end
                    // without the MaAM prefix, in Frat_NHcM. That is a separate member with its
                    // own tag, Frat.NHcM.
                    value = this.MaAM_NRst_NHcM_Totl.HasValue ? this.MaAM_NRst_NHcM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NHcM_Rsdu".Replace("_", "."))
                {
                    // Matches MaAM.NRst.NHcM.Rsdu. No format or culture reaches ToString, so the
                    // text is the underlying value's default form under the culture current at the
                    // time of the call.
                    value = this.MaAM_NRst_NHcM_Rsdu.HasValue ? this.MaAM_NRst_NHcM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NHcM_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.NRst.NHcM.FpAc. The comparison is exact, so the lower-case
                    // maam.nrst.nhcm.fpac matches neither this branch nor any other and returns
                    // false.
                    value = this.MaAM_NRst_NHcM_FpAc.HasValue ? this.MaAM_NRst_NHcM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_OilM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.OilM.Totl, test 14. OilM here and OilV at test 29 differ
                    // only in the last letter of the third part, and they read separate members,
                    // so the two tags are not interchangeable.
                    value = this.MaAM_NRst_OilM_Totl.HasValue ? this.MaAM_NRst_OilM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_OilM_Rsdu".Replace("_", "."))
                {
                    // Matches MaAM.NRst.OilM.Rsdu. A matched tag whose member has no value still
                    // ends the chain: no later branch is tried, and the caller receives true with
                    // an empty string.
                    value = this.MaAM_NRst_OilM_Rsdu.HasValue ? this.MaAM_NRst_OilM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_OilM_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.NRst.OilM.FpAc. Spaces are not trimmed from the tag, so this
                    // tag with a trailing space fails all 323 tests and returns false.
                    value = this.MaAM_NRst_OilM_FpAc.HasValue ? this.MaAM_NRst_OilM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NglM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.NglM.Totl, test 17. Its V counterpart,
                    // MaAM.NRst.NglV.Totl, is test 32, fifteen tests further on.
                    value = this.MaAM_NRst_NglM_Totl.HasValue ? this.MaAM_NRst_NglM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NglM_Rsdu".Replace("_", "."))
                {
                    // Matches MaAM.NRst.NglM.Rsdu. Only the full dotted form is accepted. Leaving
                    // out the prefix, as in NRst.NglM.Rsdu, matches nothing, because the
                    // comparison is whole-string equality and not a suffix match.
                    value = this.MaAM_NRst_NglM_Rsdu.HasValue ? this.MaAM_NRst_NglM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NglM_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.NRst.NglM.FpAc. On success the out value is replaced with the
                    // member's text. If producing that text throws, value keeps the empty string
                    // set before the try.
                    value = this.MaAM_NRst_NglM_FpAc.HasValue ? this.MaAM_NRst_NglM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_FGsM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.FGsM.Totl, test 20. Tests run top to bottom, so the number
                    // of comparisons before a match grows with a tag's position: this tag needs
                    // 20, and the last tag in the chain needs 323.
                    value = this.MaAM_NRst_FGsM_Totl.HasValue ? this.MaAM_NRst_FGsM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_FGsM_Rsdu".Replace("_", "."))
                {
                    // Matches MaAM.NRst.FGsM.Rsdu. The Replace in the condition is evaluated each
                    // time the chain reaches this test, so the dotted text is rebuilt on every
                    // call rather than kept between calls.
                    value = this.MaAM_NRst_FGsM_Rsdu.HasValue ? this.MaAM_NRst_FGsM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_FGsM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_NRst_FGsM_FpAc.HasValue ? this.MaAM_NRst_FGsM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_WtrM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.WtrM.Totl, test 23. WtrM is the seventh of the thirteen
                    // third parts, and it holds that position in every MaAM group.
                    value = this.MaAM_NRst_WtrM_Totl.HasValue ? this.MaAM_NRst_WtrM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_WtrM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_NRst_WtrM_Rsdu.HasValue ? this.MaAM_NRst_WtrM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_WtrM_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.NRst.WtrM.FpAc, test 25. It is the last of the 21 tags in this
                    // group whose third part is one of the first seven.
                    value = this.MaAM_NRst_WtrM_FpAc.HasValue ? this.MaAM_NRst_WtrM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_UnOV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.UnOV.Totl, test 26. From here the last six third parts of
                    // each group end in V: UnOV, OilV, NglV, FGsV, MWtV and SWtV.
                    value = this.MaAM_NRst_UnOV_Totl.HasValue ? this.MaAM_NRst_UnOV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_UnOV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_NRst_UnOV_Rsdu.HasValue ? this.MaAM_NRst_UnOV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_UnOV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_NRst_UnOV_FpAc.HasValue ? this.MaAM_NRst_UnOV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_OilV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.OilV.Totl, test 29, fifteen tests after
                    // MaAM.NRst.OilM.Totl. Both tags share the prefix MaAM.NRst.Oil and differ
                    // only in the letter before the third dot.
                    value = this.MaAM_NRst_OilV_Totl.HasValue ? this.MaAM_NRst_OilV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_OilV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_NRst_OilV_Rsdu.HasValue ? this.MaAM_NRst_OilV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_OilV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_NRst_OilV_FpAc.HasValue ? this.MaAM_NRst_OilV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NglV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.NglV.Totl, test 32. As everywhere in the chain, the value
                    // text is chosen by the member, not by the tag text, so two tags never share a
                    // member here.
                    value = this.MaAM_NRst_NglV_Totl.HasValue ? this.MaAM_NRst_NglV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NglV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_NRst_NglV_Rsdu.HasValue ? this.MaAM_NRst_NglV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_NglV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_NRst_NglV_FpAc.HasValue ? this.MaAM_NRst_NglV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_FGsV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.FGsV.Totl, test 35. It pairs with FGsM at test 20, again
                    // fifteen tests apart, because five third parts lie between each M part and
                    // its V counterpart.
                    value = this.MaAM_NRst_FGsV_Totl.HasValue ? this.MaAM_NRst_FGsV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_FGsV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_NRst_FGsV_Rsdu.HasValue ? this.MaAM_NRst_FGsV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_FGsV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_NRst_FGsV_FpAc.HasValue ? this.MaAM_NRst_FGsV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_MWtV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.MWtV.Totl, test 38. MWtV and SWtV, the last two third
                    // parts, have no M counterpart among the third parts.
                    value = this.MaAM_NRst_MWtV_Totl.HasValue ? this.MaAM_NRst_MWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_MWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_NRst_MWtV_Rsdu.HasValue ? this.MaAM_NRst_MWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_MWtV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_NRst_MWtV_FpAc.HasValue ? this.MaAM_NRst_MWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_SWtV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.NRst.SWtV.Totl, test 41, the first of the last three NRst tags.
                    value = this.MaAM_NRst_SWtV_Totl.HasValue ? this.MaAM_NRst_SWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_SWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_NRst_SWtV_Rsdu.HasValue ? this.MaAM_NRst_SWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_NRst_SWtV_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.NRst.SWtV.FpAc, test 43, which closes the NRst group. The next
                    // 39 tests repeat the same third and fourth parts with HrCu as the second
                    // part.
                    value = this.MaAM_NRst_SWtV_FpAc.HasValue ? this.MaAM_NRst_SWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_EmMs_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrCu.EmMs.Totl, the first HrCu tag and test 44. It reads a
                    // different member from MaAM.NRst.EmMs.Totl even though only the second part
                    // differs, so the second part must be spelled exactly.
                    value = this.MaAM_HrCu_EmMs_Totl.HasValue ? this.MaAM_HrCu_EmMs_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_EmMs_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_EmMs_Rsdu.HasValue ? this.MaAM_HrCu_EmMs_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_EmMs_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_EmMs_FpAc.HasValue ? this.MaAM_HrCu_EmMs_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_EmGr_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_EmGr_Totl.HasValue ? this.MaAM_HrCu_EmGr_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_EmGr_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_EmGr_Rsdu.HasValue ? this.MaAM_HrCu_EmGr_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_EmGr_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_EmGr_FpAc.HasValue ? this.MaAM_HrCu_EmGr_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NHcM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrCu.NHcM.Totl, test 50. Each group repeats the NRst layout at
                    // an offset of 39 tests, so this tag is the NRst test 11 plus 39.
                    value = this.MaAM_HrCu_NHcM_Totl.HasValue ? this.MaAM_HrCu_NHcM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NHcM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_NHcM_Rsdu.HasValue ? this.MaAM_HrCu_NHcM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NHcM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_NHcM_FpAc.HasValue ? this.MaAM_HrCu_NHcM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_OilM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_OilM_Totl.HasValue ? this.MaAM_HrCu_OilM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_OilM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_OilM_Rsdu.HasValue ? this.MaAM_HrCu_OilM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_OilM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_OilM_FpAc.HasValue ? this.MaAM_HrCu_OilM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NglM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrCu.NglM.Totl, test 56. When the member has no value the
                    // result is the same pair as for any empty reading: true and the empty string.
                    value = this.MaAM_HrCu_NglM_Totl.HasValue ? this.MaAM_HrCu_NglM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NglM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_NglM_Rsdu.HasValue ? this.MaAM_HrCu_NglM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NglM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_NglM_FpAc.HasValue ? this.MaAM_HrCu_NglM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_FGsM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_FGsM_Totl.HasValue ? this.MaAM_HrCu_FGsM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_FGsM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_FGsM_Rsdu.HasValue ? this.MaAM_HrCu_FGsM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_FGsM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_FGsM_FpAc.HasValue ? this.MaAM_HrCu_FGsM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_WtrM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_WtrM_Totl.HasValue ? this.MaAM_HrCu_WtrM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_WtrM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_WtrM_Rsdu.HasValue ? this.MaAM_HrCu_WtrM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_WtrM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_WtrM_FpAc.HasValue ? this.MaAM_HrCu_WtrM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_UnOV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrCu.UnOV.Totl, test 65, the first V part of the HrCu group.
                    value = this.MaAM_HrCu_UnOV_Totl.HasValue ? this.MaAM_HrCu_UnOV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_UnOV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_UnOV_Rsdu.HasValue ? this.MaAM_HrCu_UnOV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_UnOV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_UnOV_FpAc.HasValue ? this.MaAM_HrCu_UnOV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_OilV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_OilV_Totl.HasValue ? this.MaAM_HrCu_OilV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_OilV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_OilV_Rsdu.HasValue ? this.MaAM_HrCu_OilV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_OilV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_OilV_FpAc.HasValue ? this.MaAM_HrCu_OilV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NglV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_NglV_Totl.HasValue ? this.MaAM_HrCu_NglV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NglV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_NglV_Rsdu.HasValue ? this.MaAM_HrCu_NglV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_NglV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_NglV_FpAc.HasValue ? this.MaAM_HrCu_NglV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_FGsV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrCu.FGsV.Totl, test 74. A lower-case or underscore spelling of
                    // this tag fails here and at every later test, ending with false.
                    value = this.MaAM_HrCu_FGsV_Totl.HasValue ? this.MaAM_HrCu_FGsV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_FGsV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_FGsV_Rsdu.HasValue ? this.MaAM_HrCu_FGsV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_FGsV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_FGsV_FpAc.HasValue ? this.MaAM_HrCu_FGsV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_MWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_MWtV_Totl.HasValue ? this.MaAM_HrCu_MWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_MWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_MWtV_Rsdu.HasValue ? this.MaAM_HrCu_MWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_MWtV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_MWtV_FpAc.HasValue ? this.MaAM_HrCu_MWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_SWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_SWtV_Totl.HasValue ? this.MaAM_HrCu_SWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_SWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrCu_SWtV_Rsdu.HasValue ? this.MaAM_HrCu_SWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrCu_SWtV_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.HrCu.SWtV.FpAc, test 82, which closes the HrCu group. The HrPv
                    // group that follows uses the same 39 third and fourth parts.
                    value = this.MaAM_HrCu_SWtV_FpAc.HasValue ? this.MaAM_HrCu_SWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_EmMs_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrPv.EmMs.Totl, test 83, the first HrPv tag. HrCu and HrPv
                    // differ in their last two letters, and each selects its own set of 39
                    // members.
                    value = this.MaAM_HrPv_EmMs_Totl.HasValue ? this.MaAM_HrPv_EmMs_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_EmMs_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_EmMs_Rsdu.HasValue ? this.MaAM_HrPv_EmMs_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_EmMs_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_EmMs_FpAc.HasValue ? this.MaAM_HrPv_EmMs_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_EmGr_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_EmGr_Totl.HasValue ? this.MaAM_HrPv_EmGr_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_EmGr_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_EmGr_Rsdu.HasValue ? this.MaAM_HrPv_EmGr_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_EmGr_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_EmGr_FpAc.HasValue ? this.MaAM_HrPv_EmGr_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NHcM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NHcM_Totl.HasValue ? this.MaAM_HrPv_NHcM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NHcM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NHcM_Rsdu.HasValue ? this.MaAM_HrPv_NHcM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NHcM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NHcM_FpAc.HasValue ? this.MaAM_HrPv_NHcM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_OilM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrPv.OilM.Totl, test 92, which is 14 plus 2 times 39, following
                    // the offset rule.
                    value = this.MaAM_HrPv_OilM_Totl.HasValue ? this.MaAM_HrPv_OilM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_OilM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_OilM_Rsdu.HasValue ? this.MaAM_HrPv_OilM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_OilM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_OilM_FpAc.HasValue ? this.MaAM_HrPv_OilM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NglM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NglM_Totl.HasValue ? this.MaAM_HrPv_NglM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NglM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NglM_Rsdu.HasValue ? this.MaAM_HrPv_NglM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NglM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NglM_FpAc.HasValue ? this.MaAM_HrPv_NglM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_FGsM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_FGsM_Totl.HasValue ? this.MaAM_HrPv_FGsM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_FGsM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_FGsM_Rsdu.HasValue ? this.MaAM_HrPv_FGsM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_FGsM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_FGsM_FpAc.HasValue ? this.MaAM_HrPv_FGsM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_WtrM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrPv.WtrM.Totl, test 101. Its text comes from the underlying
                    // value's ToString only when HasValue is true.
                    value = this.MaAM_HrPv_WtrM_Totl.HasValue ? this.MaAM_HrPv_WtrM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_WtrM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_WtrM_Rsdu.HasValue ? this.MaAM_HrPv_WtrM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_WtrM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_WtrM_FpAc.HasValue ? this.MaAM_HrPv_WtrM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_UnOV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_UnOV_Totl.HasValue ? this.MaAM_HrPv_UnOV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_UnOV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_UnOV_Rsdu.HasValue ? this.MaAM_HrPv_UnOV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_UnOV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_UnOV_FpAc.HasValue ? this.MaAM_HrPv_UnOV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_OilV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_OilV_Totl.HasValue ? this.MaAM_HrPv_OilV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_OilV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_OilV_Rsdu.HasValue ? this.MaAM_HrPv_OilV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_OilV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_OilV_FpAc.HasValue ? this.MaAM_HrPv_OilV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NglV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrPv.NglV.Totl, test 110, fifteen tests after
                    // MaAM.HrPv.NglM.Totl at test 95.
                    value = this.MaAM_HrPv_NglV_Totl.HasValue ? this.MaAM_HrPv_NglV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NglV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NglV_Rsdu.HasValue ? this.MaAM_HrPv_NglV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_NglV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_NglV_FpAc.HasValue ? this.MaAM_HrPv_NglV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_FGsV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_FGsV_Totl.HasValue ? this.MaAM_HrPv_FGsV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_FGsV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_FGsV_Rsdu.HasValue ? this.MaAM_HrPv_FGsV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_FGsV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_FGsV_FpAc.HasValue ? this.MaAM_HrPv_FGsV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_MWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_MWtV_Totl.HasValue ? this.MaAM_HrPv_MWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_MWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_MWtV_Rsdu.HasValue ? this.MaAM_HrPv_MWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_MWtV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_MWtV_FpAc.HasValue ? this.MaAM_HrPv_MWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_SWtV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.HrPv.SWtV.Totl, test 119. A throw while reading this member is
                    // logged with the method name OBRITO.MasR.GetValue(MaAM.HrPv.SWtV.Totl).
                    value = this.MaAM_HrPv_SWtV_Totl.HasValue ? this.MaAM_HrPv_SWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_SWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_HrPv_SWtV_Rsdu.HasValue ? this.MaAM_HrPv_SWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_HrPv_SWtV_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.HrPv.SWtV.FpAc, test 121, which ends the HrPv group. The
                    // remaining MaAM groups, in order, are DyCu, DyPv, MoCu and MoPv.
                    value = this.MaAM_HrPv_SWtV_FpAc.HasValue ? this.MaAM_HrPv_SWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_EmMs_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyCu.EmMs.Totl, test 122, the first DyCu tag. By the offset
                    // rule it is test 5 plus 3 times 39.
                    value = this.MaAM_DyCu_EmMs_Totl.HasValue ? this.MaAM_DyCu_EmMs_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_EmMs_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_EmMs_Rsdu.HasValue ? this.MaAM_DyCu_EmMs_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_EmMs_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_EmMs_FpAc.HasValue ? this.MaAM_DyCu_EmMs_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_EmGr_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_EmGr_Totl.HasValue ? this.MaAM_DyCu_EmGr_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_EmGr_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_EmGr_Rsdu.HasValue ? this.MaAM_DyCu_EmGr_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_EmGr_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_EmGr_FpAc.HasValue ? this.MaAM_DyCu_EmGr_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NHcM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NHcM_Totl.HasValue ? this.MaAM_DyCu_NHcM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NHcM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NHcM_Rsdu.HasValue ? this.MaAM_DyCu_NHcM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NHcM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NHcM_FpAc.HasValue ? this.MaAM_DyCu_NHcM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_OilM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyCu.OilM.Totl, test 131. The same third and fourth parts under
                    // HrCu, HrPv and NRst are three other members.
                    value = this.MaAM_DyCu_OilM_Totl.HasValue ? this.MaAM_DyCu_OilM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_OilM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_OilM_Rsdu.HasValue ? this.MaAM_DyCu_OilM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_OilM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_OilM_FpAc.HasValue ? this.MaAM_DyCu_OilM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NglM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NglM_Totl.HasValue ? this.MaAM_DyCu_NglM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NglM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NglM_Rsdu.HasValue ? this.MaAM_DyCu_NglM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NglM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NglM_FpAc.HasValue ? this.MaAM_DyCu_NglM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_FGsM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_FGsM_Totl.HasValue ? this.MaAM_DyCu_FGsM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_FGsM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_FGsM_Rsdu.HasValue ? this.MaAM_DyCu_FGsM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_FGsM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_FGsM_FpAc.HasValue ? this.MaAM_DyCu_FGsM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_WtrM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_WtrM_Totl.HasValue ? this.MaAM_DyCu_WtrM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_WtrM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_WtrM_Rsdu.HasValue ? this.MaAM_DyCu_WtrM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_WtrM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_WtrM_FpAc.HasValue ? this.MaAM_DyCu_WtrM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_UnOV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyCu.UnOV.Totl, test 143. As in every group, UnOV opens the six
                    // V parts.
                    value = this.MaAM_DyCu_UnOV_Totl.HasValue ? this.MaAM_DyCu_UnOV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_UnOV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_UnOV_Rsdu.HasValue ? this.MaAM_DyCu_UnOV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_UnOV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_UnOV_FpAc.HasValue ? this.MaAM_DyCu_UnOV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_OilV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_OilV_Totl.HasValue ? this.MaAM_DyCu_OilV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_OilV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_OilV_Rsdu.HasValue ? this.MaAM_DyCu_OilV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_OilV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_OilV_FpAc.HasValue ? this.MaAM_DyCu_OilV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NglV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NglV_Totl.HasValue ? this.MaAM_DyCu_NglV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NglV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NglV_Rsdu.HasValue ? this.MaAM_DyCu_NglV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_NglV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_NglV_FpAc.HasValue ? this.MaAM_DyCu_NglV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_FGsV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_FGsV_Totl.HasValue ? this.MaAM_DyCu_FGsV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_FGsV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_FGsV_Rsdu.HasValue ? this.MaAM_DyCu_FGsV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_FGsV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_FGsV_FpAc.HasValue ? this.MaAM_DyCu_FGsV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_MWtV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyCu.MWtV.Totl, test 155. The result is the member's text or,
                    // when it has no value, the empty string, and in both cases flag becomes true.
                    value = this.MaAM_DyCu_MWtV_Totl.HasValue ? this.MaAM_DyCu_MWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_MWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_MWtV_Rsdu.HasValue ? this.MaAM_DyCu_MWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_MWtV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_MWtV_FpAc.HasValue ? this.MaAM_DyCu_MWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_SWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_SWtV_Totl.HasValue ? this.MaAM_DyCu_SWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_SWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyCu_SWtV_Rsdu.HasValue ? this.MaAM_DyCu_SWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyCu_SWtV_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.DyCu.SWtV.FpAc, test 160, which ends the DyCu group.
                    value = this.MaAM_DyCu_SWtV_FpAc.HasValue ? this.MaAM_DyCu_SWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_EmMs_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyPv.EmMs.Totl, test 161, the first DyPv tag. DyCu and DyPv,
                    // like HrCu and HrPv, differ only in their last two letters.
                    value = this.MaAM_DyPv_EmMs_Totl.HasValue ? this.MaAM_DyPv_EmMs_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_EmMs_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_EmMs_Rsdu.HasValue ? this.MaAM_DyPv_EmMs_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_EmMs_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_EmMs_FpAc.HasValue ? this.MaAM_DyPv_EmMs_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_EmGr_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_EmGr_Totl.HasValue ? this.MaAM_DyPv_EmGr_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_EmGr_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_EmGr_Rsdu.HasValue ? this.MaAM_DyPv_EmGr_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_EmGr_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_EmGr_FpAc.HasValue ? this.MaAM_DyPv_EmGr_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NHcM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NHcM_Totl.HasValue ? this.MaAM_DyPv_NHcM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NHcM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NHcM_Rsdu.HasValue ? this.MaAM_DyPv_NHcM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NHcM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NHcM_FpAc.HasValue ? this.MaAM_DyPv_NHcM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_OilM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyPv.OilM.Totl, test 170, which is 14 plus 4 times 39.
                    value = this.MaAM_DyPv_OilM_Totl.HasValue ? this.MaAM_DyPv_OilM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_OilM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_OilM_Rsdu.HasValue ? this.MaAM_DyPv_OilM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_OilM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_OilM_FpAc.HasValue ? this.MaAM_DyPv_OilM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NglM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NglM_Totl.HasValue ? this.MaAM_DyPv_NglM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NglM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NglM_Rsdu.HasValue ? this.MaAM_DyPv_NglM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NglM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NglM_FpAc.HasValue ? this.MaAM_DyPv_NglM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_FGsM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_FGsM_Totl.HasValue ? this.MaAM_DyPv_FGsM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_FGsM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_FGsM_Rsdu.HasValue ? this.MaAM_DyPv_FGsM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_FGsM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_FGsM_FpAc.HasValue ? this.MaAM_DyPv_FGsM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_WtrM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_WtrM_Totl.HasValue ? this.MaAM_DyPv_WtrM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_WtrM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_WtrM_Rsdu.HasValue ? this.MaAM_DyPv_WtrM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_WtrM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_WtrM_FpAc.HasValue ? this.MaAM_DyPv_WtrM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_UnOV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyPv.UnOV.Totl, test 182. A tag with the right letters but an
                    // underscore anywhere still fails, since every test text has already had its
                    // underscores replaced.
                    value = this.MaAM_DyPv_UnOV_Totl.HasValue ? this.MaAM_DyPv_UnOV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_UnOV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_UnOV_Rsdu.HasValue ? this.MaAM_DyPv_UnOV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_UnOV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_UnOV_FpAc.HasValue ? this.MaAM_DyPv_UnOV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_OilV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_OilV_Totl.HasValue ? this.MaAM_DyPv_OilV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_OilV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_OilV_Rsdu.HasValue ? this.MaAM_DyPv_OilV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_OilV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_OilV_FpAc.HasValue ? this.MaAM_DyPv_OilV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NglV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NglV_Totl.HasValue ? this.MaAM_DyPv_NglV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NglV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NglV_Rsdu.HasValue ? this.MaAM_DyPv_NglV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_NglV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_NglV_FpAc.HasValue ? this.MaAM_DyPv_NglV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_FGsV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.DyPv.FGsV.Totl, test 191, fifteen tests after
                    // MaAM.DyPv.FGsM.Totl at test 176.
                    value = this.MaAM_DyPv_FGsV_Totl.HasValue ? this.MaAM_DyPv_FGsV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_FGsV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_FGsV_Rsdu.HasValue ? this.MaAM_DyPv_FGsV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_FGsV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_FGsV_FpAc.HasValue ? this.MaAM_DyPv_FGsV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_MWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_MWtV_Totl.HasValue ? this.MaAM_DyPv_MWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_MWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_MWtV_Rsdu.HasValue ? this.MaAM_DyPv_MWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_MWtV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_MWtV_FpAc.HasValue ? this.MaAM_DyPv_MWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_SWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_SWtV_Totl.HasValue ? this.MaAM_DyPv_SWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_SWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_DyPv_SWtV_Rsdu.HasValue ? this.MaAM_DyPv_SWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_DyPv_SWtV_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.DyPv.SWtV.FpAc, test 199, which ends the DyPv group. Two MaAM
                    // groups remain.
                    value = this.MaAM_DyPv_SWtV_FpAc.HasValue ? this.MaAM_DyPv_SWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_EmMs_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoCu.EmMs.Totl, test 200, the first MoCu tag and the 196th MaAM
                    // tag.
                    value = this.MaAM_MoCu_EmMs_Totl.HasValue ? this.MaAM_MoCu_EmMs_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_EmMs_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_EmMs_Rsdu.HasValue ? this.MaAM_MoCu_EmMs_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_EmMs_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_EmMs_FpAc.HasValue ? this.MaAM_MoCu_EmMs_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_EmGr_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_EmGr_Totl.HasValue ? this.MaAM_MoCu_EmGr_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_EmGr_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_EmGr_Rsdu.HasValue ? this.MaAM_MoCu_EmGr_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_EmGr_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_EmGr_FpAc.HasValue ? this.MaAM_MoCu_EmGr_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NHcM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NHcM_Totl.HasValue ? this.MaAM_MoCu_NHcM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NHcM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NHcM_Rsdu.HasValue ? this.MaAM_MoCu_NHcM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NHcM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NHcM_FpAc.HasValue ? this.MaAM_MoCu_NHcM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_OilM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoCu.OilM.Totl, test 209. The member's ToString receives no
                    // arguments, so the culture current on the calling thread decides any
                    // culture-dependent parts of the text.
                    value = this.MaAM_MoCu_OilM_Totl.HasValue ? this.MaAM_MoCu_OilM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_OilM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_OilM_Rsdu.HasValue ? this.MaAM_MoCu_OilM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_OilM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_OilM_FpAc.HasValue ? this.MaAM_MoCu_OilM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NglM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NglM_Totl.HasValue ? this.MaAM_MoCu_NglM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NglM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NglM_Rsdu.HasValue ? this.MaAM_MoCu_NglM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NglM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NglM_FpAc.HasValue ? this.MaAM_MoCu_NglM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_FGsM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_FGsM_Totl.HasValue ? this.MaAM_MoCu_FGsM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_FGsM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_FGsM_Rsdu.HasValue ? this.MaAM_MoCu_FGsM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_FGsM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_FGsM_FpAc.HasValue ? this.MaAM_MoCu_FGsM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_WtrM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_WtrM_Totl.HasValue ? this.MaAM_MoCu_WtrM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_WtrM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_WtrM_Rsdu.HasValue ? this.MaAM_MoCu_WtrM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_WtrM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_WtrM_FpAc.HasValue ? this.MaAM_MoCu_WtrM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_UnOV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoCu.UnOV.Totl, test 221, the first V part of the MoCu group.
                    value = this.MaAM_MoCu_UnOV_Totl.HasValue ? this.MaAM_MoCu_UnOV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_UnOV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_UnOV_Rsdu.HasValue ? this.MaAM_MoCu_UnOV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_UnOV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_UnOV_FpAc.HasValue ? this.MaAM_MoCu_UnOV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_OilV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_OilV_Totl.HasValue ? this.MaAM_MoCu_OilV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_OilV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_OilV_Rsdu.HasValue ? this.MaAM_MoCu_OilV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_OilV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_OilV_FpAc.HasValue ? this.MaAM_MoCu_OilV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NglV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NglV_Totl.HasValue ? this.MaAM_MoCu_NglV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NglV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NglV_Rsdu.HasValue ? this.MaAM_MoCu_NglV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_NglV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_NglV_FpAc.HasValue ? this.MaAM_MoCu_NglV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_FGsV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_FGsV_Totl.HasValue ? this.MaAM_MoCu_FGsV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_FGsV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_FGsV_Rsdu.HasValue ? this.MaAM_MoCu_FGsV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_FGsV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_FGsV_FpAc.HasValue ? this.MaAM_MoCu_FGsV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_MWtV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoCu.MWtV.Totl, test 233. Its Rsdu and FpAc siblings follow at
                    // tests 234 and 235.
                    value = this.MaAM_MoCu_MWtV_Totl.HasValue ? this.MaAM_MoCu_MWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_MWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_MWtV_Rsdu.HasValue ? this.MaAM_MoCu_MWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_MWtV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_MWtV_FpAc.HasValue ? this.MaAM_MoCu_MWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_SWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_SWtV_Totl.HasValue ? this.MaAM_MoCu_SWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_SWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoCu_SWtV_Rsdu.HasValue ? this.MaAM_MoCu_SWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoCu_SWtV_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.MoCu.SWtV.FpAc, test 238, which ends the MoCu group.
                    value = this.MaAM_MoCu_SWtV_FpAc.HasValue ? this.MaAM_MoCu_SWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_EmMs_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoPv.EmMs.Totl, test 239, the first tag of the last MaAM group.
                    value = this.MaAM_MoPv_EmMs_Totl.HasValue ? this.MaAM_MoPv_EmMs_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_EmMs_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_EmMs_Rsdu.HasValue ? this.MaAM_MoPv_EmMs_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_EmMs_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_EmMs_FpAc.HasValue ? this.MaAM_MoPv_EmMs_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_EmGr_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_EmGr_Totl.HasValue ? this.MaAM_MoPv_EmGr_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_EmGr_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_EmGr_Rsdu.HasValue ? this.MaAM_MoPv_EmGr_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_EmGr_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_EmGr_FpAc.HasValue ? this.MaAM_MoPv_EmGr_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NHcM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NHcM_Totl.HasValue ? this.MaAM_MoPv_NHcM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NHcM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NHcM_Rsdu.HasValue ? this.MaAM_MoPv_NHcM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NHcM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NHcM_FpAc.HasValue ? this.MaAM_MoPv_NHcM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_OilM_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoPv.OilM.Totl, test 248, which is 14 plus 6 times 39.
                    value = this.MaAM_MoPv_OilM_Totl.HasValue ? this.MaAM_MoPv_OilM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_OilM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_OilM_Rsdu.HasValue ? this.MaAM_MoPv_OilM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_OilM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_OilM_FpAc.HasValue ? this.MaAM_MoPv_OilM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NglM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NglM_Totl.HasValue ? this.MaAM_MoPv_NglM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NglM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NglM_Rsdu.HasValue ? this.MaAM_MoPv_NglM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NglM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NglM_FpAc.HasValue ? this.MaAM_MoPv_NglM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_FGsM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_FGsM_Totl.HasValue ? this.MaAM_MoPv_FGsM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_FGsM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_FGsM_Rsdu.HasValue ? this.MaAM_MoPv_FGsM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_FGsM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_FGsM_FpAc.HasValue ? this.MaAM_MoPv_FGsM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_WtrM_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_WtrM_Totl.HasValue ? this.MaAM_MoPv_WtrM_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_WtrM_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_WtrM_Rsdu.HasValue ? this.MaAM_MoPv_WtrM_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_WtrM_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_WtrM_FpAc.HasValue ? this.MaAM_MoPv_WtrM_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_UnOV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoPv.UnOV.Totl, test 260. A tag that reaches this test
                    // unmatched has already failed 259 comparisons.
                    value = this.MaAM_MoPv_UnOV_Totl.HasValue ? this.MaAM_MoPv_UnOV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_UnOV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_UnOV_Rsdu.HasValue ? this.MaAM_MoPv_UnOV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_UnOV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_UnOV_FpAc.HasValue ? this.MaAM_MoPv_UnOV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_OilV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_OilV_Totl.HasValue ? this.MaAM_MoPv_OilV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_OilV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_OilV_Rsdu.HasValue ? this.MaAM_MoPv_OilV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_OilV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_OilV_FpAc.HasValue ? this.MaAM_MoPv_OilV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NglV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NglV_Totl.HasValue ? this.MaAM_MoPv_NglV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NglV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NglV_Rsdu.HasValue ? this.MaAM_MoPv_NglV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_NglV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_NglV_FpAc.HasValue ? this.MaAM_MoPv_NglV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_FGsV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_FGsV_Totl.HasValue ? this.MaAM_MoPv_FGsV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_FGsV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_FGsV_Rsdu.HasValue ? this.MaAM_MoPv_FGsV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_FGsV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_FGsV_FpAc.HasValue ? this.MaAM_MoPv_FGsV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_MWtV_Totl".Replace("_", "."))
                {
                    // Matches MaAM.MoPv.MWtV.Totl, test 272, with Rsdu and FpAc at tests 273 and
                    // 274.
                    value = this.MaAM_MoPv_MWtV_Totl.HasValue ? this.MaAM_MoPv_MWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_MWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_MWtV_Rsdu.HasValue ? this.MaAM_MoPv_MWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_MWtV_FpAc".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_MWtV_FpAc.HasValue ? this.MaAM_MoPv_MWtV_FpAc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_SWtV_Totl".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_SWtV_Totl.HasValue ? this.MaAM_MoPv_SWtV_Totl.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_SWtV_Rsdu".Replace("_", "."))
                {
                    value = this.MaAM_MoPv_SWtV_Rsdu.HasValue ? this.MaAM_MoPv_SWtV_Rsdu.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MaAM_MoPv_SWtV_FpAc".Replace("_", "."))
                {
                    // Matches MaAM.MoPv.SWtV.FpAc, test 277 and the last MaAM tag. Seven second
                    // parts times 39 gives 273 MaAM tags, filling tests 5 through 277.
                    value = this.MaAM_MoPv_SWtV_FpAc.HasValue ? this.MaAM_MoPv_SWtV_FpAc.ToString() : string.Empty;
                    // Set to true here as in every branch. Tests 278 onward read members whose
                    // names have at most one underscore.
                    flag = true;
                }
                else if (tag == "CvMs".Replace("_", "."))
                {
                    // CvMs has no underscore, so Replace leaves the text unchanged and the tag is
                    // the name itself. This is test 278.
                    value = this.CvMs.HasValue ? this.CvMs.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CvGr".Replace("_", "."))
                {
                    // Matches CvGr, test 279. Like CvMs, the name has no underscore, so the exact
                    // text CvGr is required.
                    value = this.CvGr.HasValue ? this.CvGr.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_NHcM".Replace("_", "."))
                {
                    // Frat_NHcM becomes Frat.NHcM at test 280. The Frat tags cover only eleven
                    // third parts, NHcM through SWtV. Frat.EmMs and Frat.EmGr therefore match
                    // nothing and return false.
                    value = this.Frat_NHcM.HasValue ? this.Frat_NHcM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_OilM".Replace("_", "."))
                {
                    // Matches Frat.OilM, test 281. A single underscore becomes a single dot, so
                    // the tag has two parts.
                    value = this.Frat_OilM.HasValue ? this.Frat_OilM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_NglM".Replace("_", "."))
                {
                    value = this.Frat_NglM.HasValue ? this.Frat_NglM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_FGsM".Replace("_", "."))
                {
                    value = this.Frat_FGsM.HasValue ? this.Frat_FGsM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_WtrM".Replace("_", "."))
                {
                    value = this.Frat_WtrM.HasValue ? this.Frat_WtrM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_UnOV".Replace("_", "."))
                {
                    // Matches Frat.UnOV, test 285, the first of the six Frat tags ending in V.
                    value = this.Frat_UnOV.HasValue ? this.Frat_UnOV.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_OilV".Replace("_", "."))
                {
                    value = this.Frat_OilV.HasValue ? this.Frat_OilV.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_NglV".Replace("_", "."))
                {
                    value = this.Frat_NglV.HasValue ? this.Frat_NglV.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_FGsV".Replace("_", "."))
                {
                    value = this.Frat_FGsV.HasValue ? this.Frat_FGsV.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_MWtV".Replace("_", "."))
                {
                    value = this.Frat_MWtV.HasValue ? this.Frat_MWtV.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "Frat_SWtV".Replace("_", "."))
                {
                    // Matches Frat.SWtV, test 290, the last Frat tag. Tests 291 to 323 use
                    // four-letter names without underscores, each compared exactly as written.
                    value = this.Frat_SWtV.HasValue ? this.Frat_SWtV.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DimT".Replace("_", "."))
                {
                    // Matches DimT, test 291. With no underscore in the name, the Replace call
                    // returns the same text, and only the exact spelling DimT matches.
                    value = this.DimT.HasValue ? this.DimT.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DimP".Replace("_", "."))
                {
                    value = this.DimP.HasValue ? this.DimP.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "IpSC".Replace("_", "."))
                {
                    // Matches IpSC, test 293. The letter case must match exactly, so IPSC or ipsc
                    // falls through to false.
                    value = this.IpSC.HasValue ? this.IpSC.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "InEr".Replace("_", "."))
                {
                    value = this.InEr.HasValue ? this.InEr.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "AlmI".Replace("_", "."))
                {
                    // Matches AlmI, test 295, which differs from the AlmL test only in its last
                    // letter.
                    value = this.AlmI.HasValue ? this.AlmI.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "AlmL".Replace("_", "."))
                {
                    value = this.AlmL.HasValue ? this.AlmL.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DnNS".Replace("_", "."))
                {
                    // Matches DnNS, test 297, the first of several tags beginning with Dn: DnNS,
                    // DnOS, DnOM, DnSS, DnWS and DnWM, each a separate member.
                    value = this.DnNS.HasValue ? this.DnNS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DnOS".Replace("_", "."))
                {
                    value = this.DnOS.HasValue ? this.DnOS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DnOM".Replace("_", "."))
                {
                    value = this.DnOM.HasValue ? this.DnOM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "SfGS".Replace("_", "."))
                {
                    // Matches SfGS, test 300. When its member has no value, the caller still gets
                    // true with an empty string.
                    value = this.SfGS.HasValue ? this.SfGS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "SfNS".Replace("_", "."))
                {
                    value = this.SfNS.HasValue ? this.SfNS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "SfOc".Replace("_", "."))
                {
                    value = this.SfOc.HasValue ? this.SfOc.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "RgoS".Replace("_", "."))
                {
                    // Matches RgoS, test 303. Like the other short tags, it has no dot, so a
                    // dotted spelling such as Rgo.S matches nothing.
                    value = this.RgoS.HasValue ? this.RgoS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MwGs".Replace("_", "."))
                {
                    value = this.MwGs.HasValue ? this.MwGs.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CtOM".Replace("_", "."))
                {
                    value = this.CtOM.HasValue ? this.CtOM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CtWM".Replace("_", "."))
                {
                    value = this.CtWM.HasValue ? this.CtWM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CpWM".Replace("_", "."))
                {
                    value = this.CpWM.HasValue ? this.CpWM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DnSS".Replace("_", "."))
                {
                    value = this.DnSS.HasValue ? this.DnSS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CfDO".Replace("_", "."))
                {
                    // Matches CfDO, test 309. The tag must have capital D and O; the comparison
                    // does not fold case.
                    value = this.CfDO.HasValue ? this.CfDO.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CDOS".Replace("_", "."))
                {
                    // Matches CDOS, test 310. CDOS, CDNS and CDOM share their first two letters
                    // and read three distinct members.
                    value = this.CDOS.HasValue ? this.CDOS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CDNS".Replace("_", "."))
                {
                    value = this.CDNS.HasValue ? this.CDNS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "CDOM".Replace("_", "."))
                {
                    value = this.CDOM.HasValue ? this.CDOM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DnWS".Replace("_", "."))
                {
                    value = this.DnWS.HasValue ? this.DnWS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "DnWM".Replace("_", "."))
                {
                    value = this.DnWM.HasValue ? this.DnWM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "MdGS".Replace("_", "."))
                {
                    value = this.MdGS.HasValue ? this.MdGS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "XWvM".Replace("_", "."))
                {
                    // Matches XWvM, test 316, which differs from XWmM at test 317 only in the
                    // lower-case third letter.
                    value = this.XWvM.HasValue ? this.XWvM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "XWmM".Replace("_", "."))
                {
                    value = this.XWmM.HasValue ? this.XWmM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "GsEr".Replace("_", "."))
                {
                    // Matches GsEr, test 318. A throw while reading it is logged as
                    // OBRITO.MasR.GetValue(GsEr).
                    value = this.GsEr.HasValue ? this.GsEr.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "FrGs".Replace("_", "."))
                {
                    value = this.FrGs.HasValue ? this.FrGs.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "IGaM".Replace("_", "."))
                {
                    // Matches IGaM, test 320. IGaM and IGaS, like RaGM and RaGS, differ only in
                    // their last letter.
                    value = this.IGaM.HasValue ? this.IGaM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "RaGM".Replace("_", "."))
                {
                    value = this.RaGM.HasValue ? this.RaGM.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "IGaS".Replace("_", "."))
                {
                    value = this.IGaS.HasValue ? this.IGaS.ToString() : string.Empty;
                    flag = true;
                }
                else if (tag == "RaGS".Replace("_", "."))
                {
                    // Matches RaGS, the 323rd and final test. A tag that fails here leaves the
                    // chain with flag still false and value still empty, including a null tag,
                    // since == with null compares as false.
                    value = this.RaGS.HasValue ? this.RaGS.ToString() : string.Empty;
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                // The tag is placed inside the method name written to the log, so an entry shows
                // which reading failed, for example "OBRITO.MasR.GetValue(MaAM.HrCu.OilM.Totl)".
                // An unknown or null tag does not get here, because comparing with == returns
                // false on null without throwing. Only a failure while producing a matched
                // reading's text lands in this block.
                string methodName = "OBRITO.MasR.GetValue(" + tag + ")";
                // AddExceptionLog receives the exception and the composed name. Nothing is
                // rethrown, so callers see only the false return. If the logging call itself
                // throws, that exception leaves GetValue, because it sits outside any try.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, methodName);
                // Every branch sets true only after its value is assigned, so flag is usually
                // already false when control arrives here. This assignment makes false the result
                // of the catch path regardless of where the throw occurred.
                flag = false;

            }
            // This is the single exit for all paths. It returns true for a recognised tag, whose
            // value may still be empty. It returns false for an unrecognised or null tag and for a
            // logged failure, and value is the empty string in both false cases.
            return flag;
        }
    }
}
