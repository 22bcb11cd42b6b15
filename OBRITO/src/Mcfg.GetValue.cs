/*
 * Maps a text tag to one member of the configuration object and returns that member as text, for
 * callers that fetch configuration values by name. A single method compares the tag against a long
 * chain of fixed literals, and the first literal that is equal picks the member, formats it and
 * returns true at once. Date tags format McfgDateTime with fixed patterns, and some tags call
 * SmAlXX or CmAlXX or index the CcMf array. CcAl is written as hex, and the rest call ToString or
 * pass a string through. A tag that matches nothing reaches the end and returns false, and any
 * exception is logged and also reported as false.
 */
using System;

namespace OBRITO
{
    /// <summary>
    /// The McfgRam structure which formatted to the display.
    /// </summary>
    public partial class Mcfg
    {
        /// <summary>
        /// Gets a component of the configuration formatted as text.
        /// </summary>
        /// <param name="tag">The component to fetch.</param>
        /// <param name="value">The value fetched.</param>
        /// <returns>true if success, false otherwise.</returns>
        public bool GetValue(string tag, out string value)
        {
            // This stays false for the whole method. Every successful lookup returns true from
            // inside its own branch, so the final return of this variable runs only when no
            // literal matched or the catch ran.
            bool bRetval = false;
            // An out parameter must be assigned before any path can leave the method. Both the
            // catch and the no-match path rely on this default, so a false result always comes
            // with an empty string.
            value = String.Empty;

            // Everything that can throw sits inside this block: member reads, ToString calls, the
            // SmAlXX and CmAlXX calls and the CcMf indexing. A failure therefore becomes a logged
            // false result and does not escape to the caller.
            try
            {
                #region McfgDateTime
                // Tags are compared with the string equality operator, which is ordinal and
                // case-sensitive. "datetime", or "DateTime" with a trailing space, matches
                // nothing. A null tag is unequal to every literal, raises no exception and ends as
                // false with an empty value. Branches are tested in source order and the first
                // equal literal wins, so a tag near the end of the chain costs a comparison
                // against every earlier literal before it is found.
                if (tag == "DateTime")
                {
                    // for backward compatibility
                    DateTime dt = this.McfgDateTime;
                    // The pattern gives fixed-width fields. yyyy pads the year to four digits, and
                    // MM, dd, HH, mm and ss pad to two. HH is the 24-hour clock, so an hour of 7
                    // in the evening is written 19 and a minute of 5 is written 05. In a custom
                    // format the colon is the time separator of the current culture, while the
                    // hyphens and the space are copied as they stand.
                    value = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    // No null test is made because the local dt is a DateTime and always holds a
                    // value. A default DateTime is formatted like any other, so this branch yields
                    // text whenever the read and the formatting succeed.
                    return true;
                }

                // This tag is matched by its literal name, including the hyphen. It shares nothing
                // with the "DateTime" branch except the member it reads, so the two texts can
                // differ only in their separators and the trailing letter.
                if (tag == "ISO-8601")
                {
                    // Each date branch reads McfgDateTime into its own local. The four branches
                    // are independent, and any one of them can be moved or removed without
                    // affecting the others.
                    DateTime dt = this.McfgDateTime;
                    // Neither T nor Z is a custom format specifier, so both are copied into the
                    // text as literal characters. The Z is appended whatever Kind the value has,
                    // and no conversion to UTC happens here. An hour of 14 and a minute of 30
                    // therefore appear as T14:30 followed by the seconds and a literal Z. The text
                    // has no fractional seconds and no numeric offset.
                    value = dt.ToString("yyyy-MM-ddTHH:mm:ssZ");
                    return true;
                }

                if (tag == "Date")
                {
                    DateTime dt = this.McfgDateTime;
                    // The result is the date part only, with the same zero-padding as the combined
                    // tag. The two hyphens are literal, so the text is always ten characters: a
                    // DateTime year fits in four digits and yyyy zero-pads it.
                    value = dt.ToString("yyyy-MM-dd");
                    return true;
                }

                if (tag == "Time")
                {
                    DateTime dt = this.McfgDateTime;
                    // The result is the time of day only. The fractional part of the second is
                    // dropped, not rounded, because the pattern has no fraction specifier, so 59.9
                    // seconds shows as 59.
                    value = dt.ToString("HH:mm:ss");
                    return true;
                }


                // From here on most branches share one rule. A member that compares equal to null
                // gives an empty string, but the method still returns true. A caller can therefore
                // tell three outcomes apart: true with text; true with empty text, for a
                // recognised tag whose member holds null; and false, for an unrecognised tag or a
                // caught exception.
                if (tag == "Mtr1")
                {
                    // Adding the this qualifier here and in the Mstt branches does not change
                    // which member is read. Later branches leave it out and still read members of
                    // the same instance.
                    value = this.Mtr1 != null ? this.Mtr1.ToString() : String.Empty;
                    return true;
                }


                // The parent tag and each dotted sub-tag read separate members. The text for
                // "Mstt" is whatever that member's own ToString produces; it is not built here
                // from Mstt_Menb and its siblings.
                if (tag == "Mstt")
                {
                    value = this.Mstt != null ? this.Mstt.ToString() : String.Empty;
                    return true;
                }

                // A dot in the tag maps to an underscore in the member name, so "Mstt.Menb" reads
                // Mstt_Menb. Each mapping is written out by hand, so a new member can be fetched
                // by name only once a branch for it is added to this chain.
                if (tag == "Mstt.Menb")
                {
                    value = this.Mstt_Menb != null ? this.Mstt_Menb.ToString() : String.Empty;
                    return true;
                }

                if (tag == "Mstt.Offl")
                {
                    value = this.Mstt_Offl != null ? this.Mstt_Offl.ToString() : String.Empty;
                    return true;
                }

                if (tag == "Mstt.MsCf")
                {
                    value = this.Mstt_MsCf != null ? this.Mstt_MsCf.ToString() : String.Empty;
                    return true;
                }

                if (tag == "Mstt.Pwup")
                {
                    value = this.Mstt_Pwup != null ? this.Mstt_Pwup.ToString() : String.Empty;
                    return true;
                }

                if (tag == "Mstt.Cold")
                {
                    value = this.Mstt_Cold != null ? this.Mstt_Cold.ToString() : String.Empty;
                    return true;
                }

                // AcS0 and the MSgl group are read without the this qualifier. The plain names
                // resolve to members of the same instance as the branches above.
                if (tag == "AcS0")
                {
                    value = AcS0 != null ? AcS0.ToString() : String.Empty;
                    return true;
                }

                if (tag == "MSgl")
                {
                    value = MSgl != null ? MSgl.ToString() : String.Empty;
                    return true;
                }

                // A bracketed index in a tag maps to a digit suffix on the member, so
                // "MSgl.RsAc[0]" reads MSgl_RsAc0. Only the single-digit spellings [0] through [3]
                // are listed. "MSgl.RsAc[00]" and "MSgl.RsAc[4]" match no branch and yield false.
                if (tag == "MSgl.RsAc[0]")
                {
                    value = MSgl_RsAc0 != null ? MSgl_RsAc0.ToString() : String.Empty;
                    return true;
                }

                if (tag == "MSgl.RsAc[1]")
                {
                    value = MSgl_RsAc1 != null ? MSgl_RsAc1.ToString() : String.Empty;
                    return true;
                }

                if (tag == "MSgl.RsAc[2]")
                {
                    value = MSgl_RsAc2 != null ? MSgl_RsAc2.ToString() : String.Empty;
                    return true;
                }

                // The highest listed index is [3], so this group has four indexed entries in all,
                // each a separate member with its own null test.
                if (tag == "MSgl.RsAc[3]")
                {
                    value = MSgl_RsAc3 != null ? MSgl_RsAc3.ToString() : String.Empty;
                    return true;
                }

                // "MSgl.RkDy" and "MSgl.RkHr" read MSgl_RkDy and MSgl_RkHr. Sub-tags with the same
                // names under CkAM further down read different members, so the prefix before the
                // dot is what chooses the member.
                if (tag == "MSgl.RkDy")
                {
                    value = MSgl_RkDy != null ? MSgl_RkDy.ToString() : String.Empty;
                    return true;
                }

                if (tag == "MSgl.RkHr")
                {
                    value = MSgl_RkHr != null ? MSgl_RkHr.ToString() : String.Empty;
                    return true;
                }

                // MaRa and MaAl are separate sub-tags of MSgl, and each reads its own member.
                // Requesting "MSgl" alone returns the parent member's text and not a combination
                // of these.
                if (tag == "MSgl.MaRa")
                {
                    value = MSgl_MaRa != null ? MSgl_MaRa.ToString() : String.Empty;
                    return true;
                }

                if (tag == "MSgl.MaAl")
                {
                    value = MSgl_MaAl != null ? MSgl_MaAl.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region Flow Calibration Master Register
                // ClbA has a bare tag and seven dotted sub-tags: DifP, Frat, Pfrq, Temp, Pres,
                // DnsF and Wtrc. The same seven suffixes reappear under ClbM, LgAl and IscM below,
                // and each occurrence there is a separate member with its own branch.
                if (tag == "ClbA")
                {
                    value = ClbA != null ? ClbA.ToString() : String.Empty;
                    return true;
                }
                // "ClbA.DifP" reads ClbA_DifP, following the dot-to-underscore rule. The bare
                // "ClbA" tag above reads the ClbA member itself, and neither read depends on the
                // other.
                if (tag == "ClbA.DifP")
                {
                    value = ClbA_DifP != null ? ClbA_DifP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbA.Frat")
                {
                    value = ClbA_Frat != null ? ClbA_Frat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbA.Pfrq")
                {
                    value = ClbA_Pfrq != null ? ClbA_Pfrq.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbA.Temp")
                {
                    value = ClbA_Temp != null ? ClbA_Temp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbA.Pres")
                {
                    value = ClbA_Pres != null ? ClbA_Pres.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbA.DnsF")
                {
                    value = ClbA_DnsF != null ? ClbA_DnsF.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbA.Wtrc")
                {
                    value = ClbA_Wtrc != null ? ClbA_Wtrc.ToString() : String.Empty;
                    return true;
                }

                // ClbM repeats the ClbA suffixes one for one. Nothing in this method ties the two
                // blocks together, so a sub-tag added to one block is not recognised in the other
                // until its own branch is written.
                if (tag == "ClbM")
                {
                    value = ClbM != null ? ClbM.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbM.DifP")
                {
                    value = ClbM_DifP != null ? ClbM_DifP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbM.Frat")
                {
                    value = ClbM_Frat != null ? ClbM_Frat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbM.Pfrq")
                {
                    value = ClbM_Pfrq != null ? ClbM_Pfrq.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbM.Temp")
                {
                    value = ClbM_Temp != null ? ClbM_Temp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbM.Pres")
                {
                    value = ClbM_Pres != null ? ClbM_Pres.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbM.DnsF")
                {
                    value = ClbM_DnsF != null ? ClbM_DnsF.ToString() : String.Empty;
                    return true;
                }
                if (tag == "ClbM.Wtrc")
                {
                    value = ClbM_Wtrc != null ? ClbM_Wtrc.ToString() : String.Empty;
                    return true;
                }

                // RkSl has no bare tag of its own in this chain. "RkSl" alone matches nothing and
                // returns false, while "RkSl.Dy" and "RkSl.Hr" read RkSl_Dy and RkSl_Hr.
                if (tag == "RkSl.Dy")
                {
                    value = RkSl_Dy != null ? RkSl_Dy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RkSl.Hr")
                {
                    value = RkSl_Hr != null ? RkSl_Hr.ToString() : String.Empty;
                    return true;
                }
                // CkAM has a bare tag and seven sub-tags. "CkAM.Mcfg" reads the member CkAM_Mcfg;
                // it does not read this object itself or its McfgDateTime.
                if (tag == "CkAM")
                {
                    value = CkAM != null ? CkAM.ToString() : String.Empty;
                    return true;
                }
                if (tag == "CkAM.Mcfg")
                {
                    value = CkAM_Mcfg != null ? CkAM_Mcfg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "CkAM.Macm")
                {
                    value = CkAM_Macm != null ? CkAM_Macm.ToString() : String.Empty;
                    return true;
                }
                if (tag == "CkAM.VSmr")
                {
                    value = CkAM_VSmr != null ? CkAM_VSmr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "CkAM.Mrac")
                {
                    value = CkAM_Mrac != null ? CkAM_Mrac.ToString() : String.Empty;
                    return true;
                }
                if (tag == "CkAM.MrkS")
                {
                    value = CkAM_MrkS != null ? CkAM_MrkS.ToString() : String.Empty;
                    return true;
                }
                // "CkAM.RkDy" and "CkAM.RkHr" read CkAM_RkDy and CkAM_RkHr. They are independent
                // of the MSgl_ and RkSl_ members with similar suffixes read elsewhere in the
                // chain.
                if (tag == "CkAM.RkDy")
                {
                    value = CkAM_RkDy != null ? CkAM_RkDy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "CkAM.RkHr")
                {
                    value = CkAM_RkHr != null ? CkAM_RkHr.ToString() : String.Empty;
                    return true;
                }

                // MaRT has a bare tag and six sub-tags, which come as Cu and Pv pairs for Hr, Dy
                // and Mo. Each of the six reads its own member.
                if (tag == "MaRT")
                {
                    value = MaRT != null ? MaRT.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MaRT.HrCu")
                {
                    value = MaRT_HrCu != null ? MaRT_HrCu.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MaRT.HrPv")
                {
                    value = MaRT_HrPv != null ? MaRT_HrPv.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MaRT.DyCu")
                {
                    value = MaRT_DyCu != null ? MaRT_DyCu.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MaRT.DyPv")
                {
                    value = MaRT_DyPv != null ? MaRT_DyPv.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MaRT.MoCu")
                {
                    value = MaRT_MoCu != null ? MaRT_MoCu.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MaRT.MoPv")
                {
                    value = MaRT_MoPv != null ? MaRT_MoPv.ToString() : String.Empty;
                    return true;
                }

                // Malm has the longest flat list of sub-tags. Several stems carry Fl, Rg and Th
                // suffixes, as in DpFl, DpRg and DpTh, and each of these is a distinct member.
                // Matching is exact, so "Malm.Dp" alone returns false.
                if (tag == "Malm")
                {
                    value = Malm != null ? Malm.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.DpFl")
                {
                    value = Malm_DpFl != null ? Malm_DpFl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.FrFl")
                {
                    value = Malm_FrFl != null ? Malm_FrFl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.DpRg")
                {
                    value = Malm_DpRg != null ? Malm_DpRg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.FrRg")
                {
                    value = Malm_FrRg != null ? Malm_FrRg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.DpTh")
                {
                    value = Malm_DpTh != null ? Malm_DpTh.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.FrTh")
                {
                    value = Malm_FrTh != null ? Malm_FrTh.ToString() : String.Empty;
                    return true;
                }
                // TpFl, TpRg and TpTh follow the same three-suffix pattern as the Dp and Fr
                // sub-tags above. The Ps, Dn and Ws stems below repeat it again, each with its own
                // members.
                if (tag == "Malm.TpFl")
                {
                    value = Malm_TpFl != null ? Malm_TpFl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.TpRg")
                {
                    value = Malm_TpRg != null ? Malm_TpRg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.TpTh")
                {
                    value = Malm_TpTh != null ? Malm_TpTh.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.PsFl")
                {
                    value = Malm_PsFl != null ? Malm_PsFl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.PsRg")
                {
                    value = Malm_PsRg != null ? Malm_PsRg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.PsTh")
                {
                    value = Malm_PsTh != null ? Malm_PsTh.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.DnFl")
                {
                    value = Malm_DnFl != null ? Malm_DnFl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.DnRg")
                {
                    value = Malm_DnRg != null ? Malm_DnRg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.DnTh")
                {
                    value = Malm_DnTh != null ? Malm_DnTh.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.WsFl")
                {
                    value = Malm_WsFl != null ? Malm_WsFl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.WsRg")
                {
                    value = Malm_WsRg != null ? Malm_WsRg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.WsTh")
                {
                    value = Malm_WsTh != null ? Malm_WsTh.ToString() : String.Empty;
                    return true;
                }
                // PlFl has no Rg or Th partner in this chain. "Malm.PlRg" and "Malm.PlTh" are not
                // listed and return false.
                if (tag == "Malm.PlFl")
                {
                    value = Malm_PlFl != null ? Malm_PlFl.ToString() : String.Empty;
                    return true;
                }
                // Malm.DnsC, Malm.TmpC, Malm.Vprs and Malm.PrsC share suffixes with MopA tags
                // further down. The Malm prefix chooses Malm_ members, so neither set reads the
                // other's values.
                if (tag == "Malm.DnsC")
                {
                    value = Malm_DnsC != null ? Malm_DnsC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.TmpC")
                {
                    value = Malm_TmpC != null ? Malm_TmpC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.Vprs")
                {
                    value = Malm_Vprs != null ? Malm_Vprs.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.PrsC")
                {
                    value = Malm_PrsC != null ? Malm_PrsC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.Wtmp")
                {
                    value = Malm_Wtmp != null ? Malm_Wtmp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.WtHi")    // A8.5.x
                {
                    value = Malm_WtHi != null ? Malm_WtHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.Saln")
                {
                    value = Malm_Saln != null ? Malm_Saln.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.Zclc")    // A8.5.x
                {
                    value = Malm_Zclc != null ? Malm_Zclc.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.Aovf")
                {
                    value = Malm_Aovf != null ? Malm_Aovf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.StcP")
                {
                    value = Malm_StcP != null ? Malm_StcP.ToString() : String.Empty;
                    return true;
                }
                // AzCz and OrCz are the last Malm sub-tags. A tag such as "Malm.Xyz" that matches
                // none of them carries on through the rest of the chain and ends as false.
                if (tag == "Malm.AzCz")
                {
                    value = Malm_AzCz != null ? Malm_AzCz.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Malm.OrCz")
                {
                    value = Malm_OrCz != null ? Malm_OrCz.ToString() : String.Empty;
                    return true;
                }

                // Each LgAl quantity (DifP, Frat, Pfrq, Temp, Pres, DnsF and Wtrc) has a bare tag
                // plus nine sub-tags: BpTf, BpLo, BpHi, Fmat, Smpl, RgLo, RgHi, ThLo and ThHi.
                // Tags here have up to three dotted parts, and the member name replaces each dot
                // with an underscore, so "LgAl.DifP.BpTf" reads LgAl_DifP_BpTf. There is no bare
                // "LgAl" tag.
                if (tag == "LgAl.DifP")
                {
                    value = LgAl_DifP != null ? LgAl_DifP.ToString() : String.Empty;
                    return true;
                }
                // The bare quantity tag above and these sub-tags are independent reads. The
                // branches only read members and assign value, so the order in which a caller
                // fetches tags does not change any result.
                if (tag == "LgAl.DifP.BpTf")
                {
                    value = LgAl_DifP_BpTf != null ? LgAl_DifP_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DifP.BpLo")
                {
                    value = LgAl_DifP_BpLo != null ? LgAl_DifP_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DifP.BpHi")
                {
                    value = LgAl_DifP_BpHi != null ? LgAl_DifP_BpHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DifP.Fmat")
                {
                    value = LgAl_DifP_Fmat != null ? LgAl_DifP_Fmat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DifP.Smpl")
                {
                    value = LgAl_DifP_Smpl != null ? LgAl_DifP_Smpl.ToString() : String.Empty;
                    return true;
                }
                // RgLo and RgHi read their own members, and ThLo and ThHi below read two others.
                // The method does not compare a Lo value with its Hi partner or check them against
                // each other in any way.
                if (tag == "LgAl.DifP.RgLo")
                {
                    value = LgAl_DifP_RgLo != null ? LgAl_DifP_RgLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DifP.RgHi")
                {
                    value = LgAl_DifP_RgHi != null ? LgAl_DifP_RgHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DifP.ThLo")
                {
                    value = LgAl_DifP_ThLo != null ? LgAl_DifP_ThLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DifP.ThHi")
                {
                    value = LgAl_DifP_ThHi != null ? LgAl_DifP_ThHi.ToString() : String.Empty;
                    return true;
                }
                // Frat repeats the nine sub-tags used for DifP. The suffix spelling must match
                // exactly, including case, so "LgAl.Frat.thlo" is not recognised and returns
                // false.
                if (tag == "LgAl.Frat")
                {
                    value = LgAl_Frat != null ? LgAl_Frat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.BpTf")
                {
                    value = LgAl_Frat_BpTf != null ? LgAl_Frat_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.BpLo")
                {
                    value = LgAl_Frat_BpLo != null ? LgAl_Frat_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.BpHi")
                {
                    value = LgAl_Frat_BpHi != null ? LgAl_Frat_BpHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.Fmat")
                {
                    value = LgAl_Frat_Fmat != null ? LgAl_Frat_Fmat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.Smpl")
                {
                    value = LgAl_Frat_Smpl != null ? LgAl_Frat_Smpl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.RgLo")
                {
                    value = LgAl_Frat_RgLo != null ? LgAl_Frat_RgLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.RgHi")
                {
                    value = LgAl_Frat_RgHi != null ? LgAl_Frat_RgHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.ThLo")
                {
                    value = LgAl_Frat_ThLo != null ? LgAl_Frat_ThLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Frat.ThHi")
                {
                    value = LgAl_Frat_ThHi != null ? LgAl_Frat_ThHi.ToString() : String.Empty;
                    return true;
                }
                // Pfrq follows the same layout, so "LgAl.Pfrq.Smpl" reads LgAl_Pfrq_Smpl. A
                // sub-tag string written for one quantity works for another only after its stem is
                // changed.
                if (tag == "LgAl.Pfrq")
                {
                    value = LgAl_Pfrq != null ? LgAl_Pfrq.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.BpTf")
                {
                    value = LgAl_Pfrq_BpTf != null ? LgAl_Pfrq_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.BpLo")
                {
                    value = LgAl_Pfrq_BpLo != null ? LgAl_Pfrq_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.BpHi")
                {
                    value = LgAl_Pfrq_BpHi != null ? LgAl_Pfrq_BpHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.Fmat")
                {
                    value = LgAl_Pfrq_Fmat != null ? LgAl_Pfrq_Fmat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.Smpl")
                {
                    value = LgAl_Pfrq_Smpl != null ? LgAl_Pfrq_Smpl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.RgLo")
                {
                    value = LgAl_Pfrq_RgLo != null ? LgAl_Pfrq_RgLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.RgHi")
                {
                    value = LgAl_Pfrq_RgHi != null ? LgAl_Pfrq_RgHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.ThLo")
                {
                    value = LgAl_Pfrq_ThLo != null ? LgAl_Pfrq_ThLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pfrq.ThHi")
                {
                    value = LgAl_Pfrq_ThHi != null ? LgAl_Pfrq_ThHi.ToString() : String.Empty;
                    return true;
                }
                // Temp follows the same layout. Its Fmat sub-tag reads LgAl_Temp_Fmat and is
                // formatted with ToString like any other member, so the stored value is not used
                // to format other values here.
                if (tag == "LgAl.Temp")
                {
                    value = LgAl_Temp != null ? LgAl_Temp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.BpTf")
                {
                    value = LgAl_Temp_BpTf != null ? LgAl_Temp_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.BpLo")
                {
                    value = LgAl_Temp_BpLo != null ? LgAl_Temp_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.BpHi")
                {
                    value = LgAl_Temp_BpHi != null ? LgAl_Temp_BpHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.Fmat")
                {
                    value = LgAl_Temp_Fmat != null ? LgAl_Temp_Fmat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.Smpl")
                {
                    value = LgAl_Temp_Smpl != null ? LgAl_Temp_Smpl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.RgLo")
                {
                    value = LgAl_Temp_RgLo != null ? LgAl_Temp_RgLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.RgHi")
                {
                    value = LgAl_Temp_RgHi != null ? LgAl_Temp_RgHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.ThLo")
                {
                    value = LgAl_Temp_ThLo != null ? LgAl_Temp_ThLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Temp.ThHi")
                {
                    value = LgAl_Temp_ThHi != null ? LgAl_Temp_ThHi.ToString() : String.Empty;
                    return true;
                }
                // Pres follows the same layout, with a bare tag and nine sub-tags, each read from
                // its own LgAl_Pres_ member.
                if (tag == "LgAl.Pres")
                {
                    value = LgAl_Pres != null ? LgAl_Pres.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.BpTf")
                {
                    value = LgAl_Pres_BpTf != null ? LgAl_Pres_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.BpLo")
                {
                    value = LgAl_Pres_BpLo != null ? LgAl_Pres_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.BpHi")
                {
                    value = LgAl_Pres_BpHi != null ? LgAl_Pres_BpHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.Fmat")
                {
                    value = LgAl_Pres_Fmat != null ? LgAl_Pres_Fmat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.Smpl")
                {
                    value = LgAl_Pres_Smpl != null ? LgAl_Pres_Smpl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.RgLo")
                {
                    value = LgAl_Pres_RgLo != null ? LgAl_Pres_RgLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.RgHi")
                {
                    value = LgAl_Pres_RgHi != null ? LgAl_Pres_RgHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.ThLo")
                {
                    value = LgAl_Pres_ThLo != null ? LgAl_Pres_ThLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Pres.ThHi")
                {
                    value = LgAl_Pres_ThHi != null ? LgAl_Pres_ThHi.ToString() : String.Empty;
                    return true;
                }
                // DnsF follows the same layout. Its members are separate from ClbA_DnsF, ClbM_DnsF
                // and the IscM_DnsF_ group, although the suffix is the same.
                if (tag == "LgAl.DnsF")
                {
                    value = LgAl_DnsF != null ? LgAl_DnsF.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.BpTf")
                {
                    value = LgAl_DnsF_BpTf != null ? LgAl_DnsF_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.BpLo")
                {
                    value = LgAl_DnsF_BpLo != null ? LgAl_DnsF_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.BpHi")
                {
                    value = LgAl_DnsF_BpHi != null ? LgAl_DnsF_BpHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.Fmat")
                {
                    value = LgAl_DnsF_Fmat != null ? LgAl_DnsF_Fmat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.Smpl")
                {
                    value = LgAl_DnsF_Smpl != null ? LgAl_DnsF_Smpl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.RgLo")
                {
                    value = LgAl_DnsF_RgLo != null ? LgAl_DnsF_RgLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.RgHi")
                {
                    value = LgAl_DnsF_RgHi != null ? LgAl_DnsF_RgHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.ThLo")
                {
                    value = LgAl_DnsF_ThLo != null ? LgAl_DnsF_ThLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.DnsF.ThHi")
                {
                    value = LgAl_DnsF_ThHi != null ? LgAl_DnsF_ThHi.ToString() : String.Empty;
                    return true;
                }
                // Wtrc follows the same full nine-sub-tag layout. It is the last quantity with the
                // complete set; PlsC below has fewer.
                if (tag == "LgAl.Wtrc")
                {
                    value = LgAl_Wtrc != null ? LgAl_Wtrc.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.BpTf")
                {
                    value = LgAl_Wtrc_BpTf != null ? LgAl_Wtrc_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.BpLo")
                {
                    value = LgAl_Wtrc_BpLo != null ? LgAl_Wtrc_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.BpHi")
                {
                    value = LgAl_Wtrc_BpHi != null ? LgAl_Wtrc_BpHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.Fmat")
                {
                    value = LgAl_Wtrc_Fmat != null ? LgAl_Wtrc_Fmat.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.Smpl")
                {
                    value = LgAl_Wtrc_Smpl != null ? LgAl_Wtrc_Smpl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.RgLo")
                {
                    value = LgAl_Wtrc_RgLo != null ? LgAl_Wtrc_RgLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.RgHi")
                {
                    value = LgAl_Wtrc_RgHi != null ? LgAl_Wtrc_RgHi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.ThLo")
                {
                    value = LgAl_Wtrc_ThLo != null ? LgAl_Wtrc_ThLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.Wtrc.ThHi")
                {
                    value = LgAl_Wtrc_ThHi != null ? LgAl_Wtrc_ThHi.ToString() : String.Empty;
                    return true;
                }

                // PlsC has only the bare tag and the three Bp sub-tags. Tags such as
                // "LgAl.PlsC.Fmat" or "LgAl.PlsC.ThLo" match no branch and return false, unlike
                // the same suffixes for the other quantities.
                if (tag == "LgAl.PlsC")
                {
                    value = LgAl_PlsC != null ? LgAl_PlsC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.PlsC.BpTf")
                {
                    value = LgAl_PlsC_BpTf != null ? LgAl_PlsC_BpTf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.PlsC.BpLo")
                {
                    value = LgAl_PlsC_BpLo != null ? LgAl_PlsC_BpLo.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LgAl.PlsC.BpHi")
                {
                    value = LgAl_PlsC_BpHi != null ? LgAl_PlsC_BpHi.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region Meter-Class
                // Mtag is assigned without ToString, so its type must convert implicitly to
                // string. The null test turns a null Mtag into an empty string, so a null member
                // does not come back as a null out value.
                if (tag == "Mtag")
                {
                    value = Mtag != null ? Mtag : String.Empty;
                    return true;
                }

                // "Mcls" by itself is not a listed tag. The Mcls members can be reached only
                // through the Mtyp group and PrdG. The Mtyp group has its own bare tag and six
                // sub-tags.
                if (tag == "Mcls.Mtyp")
                {
                    value = Mcls_Mtyp != null ? Mcls_Mtyp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mcls.Mtyp.Dvce")
                {
                    value = Mcls_Mtyp_Dvce != null ? Mcls_Mtyp_Dvce.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mcls.Mtyp.Msys")
                {
                    value = Mcls_Mtyp_Msys != null ? Mcls_Mtyp_Msys.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mcls.Mtyp.DnsU")
                {
                    value = Mcls_Mtyp_DnsU != null ? Mcls_Mtyp_DnsU.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mcls.Mtyp.PriI")
                {
                    value = Mcls_Mtyp_PriI != null ? Mcls_Mtyp_PriI.ToString() : String.Empty;
                    return true;
                }
                // Mgp1 and Mgrp are separate sub-tags with separate members. Both are matched in
                // full, so neither spelling matches the other even though they share a prefix.
                if (tag == "Mcls.Mtyp.Mgp1")
                {
                    value = Mcls_Mtyp_Mgp1 != null ? Mcls_Mtyp_Mgp1.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mcls.Mtyp.Mgrp")
                {
                    value = Mcls_Mtyp_Mgrp != null ? Mcls_Mtyp_Mgrp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mcls.PrdG")
                {
                    value = Mcls_PrdG != null ? Mcls_PrdG.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region Units-Config
                // UnCf has no bare tag. Each of its four groups (Pi, Ms, Eg and Vl) has a group
                // tag plus three sub-tags. Pi's sub-tags are Mq, Un and Pd, while Ms, Eg and Vl
                // use Ac, Fr and Pd, so "UnCf.Pi.Ac" returns false.
                if (tag == "UnCf.Pi")
                {
                    value = UnCf_Pi != null ? UnCf_Pi.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Pi.Mq")
                {
                    value = UnCf_Pi_Mq != null ? UnCf_Pi_Mq.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Pi.Un")
                {
                    value = UnCf_Pi_Un != null ? UnCf_Pi_Un.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Pi.Pd")
                {
                    value = UnCf_Pi_Pd != null ? UnCf_Pi_Pd.ToString() : String.Empty;
                    return true;
                }

                // Ms starts the groups whose sub-tags are Ac, Fr and Pd. "UnCf.Ms.Pd" reads
                // UnCf_Ms_Pd, a member separate from UnCf_Pi_Pd, though the two share the suffix.
                if (tag == "UnCf.Ms")
                {
                    value = UnCf_Ms != null ? UnCf_Ms.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Ms.Ac")
                {
                    value = UnCf_Ms_Ac != null ? UnCf_Ms_Ac.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Ms.Fr")
                {
                    value = UnCf_Ms_Fr != null ? UnCf_Ms_Fr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Ms.Pd")
                {
                    value = UnCf_Ms_Pd != null ? UnCf_Ms_Pd.ToString() : String.Empty;
                    return true;
                }

                if (tag == "UnCf.Eg")
                {
                    value = UnCf_Eg != null ? UnCf_Eg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Eg.Ac")
                {
                    value = UnCf_Eg_Ac != null ? UnCf_Eg_Ac.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Eg.Fr")
                {
                    value = UnCf_Eg_Fr != null ? UnCf_Eg_Fr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Eg.Pd")
                {
                    value = UnCf_Eg_Pd != null ? UnCf_Eg_Pd.ToString() : String.Empty;
                    return true;
                }

                // Vl is the last UnCf group. Arvr further down has Ms, Eg and Vl sub-tags too, but
                // those read Arvr_ members and not these.
                if (tag == "UnCf.Vl")
                {
                    value = UnCf_Vl != null ? UnCf_Vl.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Vl.Ac")
                {
                    value = UnCf_Vl_Ac != null ? UnCf_Vl_Ac.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Vl.Fr")
                {
                    value = UnCf_Vl_Fr != null ? UnCf_Vl_Fr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "UnCf.Vl.Pd")
                {
                    value = UnCf_Vl_Pd != null ? UnCf_Vl_Pd.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region EndOfPeriod-Day-Hr
                // Eopd can be reached only through its Dy and Hr sub-tags. A bare "Eopd" tag is
                // not listed and returns false.
                if (tag == "Eopd.Dy")
                {
                    value = Eopd_Dy != null ? Eopd_Dy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Eopd.Hr")
                {
                    value = Eopd_Hr != null ? Eopd_Hr.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region Tariff-Switch
                // These two tags use an underscore, not a dot, before the suffix, so the tag text
                // is the member name exactly. "Tspw.Dy" does not match and returns false.
                if (tag == "Tspw_Dy")
                {
                    value = Tspw_Dy != null ? Tspw_Dy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Tspw_Mo")
                {
                    value = Tspw_Mo != null ? Tspw_Mo.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region Sample period
                // SmpP is a single member with no sub-tags. "SmpP.X", for any suffix X, is not
                // listed and returns false.
                if (tag == "SmpP")
                {
                    value = SmpP != null ? SmpP.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region Meter-Operation-Parameter
                // MopA has a bare tag and a long list of dotted sub-tags, each with its own
                // member. The suffix after the dot usually equals the member suffix; the
                // exceptions are marked below.
                if (tag == "MopA")
                {
                    value = MopA != null ? MopA.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.DsSp")
                {
                    value = MopA_DsSp != null ? MopA_DsSp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.TapC")
                {
                    value = MopA_TapC != null ? MopA_TapC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.TapR")
                {
                    value = MopA_TapR != null ? MopA_TapR.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.PrsA")
                {
                    value = MopA_PrsA != null ? MopA_PrsA.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.Vcon")
                {
                    value = MopA_Vcon != null ? MopA_Vcon.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.IsoC")
                {
                    value = MopA_IsoC != null ? MopA_IsoC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.IgnD")
                {
                    value = MopA_IgnD != null ? MopA_IgnD.ToString() : String.Empty;
                    return true;
                }
                // "MopA.DnsC" reads MopA_DnsC. Its value is separate from Malm_DnsC read earlier,
                // even though the tags differ only in their prefix.
                if (tag == "MopA.DnsC")
                {
                    value = MopA_DnsC != null ? MopA_DnsC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.HydC")
                {
                    value = MopA_HydC != null ? MopA_HydC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.TmpC")
                {
                    value = MopA_TmpC != null ? MopA_TmpC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.PrsC")
                {
                    value = MopA_PrsC != null ? MopA_PrsC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.Vprs")
                {
                    value = MopA_Vprs != null ? MopA_Vprs.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.DnPs")
                {
                    value = MopA_DnPs != null ? MopA_DnPs.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.Hnet")
                {
                    value = MopA_Hnet != null ? MopA_Hnet.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.Swtr")
                {
                    value = MopA_Swtr != null ? MopA_Swtr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.AcEr")
                {
                    value = MopA_AcEr != null ? MopA_AcEr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.NdcV")
                {
                    value = MopA_NdcV != null ? MopA_NdcV.ToString() : String.Empty;
                    return true;
                }
                // Here the tag suffix and the member suffix differ: "MopA.LqcR" reads MopA_MaCr. A
                // caller must send the tag exactly as written in this literal, because "MopA.MaCr"
                // is not recognised.
                if (tag == "MopA.LqcR")
                {
                    value = MopA_MaCr != null ? MopA_MaCr.ToString() : String.Empty;
                    return true;
                }
                // In the same way, "MopA.RVal" reads MopA_MaRv, and "MopA.MaRv" returns false. The
                // uppercase V in the tag must be sent as written.
                if (tag == "MopA.RVal")
                {
                    value = MopA_MaRv != null ? MopA_MaRv.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopA.MasE")
                {
                    value = MopA_MasE != null ? MopA_MasE.ToString() : String.Empty;
                    return true;
                }
                // MopC has a bare tag and five sub-tags. "MopC.Menb" reads MopC_Menb, which is
                // separate from the Mstt_Menb member read for "Mstt.Menb" near the top.
                if (tag == "MopC")
                {
                    value = MopC != null ? MopC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopC.AzPI")    // A8.5.x
                {
                    value = MopC_AzPI != null ? MopC_AzPI.ToString() : String.Empty;
                    return true;
                }
                // "MopC.EoDy" and "MopC.EoHr" read their own members. They are not linked here to
                // the Eopd_Dy and Eopd_Hr members read earlier.
                if (tag == "MopC.EoDy")
                {
                    value = MopC_EoDy != null ? MopC_EoDy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopC.EoHr")
                {
                    value = MopC_EoHr != null ? MopC_EoHr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopC.Tlsp")
                {
                    value = MopC_Tlsp != null ? MopC_Tlsp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "MopC.Menb")
                {
                    value = MopC_Menb != null ? MopC_Menb.ToString() : String.Empty;
                    return true;
                }
                #endregion

                #region Instrument-Chain-Master-Configuration
                // Each IscM quantity (DifP, Frat, Pfrq, Temp, Pres, DnsF and Wtrc) has twelve
                // tags: XmtL, XmtH, RngL, RngH, ThrL, ThrH, Opts, four Opts sub-tags, and Calb.
                // There is no bare "IscM" or "IscM.DifP" tag, so both return false.
                if (tag == "IscM.DifP.XmtL")
                {
                    value = IscM_DifP_XmtL != null ? IscM_DifP_XmtL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.XmtH")
                {
                    value = IscM_DifP_XmtH != null ? IscM_DifP_XmtH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.RngL")
                {
                    value = IscM_DifP_RngL != null ? IscM_DifP_RngL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.RngH")
                {
                    value = IscM_DifP_RngH != null ? IscM_DifP_RngH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.ThrL")
                {
                    value = IscM_DifP_ThrL != null ? IscM_DifP_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.ThrH")
                {
                    value = IscM_DifP_ThrH != null ? IscM_DifP_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.Opts")
                {
                    value = IscM_DifP_Opts != null ? IscM_DifP_Opts.ToString() : String.Empty;
                    return true;
                }
                // ThrL and ThrH appear twice for each quantity, at different depths.
                // "IscM.DifP.ThrL" reads IscM_DifP_ThrL, while "IscM.DifP.Opts.ThrL" reads
                // IscM_DifP_Opts_ThrL, so the full path decides which member is returned.
                if (tag == "IscM.DifP.Opts.ThrL")
                {
                    value = IscM_DifP_Opts_ThrL != null ? IscM_DifP_Opts_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.Opts.ThrH")
                {
                    value = IscM_DifP_Opts_ThrH != null ? IscM_DifP_Opts_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.Opts.SmpD")
                {
                    value = IscM_DifP_Opts_SmpD != null ? IscM_DifP_Opts_SmpD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DifP.Opts.ClbP")
                {
                    value = IscM_DifP_Opts_ClbP != null ? IscM_DifP_Opts_ClbP.ToString() : String.Empty;
                    return true;
                }
                // Calb closes each quantity's group. It is a three-part tag, so "IscM.DifP.Calb"
                // reads IscM_DifP_Calb and not an Opts member.
                if (tag == "IscM.DifP.Calb")
                {
                    value = IscM_DifP_Calb != null ? IscM_DifP_Calb.ToString() : String.Empty;
                    return true;
                }

                // Frat repeats the twelve tags used for DifP, each mapped to its own IscM_Frat_
                // member.
                if (tag == "IscM.Frat.XmtL")
                {
                    value = IscM_Frat_XmtL != null ? IscM_Frat_XmtL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.XmtH")
                {
                    value = IscM_Frat_XmtH != null ? IscM_Frat_XmtH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.RngL")
                {
                    value = IscM_Frat_RngL != null ? IscM_Frat_RngL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.RngH")
                {
                    value = IscM_Frat_RngH != null ? IscM_Frat_RngH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.ThrL")
                {
                    value = IscM_Frat_ThrL != null ? IscM_Frat_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.ThrH")
                {
                    value = IscM_Frat_ThrH != null ? IscM_Frat_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.Opts")
                {
                    value = IscM_Frat_Opts != null ? IscM_Frat_Opts.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.Opts.ThrL")
                {
                    value = IscM_Frat_Opts_ThrL != null ? IscM_Frat_Opts_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.Opts.ThrH")
                {
                    value = IscM_Frat_Opts_ThrH != null ? IscM_Frat_Opts_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.Opts.SmpD")
                {
                    value = IscM_Frat_Opts_SmpD != null ? IscM_Frat_Opts_SmpD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.Opts.ClbP")
                {
                    value = IscM_Frat_Opts_ClbP != null ? IscM_Frat_Opts_ClbP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Frat.Calb")
                {
                    value = IscM_Frat_Calb != null ? IscM_Frat_Calb.ToString() : String.Empty;
                    return true;
                }

                // Pfrq repeats the same twelve tags. "IscM.Pfrq.Opts.SmpD" reads
                // IscM_Pfrq_Opts_SmpD, for example.
                if (tag == "IscM.Pfrq.XmtL")
                {
                    value = IscM_Pfrq_XmtL != null ? IscM_Pfrq_XmtL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.XmtH")
                {
                    value = IscM_Pfrq_XmtH != null ? IscM_Pfrq_XmtH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.RngL")
                {
                    value = IscM_Pfrq_RngL != null ? IscM_Pfrq_RngL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.RngH")
                {
                    value = IscM_Pfrq_RngH != null ? IscM_Pfrq_RngH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.ThrL")
                {
                    value = IscM_Pfrq_ThrL != null ? IscM_Pfrq_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.ThrH")
                {
                    value = IscM_Pfrq_ThrH != null ? IscM_Pfrq_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.Opts")
                {
                    value = IscM_Pfrq_Opts != null ? IscM_Pfrq_Opts.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.Opts.ThrL")
                {
                    value = IscM_Pfrq_Opts_ThrL != null ? IscM_Pfrq_Opts_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.Opts.ThrH")
                {
                    value = IscM_Pfrq_Opts_ThrH != null ? IscM_Pfrq_Opts_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.Opts.SmpD")
                {
                    value = IscM_Pfrq_Opts_SmpD != null ? IscM_Pfrq_Opts_SmpD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.Opts.ClbP")
                {
                    value = IscM_Pfrq_Opts_ClbP != null ? IscM_Pfrq_Opts_ClbP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pfrq.Calb")
                {
                    value = IscM_Pfrq_Calb != null ? IscM_Pfrq_Calb.ToString() : String.Empty;
                    return true;
                }

                // Temp repeats the same twelve tags with IscM_Temp_ members.
                if (tag == "IscM.Temp.XmtL")
                {
                    value = IscM_Temp_XmtL != null ? IscM_Temp_XmtL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.XmtH")
                {
                    value = IscM_Temp_XmtH != null ? IscM_Temp_XmtH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.RngL")
                {
                    value = IscM_Temp_RngL != null ? IscM_Temp_RngL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.RngH")
                {
                    value = IscM_Temp_RngH != null ? IscM_Temp_RngH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.ThrL")
                {
                    value = IscM_Temp_ThrL != null ? IscM_Temp_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.ThrH")
                {
                    value = IscM_Temp_ThrH != null ? IscM_Temp_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.Opts")
                {
                    value = IscM_Temp_Opts != null ? IscM_Temp_Opts.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.Opts.ThrL")
                {
                    value = IscM_Temp_Opts_ThrL != null ? IscM_Temp_Opts_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.Opts.ThrH")
                {
                    value = IscM_Temp_Opts_ThrH != null ? IscM_Temp_Opts_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.Opts.SmpD")
                {
                    value = IscM_Temp_Opts_SmpD != null ? IscM_Temp_Opts_SmpD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.Opts.ClbP")
                {
                    value = IscM_Temp_Opts_ClbP != null ? IscM_Temp_Opts_ClbP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Temp.Calb")
                {
                    value = IscM_Temp_Calb != null ? IscM_Temp_Calb.ToString() : String.Empty;
                    return true;
                }

                // Pres repeats the same twelve tags with IscM_Pres_ members.
                if (tag == "IscM.Pres.XmtL")
                {
                    value = IscM_Pres_XmtL != null ? IscM_Pres_XmtL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.XmtH")
                {
                    value = IscM_Pres_XmtH != null ? IscM_Pres_XmtH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.RngL")
                {
                    value = IscM_Pres_RngL != null ? IscM_Pres_RngL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.RngH")
                {
                    value = IscM_Pres_RngH != null ? IscM_Pres_RngH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.ThrL")
                {
                    value = IscM_Pres_ThrL != null ? IscM_Pres_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.ThrH")
                {
                    value = IscM_Pres_ThrH != null ? IscM_Pres_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.Opts")
                {
                    value = IscM_Pres_Opts != null ? IscM_Pres_Opts.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.Opts.ThrL")
                {
                    value = IscM_Pres_Opts_ThrL != null ? IscM_Pres_Opts_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.Opts.ThrH")
                {
                    value = IscM_Pres_Opts_ThrH != null ? IscM_Pres_Opts_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.Opts.SmpD")
                {
                    value = IscM_Pres_Opts_SmpD != null ? IscM_Pres_Opts_SmpD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.Opts.ClbP")
                {
                    value = IscM_Pres_Opts_ClbP != null ? IscM_Pres_Opts_ClbP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Pres.Calb")
                {
                    value = IscM_Pres_Calb != null ? IscM_Pres_Calb.ToString() : String.Empty;
                    return true;
                }

                // DnsF repeats the same twelve tags with IscM_DnsF_ members.
                if (tag == "IscM.DnsF.XmtL")
                {
                    value = IscM_DnsF_XmtL != null ? IscM_DnsF_XmtL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.XmtH")
                {
                    value = IscM_DnsF_XmtH != null ? IscM_DnsF_XmtH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.RngL")
                {
                    value = IscM_DnsF_RngL != null ? IscM_DnsF_RngL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.RngH")
                {
                    value = IscM_DnsF_RngH != null ? IscM_DnsF_RngH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.ThrL")
                {
                    value = IscM_DnsF_ThrL != null ? IscM_DnsF_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.ThrH")
                {
                    value = IscM_DnsF_ThrH != null ? IscM_DnsF_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.Opts")
                {
                    value = IscM_DnsF_Opts != null ? IscM_DnsF_Opts.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.Opts.ThrL")
                {
                    value = IscM_DnsF_Opts_ThrL != null ? IscM_DnsF_Opts_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.Opts.ThrH")
                {
                    value = IscM_DnsF_Opts_ThrH != null ? IscM_DnsF_Opts_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.Opts.SmpD")
                {
                    value = IscM_DnsF_Opts_SmpD != null ? IscM_DnsF_Opts_SmpD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.Opts.ClbP")
                {
                    value = IscM_DnsF_Opts_ClbP != null ? IscM_DnsF_Opts_ClbP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.DnsF.Calb")
                {
                    value = IscM_DnsF_Calb != null ? IscM_DnsF_Calb.ToString() : String.Empty;
                    return true;
                }

                // Wtrc repeats the twelve tags and adds one more, so this group has thirteen
                // branches.
                if (tag == "IscM.Wtrc.XmtL")
                {
                    value = IscM_Wtrc_XmtL != null ? IscM_Wtrc_XmtL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.XmtH")
                {
                    value = IscM_Wtrc_XmtH != null ? IscM_Wtrc_XmtH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.RngL")
                {
                    value = IscM_Wtrc_RngL != null ? IscM_Wtrc_RngL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.RngH")
                {
                    value = IscM_Wtrc_RngH != null ? IscM_Wtrc_RngH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.ThrL")
                {
                    value = IscM_Wtrc_ThrL != null ? IscM_Wtrc_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.ThrH")
                {
                    value = IscM_Wtrc_ThrH != null ? IscM_Wtrc_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.Opts")
                {
                    value = IscM_Wtrc_Opts != null ? IscM_Wtrc_Opts.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.Opts.ThrL")
                {
                    value = IscM_Wtrc_Opts_ThrL != null ? IscM_Wtrc_Opts_ThrL.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.Opts.ThrH")
                {
                    value = IscM_Wtrc_Opts_ThrH != null ? IscM_Wtrc_Opts_ThrH.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.Opts.SmpD")
                {
                    value = IscM_Wtrc_Opts_SmpD != null ? IscM_Wtrc_Opts_SmpD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.Opts.ClbP")
                {
                    value = IscM_Wtrc_Opts_ClbP != null ? IscM_Wtrc_Opts_ClbP.ToString() : String.Empty;
                    return true;
                }
                // Wtrc is the only IscM quantity with a fifth Opts sub-tag, WctM.
                // "IscM.DifP.Opts.WctM", or the same suffix under any other quantity, returns
                // false.
                if (tag == "IscM.Wtrc.Opts.WctM")
                {
                    value = IscM_Wtrc_Opts_WctM != null ? IscM_Wtrc_Opts_WctM.ToString() : String.Empty;
                    return true;
                }
                if (tag == "IscM.Wtrc.Calb")
                {
                    value = IscM_Wtrc_Calb != null ? IscM_Wtrc_Calb.ToString() : String.Empty;
                    return true;
                }
                #endregion
                #region Unit Register

                // XmLk is a single member. It follows the general rule that a null value returns
                // true with empty text.
                if (tag == "XmLk")
                {
                    value = XmLk != null ? XmLk.ToString() : String.Empty;
                    return true;
                }
                #endregion
                #region Response Parameter

                // RaOp has a bare tag plus indices 0 to 3, each with Dy, Hr and Ev sub-tags. The
                // index is a single digit in brackets and maps to a digit suffix, so "RaOp[2].Ev"
                // reads RaOp2_Ev. "RaOp[0]" with no sub-tag is not listed and returns false.
                if (tag == "RaOp")
                {
                    value = RaOp != null ? RaOp.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[0].Dy")
                {
                    value = RaOp0_Dy != null ? RaOp0_Dy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[0].Hr")
                {
                    value = RaOp0_Hr != null ? RaOp0_Hr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[0].Ev")
                {
                    value = RaOp0_Ev != null ? RaOp0_Ev.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[1].Dy")
                {
                    value = RaOp1_Dy != null ? RaOp1_Dy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[1].Hr")
                {
                    value = RaOp1_Hr != null ? RaOp1_Hr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[1].Ev")
                {
                    value = RaOp1_Ev != null ? RaOp1_Ev.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[2].Dy")
                {
                    value = RaOp2_Dy != null ? RaOp2_Dy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[2].Hr")
                {
                    value = RaOp2_Hr != null ? RaOp2_Hr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[2].Ev")
                {
                    value = RaOp2_Ev != null ? RaOp2_Ev.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[3].Dy")
                {
                    value = RaOp3_Dy != null ? RaOp3_Dy.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[3].Hr")
                {
                    value = RaOp3_Hr != null ? RaOp3_Hr.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaOp[3].Ev")
                {
                    value = RaOp3_Ev != null ? RaOp3_Ev.ToString() : String.Empty;
                    return true;
                }

                // RaSl has no bare tag, only the four indexed tags [0] to [3], which read RaSl0 to
                // RaSl3.
                if (tag == "RaSl[0]")
                {
                    value = RaSl0 != null ? RaSl0.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaSl[1]")
                {
                    value = RaSl1 != null ? RaSl1.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaSl[2]")
                {
                    value = RaSl2 != null ? RaSl2.ToString() : String.Empty;
                    return true;
                }
                if (tag == "RaSl[3]")
                {
                    value = RaSl3 != null ? RaSl3.ToString() : String.Empty;
                    return true;
                }

                // SmAl entries come from calling SmAlXX with the index and not from fields. The
                // tag writes the index with two digits, [00] to [15], so "SmAl[0]" or "SmAl[16]"
                // matches nothing and returns false. SmAlXX is called twice in each branch, once
                // for the null test and once to format, so any cost or side effect of that call
                // happens twice.
                if (tag == "SmAl[00]")
                {
                    value = (this.SmAlXX(0) != null) ? this.SmAlXX(0).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[01]")
                {
                    value = (this.SmAlXX(1) != null) ? this.SmAlXX(1).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[02]")
                {
                    value = (this.SmAlXX(2) != null) ? this.SmAlXX(2).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[03]")
                {
                    value = (this.SmAlXX(3) != null) ? this.SmAlXX(3).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[04]")
                {
                    value = (this.SmAlXX(4) != null) ? this.SmAlXX(4).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[05]")
                {
                    value = (this.SmAlXX(5) != null) ? this.SmAlXX(5).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[06]")
                {
                    value = (this.SmAlXX(6) != null) ? this.SmAlXX(6).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[07]")
                {
                    value = (this.SmAlXX(7) != null) ? this.SmAlXX(7).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[08]")
                {
                    value = (this.SmAlXX(8) != null) ? this.SmAlXX(8).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[09]")
                {
                    value = (this.SmAlXX(9) != null) ? this.SmAlXX(9).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[10]")
                {
                    value = (this.SmAlXX(10) != null) ? this.SmAlXX(10).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[11]")
                {
                    value = (this.SmAlXX(11) != null) ? this.SmAlXX(11).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[12]")
                {
                    value = (this.SmAlXX(12) != null) ? this.SmAlXX(12).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[13]")
                {
                    value = (this.SmAlXX(13) != null) ? this.SmAlXX(13).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[14]")
                {
                    value = (this.SmAlXX(14) != null) ? this.SmAlXX(14).ToString() : String.Empty;
                    return true;
                }
                if (tag == "SmAl[15]")
                {
                    // [15] is the highest SmAl index listed, so this group covers sixteen calls to
                    // SmAlXX. An exception thrown by SmAlXX for an index is caught below and
                    // becomes false.
                    value = (this.SmAlXX(15) != null) ? this.SmAlXX(15).ToString() : String.Empty;
                    return true;
                }
                #endregion
                #region Meter Alarm

                // CmAl follows the SmAl pattern through CmAlXX, with two-digit indices [00] to
                // [31]. As with SmAl, each branch evaluates CmAlXX twice.
                if (tag == "CmAl[00]")
                {
                    value = (this.CmAlXX(0) != null) ? this.CmAlXX(0).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[01]")
                {
                    value = (this.CmAlXX(1) != null) ? this.CmAlXX(1).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[02]")
                {
                    value = (this.CmAlXX(2) != null) ? this.CmAlXX(2).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[03]")
                {
                    value = (this.CmAlXX(3) != null) ? this.CmAlXX(3).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[04]")
                {
                    value = (this.CmAlXX(4) != null) ? this.CmAlXX(4).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[05]")
                {
                    value = (this.CmAlXX(5) != null) ? this.CmAlXX(5).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[06]")
                {
                    value = (this.CmAlXX(6) != null) ? this.CmAlXX(6).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[07]")
                {
                    value = (this.CmAlXX(7) != null) ? this.CmAlXX(7).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[08]")
                {
                    value = (this.CmAlXX(8) != null) ? this.CmAlXX(8).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[09]")
                {
                    value = (this.CmAlXX(9) != null) ? this.CmAlXX(9).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[10]")
                {
                    value = (this.CmAlXX(10) != null) ? this.CmAlXX(10).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[11]")
                {
                    value = (this.CmAlXX(11) != null) ? this.CmAlXX(11).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[12]")
                {
                    value = (this.CmAlXX(12) != null) ? this.CmAlXX(12).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[13]")
                {
                    value = (this.CmAlXX(13) != null) ? this.CmAlXX(13).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[14]")
                {
                    value = (this.CmAlXX(14) != null) ? this.CmAlXX(14).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[15]")
                {
                    value = (this.CmAlXX(15) != null) ? this.CmAlXX(15).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[16]")
                {
                    value = (this.CmAlXX(16) != null) ? this.CmAlXX(16).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[17]")
                {
                    value = (this.CmAlXX(17) != null) ? this.CmAlXX(17).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[18]")
                {
                    value = (this.CmAlXX(18) != null) ? this.CmAlXX(18).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[19]")
                {
                    value = (this.CmAlXX(19) != null) ? this.CmAlXX(19).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[20]")
                {
                    value = (this.CmAlXX(20) != null) ? this.CmAlXX(20).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[21]")
                {
                    value = (this.CmAlXX(21) != null) ? this.CmAlXX(21).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[22]")
                {
                    value = (this.CmAlXX(22) != null) ? this.CmAlXX(22).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[23]")
                {
                    value = (this.CmAlXX(23) != null) ? this.CmAlXX(23).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[24]")
                {
                    value = (this.CmAlXX(24) != null) ? this.CmAlXX(24).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[25]")
                {
                    value = (this.CmAlXX(25) != null) ? this.CmAlXX(25).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[26]")
                {
                    value = (this.CmAlXX(26) != null) ? this.CmAlXX(26).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[27]")
                {
                    value = (this.CmAlXX(27) != null) ? this.CmAlXX(27).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[28]")
                {
                    value = (this.CmAlXX(28) != null) ? this.CmAlXX(28).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[29]")
                {
                    value = (this.CmAlXX(29) != null) ? this.CmAlXX(29).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[30]")
                {
                    value = (this.CmAlXX(30) != null) ? this.CmAlXX(30).ToString() : String.Empty;
                    return true;
                }
                if (tag == "CmAl[31]")
                {
                    // [31] is the highest CmAl index listed, so this group covers thirty-two calls
                    // to CmAlXX. "CmAl[32]" falls through to false.
                    value = (this.CmAlXX(31) != null) ? this.CmAlXX(31).ToString() : String.Empty;
                    return true;
                }

                // Nmet is a single member. The Cmap tags that follow have both a bare form and
                // indexed forms.
                if (tag == "Nmet")
                {
                    value = Nmet != null ? Nmet.ToString() : String.Empty;
                    return true;
                }
                // The bare "Cmap" tag reads the Cmap member. "Cmap[00]" to "Cmap[31]" read
                // separate fields, Cmap00 to Cmap31, whose suffixes keep the two digits. The
                // single-digit suffixes used for RaSl and MSgl.RsAc work differently.
                if (tag == "Cmap")
                {
                    value = Cmap != null ? Cmap.ToString() : String.Empty;
                    return true;
                }

                if (tag == "Cmap[00]")
                {
                    // The leading zero is part of both the tag and the field name. "Cmap[00]"
                    // reads Cmap00, and "Cmap[0]" matches nothing.
                    value = Cmap00 != null ? Cmap00.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[01]")
                {
                    value = Cmap01 != null ? Cmap01.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[02]")
                {
                    value = Cmap02 != null ? Cmap02.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[03]")
                {
                    value = Cmap03 != null ? Cmap03.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[04]")
                {
                    value = Cmap04 != null ? Cmap04.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[05]")
                {
                    value = Cmap05 != null ? Cmap05.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[06]")
                {
                    value = Cmap06 != null ? Cmap06.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[07]")
                {
                    value = Cmap07 != null ? Cmap07.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[08]")
                {
                    value = Cmap08 != null ? Cmap08.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[09]")
                {
                    value = Cmap09 != null ? Cmap09.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[10]")
                {
                    value = Cmap10 != null ? Cmap10.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[11]")
                {
                    value = Cmap11 != null ? Cmap11.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[12]")
                {
                    value = Cmap12 != null ? Cmap12.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[13]")
                {
                    value = Cmap13 != null ? Cmap13.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[14]")
                {
                    value = Cmap14 != null ? Cmap14.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[15]")
                {
                    value = Cmap15 != null ? Cmap15.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[16]")
                {
                    value = Cmap16 != null ? Cmap16.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[17]")
                {
                    value = Cmap17 != null ? Cmap17.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[18]")
                {
                    value = Cmap18 != null ? Cmap18.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[19]")
                {
                    value = Cmap19 != null ? Cmap19.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[20]")
                {
                    value = Cmap20 != null ? Cmap20.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[21]")
                {
                    value = Cmap21 != null ? Cmap21.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[22]")
                {
                    value = Cmap22 != null ? Cmap22.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[23]")
                {
                    value = Cmap23 != null ? Cmap23.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[24]")
                {
                    value = Cmap24 != null ? Cmap24.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[25]")
                {
                    value = Cmap25 != null ? Cmap25.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[26]")
                {
                    value = Cmap26 != null ? Cmap26.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[27]")
                {
                    value = Cmap27 != null ? Cmap27.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[28]")
                {
                    value = Cmap28 != null ? Cmap28.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[29]")
                {
                    value = Cmap29 != null ? Cmap29.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[30]")
                {
                    value = Cmap30 != null ? Cmap30.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Cmap[31]")
                {
                    value = Cmap31 != null ? Cmap31.ToString() : String.Empty;
                    return true;
                }

                // Masc has a bare tag and one sub-tag, ExtM, which reads Masc_ExtM.
                if (tag == "Masc")
                {
                    value = Masc != null ? Masc.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Masc.ExtM")
                {
                    value = Masc_ExtM != null ? Masc_ExtM.ToString() : String.Empty;
                    return true;
                }

                // A8.5.x
                if (tag == "DmtT")
                {
                    value = DmtT != null ? DmtT.ToString() : String.Empty;
                    return true;
                }
                // DmtC has no bare tag. Its sub-tags use mixed suffix forms: K0 to K2, K18, K19,
                // K20a, K20b, K21a, K21b, p_12 to p_14, and Dtcf. The underscore inside p_12
                // appears in both the tag and the member, so "DmtC.p_12" reads DmtC_p_12.
                if (tag == "DmtC.CalT")
                {
                    value = DmtC_CalT != null ? DmtC_CalT.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.CalP")
                {
                    value = DmtC_CalP != null ? DmtC_CalP.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K0")
                {
                    value = DmtC_K0 != null ? DmtC_K0.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K1")
                {
                    value = DmtC_K1 != null ? DmtC_K1.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K2")
                {
                    value = DmtC_K2 != null ? DmtC_K2.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K18")
                {
                    value = DmtC_K18 != null ? DmtC_K18.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K19")
                {
                    value = DmtC_K19 != null ? DmtC_K19.ToString() : String.Empty;
                    return true;
                }
                // The a and b letters are part of the tag, so "DmtC.K20" alone is not listed and
                // returns false. Each lettered form reads its own member.
                if (tag == "DmtC.K20a")
                {
                    value = DmtC_K20a != null ? DmtC_K20a.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K20b")
                {
                    value = DmtC_K20b != null ? DmtC_K20b.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K21a")
                {
                    value = DmtC_K21a != null ? DmtC_K21a.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.K21b")
                {
                    value = DmtC_K21b != null ? DmtC_K21b.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.p_12")
                {
                    value = DmtC_p_12 != null ? DmtC_p_12.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.p_13")
                {
                    value = DmtC_p_13 != null ? DmtC_p_13.ToString() : String.Empty;
                    return true;
                }
                // Dtcf sits between p_13 and p_14 in the chain. Order does not affect the result,
                // because each literal is matched exactly.
                if (tag == "DmtC.Dtcf")
                {
                    value = DmtC_Dtcf != null ? DmtC_Dtcf.ToString() : String.Empty;
                    return true;
                }
                if (tag == "DmtC.p_14")
                {
                    value = DmtC_p_14 != null ? DmtC_p_14.ToString() : String.Empty;
                    return true;
                }

                // Arvr has no bare tag. Its Ms, Eg and Vl sub-tags reuse the group letters of UnCf
                // but read Arvr_ members.
                if (tag == "Arvr.Ms")
                {
                    value = Arvr_Ms != null ? Arvr_Ms.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Arvr.Eg")
                {
                    value = Arvr_Eg != null ? Arvr_Eg.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Arvr.Vl")
                {
                    value = Arvr_Vl != null ? Arvr_Vl.ToString() : String.Empty;
                    return true;
                }
                // Plrv, Mprv, LptC, LptT and Phdv are single members with no sub-tags. Each
                // follows the rule that null gives empty text and a true result.
                if (tag == "Plrv")
                {
                    value = Plrv != null ? Plrv.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mprv")
                {
                    value = Mprv != null ? Mprv.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LptC")
                {
                    value = LptC != null ? LptC.ToString() : String.Empty;
                    return true;
                }
                if (tag == "LptT")
                {
                    value = LptT != null ? LptT.ToString() : String.Empty;
                    return true;
                }
                if (tag == "CcAl")
                {
                    // CcAl is used as a byte array. BitConverter.ToString writes each byte as two
                    // uppercase hex digits joined by hyphens, and removing the hyphens leaves one
                    // unbroken string. For bytes 0x0A and 0xFF the text is "0AFF". An empty array
                    // gives an empty string, the same as a null array, though both return true.
                    value = CcAl != null ? BitConverter.ToString(CcAl).Replace("-", "") : String.Empty;
                    return true;
                }
                if (tag == "Phdv")
                {
                    value = Phdv != null ? Phdv.ToString() : String.Empty;
                    return true;
                }

                // Auto Calibration
                if (tag == "Mrfc.RefT")
                {
                    // Mrfc has only the RefT and RefP sub-tags. A bare "Mrfc" is not listed and
                    // returns false.
                    value = Mrfc_RefT != null ? Mrfc_RefT.ToString() : String.Empty;
                    return true;
                }
                if (tag == "Mrfc.RefP")
                {
                    value = Mrfc_RefP != null ? Mrfc_RefP.ToString() : String.Empty;
                    return true;
                }

                // PrmM has no bare tag. Each dotted sub-tag reads one PrmM_ member, and MaSg is
                // matched separately below with a different spelling.
                if (tag == "PrmM.OrfT")
                {
                    value = PrmM_OrfT != null ? PrmM_OrfT.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.OrfD")
                {
                    value = PrmM_OrfD != null ? PrmM_OrfD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.OrfA")
                {
                    value = PrmM_OrfA != null ? PrmM_OrfA.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.TubT")
                {
                    value = PrmM_TubT != null ? PrmM_TubT.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.TubD")
                {
                    value = PrmM_TubD != null ? PrmM_TubD.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.TubA")
                {
                    value = PrmM_TubA != null ? PrmM_TubA.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.Pift")
                {
                    value = PrmM_Pift != null ? PrmM_Pift.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.Vdcf")
                {
                    value = PrmM_Vdcf != null ? PrmM_Vdcf.ToString() : String.Empty;
                    return true;
                }
                // Tbia and Pbia read their own members. The method does not apply them to any
                // other value; they are only formatted as text.
                if (tag == "PrmM.Tbia")
                {
                    value = PrmM_Tbia != null ? PrmM_Tbia.ToString() : String.Empty;
                    return true;
                }
                if (tag == "PrmM.Pbia")
                {
                    value = PrmM_Pbia != null ? PrmM_Pbia.ToString() : String.Empty;
                    return true;
                }
                // This tag uses an underscore, so it is the member name exactly. "PrmM.MaSg",
                // spelled like its dotted neighbours, returns false.
                if (tag == "PrmM_MaSg")
                {
                    value = PrmM_MaSg != null ? PrmM_MaSg.ToString() : String.Empty;
                    return true;
                }

                // CcMf is indexed directly, and a branch gives text only when the array has
                // exactly six elements. For any other length the branch returns true with an empty
                // string, and the length test also stops indexing past the end of a shorter array.
                // If CcMf is null, reading Length throws; the catch logs this and turns it into
                // false.
                if (tag == "CcMf[00]")
                {
                    value = CcMf.Length == 6 ? CcMf[0].ToString() : String.Empty;
                    return true;
                }
                if (tag == "CcMf[01]")
                {
                    value = CcMf.Length == 6 ? CcMf[1].ToString() : String.Empty;
                    return true;
                }
                if (tag == "CcMf[02]")
                {
                    value = CcMf.Length == 6 ? CcMf[2].ToString() : String.Empty;
                    return true;
                }
                if (tag == "CcMf[03]")
                {
                    value = CcMf.Length == 6 ? CcMf[3].ToString() : String.Empty;
                    return true;
                }
                if (tag == "CcMf[04]")
                {
                    value = CcMf.Length == 6 ? CcMf[4].ToString() : String.Empty;
                    return true;
                }
                // The last listed index is 5, which fits the required length of six. "CcMf[06]" is
                // not listed and returns false.
                if (tag == "CcMf[05]")
                {
                    value = CcMf.Length == 6 ? CcMf[5].ToString() : String.Empty;
                    return true;
                }

                // DvId sub-tags pass their strings through unchanged, with null mapped to empty.
                // No trimming or other formatting is applied. A bare "DvId" is not listed.
                if (tag == "DvId.Kind")
                {
                    value = DvId_Kind != null ? DvId_Kind : String.Empty;
                    return true;
                }
                if (tag == "DvId.Makr")
                {
                    value = DvId_Makr != null ? DvId_Makr : String.Empty;
                    return true;
                }
                if (tag == "DvId.Modl")
                {
                    value = DvId_Modl != null ? DvId_Modl : String.Empty;
                    return true;
                }
                if (tag == "DvId.SrlN")
                {
                    value = DvId_SrlN != null ? DvId_SrlN : String.Empty;
                    return true;
                }
                if (tag == "DvId.Size")
                {
                    value = DvId_Size != null ? DvId_Size : String.Empty;
                    return true;
                }

                // NKfc and Atag are also passed through as strings. Atag is the last literal in
                // the chain, so it is compared only after every other tag has failed to match. Any
                // tag still unmatched at this point leaves the try block and reaches the final
                // return.
                if (tag == "NKfc")
                {
                    value = NKfc != null ? NKfc : String.Empty;
                    return true;
                }
                if (tag == "Atag")
                {
                    value = Atag != null ? Atag : String.Empty;
                    return true;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The tag is included so the log entry shows which lookup failed. A null tag
                // formats as an empty argument, giving "OBRITO.Mcfg.GetValue()".
                string info = string.Format("OBRITO.Mcfg.GetValue({0})", tag);
                // The logger receives both the exception and the formatted text. An exception
                // thrown by the logger itself is not caught here and would propagate out of this
                // method.
                WELBERIA.ExceptionLog.AddExceptionLog(ex, info);
                // bRetval already holds false, so the result stays false. value still holds
                // String.Empty, because each branch assigns to value only after its expression has
                // been fully evaluated.
                bRetval = false;
            }

            // This line is reached after a caught exception or when no branch matched, including a
            // null or misspelled tag. In both cases the result is false and value is empty.
            return bRetval;
        }
    }
}
