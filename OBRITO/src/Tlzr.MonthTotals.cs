/*
 * Builds an empty reading and exposes its month values as read-only properties. The constructor
 * sets both ids to 0, stamps the current UTC time, sets the quality to None_No_Value and nulls
 * every day and month value, including the day and month Tst counters. Each month property passes
 * its stored field through one check: when _Vrsn is 1029 or more the field is returned, otherwise
 * null. Because _Vrsn is read on every get rather than once at construction, the same instance can
 * return null before _Vrsn is raised and the stored value afterwards, with no other call in
 * between.
 */
using System;

namespace OBRITO
{
    public partial class Tlzr
    {

        #region ================ Класс OBRITO.Tlzr: его Конструктор ====================

        /// <summary>
        /// Creates an empty reading: site and meter ids are 0 and every day and month value is
        /// null. A null value reads as "no value", never as 0.
        /// </summary>
        public Tlzr()
        {
            // A new Util is made for every instance and kept in _fn. The constructor only stores
            // it and calls nothing on it, and it is created before any value field is set.
            _fn = new Util();
            // Site and meter ids both start at 0, so every instance that was never filled carries
            // 0 for each. A lookup that treats 0 as a real id would match all such instances at
            // once.
            _siteID = 0;
            _meterID = 0;
            // The timestamp is taken in UTC, so two instances made on machines in different time
            // zones at the same moment get the same value.
            _TlzrDateTime = DateTime.UtcNow;
            // Quality starts at None_No_Value to match the all-null values below, so an unfilled
            // instance is never reported with a usable quality.
            _Quality = ConfigurationEnumerations.eQuality.None_No_Value;

            // Nullable fields already default to null; the explicit assignments keep the "null
            // means not read" rule visible for every day field.
            _TlCp_Dy_TlCv_Ms_AcEP_Totl = null;
            // Within each group the eleven fields follow one fixed order: AcEP Totl, Rsdu, FpAc,
            // then AcEN Totl, Rsdu, FpAc, then DltP, DltC, DltN, then StpS and StpR. The month
            // block and its getters later in the file keep the same order.
            _TlCp_Dy_TlCv_Ms_AcEP_Rsdu = null;
            _TlCp_Dy_TlCv_Ms_AcEP_FpAc = null;
            _TlCp_Dy_TlCv_Ms_AcEN_Totl = null;
            _TlCp_Dy_TlCv_Ms_AcEN_Rsdu = null;
            _TlCp_Dy_TlCv_Ms_AcEN_FpAc = null;
            // The three Dlt values start null together, but nothing here ties them to one another.
            // A partly filled reading can have some of them set and others null, so a reader must
            // check each one.
            _TlCp_Dy_TlCv_Ms_DltP = null;
            _TlCp_Dy_TlCv_Ms_DltC = null;
            _TlCp_Dy_TlCv_Ms_DltN = null;
            // StpS and StpR close each group. The next group name then starts over with the same
            // eleven suffixes.
            _TlCp_Dy_TlCv_Ms_StpS = null;
            _TlCp_Dy_TlCv_Ms_StpR = null;

            // Eg group: the same eleven suffixes as Ms, and only the group part of the name
            // differs. A search on a suffix such as _DltC therefore finds all six day groups and
            // all six month groups.
            _TlCp_Dy_TlCv_Eg_AcEP_Totl = null;
            _TlCp_Dy_TlCv_Eg_AcEP_Rsdu = null;
            _TlCp_Dy_TlCv_Eg_AcEP_FpAc = null;
            _TlCp_Dy_TlCv_Eg_AcEN_Totl = null;
            _TlCp_Dy_TlCv_Eg_AcEN_Rsdu = null;
            _TlCp_Dy_TlCv_Eg_AcEN_FpAc = null;
            _TlCp_Dy_TlCv_Eg_DltP = null;
            _TlCp_Dy_TlCv_Eg_DltC = null;
            _TlCp_Dy_TlCv_Eg_DltN = null;
            _TlCp_Dy_TlCv_Eg_StpS = null;
            _TlCp_Dy_TlCv_Eg_StpR = null;

            // Nt group, the third of six, reset exactly like Ms and Eg.
            _TlCp_Dy_TlCv_Nt_AcEP_Totl = null;
            _TlCp_Dy_TlCv_Nt_AcEP_Rsdu = null;
            _TlCp_Dy_TlCv_Nt_AcEP_FpAc = null;
            _TlCp_Dy_TlCv_Nt_AcEN_Totl = null;
            _TlCp_Dy_TlCv_Nt_AcEN_Rsdu = null;
            _TlCp_Dy_TlCv_Nt_AcEN_FpAc = null;
            _TlCp_Dy_TlCv_Nt_DltP = null;
            _TlCp_Dy_TlCv_Nt_DltC = null;
            _TlCp_Dy_TlCv_Nt_DltN = null;
            _TlCp_Dy_TlCv_Nt_StpS = null;
            _TlCp_Dy_TlCv_Nt_StpR = null;

            // Gr group. Like the others it starts at null, so a 0 found here later must come from
            // an assignment made after construction.
            _TlCp_Dy_TlCv_Gr_AcEP_Totl = null;
            _TlCp_Dy_TlCv_Gr_AcEP_Rsdu = null;
            _TlCp_Dy_TlCv_Gr_AcEP_FpAc = null;
            _TlCp_Dy_TlCv_Gr_AcEN_Totl = null;
            _TlCp_Dy_TlCv_Gr_AcEN_Rsdu = null;
            _TlCp_Dy_TlCv_Gr_AcEN_FpAc = null;
            _TlCp_Dy_TlCv_Gr_DltP = null;
            _TlCp_Dy_TlCv_Gr_DltC = null;
            _TlCp_Dy_TlCv_Gr_DltN = null;
            _TlCp_Dy_TlCv_Gr_StpS = null;
            _TlCp_Dy_TlCv_Gr_StpR = null;

            // St group, reset in the same order as the five other groups.
            _TlCp_Dy_TlCv_St_AcEP_Totl = null;
            _TlCp_Dy_TlCv_St_AcEP_Rsdu = null;
            _TlCp_Dy_TlCv_St_AcEP_FpAc = null;
            _TlCp_Dy_TlCv_St_AcEN_Totl = null;
            _TlCp_Dy_TlCv_St_AcEN_Rsdu = null;
            _TlCp_Dy_TlCv_St_AcEN_FpAc = null;
            _TlCp_Dy_TlCv_St_DltP = null;
            _TlCp_Dy_TlCv_St_DltC = null;
            _TlCp_Dy_TlCv_St_DltN = null;
            _TlCp_Dy_TlCv_St_StpS = null;
            _TlCp_Dy_TlCv_St_StpR = null;

            // Wt group, the last of the six day groups. With it, 6 groups times 11 fields gives 66
            // day values that are now null.
            _TlCp_Dy_TlCv_Wt_AcEP_Totl = null;
            _TlCp_Dy_TlCv_Wt_AcEP_Rsdu = null;
            _TlCp_Dy_TlCv_Wt_AcEP_FpAc = null;
            _TlCp_Dy_TlCv_Wt_AcEN_Totl = null;
            _TlCp_Dy_TlCv_Wt_AcEN_Rsdu = null;
            _TlCp_Dy_TlCv_Wt_AcEN_FpAc = null;
            _TlCp_Dy_TlCv_Wt_DltP = null;
            _TlCp_Dy_TlCv_Wt_DltC = null;
            _TlCp_Dy_TlCv_Wt_DltN = null;
            _TlCp_Dy_TlCv_Wt_StpS = null;
            _TlCp_Dy_TlCv_Wt_StpR = null;

            // The two Tst counters are uint? like the Totl fields, so they cannot hold a negative
            // value and stay null until set.
            _TlCp_Dy_TstP = null;
            // TstN is reset right after TstP. With these two, the day block holds 66 plus 2, that
            // is 68, null values in all.
            _TlCp_Dy_TstN = null;


            // The month block mirrors the day block field for field. A field added to one block
            // must also be added to the other and given the same null start.
            _TlCp_Mo_TlCv_Ms_AcEP_Totl = null;
            // Every Mo field set in this block reads back through a gated getter below. A value
            // stored in one only becomes visible when _Vrsn is 1029 or more at the moment of the
            // get.
            _TlCp_Mo_TlCv_Ms_AcEP_Rsdu = null;
            _TlCp_Mo_TlCv_Ms_AcEP_FpAc = null;
            _TlCp_Mo_TlCv_Ms_AcEN_Totl = null;
            _TlCp_Mo_TlCv_Ms_AcEN_Rsdu = null;
            _TlCp_Mo_TlCv_Ms_AcEN_FpAc = null;
            _TlCp_Mo_TlCv_Ms_DltP = null;
            _TlCp_Mo_TlCv_Ms_DltC = null;
            _TlCp_Mo_TlCv_Ms_DltN = null;
            _TlCp_Mo_TlCv_Ms_StpS = null;
            _TlCp_Mo_TlCv_Ms_StpR = null;

            // Eg month group, with the same eleven suffixes and the same order as the Eg day
            // group.
            _TlCp_Mo_TlCv_Eg_AcEP_Totl = null;
            _TlCp_Mo_TlCv_Eg_AcEP_Rsdu = null;
            _TlCp_Mo_TlCv_Eg_AcEP_FpAc = null;
            _TlCp_Mo_TlCv_Eg_AcEN_Totl = null;
            _TlCp_Mo_TlCv_Eg_AcEN_Rsdu = null;
            _TlCp_Mo_TlCv_Eg_AcEN_FpAc = null;
            _TlCp_Mo_TlCv_Eg_DltP = null;
            _TlCp_Mo_TlCv_Eg_DltC = null;
            _TlCp_Mo_TlCv_Eg_DltN = null;
            _TlCp_Mo_TlCv_Eg_StpS = null;
            _TlCp_Mo_TlCv_Eg_StpR = null;

            // Nt month group. Because every month field starts null, each month getter returns
            // null on a new instance whichever branch of the _Vrsn check is taken.
            _TlCp_Mo_TlCv_Nt_AcEP_Totl = null;
            _TlCp_Mo_TlCv_Nt_AcEP_Rsdu = null;
            _TlCp_Mo_TlCv_Nt_AcEP_FpAc = null;
            _TlCp_Mo_TlCv_Nt_AcEN_Totl = null;
            _TlCp_Mo_TlCv_Nt_AcEN_Rsdu = null;
            _TlCp_Mo_TlCv_Nt_AcEN_FpAc = null;
            _TlCp_Mo_TlCv_Nt_DltP = null;
            _TlCp_Mo_TlCv_Nt_DltC = null;
            _TlCp_Mo_TlCv_Nt_DltN = null;
            _TlCp_Mo_TlCv_Nt_StpS = null;
            _TlCp_Mo_TlCv_Nt_StpR = null;

            // Gr month group. Its getters below read the Totl fields back as uint? and all other
            // fields as float?.
            _TlCp_Mo_TlCv_Gr_AcEP_Totl = null;
            _TlCp_Mo_TlCv_Gr_AcEP_Rsdu = null;
            _TlCp_Mo_TlCv_Gr_AcEP_FpAc = null;
            _TlCp_Mo_TlCv_Gr_AcEN_Totl = null;
            _TlCp_Mo_TlCv_Gr_AcEN_Rsdu = null;
            _TlCp_Mo_TlCv_Gr_AcEN_FpAc = null;
            _TlCp_Mo_TlCv_Gr_DltP = null;
            _TlCp_Mo_TlCv_Gr_DltC = null;
            _TlCp_Mo_TlCv_Gr_DltN = null;
            _TlCp_Mo_TlCv_Gr_StpS = null;
            _TlCp_Mo_TlCv_Gr_StpR = null;

            // St month group, the fifth of the six.
            _TlCp_Mo_TlCv_St_AcEP_Totl = null;
            _TlCp_Mo_TlCv_St_AcEP_Rsdu = null;
            _TlCp_Mo_TlCv_St_AcEP_FpAc = null;
            _TlCp_Mo_TlCv_St_AcEN_Totl = null;
            _TlCp_Mo_TlCv_St_AcEN_Rsdu = null;
            _TlCp_Mo_TlCv_St_AcEN_FpAc = null;
            _TlCp_Mo_TlCv_St_DltP = null;
            _TlCp_Mo_TlCv_St_DltC = null;
            _TlCp_Mo_TlCv_St_DltN = null;
            _TlCp_Mo_TlCv_St_StpS = null;
            _TlCp_Mo_TlCv_St_StpR = null;

            // Wt month group. After it the month block also holds 66 null values, matching the day
            // block count for count.
            _TlCp_Mo_TlCv_Wt_AcEP_Totl = null;
            _TlCp_Mo_TlCv_Wt_AcEP_Rsdu = null;
            _TlCp_Mo_TlCv_Wt_AcEP_FpAc = null;
            _TlCp_Mo_TlCv_Wt_AcEN_Totl = null;
            _TlCp_Mo_TlCv_Wt_AcEN_Rsdu = null;
            _TlCp_Mo_TlCv_Wt_AcEN_FpAc = null;
            _TlCp_Mo_TlCv_Wt_DltP = null;
            _TlCp_Mo_TlCv_Wt_DltC = null;
            _TlCp_Mo_TlCv_Wt_DltN = null;
            _TlCp_Mo_TlCv_Wt_StpS = null;
            _TlCp_Mo_TlCv_Wt_StpR = null;

            // These are the last fields reset. Any later use of the month counters sees null
            // unless something assigned them after construction.
            _TlCp_Mo_TstP = null;
            // TstN closes the reset. The month block ends with the same two Tst counters as the
            // day block, giving 68 fields in each block.
            _TlCp_Mo_TstN = null;
        }
        #endregion

