/*
 * Holds the MsCf_Metr08 through MsCf_Metr14 words as nullable ushort properties over backing
 * fields, and adds read-only nullable-bool getters that decode fixed positions of each word. Each
 * getter passes its word and a constant position to Util.GetBIT and returns that result. Nothing
 * is cached, so assigning a word changes all of its getters on the next read. Every getter returns
 * null when its word has no value. Positions 6, 15 and 12 also return null while the shared _Vrsn
 * field is below 1025, 1026 or 1030. MsCf_Metr07 is declared elsewhere in the class, and only its
 * getters from position 2 onward appear here.
 */
using System;
using System.Transactions;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Web;
using System.Data.Common;
using System.Data.SqlClient;

using WELBERIA;

namespace OBRITO
{
    public partial class Icfg
    {
        /// <summary>
        /// First getter on the MsCf_Metr07 word. The null check comes first, so an unset word gives
        /// null before Util.GetBIT is reached and .Value is never read on an empty nullable. The
        /// positions used here (2 to 9, 11, 12, 14 and 15) recur with the same suffix for every
        /// later word, so a suffix always maps to the same position.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr07_Mrfc { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 2); } }

        public System.Nullable<bool> MsCf_Metr07_Mopt { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 3); } }

        public System.Nullable<bool> MsCf_Metr07_IscM { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 4); } }

        public System.Nullable<bool> MsCf_Metr07_Cmap { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 5); } }

        /// <summary>
        /// Position 6 is gated on _Vrsn as well as on the word having a value. For example, with
        /// MsCf_Metr07 set and _Vrsn at 1024 this returns null, while at 1025 or above it returns
        /// Util.GetBIT's answer. A null result therefore means either an unset word or a version
        /// below the threshold, and callers cannot tell which from the result alone.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr07_Plrv { get { if (this.MsCf_Metr07.HasValue == false) { return null; } if (this._Vrsn < 1025) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 6); } }

        public System.Nullable<bool> MsCf_Metr07_UnCf { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 7); } }

        /// <summary>
        /// Positions 8 and 9 have no version condition, so only a missing word makes them null.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr07_Arvr { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 8); } }

        public System.Nullable<bool> MsCf_Metr07_PrmM { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 9); } }

        /// <summary>
        /// The getters go from position 9 to 11, and likewise from 12 to 14, so no getter in this
        /// file passes 10 or 13 to Util.GetBIT.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr07_Dmtr { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 11); } }

        /// <summary>
        /// Position 12 has the highest version threshold in this file, 1030. With _Vrsn at 1027
        /// this getter returns null, while Plrv (threshold 1025) and Misc (threshold 1026) on the
        /// same word return decoded values.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr07_Masc { get { if (this.MsCf_Metr07.HasValue == false) { return null; } if (this._Vrsn < 1030) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 12); } }

        public System.Nullable<bool> MsCf_Metr07_Eopd { get { if (this.MsCf_Metr07.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 14); } }

        /// <summary>
        /// Position 15 needs _Vrsn of at least 1026. The word's HasValue check still runs before
        /// the version check, so an unset word returns null whatever _Vrsn holds.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr07_Misc { get { if (this.MsCf_Metr07.HasValue == false) { return null; } if (this._Vrsn < 1026) { return null; } return Util.GetBIT(this.MsCf_Metr07.Value, 15); } }

        /// <summary>
        /// Plain storage for the MsCf_Metr08 word. The setter takes any ushort or null with no
        /// range check, and every MsCf_Metr08_* getter below reads through this property rather
        /// than through the field.
        /// </summary>
        public System.Nullable<ushort> MsCf_Metr08 { get { return this._MsCf_Metr08; } set { this._MsCf_Metr08 = value; } }

        /// <summary>
        /// MsCf_Metr08 is decoded from position 0, so unlike the MsCf_Metr07 getters in this file
        /// it also has Pvin at 0 and Mcls at 1. The full set for this word is 0 to 9, 11, 12, 14
        /// and 15.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr08_Pvin { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 0); } }

        public System.Nullable<bool> MsCf_Metr08_Mcls { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 1); } }

        public System.Nullable<bool> MsCf_Metr08_Mrfc { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 2); } }

        public System.Nullable<bool> MsCf_Metr08_Mopt { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 3); } }

        public System.Nullable<bool> MsCf_Metr08_IscM { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 4); } }

        public System.Nullable<bool> MsCf_Metr08_Cmap { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 5); } }

        /// <summary>
        /// Same 1025 gate on position 6 as for MsCf_Metr07. The thresholds are literal numbers
        /// repeated in each getter, so changing one means editing the matching getter for every
        /// word.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr08_Plrv { get { if (this.MsCf_Metr08.HasValue == false) { return null; } if (this._Vrsn < 1025) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 6); } }

        public System.Nullable<bool> MsCf_Metr08_UnCf { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 7); } }

        /// <summary>
        /// Ungated like every position except 6, 12 and 15. A set word always yields a non-null
        /// result here, taken from Util.GetBIT.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr08_Arvr { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 8); } }

        public System.Nullable<bool> MsCf_Metr08_PrmM { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 9); } }

        public System.Nullable<bool> MsCf_Metr08_Dmtr { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 11); } }

        /// <summary>
        /// Position 12 of MsCf_Metr08 requires _Vrsn of at least 1030. Below that, the getter
        /// returns null even if MsCf_Metr08 holds a value.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr08_Masc { get { if (this.MsCf_Metr08.HasValue == false) { return null; } if (this._Vrsn < 1030) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 12); } }

        public System.Nullable<bool> MsCf_Metr08_Eopd { get { if (this.MsCf_Metr08.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 14); } }

        /// <summary>
        /// Position 15 of MsCf_Metr08 uses the 1026 threshold. For example, with MsCf_Metr08 set
        /// and _Vrsn at 1026 the getter decodes, while at 1025 it returns null.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr08_Misc { get { if (this.MsCf_Metr08.HasValue == false) { return null; } if (this._Vrsn < 1026) { return null; } return Util.GetBIT(this.MsCf_Metr08.Value, 15); } }

        //---------------------------------------------------------------------

        public System.Nullable<ushort> MsCf_Metr09 { get { return this._MsCf_Metr09; } set { this._MsCf_Metr09 = value; } }

        /// <summary>
        /// MsCf_Metr09 repeats the MsCf_Metr08 layout exactly: the same suffixes, positions and
        /// version thresholds. Only the word being read differs.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr09_Pvin { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 0); } }

        public System.Nullable<bool> MsCf_Metr09_Mcls { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 1); } }

        public System.Nullable<bool> MsCf_Metr09_Mrfc { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 2); } }

        public System.Nullable<bool> MsCf_Metr09_Mopt { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 3); } }

        public System.Nullable<bool> MsCf_Metr09_IscM { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 4); } }

        public System.Nullable<bool> MsCf_Metr09_Cmap { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 5); } }

        /// <summary>
        /// For a given _Vrsn, the gated getters of every word agree on whether they can return a
        /// value. For example, at 1025 Plrv decodes for each word while Misc and Masc stay null.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr09_Plrv { get { if (this.MsCf_Metr09.HasValue == false) { return null; } if (this._Vrsn < 1025) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 6); } }

        public System.Nullable<bool> MsCf_Metr09_UnCf { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 7); } }

        public System.Nullable<bool> MsCf_Metr09_Arvr { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 8); } }

        public System.Nullable<bool> MsCf_Metr09_PrmM { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 9); } }

        public System.Nullable<bool> MsCf_Metr09_Dmtr { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 11); } }

        /// <summary>
        /// Same 1030 gate on position 12. With MsCf_Metr09 set and _Vrsn at 1029 this returns null,
        /// and at 1030 it decodes.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr09_Masc { get { if (this.MsCf_Metr09.HasValue == false) { return null; } if (this._Vrsn < 1030) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 12); } }

        public System.Nullable<bool> MsCf_Metr09_Eopd { get { if (this.MsCf_Metr09.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 14); } }

        /// <summary>
        /// Same 1026 gate on position 15 for MsCf_Metr09.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr09_Misc { get { if (this.MsCf_Metr09.HasValue == false) { return null; } if (this._Vrsn < 1026) { return null; } return Util.GetBIT(this.MsCf_Metr09.Value, 15); } }

        //---------------------------------------------------------------------

        public System.Nullable<ushort> MsCf_Metr10 { get { return this._MsCf_Metr10; } set { this._MsCf_Metr10 = value; } }

        /// <summary>
        /// MsCf_Metr10 is decoded with the same fourteen positions and the same three version gates
        /// as MsCf_Metr08 and MsCf_Metr09.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr10_Pvin { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 0); } }

        public System.Nullable<bool> MsCf_Metr10_Mcls { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 1); } }

        public System.Nullable<bool> MsCf_Metr10_Mrfc { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 2); } }

        public System.Nullable<bool> MsCf_Metr10_Mopt { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 3); } }

        public System.Nullable<bool> MsCf_Metr10_IscM { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 4); } }

        public System.Nullable<bool> MsCf_Metr10_Cmap { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 5); } }

        /// <summary>
        /// Returns null for an unset MsCf_Metr10 or for _Vrsn below 1025. Otherwise it returns
        /// Util.GetBIT's result for position 6.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr10_Plrv { get { if (this.MsCf_Metr10.HasValue == false) { return null; } if (this._Vrsn < 1025) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 6); } }

        public System.Nullable<bool> MsCf_Metr10_UnCf { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 7); } }

        public System.Nullable<bool> MsCf_Metr10_Arvr { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 8); } }

        public System.Nullable<bool> MsCf_Metr10_PrmM { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 9); } }

        public System.Nullable<bool> MsCf_Metr10_Dmtr { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 11); } }

        public System.Nullable<bool> MsCf_Metr10_Masc { get { if (this.MsCf_Metr10.HasValue == false) { return null; } if (this._Vrsn < 1030) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 12); } }

        public System.Nullable<bool> MsCf_Metr10_Eopd { get { if (this.MsCf_Metr10.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 14); } }

        /// <summary>
        /// Misc for MsCf_Metr10 needs both a set word and _Vrsn of at least 1026.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr10_Misc { get { if (this.MsCf_Metr10.HasValue == false) { return null; } if (this._Vrsn < 1026) { return null; } return Util.GetBIT(this.MsCf_Metr10.Value, 15); } }

        /// <summary>
        /// Storage for MsCf_Metr11. Setting it to null makes every MsCf_Metr11_* getter below
        /// return null at once.
        /// </summary>
        public System.Nullable<ushort> MsCf_Metr11 { get { return this._MsCf_Metr11; } set { this._MsCf_Metr11 = value; } }

        /// <summary>
        /// Position 0 of MsCf_Metr11 has no version condition, so it is null only when the word is
        /// unset.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr11_Pvin { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 0); } }

        public System.Nullable<bool> MsCf_Metr11_Mcls { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 1); } }

        public System.Nullable<bool> MsCf_Metr11_Mrfc { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 2); } }

        public System.Nullable<bool> MsCf_Metr11_Mopt { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 3); } }

        public System.Nullable<bool> MsCf_Metr11_IscM { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 4); } }

        public System.Nullable<bool> MsCf_Metr11_Cmap { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 5); } }

        /// <summary>
        /// Position 6 of MsCf_Metr11 is gated at 1025, like every other Plrv getter here.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr11_Plrv { get { if (this.MsCf_Metr11.HasValue == false) { return null; } if (this._Vrsn < 1025) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 6); } }

        public System.Nullable<bool> MsCf_Metr11_UnCf { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 7); } }

        public System.Nullable<bool> MsCf_Metr11_Arvr { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 8); } }

        public System.Nullable<bool> MsCf_Metr11_PrmM { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 9); } }

        public System.Nullable<bool> MsCf_Metr11_Dmtr { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 11); } }

        /// <summary>
        /// Position 12 of MsCf_Metr11 is gated at 1030, so from 1026 to 1029 this getter stays null
        /// while Plrv and Misc on the same word decode.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr11_Masc { get { if (this.MsCf_Metr11.HasValue == false) { return null; } if (this._Vrsn < 1030) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 12); } }

        public System.Nullable<bool> MsCf_Metr11_Eopd { get { if (this.MsCf_Metr11.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 14); } }

        /// <summary>
        /// Position 15 of MsCf_Metr11 is gated at 1026.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr11_Misc { get { if (this.MsCf_Metr11.HasValue == false) { return null; } if (this._Vrsn < 1026) { return null; } return Util.GetBIT(this.MsCf_Metr11.Value, 15); } }

        //---------------------------------------------------------------------

        public System.Nullable<ushort> MsCf_Metr12 { get { return this._MsCf_Metr12; } set { this._MsCf_Metr12 = value; } }

        /// <summary>
        /// MsCf_Metr12 follows the shared layout, starting at position 0 with Pvin.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr12_Pvin { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 0); } }

        public System.Nullable<bool> MsCf_Metr12_Mcls { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 1); } }

        public System.Nullable<bool> MsCf_Metr12_Mrfc { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 2); } }

        public System.Nullable<bool> MsCf_Metr12_Mopt { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 3); } }

        public System.Nullable<bool> MsCf_Metr12_IscM { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 4); } }

        public System.Nullable<bool> MsCf_Metr12_Cmap { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 5); } }

        /// <summary>
        /// Position 6 of MsCf_Metr12 is gated at 1025.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr12_Plrv { get { if (this.MsCf_Metr12.HasValue == false) { return null; } if (this._Vrsn < 1025) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 6); } }

        public System.Nullable<bool> MsCf_Metr12_UnCf { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 7); } }

        public System.Nullable<bool> MsCf_Metr12_Arvr { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 8); } }

        public System.Nullable<bool> MsCf_Metr12_PrmM { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 9); } }

        public System.Nullable<bool> MsCf_Metr12_Dmtr { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 11); } }

        /// <summary>
        /// Position 12 of MsCf_Metr12 is gated at 1030.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr12_Masc { get { if (this.MsCf_Metr12.HasValue == false) { return null; } if (this._Vrsn < 1030) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 12); } }

        public System.Nullable<bool> MsCf_Metr12_Eopd { get { if (this.MsCf_Metr12.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 14); } }

        /// <summary>
        /// Position 15 of MsCf_Metr12 is gated at 1026.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr12_Misc { get { if (this.MsCf_Metr12.HasValue == false) { return null; } if (this._Vrsn < 1026) { return null; } return Util.GetBIT(this.MsCf_Metr12.Value, 15); } }

        //---------------------------------------------------------------------

        public System.Nullable<ushort> MsCf_Metr13 { get { return this._MsCf_Metr13; } set { this._MsCf_Metr13 = value; } }

        /// <summary>
        /// MsCf_Metr13 is the last word in this file with the full set of getters from position 0
        /// through 15.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr13_Pvin { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 0); } }

        public System.Nullable<bool> MsCf_Metr13_Mcls { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 1); } }

        public System.Nullable<bool> MsCf_Metr13_Mrfc { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 2); } }

        public System.Nullable<bool> MsCf_Metr13_Mopt { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 3); } }

        public System.Nullable<bool> MsCf_Metr13_IscM { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 4); } }

        public System.Nullable<bool> MsCf_Metr13_Cmap { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 5); } }

        /// <summary>
        /// Position 6 of MsCf_Metr13 is gated at 1025.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr13_Plrv { get { if (this.MsCf_Metr13.HasValue == false) { return null; } if (this._Vrsn < 1025) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 6); } }

        public System.Nullable<bool> MsCf_Metr13_UnCf { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 7); } }

        public System.Nullable<bool> MsCf_Metr13_Arvr { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 8); } }

        public System.Nullable<bool> MsCf_Metr13_PrmM { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 9); } }

        public System.Nullable<bool> MsCf_Metr13_Dmtr { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 11); } }

        /// <summary>
        /// Position 12 of MsCf_Metr13 is gated at 1030.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr13_Masc { get { if (this.MsCf_Metr13.HasValue == false) { return null; } if (this._Vrsn < 1030) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 12); } }

        public System.Nullable<bool> MsCf_Metr13_Eopd { get { if (this.MsCf_Metr13.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 14); } }

        /// <summary>
        /// Position 15 of MsCf_Metr13 is gated at 1026, and this is the last gated getter in this
        /// file.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr13_Misc { get { if (this.MsCf_Metr13.HasValue == false) { return null; } if (this._Vrsn < 1026) { return null; } return Util.GetBIT(this.MsCf_Metr13.Value, 15); } }

        //---------------------------------------------------------------------

        public System.Nullable<ushort> MsCf_Metr14 { get { return this._MsCf_Metr14; } set { this._MsCf_Metr14 = value; } }

        /// <summary>
        /// In this file MsCf_Metr14 is decoded only at positions 0 and 1, and neither position has
        /// a version condition.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr14_Pvin { get { if (this.MsCf_Metr14.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr14.Value, 0); } }

        /// <summary>
        /// Reads position 1 of MsCf_Metr14 through the same null-first pattern, so an unset word
        /// returns null before Util.GetBIT is called.
        /// </summary>
        public System.Nullable<bool> MsCf_Metr14_Mcls { get { if (this.MsCf_Metr14.HasValue == false) { return null; } return Util.GetBIT(this.MsCf_Metr14.Value, 1); } }
    }
}
