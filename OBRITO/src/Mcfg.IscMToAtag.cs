/*
 * Exposes one instance's configuration values as nullable properties over private backing fields,
 * plus derived views that unpack packed words position by position or byte by byte through Util.
 * Many properties are gated on _Vrsn: below a threshold the getter returns null and the setter
 * silently drops the value. So _Vrsn must hold its final value before gated setters run, or the
 * written values are lost. Packed words (IscM_Wtrc_Opts, RaOp, Cmap, Masc) are stored whole, and
 * their flag properties re-read them on every call. Index methods map 0 to 3 onto the numbered
 * RaOp and RaSl properties.
 */
using System;

namespace OBRITO
{
	//*****************************************************************************
	/// <summary>
	/// 對應到 config 檔
	/// </summary>
	//*****************************************************************************
	public partial class Mcfg
	{
		#region IscM
		/// <summary>
		/// F32
		/// </summary>
		public System.Nullable<float> IscM_Wtrc_ThrL
		{
			// Plain pass-through with no _Vrsn check; null is stored and returned as given.
			get
			{
				return _IscM_Wtrc_ThrL;
			}
			set
			{
				_IscM_Wtrc_ThrL = value;
			}
		}
		/// <summary>
		/// F32
		/// </summary>
		public System.Nullable<float> IscM_Wtrc_ThrH
		{
			get
			{
				return _IscM_Wtrc_ThrH;
			}
			set
			{
				_IscM_Wtrc_ThrH = value;
			}
		}
		/// <summary>
		/// UINT32
		/// </summary>
		public System.Nullable<uint> IscM_Wtrc_Opts
		{
			// Whole options word. The IscM_Wtrc_Opts_* properties derive from it on each read, so
			// setting it changes all of them together.
			get
			{
				return _IscM_Wtrc_Opts;
			}
			set
			{
				_IscM_Wtrc_Opts = value;
			}
		}
		/// <summary>
		/// UINT32及0x0300(1.01.30 V后支持，如果校检数据比较旧，那么将600/700相应的数据做清零处理)
		/// </summary>
		public System.Nullable<byte> IscM_Wtrc_Opts_WctM
		{
			// Returns null when _Vrsn is below 1030 or the options word is unset. Otherwise
			// Util.GetBITS is called on the raw field with the arguments 8 and 2, and the result
			// is narrowed to byte. There is no setter, so this value changes only through
			// IscM_Wtrc_Opts.
			get
			{
				if (_Vrsn < 1030)
				{
					return null;
				}
				else if (!this._IscM_Wtrc_Opts.HasValue)
				{
					return null;
				}
				else
				{
					return (byte)Util.GetBITS(this._IscM_Wtrc_Opts.Value, 8, 2);
				}
			}
		}
		/// <summary>
		/// Flag at position 0 of IscM_Wtrc_Opts, available at every _Vrsn; it is null only while
		/// the options word itself is unset.
		/// </summary>
		public System.Nullable<bool> IscM_Wtrc_Opts_ThrL
		{
			get
			{
				if (!this.IscM_Wtrc_Opts.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.IscM_Wtrc_Opts.Value, 0);
				}
			}
		}
		/// <summary>
		/// Same as IscM_Wtrc_Opts_ThrL, but reads position 1.
		/// </summary>
		public System.Nullable<bool> IscM_Wtrc_Opts_ThrH
		{
			get
			{
				if (!this.IscM_Wtrc_Opts.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.IscM_Wtrc_Opts.Value, 1);
				}
			}
		}
		/// <summary>
		/// Position 2 flag, available only from _Vrsn 1027 on. An unset word and an older version
		/// both give null, so a null here does not tell the two cases apart.
		/// </summary>
		public System.Nullable<bool> IscM_Wtrc_Opts_SmpD
		{
			get
			{
				if (!this.IscM_Wtrc_Opts.HasValue)
				{
					return null;
				}
				else if (_Vrsn < 1027)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.IscM_Wtrc_Opts.Value, 2);
				}
			}
		}
		/// <summary>
		/// Position 6 flag, gated at _Vrsn 1025. No GetBIT call in this class reads positions 3 to
		/// 5 or 7 of this word.
		/// </summary>
		public System.Nullable<bool> IscM_Wtrc_Opts_ClbP
		{
			get
			{
				if (!this.IscM_Wtrc_Opts.HasValue)
				{
					return null;
				}
				else if (_Vrsn < 1025)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.IscM_Wtrc_Opts.Value, 6);
				}
			}
		}
		/// <summary>
		/// F32
		/// </summary>
		public System.Nullable<float> IscM_Wtrc_Calb
		{
			get
			{
				return _IscM_Wtrc_Calb;
			}
			set
			{
				_IscM_Wtrc_Calb = value;
			}
		}
		#endregion
		#region RaOp - Range Options
		/// <summary>
		/// 可 U16
		/// </summary>
		public System.Nullable<ushort> XmLk
		{
			get
			{
				return _XmLk;
			}
			set
			{
				_XmLk = value;
			}
		}
		/// <summary>
		/// 可 U16
		/// </summary>
		public System.Nullable<ushort> RaOp
		{
			// Packed range options word made of four groups of four positions. Group n holds Dy at
			// 4n, Hr at 4n+1 and Ev at 4n+3, and no property here reads position 4n+2. Writing the
			// word replaces every group's flags at once.
			get
			{
				return _RaOp;
			}
			set
			{
				_RaOp = value;
			}
		}
		/// <summary>
		/// Group 0 flags. Each RaOp flag first widens the 16-bit word with Convert.ToUInt32, which
		/// cannot fail for a ushort, and then Util.GetBIT reads the position.
		/// </summary>
		public System.Nullable<bool> RaOp0_Dy
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 0);
				}
			}
		}
		public System.Nullable<bool> RaOp0_Hr
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 1);
				}
			}
		}
		public System.Nullable<bool> RaOp0_Ev
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 3);
				}
			}
		}

		/// <summary>
		/// Group 1 starts at position 4, so its Dy, Hr and Ev flags read positions 4, 5 and 7.
		/// </summary>
		public System.Nullable<bool> RaOp1_Dy
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 4);
				}
			}
		}
		public System.Nullable<bool> RaOp1_Hr
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 5);
				}
			}
		}
		public System.Nullable<bool> RaOp1_Ev
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 7);
				}
			}
		}
		/// <summary>
		/// Group 2 reads positions 8, 9 and 11.
		/// </summary>
		public System.Nullable<bool> RaOp2_Dy
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 8);
				}
			}
		}
		public System.Nullable<bool> RaOp2_Hr
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 9);
				}
			}
		}
		public System.Nullable<bool> RaOp2_Ev
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 11);
				}
			}
		}
		/// <summary>
		/// Group 3 reads positions 12, 13 and 15, the top of the 16-bit word.
		/// </summary>
		public System.Nullable<bool> RaOp3_Dy
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 12);
				}
			}
		}
		public System.Nullable<bool> RaOp3_Hr
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 13);
				}
			}
		}
		public System.Nullable<bool> RaOp3_Ev
		{
			get
			{
				if (!this.RaOp.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(Convert.ToUInt32(this.RaOp.Value), 15);
				}
			}
		}
		/// <summary>
		/// Selects a group's Dy flag by index. Any index outside 0 to 3, including a negative one,
		/// returns null, the same result as an unset RaOp, so callers cannot tell a bad index from
		/// a missing word. Example: nIndex 2 returns RaOp2_Dy, which reads position 8.
		/// </summary>
		public System.Nullable<bool> RaOp_Dy(int nIndex)
		{
			switch (nIndex)
			{
				case 0:
					return this.RaOp0_Dy;
				case 1:
					return this.RaOp1_Dy;
				case 2:
					return this.RaOp2_Dy;
				case 3:
					return this.RaOp3_Dy;
				default:
					return null;
			}
		}
		/// <summary>
		/// Hr counterpart of RaOp_Dy, with the same index range and the same null rules.
		/// </summary>
		public System.Nullable<bool> RaOp_Hr(int nIndex)
		{
			switch (nIndex)
			{
				case 0:
					return this.RaOp0_Hr;
				case 1:
					return this.RaOp1_Hr;
				case 2:
					return this.RaOp2_Hr;
				case 3:
					return this.RaOp3_Hr;
				default:
					return null;
			}
		}
		/// <summary>
		/// Ev counterpart of RaOp_Dy; index 3 reaches position 15.
		/// </summary>
		public System.Nullable<bool> RaOp_Ev(int nIndex)
		{
			switch (nIndex)
			{
				case 0:
					return this.RaOp0_Ev;
				case 1:
					return this.RaOp1_Ev;
				case 2:
					return this.RaOp2_Ev;
				case 3:
					return this.RaOp3_Ev;
				default:
					return null;
			}
		}
		#endregion
		#region RaSl - Range Select
		/// <summary>
		/// U16
		/// </summary>
		public System.Nullable<ushort> RaSl0
		{
			get
			{
				return _RaSl0;
			}
			set
			{
				_RaSl0 = value;
			}
		}
		/// <summary>
		/// U16
		/// </summary>
		public System.Nullable<ushort> RaSl1
		{
			get
			{
				return _RaSl1;
			}
			set
			{
				_RaSl1 = value;
			}
		}
		/// <summary>
		/// U16
		/// </summary>
		public System.Nullable<ushort> RaSl2
		{
			get
			{
				return _RaSl2;
			}
			set
			{
				_RaSl2 = value;
			}
		}
		/// <summary>
		/// U16
		/// </summary>
		public System.Nullable<ushort> RaSl3
		{
			get
			{
				return _RaSl3;
			}
			set
			{
				_RaSl3 = value;
			}
		}
		/// <summary>
		/// Maps index 0 to 3 onto RaSl0 to RaSl3, and any other index gives null, as does an unset
		/// slot. Unlike the RaOp methods, this returns the stored 16-bit value itself rather than a
		/// flag.
		/// </summary>
		public System.Nullable<ushort> RaSl(int nIndex)
		{
			switch (nIndex)
			{
				case 0:
					return this.RaSl0;
				case 1:
					return this.RaSl1;
				case 2:
					return this.RaSl2;
				case 3:
					return this.RaSl3;
				default:
					return null;
			}
		}
		#endregion
		/// <summary>
		/// 含 16 個
		/// </summary>
		public System.Nullable<byte> SmAlXX(byte b)
		{
			// The parameter is a byte, so only the upper bound needs checking. Indexes 0 to 15
			// read _SmAl, and 16 to 255 return null before any array access.
			if (b > (16 - 1))
			{
				return null;
			}
			else
			{
				return this._SmAl[b];
			}
		}
		/// <summary>
		/// 含 32 個
		/// </summary>
		public System.Nullable<byte> CmAlXX(byte b)
		{
			// Same pattern with 32 slots: indexes 0 to 31 read _CmAl, and 32 and above give null.
			if (b > (32 - 1))
			{
				return null;
			}
			else
			{
				return this._CmAl[b];
			}
		}
		/// <summary>
		/// U16
		/// </summary>
		public System.Nullable<ushort> Nmet
		{
			get
			{
				return _Nmet;
			}
			set
			{
				_Nmet = value;
			}
		}
		/// <summary>
		/// U32
		/// 共有 32 個 bit
		/// </summary>
		public System.Nullable<uint> Cmap
		{
			// Whole 32-bit word; Cmap00 to Cmap31 each read one position of it on every call.
			get
			{
				return _Cmap;
			}
			set
			{
				_Cmap = value;
			}
		}
		/// <summary>
		/// Cmap00 through Cmap31 all follow one pattern. The two digits in each name are the
		/// position passed to Util.GetBIT, and each returns null while Cmap is unset. Example:
		/// Cmap30 reads position 30.
		/// </summary>
		public System.Nullable<bool> Cmap00
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 0);
				}
			}
		}
		public System.Nullable<bool> Cmap01
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 1);
				}
			}
		}
		public System.Nullable<bool> Cmap02
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 2);
				}
			}
		}
		public System.Nullable<bool> Cmap03
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 3);
				}
			}
		}
		public System.Nullable<bool> Cmap04
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 4);
				}
			}
		}
		public System.Nullable<bool> Cmap05
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 5);
				}
			}
		}
		public System.Nullable<bool> Cmap06
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 6);
				}
			}
		}
		public System.Nullable<bool> Cmap07
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 7);
				}
			}
		}
		public System.Nullable<bool> Cmap08
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 8);
				}
			}
		}
		public System.Nullable<bool> Cmap09
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 9);
				}
			}
		}
		public System.Nullable<bool> Cmap10
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 10);
				}
			}
		}
		public System.Nullable<bool> Cmap11
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 11);
				}
			}
		}
		public System.Nullable<bool> Cmap12
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 12);
				}
			}
		}
		public System.Nullable<bool> Cmap13
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 13);
				}
			}
		}
		public System.Nullable<bool> Cmap14
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 14);
				}
			}
		}
		public System.Nullable<bool> Cmap15
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 15);
				}
			}
		}
		public System.Nullable<bool> Cmap16
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 16);
				}
			}
		}
		public System.Nullable<bool> Cmap17
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 17);
				}
			}
		}
		public System.Nullable<bool> Cmap18
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 18);
				}
			}
		}
		public System.Nullable<bool> Cmap19
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 19);
				}
			}
		}
		public System.Nullable<bool> Cmap20
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 20);
				}
			}
		}
		public System.Nullable<bool> Cmap21
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 21);
				}
			}
		}
		public System.Nullable<bool> Cmap22
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 22);
				}
			}
		}
		public System.Nullable<bool> Cmap23
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 23);
				}
			}
		}
		public System.Nullable<bool> Cmap24
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 24);
				}
			}
		}
		public System.Nullable<bool> Cmap25
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 25);
				}
			}
		}
		public System.Nullable<bool> Cmap26
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 26);
				}
			}
		}
		public System.Nullable<bool> Cmap27
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 27);
				}
			}
		}
		public System.Nullable<bool> Cmap28
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 28);
				}
			}
		}
		public System.Nullable<bool> Cmap29
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 29);
				}
			}
		}
		public System.Nullable<bool> Cmap30
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 30);
				}
			}
		}
		/// <summary>
		/// Position 31 is the top of the 32-bit word, so Cmap00 to Cmap31 together read every
		/// position exactly once.
		/// </summary>
		public System.Nullable<bool> Cmap31
		{
			get
			{
				if (!this.Cmap.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetBIT(this.Cmap.Value, 31);
				}
			}
		}
		/// <summary>
		/// 共 U16(Vrsn>=1030)
		/// 09.00.07后，做一个新的标志
		/// 这个标志0x0和0x01定义标准和扩充模式，0x02开启不显示过程压力，温度和氮气浓度预置PrmMpl_Solution_Gravity,如预置有预定的异常，那么该值置零,过程气体为N2(0x00),预置过程气体置为0x01
		/// 01.00.29后或00.25.39后，0x20所属的GSM值为0，氮气为N2，0x21所属的GSM值为预置PrmMpl_Solution_Gravity数值
		/// </summary>
		public System.Nullable<ushort> Masc
		{
			// Below _Vrsn 1030 the getter returns null even if _Masc holds a value. The setter
			// also leaves _Masc untouched below 1030, so a value set before _Vrsn is raised is
			// discarded, not held back.
			get
			{
				if (this._Vrsn < 1030)
				{
					return null;
				}
				else
				{
					return this._Masc;
				}
			}
			set
			{
				if (this._Vrsn >= 1030)
				{
					this._Masc = value;
				}
			}
		}
		/// <summary>
		/// 共 B0(Vrsn>=1030)
		/// </summary>
		public System.Nullable<byte> Masc_ExtM
		{
			// Takes the low byte of Masc through Util.GetLoByte. The _Vrsn test repeats the one
			// inside Masc, and either test alone yields null below 1030. There is no setter, so
			// change Masc to change this value.
			get
			{
				if (this._Vrsn < 1030)
				{
					return null;
				}
				else if (!this.Masc.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetLoByte(this.Masc.Value);
				}
			}
		}
		/// <summary>
		/// 共 B0(Vrsn>=1030)
		/// </summary>
		public System.Nullable<byte> GsmI
		{
			// Takes the high byte of Masc through Util.GetHiByte, with the same null rules as
			// Masc_ExtM.
			get
			{
				if (this._Vrsn < 1030)
				{
					return null;
				}
				else if (!this.Masc.HasValue)
				{
					return null;
				}
				else
				{
					return Util.GetHiByte(this.Masc.Value);
				}
			}
		}
		#region DmtT - Dm_Table_Index
		//DmTheta-Calibration communication temperature
		/// <summary>
		/// DmTheta-校定通訊溫度
		/// </summary>
		public System.Nullable<byte> DmtT
		{
			get
			{
				return _DmtT;
			}
			set
			{
				_DmtT = value;
			}
		}
		#endregion
		#region DmtC - Dm_Table_Cf
		/// <summary>
		/// Dm_Table_Cf 0~512
		/// Calibration temperature
		/// F32
		/// </summary>
		public System.Nullable<float> DmtC_CalT
		{
			// The DmtC coefficients up to DmtC_p_13 pass reads and writes straight through with no
			// _Vrsn check. They keep whatever was last written, at any version.
			get
			{
				return _DmtC_CalT;
			}
			set
			{
				_DmtC_CalT = value;
			}
		}
		/// <summary>
		/// Dm_Table_Cf 513-1024
		/// Calibration pressure
		/// F32
		/// </summary>
		public System.Nullable<float> DmtC_CalP
		{
			get
			{
				return _DmtC_CalP;
			}
			set
			{
				_DmtC_CalP = value;
			}
		}
		/// <summary>
		/// Dm_Table_Cf 1025-1536
		/// F32
		/// </summary>
		public System.Nullable<float> DmtC_K0
		{
			get
			{
				return _DmtC_K0;
			}
			set
			{
				_DmtC_K0 = value;
			}
		}
		public System.Nullable<float> DmtC_K1
		{
			get
			{
				return _DmtC_K1;
			}
			set
			{
				_DmtC_K1 = value;
			}
		}
		public System.Nullable<float> DmtC_K2
		{
			get
			{
				return _DmtC_K2;
			}
			set
			{
				_DmtC_K2 = value;
			}
		}
		public System.Nullable<float> DmtC_K18
		{
			get
			{
				return _DmtC_K18;
			}
			set
			{
				_DmtC_K18 = value;
			}
		}
		public System.Nullable<float> DmtC_K19
		{
			get
			{
				return _DmtC_K19;
			}
			set
			{
				_DmtC_K19 = value;
			}
		}
		public System.Nullable<float> DmtC_K20a
		{
			get
			{
				return _DmtC_K20a;
			}
			set
			{
				_DmtC_K20a = value;
			}
		}
		public System.Nullable<float> DmtC_K20b
		{
			get
			{
				return _DmtC_K20b;
			}
			set
			{
				_DmtC_K20b = value;
			}
		}
		public System.Nullable<float> DmtC_K21a
		{
			get
			{
				return _DmtC_K21a;
			}
			set
			{
				_DmtC_K21a = value;
			}
		}
		public System.Nullable<float> DmtC_K21b
		{
			get
			{
				return _DmtC_K21b;
			}
			set
			{
				_DmtC_K21b = value;
			}
		}
		/// <summary>
		/// [Pa] 0x0400 - 0x0600，即表中的 1024 - 1536
		/// F32
		/// </summary>
		public System.Nullable<float> DmtC_p_12
		{
			get
			{
				return _DmtC_p_12;
			}
			set
			{
				_DmtC_p_12 = value;
			}
		}
		/// <summary>
		/// [K] 0x0600-0x0700，即表中的 1536 - 1792
		/// F32
		/// </summary>
		public System.Nullable<float> DmtC_p_13
		{
			get
			{
				return _DmtC_p_13;
			}
			set
			{
				_DmtC_p_13 = value;
			}
		}
		/// <summary>
		/// 溫度漂移修正係數
		/// F32
		/// </summary>
		public System.Nullable<float> DmtC_Dtcf
		{
			// Readable and writable only from _Vrsn 1027 on. This is the opposite gate to
			// DmtC_p_14, so at most one of the two is ever non-null. Example: at _Vrsn 1026 this
			// reads null while DmtC_p_14 returns its stored value.
			get
			{
				if (_Vrsn < 1027)
				{
					return null;
				}
				else
				{
					return _DmtC_Dtcf;
				}
			}
			set
			{
				if (_Vrsn >= 1027)
				{
					_DmtC_Dtcf = value;
				}
			}
		}
		/// <summary>
		/// [V] 0x0700-0x0800，即表中的 1792 - 2048
		/// F32
		/// </summary>
		public System.Nullable<float> DmtC_p_14
		{
			// Inverted gate: reads return null from _Vrsn 1027 upward, and writes are kept only
			// below 1027. A value stored at an older version stays in _DmtC_p_14 but becomes
			// invisible once _Vrsn reaches 1027.
			get
			{
				if (_Vrsn >= 1027)
				{
					return null;
				}
				else
				{
					return _DmtC_p_14;
				}
			}
			set
			{
				if (_Vrsn < 1027)
				{
					_DmtC_p_14 = value;
				}
			}
		}
		#endregion
		#region Arvr - AreaVolume_Rvnu
		/// <summary>
		/// U32(Vrsn >=: 510)
		/// Flow Man/Skid
		/// </summary>
		public System.Nullable<uint> Arvr_Ms
		{
			// Passes straight through without a _Vrsn check, unlike Arvr_Eg below it.
			get
			{
				return _Arvr_Ms;
			}
			set
			{
				_Arvr_Ms = value;
			}
		}
		/// <summary>
		/// U32(Vrsn >=: 513)
		/// GonSpeaker Enabled
		/// </summary>
		public System.Nullable<uint> Arvr_Eg
		{
			// Gated at _Vrsn 513 in both directions: reads give null and writes are dropped below
			// that version.
			get
			{
				if (_Vrsn < 513)
				{
					return null;
				}
				else
				{
					return this._Arvr_Eg;
				}
			}
			set
			{
				if (_Vrsn >= 513)
				{
					this._Arvr_Eg = value;
				}
			}
		}
		/// <summary>
		/// U32(Vrsn >=: 600/800/1000)
		/// </summary>
		public System.Nullable<uint> Arvr_Vl
		{
			get
			{
				return _Arvr_Vl;
			}
			set
			{
				_Arvr_Vl = value;
			}
		}
		/// <summary>
		/// U32(Vrsn >=: 600/800/1000)
		/// Pulse revolutions
		/// </summary>
		public System.Nullable<uint> Plrv
		{
			get
			{
				return _Plrv;
			}
			set
			{
				_Plrv = value;
			}
		}
		#endregion
		/// <summary>
		/// U32(Vrsn >=: 1025)
		/// </summary>
		public System.Nullable<uint> Mprv
		{
			// Gated at 1025, like LptC and LptT: below that version reads give null and writes are
			// dropped.
			get
			{
				if (_Vrsn < 1025)
				{
					return null;
				}
				else
				{
					return this._Mprv;
				}
			}
			set
			{
				if (_Vrsn >= 1025)
				{
					this._Mprv = value;
				}
			}
		}
		#region LptC - Lpt_Cem & LptT - Lpt_Time
		/// <summary>
		/// 氣體標準狀態下流量轉換前要相應處理的數據(0x21為0x00, 0x22為0x01)
		/// U16(Vrsn >=: 600/800/1000)
		/// </summary>
		public System.Nullable<ushort> LptC
		{
			// The getter and setter both test 1025, so writes made below that version are lost,
			// not deferred.
			get
			{
				if (_Vrsn < 1025)
				{
					return null;
				}
				else
				{
					return this._LptC;
				}
			}
			set
			{
				if (_Vrsn >= 1025)
				{
					this._LptC = value;
				}
			}
		}
		/// <summary>
		/// 同LptC
		/// U16(Vrsn >=: 600/800/1000)
		/// </summary>
		public System.Nullable<ushort> LptT
		{
			// Uses the same 1025 gate and drop rule as LptC.
			get
			{
				if (_Vrsn < 1025)
				{
					return null;
				}
				else
				{
					return this._LptT;
				}
			}
			set
			{
				if (_Vrsn >= 1025)
				{
					this._LptT = value;
				}
			}
		}
		#endregion
		/// <summary>
		/// 請參考[AFC communication - 05_03.xls]
		/// 標題列"SUP:"，內容為：
		/// "1 0x0b"
		/// "1 0x0b 4 0x17 4 0x18 1 0x0c 1 0x0d 1 0x0e"
		/// ""
		/// (Vrsn>=1029)
		/// </summary>
		public byte[] CcAl
		{
			// Gated at _Vrsn 1029. The getter hands back the stored array itself, not a copy, so a
			// caller's element changes go straight into this configuration without passing the
			// setter's version check.
			get
			{
				if (this._Vrsn < 1029)
				{
					return null;
				}
				else
				{
					return _CcAl;
				}
			}
			set
			{
				if (this._Vrsn >= 1029)
				{
					this._CcAl = value;
				}
			}
		}
		/// <summary>
		/// Possess density value....
		/// 3 適用於 MultiVariable Sensor
		/// U8
		/// </summary>
		public System.Nullable<byte> Phdv
		{
			// Gated at _Vrsn 1026 in both directions.
			get
			{
				if (_Vrsn < 1026)
				{
					return null;
				}
				else
				{
					return _Phdv;
				}
			}
			set
			{
				if (_Vrsn >= 1026)
				{
					_Phdv = value;
				}
			}
		}
		#region Mrfc - Mass_Reference
		/// <summary>
		/// Reference temperature - F32 (Vrsn>=510)
		/// </summary>
		public System.Nullable<float> Mrfc_RefT
		{
			// The Mrfc values and the PrmM orifice, tube, Pift and Vdcf values pass straight
			// through. Only PrmM_Tbia, PrmM_Pbia and PrmM_MaSg test _Vrsn.
			get
			{
				return _Mrfc_RefT;
			}
			set
			{
				_Mrfc_RefT = value;
			}
		}
		/// <summary>
		/// Reference pressure - F32 (Vrsn>=510)
		/// </summary>
		public System.Nullable<float> Mrfc_RefP
		{
			get
			{
				return _Mrfc_RefP;
			}
			set
			{
				_Mrfc_RefP = value;
			}
		}
		#endregion
		#region PrmM - Primary_Meter
		/// <summary>
		/// F32 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_OrfT
		{
			get
			{
				return _PrmM_OrfT;
			}
			set
			{
				_PrmM_OrfT = value;
			}
		}
		/// <summary>
		/// F32 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_OrfD
		{
			get
			{
				return _PrmM_OrfD;
			}
			set
			{
				_PrmM_OrfD = value;
			}
		}
		/// <summary>
		/// F32 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_OrfA
		{
			get
			{
				return _PrmM_OrfA;
			}
			set
			{
				_PrmM_OrfA = value;
			}
		}
		/// <summary>
		/// F32 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_TubT
		{
			get
			{
				return _PrmM_TubT;
			}
			set
			{
				_PrmM_TubT = value;
			}
		}
		/// <summary>
		/// F32 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_TubD
		{
			get
			{
				return _PrmM_TubD;
			}
			set
			{
				_PrmM_TubD = value;
			}
		}
		/// <summary>
		/// F32 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_TubA
		{
			get
			{
				return _PrmM_TubA;
			}
			set
			{
				_PrmM_TubA = value;
			}
		}
		/// <summary>
		/// Pipe_inside_factor
		/// F32 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_Pift
		{
			get
			{
				return _PrmM_Pift;
			}
			set
			{
				_PrmM_Pift = value;
			}
		}
		/// <summary>
		/// U16 (Vrsn>=1025)
		/// </summary>
		public System.Nullable<float> PrmM_Vdcf
		{
			get
			{
				return _PrmM_Vdcf;
			}
			set
			{
				_PrmM_Vdcf = value;
			}
		}
		/// <summary>
		/// PrmMpl_Bkup_Intake
		/// F32 (Vrsn>=1029)
		/// </summary>
		public System.Nullable<float> PrmM_Tbia
		{
			// Gated at 1029, one step lower than PrmM_Pbia and PrmM_MaSg.
			get
			{
				if (_Vrsn < 1029)
				{
					return null;
				}
				else
				{
					return _PrmM_Tbia;
				}
			}
			set
			{
				if (_Vrsn >= 1029)
				{
					_PrmM_Tbia = value;
				}
			}
		}
		/// <summary>
		/// PrmMpl_Bkup_Pressure
		/// F32 (Vrsn>=1030)
		/// </summary>
		public System.Nullable<float> PrmM_Pbia
		{
			// Gated at 1030: below it, reads are null and writes are dropped.
			get
			{
				if (_Vrsn < 1030)
				{
					return null;
				}
				else
				{
					return _PrmM_Pbia;
				}
			}
			set
			{
				if (_Vrsn >= 1030)
				{
					_PrmM_Pbia = value;
				}
			}
		}
		/// <summary>
		/// PrmMpl_Solution_Gravity
		/// F32 (Vrsn>=1030)
		/// </summary>
		public System.Nullable<float> PrmM_MaSg
		{
			// Uses the same 1030 gate as PrmM_Pbia and Masc.
			get
			{
				if (_Vrsn < 1030)
				{
					return null;
				}
				else
				{
					return _PrmM_MaSg;
				}
			}
			set
			{
				if (_Vrsn >= 1030)
				{
					_PrmM_MaSg = value;
				}
			}
		}
		#endregion

		/// <summary>
		/// CorrectionFactorM
		/// (Vrsn>=1029)
		/// </summary>
		public float[] CcMf
		{
			// Works like CcAl: it is gated at 1029 and returns the stored array by reference, so
			// element edits bypass the setter's check.
			get
			{
				if (this._Vrsn < 1029)
				{
					return null;
				}
				else
				{
					return _CcMf;
				}
			}
			set
			{
				if (this._Vrsn >= 1029)
				{
					this._CcMf = value;
				}
			}
		}
		/// <summary>
		/// Device ID
		/// </summary>
		public string DvId_Kind
		{
			// The DvId and NKfc strings gate only their getters, at _Vrsn 519, and their setters
			// always store. A value written while _Vrsn is below 519 is therefore kept and starts
			// to appear once _Vrsn reaches 519. The gated properties above behave differently,
			// because their setters drop such writes.
			get
			{
				if (_Vrsn < 519)
				{
					return null;
				}
				else
				{
					return _DvId_Kind;
				}
			}
			set
			{
				_DvId_Kind = value;
			}
		}
		/// <summary>
		/// Device ID
		/// </summary>
		public string DvId_Makr
		{
			// Same getter-only gate at 519; the setter stores at any version.
			get
			{
				if (_Vrsn < 519)
				{
					return null;
				}
				else
				{
					return _DvId_Makr;
				}
			}
			set
			{
				_DvId_Makr = value;
			}
		}
		/// <summary>
		/// Device ID
		/// </summary>
		public string DvId_Modl
		{
			get
			{
				if (_Vrsn < 519)
				{
					return null;
				}
				else
				{
					return _DvId_Modl;
				}
			}
			set
			{
				_DvId_Modl = value;
			}
		}
		/// <summary>
		/// Device ID
		/// </summary>
		public string DvId_SrlN
		{
			// Same getter-only gate at 519 as the other DvId strings.
			get
			{
				if (_Vrsn < 519)
				{
					return null;
				}
				else
				{
					return _DvId_SrlN;
				}
			}
			set
			{
				_DvId_SrlN = value;
			}
		}
		/// <summary>
		/// Device ID
		/// </summary>
		public string DvId_Size
		{
			get
			{
				if (_Vrsn < 519)
				{
					return null;
				}
				else
				{
					return _DvId_Size;
				}
			}
			set
			{
				_DvId_Size = value;
			}
		}
		/// <summary>
		/// NonKFC (Vrsn >=: 519)
		/// </summary>
		public string NKfc
		{
			// Same 519 rule as the DvId strings: only reading is gated.
			get
			{
				if (_Vrsn < 519)
				{
					return null;
				}
				else
				{
					return _NKfc;
				}
			}
			set
			{
				_NKfc = value;
			}
		}
		/// <summary>
		/// (Vrsn>=1029)
		/// </summary>
		public string Atag
		{
			// Unlike the DvId strings, this gates both sides at 1029, so a write below that
			// version is discarded.
			get
			{
				if (_Vrsn < 1029)
				{
					return null;
				}
				else
				{
					return _Atag;
				}
			}
			set
			{
				if (_Vrsn >= 1029)
				{
					_Atag = value;
				}
			}
		}
	}
}
