/*
 * Turns a tag string into text for one value of this record: its timestamp in one of four layouts,
 * or one of its nullable fields. The lookup is a flat chain of 140 exact comparisons. Four date
 * and time tags come first, then 66 daily quantity tags and two daily test tags, then the same 68
 * for the monthly period. Most reading tags are the field name with underscores turned into dots,
 * except that AcEP is dropped, and a trailing FpAc is dropped as well. Exceptions are passed to
 * WELBERIA.ExceptionLog and come back to the caller as a false result.
 */
using System;

namespace OBRITO
{
    public partial class Tlzr
    {
    /// <summary>
    /// Maps a tag name to one text value of this record. It returns true when the tag is
    /// recognised, even if the field behind it holds no value. It returns false for an unknown tag,
    /// for a null tag, or when formatting throws. The tests run top to bottom and the first exact
    /// match returns, so the order of the blocks decides which field a tag yields. Matching is
    /// ordinal and case-sensitive: "date" or " Date" is not recognised.
    /// </summary>
    public bool GetValue( string tag ,out string value )
    {
        // Only the fall-through and the catch block reach the final return, and both give false.
        // Every recognised tag returns true directly from its own block.
        bool bRet = false;
        // The out parameter is set before anything can throw. An unknown tag, a null tag or a
        // failed format therefore leaves the caller with empty text, never null.
        value = string.Empty;
        // An unknown tag runs through all 140 comparisons before it leaves the try. A known tag
        // stops at its own position, from test 1 for DateTime to test 140 for TlCp.Mo.TstN, so
        // tags near the end of the chain cost the most to look up.
        try
        {
            // A null tag matches none of the string comparisons and does not throw. It passes
            // through every test and ends with a false result and empty text.
            if(tag == "DateTime"   )
            {
                // The custom format uses a 24-hour clock with zero padding, for example 07:05:09
                // in the afternoon becomes 19:05:09. The ':' in a custom format is the current
                // culture's time separator, so the output can differ between machines with
                // different regional settings.
                value = TlzrDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                // With a four-digit year and a one-character time separator, the text is 19
                // characters long: ten for the date, one space and eight for the time.
                return true;
            }
            // ISO-8601 differs from DateTime only in the 'T' between date and time and the
            // trailing 'Z'. For one stored value, both tags give the same digits.
            if(tag == "ISO-8601"   )
            {
                // 'T' and 'Z' are not format specifiers here, so both are copied into the text as
                // literal characters. The value is formatted as it is stored in TlzrDateTime, with
                // no change of time zone before formatting.
                value = TlzrDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ");
                // With a four-digit year the result is 20 characters long: the 19 of the DateTime
                // text with the space replaced by 'T', plus the 'Z'.
                return true;
            }
            // The Date and Time tags together hold the same digits as the DateTime tag, split
            // where that tag puts its space.
            if(tag == "Date"   )
            {
                // Returns only the date part. Any time of day held in TlzrDateTime is dropped from
                // the text.
                value = TlzrDateTime.ToString("yyyy-MM-dd");
                // In a custom format the '-' separators are copied as literal characters, so the
                // date text is ten characters for four-digit years whatever the culture's date
                // separator is.
                return true;
            }
            // Time is the only one of the four tags that leaves out the date. Two timestamps on
            // different days with the same clock time therefore give equal text.
            if(tag == "Time"   )
            {
                // Returns only the time of day, with whole seconds. Fractions of a second are not
                // written.
                value = TlzrDateTime.ToString("HH:mm:ss");
                // HH runs from 00 to 23, so midnight is written as 00:00:00 and never as 24:00:00.
                return true;
            }
            // From here to the end, each block returns one nullable field as text. A field with no
            // value gives empty text and still returns true, so callers cannot use the result to
            // tell a missing value from a recognised tag. A field that has a value is formatted by
            // its own ToString, which follows the current culture, for example the decimal
            // separator.
            if(tag == "TlCp.Dy.TlCv.Ms.Totl"   )
            {
                // The tag's period (Dy or Mo) and quantity (Ms, Eg, Nt, Gr, St, Wt) must match
                // those in the field name. A copied block that is left half-edited returns the
                // wrong total without any error.
                value = ( TlCp_Dy_TlCv_Ms_AcEP_Totl.HasValue ? TlCp_Dy_TlCv_Ms_AcEP_Totl.ToString() : string.Empty );
                // A present value is converted with a parameterless ToString, so no format string
                // is passed, and the text takes whatever default shape the field's type gives.
                // This is test 5, the first reading tag in the chain.
                return true;
            }
            // The Rsdu tag keeps the suffix of the AcEP field it reads. The FpAc tag two blocks
            // below does not: it has no suffix at all.
            if(tag == "TlCp.Dy.TlCv.Ms.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Ms_AcEP_Rsdu.HasValue ? TlCp_Dy_TlCv_Ms_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            // This bare tag ends at the quantity name and reads the AcEP_FpAc field, which makes
            // it test 7. Nothing in the tag names FpAc, so a caller has to follow this convention
            // to reach the field.
            if(tag == "TlCp.Dy.TlCv.Ms"   )
            {
                value = ( TlCp_Dy_TlCv_Ms_AcEP_FpAc.HasValue ? TlCp_Dy_TlCv_Ms_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            // The AcEP tags name no part; the AcEN tags name theirs, so each of the six is
            // reached by its own tag in every quantity and period.
            if(tag == "TlCp.Dy.TlCv.Ms.AcEN.Totl"   )
            {
                // Adding AcEN after the quantity selects the second set of three fields. The
                // suffix rule is the same as for AcEP, and FpAc is again reached by leaving the
                // suffix off.
                value = ( TlCp_Dy_TlCv_Ms_AcEN_Totl.HasValue ? TlCp_Dy_TlCv_Ms_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Ms.AcEN.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Ms_AcEN_Rsdu.HasValue ? TlCp_Dy_TlCv_Ms_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            // TlCp.Dy.TlCv.Ms.AcEN is a tag of its own and also a prefix of the two tags above it.
            // Exact comparison keeps the three apart, so their order among themselves does not
            // change which field each one returns.
            if(tag == "TlCp.Dy.TlCv.Ms.AcEN"   )
            {
                value = ( TlCp_Dy_TlCv_Ms_AcEN_FpAc.HasValue ? TlCp_Dy_TlCv_Ms_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            // The DltP, DltC, DltN, StpS and StpR tags each read a single field with no AcEP or
            // AcEN part. Each appears once per quantity and period.
            if(tag == "TlCp.Dy.TlCv.Ms.DltP"   )
            {
                // For these five, the tag is the field name with every underscore turned into a
                // dot and nothing dropped. For example, TlCp_Dy_TlCv_Ms_DltP gives
                // TlCp.Dy.TlCv.Ms.DltP.
                value = ( TlCp_Dy_TlCv_Ms_DltP.HasValue ? TlCp_Dy_TlCv_Ms_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Ms.DltC"   )
            {
                value = ( TlCp_Dy_TlCv_Ms_DltC.HasValue ? TlCp_Dy_TlCv_Ms_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Ms.DltN"   )
            {
                value = ( TlCp_Dy_TlCv_Ms_DltN.HasValue ? TlCp_Dy_TlCv_Ms_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Ms.StpS"   )
            {
                // StpS and StpR are tests 14 and 15, the last two of the eleven Ms tests that
                // began at test 5.
                value = ( TlCp_Dy_TlCv_Ms_StpS.HasValue ? TlCp_Dy_TlCv_Ms_StpS.ToString() : string.Empty );
                return true;
            }
            // The eleven Ms tags match the eleven names in the first eTlzr group, whose codes run
            // from 0 to 20 in steps of 2. The field names here are those enum names without the
            // leading 'a'.
            if(tag == "TlCp.Dy.TlCv.Ms.StpR"   )
            {
                value = ( TlCp_Dy_TlCv_Ms_StpR.HasValue ? TlCp_Dy_TlCv_Ms_StpR.ToString() : string.Empty );
                return true;
            }
            // The Eg group repeats the Ms layout field for field. A new quantity must copy all
            // eleven blocks to expose the same set of tags.
            if(tag == "TlCp.Dy.TlCv.Eg.Totl"   )
            {
                // Eg tags are tested only after all eleven Ms tags fail, so with the four date
                // tags counted, an Eg lookup takes between 16 and 26 comparisons.
                value = ( TlCp_Dy_TlCv_Eg_AcEP_Totl.HasValue ? TlCp_Dy_TlCv_Eg_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Eg_AcEP_Rsdu.HasValue ? TlCp_Dy_TlCv_Eg_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            // As with Ms, the bare Eg tag is test 18 and reads the AcEP_FpAc field, not the Totl
            // field.
            if(tag == "TlCp.Dy.TlCv.Eg"   )
            {
                value = ( TlCp_Dy_TlCv_Eg_AcEP_FpAc.HasValue ? TlCp_Dy_TlCv_Eg_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.AcEN.Totl"   )
            {
                // This field shares its name, apart from the leading 'a', with the eTlzr member
                // whose code is 30, the fourth code of the Eg group that starts at 24.
                value = ( TlCp_Dy_TlCv_Eg_AcEN_Totl.HasValue ? TlCp_Dy_TlCv_Eg_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.AcEN.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Eg_AcEN_Rsdu.HasValue ? TlCp_Dy_TlCv_Eg_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.AcEN"   )
            {
                value = ( TlCp_Dy_TlCv_Eg_AcEN_FpAc.HasValue ? TlCp_Dy_TlCv_Eg_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.DltP"   )
            {
                // Eg DltP is test 22: the group starts at 16, and DltP is always the seventh of
                // its eleven blocks.
                value = ( TlCp_Dy_TlCv_Eg_DltP.HasValue ? TlCp_Dy_TlCv_Eg_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.DltC"   )
            {
                value = ( TlCp_Dy_TlCv_Eg_DltC.HasValue ? TlCp_Dy_TlCv_Eg_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.DltN"   )
            {
                value = ( TlCp_Dy_TlCv_Eg_DltN.HasValue ? TlCp_Dy_TlCv_Eg_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.StpS"   )
            {
                // Test 25. Only StpR is left in the Eg group, and the Nt group follows it.
                value = ( TlCp_Dy_TlCv_Eg_StpS.HasValue ? TlCp_Dy_TlCv_Eg_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Eg.StpR"   )
            {
                value = ( TlCp_Dy_TlCv_Eg_StpR.HasValue ? TlCp_Dy_TlCv_Eg_StpR.ToString() : string.Empty );
                return true;
            }
            // The Nt group starts at test 27. Each daily group starts eleven tests after the one
            // before it: 5, 16, 27, 38, 49 and 60.
            if(tag == "TlCp.Dy.TlCv.Nt.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_AcEP_Totl.HasValue ? TlCp_Dy_TlCv_Nt_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_AcEP_Rsdu.HasValue ? TlCp_Dy_TlCv_Nt_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt"   )
            {
                // Test 29. This bare Nt tag reads the field whose name matches eTlzr code 52, the
                // FpAc entry of the AcEP triple in the Nt group.
                value = ( TlCp_Dy_TlCv_Nt_AcEP_FpAc.HasValue ? TlCp_Dy_TlCv_Nt_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.AcEN.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_AcEN_Totl.HasValue ? TlCp_Dy_TlCv_Nt_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.AcEN.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_AcEN_Rsdu.HasValue ? TlCp_Dy_TlCv_Nt_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.AcEN"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_AcEN_FpAc.HasValue ? TlCp_Dy_TlCv_Nt_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            // String equality first compares lengths, so tags of a different length are rejected
            // without comparing characters. Tags of equal length, such as DltP and DltC, are
            // compared up to their first differing character.
            if(tag == "TlCp.Dy.TlCv.Nt.DltP"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_DltP.HasValue ? TlCp_Dy_TlCv_Nt_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.DltC"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_DltC.HasValue ? TlCp_Dy_TlCv_Nt_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.DltN"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_DltN.HasValue ? TlCp_Dy_TlCv_Nt_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.StpS"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_StpS.HasValue ? TlCp_Dy_TlCv_Nt_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Nt.StpR"   )
            {
                value = ( TlCp_Dy_TlCv_Nt_StpR.HasValue ? TlCp_Dy_TlCv_Nt_StpR.ToString() : string.Empty );
                return true;
            }
            // The Gr group starts at test 38. Its blocks follow the same eleven-step order as the
            // groups before it.
            if(tag == "TlCp.Dy.TlCv.Gr.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_AcEP_Totl.HasValue ? TlCp_Dy_TlCv_Gr_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_AcEP_Rsdu.HasValue ? TlCp_Dy_TlCv_Gr_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_AcEP_FpAc.HasValue ? TlCp_Dy_TlCv_Gr_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.AcEN.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_AcEN_Totl.HasValue ? TlCp_Dy_TlCv_Gr_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.AcEN.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_AcEN_Rsdu.HasValue ? TlCp_Dy_TlCv_Gr_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.AcEN"   )
            {
                // The Gr AcEN FpAc field matches eTlzr code 82. In every group the AcEN triple
                // comes right after the AcEP triple, six codes and three tests later.
                value = ( TlCp_Dy_TlCv_Gr_AcEN_FpAc.HasValue ? TlCp_Dy_TlCv_Gr_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.DltP"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_DltP.HasValue ? TlCp_Dy_TlCv_Gr_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.DltC"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_DltC.HasValue ? TlCp_Dy_TlCv_Gr_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.DltN"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_DltN.HasValue ? TlCp_Dy_TlCv_Gr_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.StpS"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_StpS.HasValue ? TlCp_Dy_TlCv_Gr_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Gr.StpR"   )
            {
                value = ( TlCp_Dy_TlCv_Gr_StpR.HasValue ? TlCp_Dy_TlCv_Gr_StpR.ToString() : string.Empty );
                return true;
            }
            // The St group starts at test 49 and ends at test 59.
            if(tag == "TlCp.Dy.TlCv.St.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_St_AcEP_Totl.HasValue ? TlCp_Dy_TlCv_St_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_St_AcEP_Rsdu.HasValue ? TlCp_Dy_TlCv_St_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St"   )
            {
                value = ( TlCp_Dy_TlCv_St_AcEP_FpAc.HasValue ? TlCp_Dy_TlCv_St_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.AcEN.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_St_AcEN_Totl.HasValue ? TlCp_Dy_TlCv_St_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.AcEN.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_St_AcEN_Rsdu.HasValue ? TlCp_Dy_TlCv_St_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.AcEN"   )
            {
                // Test 54. The St AcEN field matches eTlzr code 106, which is the St group start
                // of 96 plus 10.
                value = ( TlCp_Dy_TlCv_St_AcEN_FpAc.HasValue ? TlCp_Dy_TlCv_St_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.DltP"   )
            {
                value = ( TlCp_Dy_TlCv_St_DltP.HasValue ? TlCp_Dy_TlCv_St_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.DltC"   )
            {
                value = ( TlCp_Dy_TlCv_St_DltC.HasValue ? TlCp_Dy_TlCv_St_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.DltN"   )
            {
                value = ( TlCp_Dy_TlCv_St_DltN.HasValue ? TlCp_Dy_TlCv_St_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.StpS"   )
            {
                value = ( TlCp_Dy_TlCv_St_StpS.HasValue ? TlCp_Dy_TlCv_St_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.St.StpR"   )
            {
                value = ( TlCp_Dy_TlCv_St_StpR.HasValue ? TlCp_Dy_TlCv_St_StpR.ToString() : string.Empty );
                return true;
            }
            // Wt is the last daily quantity. It occupies tests 60 to 70, after which only the two
            // daily test tags remain before the monthly section.
            if(tag == "TlCp.Dy.TlCv.Wt.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_AcEP_Totl.HasValue ? TlCp_Dy_TlCv_Wt_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_AcEP_Rsdu.HasValue ? TlCp_Dy_TlCv_Wt_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_AcEP_FpAc.HasValue ? TlCp_Dy_TlCv_Wt_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.AcEN.Totl"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_AcEN_Totl.HasValue ? TlCp_Dy_TlCv_Wt_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.AcEN.Rsdu"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_AcEN_Rsdu.HasValue ? TlCp_Dy_TlCv_Wt_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.AcEN"   )
            {
                // The Wt AcEN tag is test 65 and matches eTlzr code 130.
                value = ( TlCp_Dy_TlCv_Wt_AcEN_FpAc.HasValue ? TlCp_Dy_TlCv_Wt_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.DltP"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_DltP.HasValue ? TlCp_Dy_TlCv_Wt_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.DltC"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_DltC.HasValue ? TlCp_Dy_TlCv_Wt_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.DltN"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_DltN.HasValue ? TlCp_Dy_TlCv_Wt_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.StpS"   )
            {
                value = ( TlCp_Dy_TlCv_Wt_StpS.HasValue ? TlCp_Dy_TlCv_Wt_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Dy.TlCv.Wt.StpR"   )
            {
                // Test 70. This field matches eTlzr code 140, the highest code of any daily
                // quantity group.
                value = ( TlCp_Dy_TlCv_Wt_StpR.HasValue ? TlCp_Dy_TlCv_Wt_StpR.ToString() : string.Empty );
                return true;
            }
            // The two test values sit apart from the quantity groups. They have one field per
            // period and no TlCv part in the tag.
            if(tag == "TlCp.Dy.TstP"   )
            {
                // TstP and TstN have no quantity, AcEP or AcEN part, so the tag is simply the
                // field name with dots. Their eTlzr codes 144 and 146 follow the last daily group.
                value =  (TlCp_Dy_TstP.HasValue? TlCp_Dy_TstP.ToString() : string.Empty);
                return true;
            }
            if(tag == "TlCp.Dy.TstN"   )
            {
                // The daily section ends at test 72. Any monthly tag therefore costs at least 72
                // failed comparisons before it is found.
                value =  (TlCp_Dy_TstN.HasValue? TlCp_Dy_TstN.ToString() : string.Empty);
                return true;
            }
            // The monthly (Mo) section mirrors the daily section block for block. A tag added to
            // one period needs a matching tag in the other for callers to read both.
            if(tag == "TlCp.Mo.TlCv.Ms.Totl"   )
            {
                // Monthly tags differ from daily ones only in Mo replacing Dy. The field names
                // differ in the same way, and eTlzr encodes the difference as an added 150, so
                // this field matches code 150 against the daily 0.
                value = ( TlCp_Mo_TlCv_Ms_AcEP_Totl.HasValue ? TlCp_Mo_TlCv_Ms_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_AcEP_Rsdu.HasValue ? TlCp_Mo_TlCv_Ms_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms"   )
            {
                // Test 75. As in the daily section, the bare monthly Ms tag reads AcEP_FpAc, which
                // matches eTlzr code 154, that is 4 plus 150.
                value = ( TlCp_Mo_TlCv_Ms_AcEP_FpAc.HasValue ? TlCp_Mo_TlCv_Ms_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.AcEN.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_AcEN_Totl.HasValue ? TlCp_Mo_TlCv_Ms_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.AcEN.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_AcEN_Rsdu.HasValue ? TlCp_Mo_TlCv_Ms_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.AcEN"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_AcEN_FpAc.HasValue ? TlCp_Mo_TlCv_Ms_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.DltP"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_DltP.HasValue ? TlCp_Mo_TlCv_Ms_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.DltC"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_DltC.HasValue ? TlCp_Mo_TlCv_Ms_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.DltN"   )
            {
                // The monthly Ms DltN field matches eTlzr code 166, the daily 16 plus 150.
                value = ( TlCp_Mo_TlCv_Ms_DltN.HasValue ? TlCp_Mo_TlCv_Ms_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.StpS"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_StpS.HasValue ? TlCp_Mo_TlCv_Ms_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Ms.StpR"   )
            {
                value = ( TlCp_Mo_TlCv_Ms_StpR.HasValue ? TlCp_Mo_TlCv_Ms_StpR.ToString() : string.Empty );
                return true;
            }
            // The monthly Eg group starts at test 84. The monthly groups run 73, 84, 95, 106, 117
            // and 128, each 68 tests after its daily counterpart.
            if(tag == "TlCp.Mo.TlCv.Eg.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_AcEP_Totl.HasValue ? TlCp_Mo_TlCv_Eg_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_AcEP_Rsdu.HasValue ? TlCp_Mo_TlCv_Eg_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_AcEP_FpAc.HasValue ? TlCp_Mo_TlCv_Eg_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.AcEN.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_AcEN_Totl.HasValue ? TlCp_Mo_TlCv_Eg_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.AcEN.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_AcEN_Rsdu.HasValue ? TlCp_Mo_TlCv_Eg_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.AcEN"   )
            {
                // Test 89. This field matches eTlzr code 184, the daily Eg AcEN FpAc code 34 plus
                // 150.
                value = ( TlCp_Mo_TlCv_Eg_AcEN_FpAc.HasValue ? TlCp_Mo_TlCv_Eg_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.DltP"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_DltP.HasValue ? TlCp_Mo_TlCv_Eg_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.DltC"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_DltC.HasValue ? TlCp_Mo_TlCv_Eg_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.DltN"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_DltN.HasValue ? TlCp_Mo_TlCv_Eg_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.StpS"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_StpS.HasValue ? TlCp_Mo_TlCv_Eg_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Eg.StpR"   )
            {
                value = ( TlCp_Mo_TlCv_Eg_StpR.HasValue ? TlCp_Mo_TlCv_Eg_StpR.ToString() : string.Empty );
                return true;
            }
            // The monthly Nt group occupies tests 95 to 105.
            if(tag == "TlCp.Mo.TlCv.Nt.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_AcEP_Totl.HasValue ? TlCp_Mo_TlCv_Nt_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_AcEP_Rsdu.HasValue ? TlCp_Mo_TlCv_Nt_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_AcEP_FpAc.HasValue ? TlCp_Mo_TlCv_Nt_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.AcEN.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_AcEN_Totl.HasValue ? TlCp_Mo_TlCv_Nt_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.AcEN.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_AcEN_Rsdu.HasValue ? TlCp_Mo_TlCv_Nt_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.AcEN"   )
            {
                // Test 100, the bare monthly Nt AcEN tag. It reads the AcEN_FpAc field, as its
                // daily counterpart at test 32 does.
                value = ( TlCp_Mo_TlCv_Nt_AcEN_FpAc.HasValue ? TlCp_Mo_TlCv_Nt_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.DltP"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_DltP.HasValue ? TlCp_Mo_TlCv_Nt_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.DltC"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_DltC.HasValue ? TlCp_Mo_TlCv_Nt_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.DltN"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_DltN.HasValue ? TlCp_Mo_TlCv_Nt_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.StpS"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_StpS.HasValue ? TlCp_Mo_TlCv_Nt_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Nt.StpR"   )
            {
                value = ( TlCp_Mo_TlCv_Nt_StpR.HasValue ? TlCp_Mo_TlCv_Nt_StpR.ToString() : string.Empty );
                return true;
            }
            // The monthly Gr group occupies tests 106 to 116.
            if(tag == "TlCp.Mo.TlCv.Gr.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_AcEP_Totl.HasValue ? TlCp_Mo_TlCv_Gr_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_AcEP_Rsdu.HasValue ? TlCp_Mo_TlCv_Gr_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_AcEP_FpAc.HasValue ? TlCp_Mo_TlCv_Gr_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.AcEN.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_AcEN_Totl.HasValue ? TlCp_Mo_TlCv_Gr_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.AcEN.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_AcEN_Rsdu.HasValue ? TlCp_Mo_TlCv_Gr_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.AcEN"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_AcEN_FpAc.HasValue ? TlCp_Mo_TlCv_Gr_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.DltP"   )
            {
                // Test 112. This field matches eTlzr code 234, the daily Gr DltP code 84 plus 150.
                value = ( TlCp_Mo_TlCv_Gr_DltP.HasValue ? TlCp_Mo_TlCv_Gr_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.DltC"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_DltC.HasValue ? TlCp_Mo_TlCv_Gr_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.DltN"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_DltN.HasValue ? TlCp_Mo_TlCv_Gr_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.StpS"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_StpS.HasValue ? TlCp_Mo_TlCv_Gr_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Gr.StpR"   )
            {
                value = ( TlCp_Mo_TlCv_Gr_StpR.HasValue ? TlCp_Mo_TlCv_Gr_StpR.ToString() : string.Empty );
                return true;
            }
            // The monthly St group occupies tests 117 to 127.
            if(tag == "TlCp.Mo.TlCv.St.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_St_AcEP_Totl.HasValue ? TlCp_Mo_TlCv_St_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_St_AcEP_Rsdu.HasValue ? TlCp_Mo_TlCv_St_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St"   )
            {
                value = ( TlCp_Mo_TlCv_St_AcEP_FpAc.HasValue ? TlCp_Mo_TlCv_St_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.AcEN.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_St_AcEN_Totl.HasValue ? TlCp_Mo_TlCv_St_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.AcEN.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_St_AcEN_Rsdu.HasValue ? TlCp_Mo_TlCv_St_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.AcEN"   )
            {
                // Test 122. This field matches eTlzr code 256, the St group's monthly start of 246
                // plus 10.
                value = ( TlCp_Mo_TlCv_St_AcEN_FpAc.HasValue ? TlCp_Mo_TlCv_St_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.DltP"   )
            {
                value = ( TlCp_Mo_TlCv_St_DltP.HasValue ? TlCp_Mo_TlCv_St_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.DltC"   )
            {
                value = ( TlCp_Mo_TlCv_St_DltC.HasValue ? TlCp_Mo_TlCv_St_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.DltN"   )
            {
                value = ( TlCp_Mo_TlCv_St_DltN.HasValue ? TlCp_Mo_TlCv_St_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.StpS"   )
            {
                value = ( TlCp_Mo_TlCv_St_StpS.HasValue ? TlCp_Mo_TlCv_St_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.St.StpR"   )
            {
                value = ( TlCp_Mo_TlCv_St_StpR.HasValue ? TlCp_Mo_TlCv_St_StpR.ToString() : string.Empty );
                return true;
            }
            // The monthly Wt group, tests 128 to 138, is the last quantity group in the chain.
            if(tag == "TlCp.Mo.TlCv.Wt.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_AcEP_Totl.HasValue ? TlCp_Mo_TlCv_Wt_AcEP_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_AcEP_Rsdu.HasValue ? TlCp_Mo_TlCv_Wt_AcEP_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_AcEP_FpAc.HasValue ? TlCp_Mo_TlCv_Wt_AcEP_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.AcEN.Totl"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_AcEN_Totl.HasValue ? TlCp_Mo_TlCv_Wt_AcEN_Totl.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.AcEN.Rsdu"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_AcEN_Rsdu.HasValue ? TlCp_Mo_TlCv_Wt_AcEN_Rsdu.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.AcEN"   )
            {
                // Test 133. This field matches eTlzr code 280, the daily 130 plus 150.
                value = ( TlCp_Mo_TlCv_Wt_AcEN_FpAc.HasValue ? TlCp_Mo_TlCv_Wt_AcEN_FpAc.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.DltP"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_DltP.HasValue ? TlCp_Mo_TlCv_Wt_DltP.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.DltC"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_DltC.HasValue ? TlCp_Mo_TlCv_Wt_DltC.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.DltN"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_DltN.HasValue ? TlCp_Mo_TlCv_Wt_DltN.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.StpS"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_StpS.HasValue ? TlCp_Mo_TlCv_Wt_StpS.ToString() : string.Empty );
                return true;
            }
            if(tag == "TlCp.Mo.TlCv.Wt.StpR"   )
            {
                value = ( TlCp_Mo_TlCv_Wt_StpR.HasValue ? TlCp_Mo_TlCv_Wt_StpR.ToString() : string.Empty );
                // Test 138, the last of the 132 quantity tags across both periods. This field
                // matches eTlzr code 290.
                return true;
            }
            // These monthly test values mirror TlCp.Dy.TstP and TlCp.Dy.TstN above.
            if(tag == "TlCp.Mo.TstP"   )
            {
                // Test 139. As with the daily TstP, the text is empty when the field has no value
                // and the field's own ToString otherwise.
                value =  (TlCp_Mo_TstP.HasValue? TlCp_Mo_TstP.ToString() : string.Empty);
                return true;
            }
            if(tag == "TlCp.Mo.TstN"   )
            {
                // Test 140, the final comparison. A tag that fails here leaves the try without a
                // match.
                value =  (TlCp_Mo_TstN.HasValue? TlCp_Mo_TstN.ToString() : string.Empty);
                return true;
            }
 
        }
        catch (Exception e)
        {
            // The tag is part of the log text, so the failing lookup can be identified.
            // Concatenating a null tag gives empty text here and does not throw.
            WELBERIA.ExceptionLog.AddExceptionLog(e, "OBRITO.Macm.GetValue(" + tag + ")");
            // A failure never reaches the caller as an exception. The caller sees only false, with
            // the empty text set at the start of the method.
            bRet = false;
        }
        // An unknown tag and a thrown exception both arrive here as false with empty text. Only
        // the exception leaves an entry in the log.
        return bRet;
    }
}
}