        #region ================ Класс OBRITO.Tlzr: его Свойства (get{}) ===============

        #region -------- Месяц: Ms_AcEP_Rsdu
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Ms_AcEP_Rsdu
        {
            // Every month getter follows the same rule: it returns the stored value only when
            // _Vrsn is at least 1029, otherwise null. With _Vrsn of 1028 the result is null even
            // if a value was stored. With 1029 the stored value is returned as is, which may
            // itself be null.
            get
            {

                // The bound is inclusive, so 1029 itself passes. Changing >= to > would hide month
                // values for 1029.
                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_AcEP_Rsdu;

                // Null here cannot be told apart from "stored but empty". Callers get the same
                // answer for an old _Vrsn and for a value that was never filled.
                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_AcEP_FpAc
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Ms_AcEP_FpAc
        {
            // This getter has the same shape as the Rsdu getter above. With _Vrsn at 1030 a stored
            // FpAc of 0.75 comes back as 0.75; with _Vrsn at 900 the caller gets null.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_AcEP_FpAc;

                return null;
            }
        }

        #endregion

        #region -------- Месяц: Ms_AcEN_Totl
        /// <summary>
        /// A uint? getter behind the same _Vrsn gate as the float? getters. The result is null
        /// below 1029, never 0.
        /// </summary>
        public uint? TlCp_Mo_TlCv_Ms_AcEN_Totl
        {
            // The failed gate yields a null uint?. A caller using GetValueOrDefault() therefore
            // gets 0 below 1029, which looks the same as a stored count of 0.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_AcEN_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_AcEN_Rsdu
        /// <summary>
        /// AcEN Rsdu returns its own field only. No value is derived from AcEN Totl or AcEN FpAc,
        /// even though they share the AcEN prefix.
        /// </summary>
        public float? TlCp_Mo_TlCv_Ms_AcEN_Rsdu
        {
            // The property has only a get accessor, so callers outside the class cannot store
            // through it; a value has to be written to the backing field.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_AcEN_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_AcEN_FpAc
        public float? TlCp_Mo_TlCv_Ms_AcEN_FpAc
        {
            // The check runs on every read, so two reads of this property can differ if _Vrsn
            // changes between them, even though the backing field did not change.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_AcEN_FpAc;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_DltP
        /// <summary>
        /// The Dlt values for the Ms group are gated like the rest. Below 1029 all three (DltP,
        /// DltC, DltN) are null together.
        /// </summary>
        public float? TlCp_Mo_TlCv_Ms_DltP
        {
            // Like DltC and DltN below, this getter hands back the float? field unchanged: no
            // rounding, scaling or conversion is applied on the way out.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_DltP;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_DltC
        public float? TlCp_Mo_TlCv_Ms_DltC
        {
            // Only _Vrsn is tested, never the value itself. Whatever float is stored, including a
            // negative number or NaN, passes through as is once the gate is met.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_DltC;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_DltN
        public float? TlCp_Mo_TlCv_Ms_DltN
        {
            // DltN is the last of the three Ms Dlt getters. Each getter runs its own check, so
            // reading all three evaluates the _Vrsn comparison three times.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_DltN;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_StpS
        /// <summary>
        /// StpS and StpR follow the same gate, so a caller checking one for null learns the _Vrsn
        /// outcome for all month values.
        /// </summary>
        public float? TlCp_Mo_TlCv_Ms_StpS
        {
            // Returns StpS alone. A caller that needs both Stp values must read StpR separately,
            // since neither getter combines them.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_StpS;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Ms_StpR
        public float? TlCp_Mo_TlCv_Ms_StpR
        {
            // StpR returns its own field and never falls back to StpS when its own value is null.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Ms_StpR;

                return null;
            }
        }
        #endregion


        #region -------- Месяц: Eg_AcEP_Totl
        // свойства доступные на выход
        public uint? TlCp_Mo_TlCv_Eg_AcEP_Totl
        {
            // The Eg AcEP Totl getter is typed uint?, like the AcEN Totl getters, and is gated by
            // the same 1029 bound.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_AcEP_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_AcEP_Rsdu
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Eg_AcEP_Rsdu
        {
            // The Eg Rsdu getter hands back exactly what was stored in _TlCp_Mo_TlCv_Eg_AcEP_Rsdu
            // once _Vrsn reaches 1029.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_AcEP_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_AcEP_FpAc
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Eg_AcEP_FpAc
        {
            // With _Vrsn at 1029 and a stored FpAc of 1.5 the result is 1.5; lowering _Vrsn to
            // 1028 makes the same read return null.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_AcEP_FpAc;

                return null;
            }
        }

        #endregion

        #region -------- Месяц: Eg_AcEN_Totl
        public uint? TlCp_Mo_TlCv_Eg_AcEN_Totl
        {
            // With _Vrsn at 1029 and a stored count of 0 the caller gets 0; at 1028 it gets null.
            // A null check, not a zero check, shows that the gate failed or that no value was
            // stored.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_AcEN_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_AcEN_Rsdu
        public float? TlCp_Mo_TlCv_Eg_AcEN_Rsdu
        {
            // This getter is independent of the Eg AcEN Totl getter above. One may be null while
            // the other has a value when _Vrsn is 1029 or more.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_AcEN_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_AcEN_FpAc
        public float? TlCp_Mo_TlCv_Eg_AcEN_FpAc
        {
            // Eg AcEN FpAc follows the common gate, with no special case for the Eg group.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_AcEN_FpAc;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_DltP
        public float? TlCp_Mo_TlCv_Eg_DltP
        {
            // The Eg Dlt getters mirror the Ms ones. Each returns its own field or null, with no
            // value computed from the AcEP or AcEN fields.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_DltP;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_DltC
        public float? TlCp_Mo_TlCv_Eg_DltC
        {
            // DltC in the Eg group reads only _TlCp_Mo_TlCv_Eg_DltC. Its Ms counterpart is a
            // separate field with a separate getter.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_DltC;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_DltN
        public float? TlCp_Mo_TlCv_Eg_DltN
        {
            // Eg DltN ends the Dlt triple for Eg. Below 1029 all three Eg Dlt getters return null
            // together.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_DltN;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_StpS
        public float? TlCp_Mo_TlCv_Eg_StpS
        {
            // The Eg StpS getter returns its own stored float? or null, with nothing derived from
            // the Dlt values.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_StpS;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Eg_StpR
        public float? TlCp_Mo_TlCv_Eg_StpR
        {
            // The Eg StpR getter, the last getter of the Eg month group.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Eg_StpR;

                return null;
            }
        }
        #endregion


        #region -------- Месяц: Nt_AcEP_Totl
        // свойства доступные на выход
        public uint? TlCp_Mo_TlCv_Nt_AcEP_Totl
        {
            // The Nt getters start here and repeat the Ms pattern field for field. The 1029 bound
            // is written out in each getter separately, so changing it means editing every copy in
            // this file.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_AcEP_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_AcEP_Rsdu
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Nt_AcEP_Rsdu
        {
            // The Nt AcEP Rsdu getter shows its stored value only once _Vrsn is 1029 or more.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_AcEP_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_AcEP_FpAc
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Nt_AcEP_FpAc
        {
            // The Nt AcEP FpAc getter passes the float? field through unchanged once the gate is
            // met.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_AcEP_FpAc;

                return null;
            }
        }

        #endregion

        #region -------- Месяц: Nt_AcEN_Totl
        public uint? TlCp_Mo_TlCv_Nt_AcEN_Totl
        {
            // Nt AcEN Totl is a uint? like every Totl getter. Below 1029 it is null, not 0.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_AcEN_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_AcEN_Rsdu
        public float? TlCp_Mo_TlCv_Nt_AcEN_Rsdu
        {
            // Nt AcEN Rsdu uses the same bound as every other month getter, so it appears and
            // disappears with them as _Vrsn changes.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_AcEN_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_AcEN_FpAc
        public float? TlCp_Mo_TlCv_Nt_AcEN_FpAc
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_AcEN_FpAc;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_DltP
        public float? TlCp_Mo_TlCv_Nt_DltP
        {
            // The Nt Dlt getters each check _Vrsn on their own. A stored DltP of 3.0 with _Vrsn
            // 1040 reads back as 3.0.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_DltP;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_DltC
        public float? TlCp_Mo_TlCv_Nt_DltC
        {
            // Nt DltC returns the raw field, which may still be null at 1029 or above if it was
            // never set after construction.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_DltC;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_DltN
        public float? TlCp_Mo_TlCv_Nt_DltN
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_DltN;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_StpS
        public float? TlCp_Mo_TlCv_Nt_StpS
        {
            // Nt StpS returns its own field; it does not depend on StpR or on the Dlt values.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_StpS;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Nt_StpR
        public float? TlCp_Mo_TlCv_Nt_StpR
        {
            // Nt StpR, the last getter of the Nt month group.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Nt_StpR;

                return null;
            }
        }
        #endregion


        #region -------- Месяц: Gr_AcEP_Totl
        // свойства доступные на выход
        public uint? TlCp_Mo_TlCv_Gr_AcEP_Totl
        {
            // The Gr getters start here. They follow the same gate and the same eleven-suffix
            // order as Ms, Eg and Nt.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_AcEP_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_AcEP_Rsdu
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Gr_AcEP_Rsdu
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_AcEP_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_AcEP_FpAc
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Gr_AcEP_FpAc
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_AcEP_FpAc;

                return null;
            }
        }

        #endregion

        #region -------- Месяц: Gr_AcEN_Totl
        public uint? TlCp_Mo_TlCv_Gr_AcEN_Totl
        {
            // Gr AcEN Totl: at _Vrsn 1029 a stored count of 12 reads as 12; at 1028 it reads as
            // null.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_AcEN_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_AcEN_Rsdu
        public float? TlCp_Mo_TlCv_Gr_AcEN_Rsdu
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_AcEN_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_AcEN_FpAc
        public float? TlCp_Mo_TlCv_Gr_AcEN_FpAc
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_AcEN_FpAc;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_DltP
        public float? TlCp_Mo_TlCv_Gr_DltP
        {
            // The Gr DltP getter reads only its own field. Below 1029 the whole Gr Dlt triple
            // reads as null.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_DltP;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_DltC
        public float? TlCp_Mo_TlCv_Gr_DltC
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_DltC;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_DltN
        public float? TlCp_Mo_TlCv_Gr_DltN
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_DltN;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_StpS
        public float? TlCp_Mo_TlCv_Gr_StpS
        {
            // The Gr StpS getter returns the stored float? unchanged once _Vrsn is 1029 or more.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_StpS;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Gr_StpR
        public float? TlCp_Mo_TlCv_Gr_StpR
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Gr_StpR;

                return null;
            }
        }
        #endregion


        #region -------- Месяц: St_AcEP_Totl
        // свойства доступные на выход
        public uint? TlCp_Mo_TlCv_St_AcEP_Totl
        {
            // The St getters start here, with the same gate and order as the groups above.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_AcEP_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_AcEP_Rsdu
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_St_AcEP_Rsdu
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_AcEP_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_AcEP_FpAc
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_St_AcEP_FpAc
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_AcEP_FpAc;

                return null;
            }
        }

        #endregion

        #region -------- Месяц: St_AcEN_Totl
        public uint? TlCp_Mo_TlCv_St_AcEN_Totl
        {
            // St AcEN Totl: the uint? result is either the stored count or null, never a default
            // value made up by the getter.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_AcEN_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_AcEN_Rsdu
        public float? TlCp_Mo_TlCv_St_AcEN_Rsdu
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_AcEN_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_AcEN_FpAc
        public float? TlCp_Mo_TlCv_St_AcEN_FpAc
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_AcEN_FpAc;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_DltP
        public float? TlCp_Mo_TlCv_St_DltP
        {
            // St DltP is gated like every other month value, with no extra condition for the St
            // group.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_DltP;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_DltC
        public float? TlCp_Mo_TlCv_St_DltC
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_DltC;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_DltN
        public float? TlCp_Mo_TlCv_St_DltN
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_DltN;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_StpS
        public float? TlCp_Mo_TlCv_St_StpS
        {
            // St StpS is independent of St StpR; each may be null on its own once the gate passes.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_StpS;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: St_StpR
        public float? TlCp_Mo_TlCv_St_StpR
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_St_StpR;

                return null;
            }
        }
        #endregion


        #region -------- Месяц: Wt_AcEP_Totl
        // свойства доступные на выход
        public uint? TlCp_Mo_TlCv_Wt_AcEP_Totl
        {
            // The Wt getters start here; Wt is the last of the six groups, in the same order as
            // its field reset in the constructor.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_AcEP_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_AcEP_Rsdu
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Wt_AcEP_Rsdu
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_AcEP_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_AcEP_FpAc
        // свойства доступные на выход
        public float? TlCp_Mo_TlCv_Wt_AcEP_FpAc
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_AcEP_FpAc;

                return null;
            }
        }

        #endregion

        #region -------- Месяц: Wt_AcEN_Totl
        public uint? TlCp_Mo_TlCv_Wt_AcEN_Totl
        {
            // Wt AcEN Totl is a uint?: below 1029 it is null, and at 1029 or more it is whatever
            // count was stored.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_AcEN_Totl;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_AcEN_Rsdu
        public float? TlCp_Mo_TlCv_Wt_AcEN_Rsdu
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_AcEN_Rsdu;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_AcEN_FpAc
        public float? TlCp_Mo_TlCv_Wt_AcEN_FpAc
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_AcEN_FpAc;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_DltP
        public float? TlCp_Mo_TlCv_Wt_DltP
        {
            // The Wt DltP getter reads its own field, with the same gate as every other month Dlt
            // getter.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_DltP;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_DltC
        public float? TlCp_Mo_TlCv_Wt_DltC
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_DltC;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_DltN
        public float? TlCp_Mo_TlCv_Wt_DltN
        {
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_DltN;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_StpS
        public float? TlCp_Mo_TlCv_Wt_StpS
        {
            // Wt StpS returns its stored value once _Vrsn is 1029 or more; below that it is null
            // like every other month value.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_StpS;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: Wt_StpR
        public float? TlCp_Mo_TlCv_Wt_StpR
        {
            // Wt StpR is the last group getter. After it only the two month Tst counters remain.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TlCv_Wt_StpR;

                return null;
            }
        }
        #endregion


        #region -------- Месяц: ТстP
        /// <summary>
        /// The month TstP counter is also gated by _Vrsn. Below 1029 it is null even though it is
        /// stored as a whole count.
        /// </summary>
        public uint? TlCp_Mo_TstP
        {
            // TstP reads a uint? field. A caller summing TstP and TstN must handle nulls: both are
            // null below 1029, and either can still be null at 1029 or above if only one was
            // stored.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TstP;

                return null;
            }
        }
        #endregion

        #region -------- Месяц: ТстN
        /// <summary>
        /// The month TstN counter has the same gate as TstP, so the two are either both shown or
        /// both null for a given _Vrsn.
        /// </summary>
        public uint? TlCp_Mo_TstN
        {
            // As with every month getter, the result is the stored field or null. No combination
            // with TstP is made here, so each counter is read on its own.
            get
            {

                if (_Vrsn >= 1029)
                    return _TlCp_Mo_TstN;

                return null;
            }
        }
        #endregion
        #endregion

    }
}
