/*
 * Holds one history record of liquid measurement data as public properties, each mapped to an XML
 * attribute for XmlSerializer and given a label for a property grid. The constructor fills every
 * numeric property with a FlowCal "no value" constant chosen by type, and fills the two string
 * properties with NUL characters to a fixed width. The only logic is DisplayTimeStamp, a read-only
 * view that turns the integer TimeStamp into dated text. The rest are plain auto-properties with
 * no checks, so any value a caller or deserializer sets is kept as given.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{
#region FlowCal_v7_HistoryLiquidType13
	[Serializable()]
	[XmlRoot("HistoryLiquidType13")]
	public class FlowCal_v7_HistoryLiquidType13
	{
		/// <summary>
		/// The constructor starts every property at a FlowCal sentinel instead of the language
		/// default of 0 or null. A property that nothing later assigns can then be told apart from
		/// a real zero reading.
		/// </summary>
		public FlowCal_v7_HistoryLiquidType13()
		{
			// Each sentinel matches its property's type: nNoValue for int, fNoValue for float and
			// dblNoValue for double. If a property's type changes, its default here must change to
			// match.
			TimeStamp = FlowCal.nNoValue;
			Duration = FlowCal.nNoValue;
			FlowTime = FlowCal.nNoValue;
			ObservedDensity = FlowCal.fNoValue;
			CorrectedDensity = FlowCal.fNoValue;
			DensityTemperature = FlowCal.fNoValue;
			DensityPressure = FlowCal.fNoValue;
			UncorrectedDensity = FlowCal.fNoValue;
			MeterFlowingDensity = FlowCal.fNoValue;
			MeterTemperature = FlowCal.fNoValue;
			MeterPressure = FlowCal.fNoValue;
			IndicatedVolume = FlowCal.dblNoValue;
			IndicatedVolumeIndexStart = FlowCal.dblNoValue;
			IndicatedVolumeIndexEnd = FlowCal.dblNoValue;
			GrossVolume = FlowCal.dblNoValue;
			GrossVolumeIndexStart = FlowCal.dblNoValue;
			GrossVolumeIndexEnd = FlowCal.dblNoValue;
			GrossStandardVolume = FlowCal.dblNoValue;
			GrossStandardVolumeIndexStart = FlowCal.dblNoValue;
			GrossStandardVolumeIndexEnd = FlowCal.dblNoValue;
			Mass = FlowCal.dblNoValue;
			MassIndexStart = FlowCal.dblNoValue;
			MassIndexEnd = FlowCal.dblNoValue;
			UserDefined01 = FlowCal.fNoValue;
			UserDefined02 = FlowCal.fNoValue;
			UserDefined03 = FlowCal.fNoValue;
			UserDefined04 = FlowCal.fNoValue;
			UserDefined05 = FlowCal.fNoValue;
			UserDefined06 = FlowCal.fNoValue;
			UserDefined07 = FlowCal.fNoValue;
			UserDefined08 = FlowCal.fNoValue;
			// PadRight on an empty string yields exactly UserDefined09_Size NUL characters, so the
			// default is an 11-character string of '\0' rather than an empty string.
			UserDefined09 = string.Empty.PadRight(UserDefined09_Size, '\0');
			UserDefined10 = string.Empty.PadRight(UserDefined10_Size, '\0');
			NetStandardVolume = FlowCal.dblNoValue;
			NetStandardVolumeIndexStart = FlowCal.dblNoValue;
			NetStandardVolumeIndexEnd = FlowCal.dblNoValue;
			SWVolume = FlowCal.dblNoValue;
			SWIndexStart = FlowCal.dblNoValue;
			SWIndexEnd = FlowCal.dblNoValue;
			SWPercent = FlowCal.fNoValue;
			SWCorrection = FlowCal.fNoValue;
			Pulses = FlowCal.dblNoValue;
			OrificeDifferential = FlowCal.dblNoValue;
			PulseIndexStart = FlowCal.dblNoValue;
			OrificeExtension = FlowCal.dblNoValue;
			PulseIndexEnd = FlowCal.dblNoValue;
			OrificeCPrime = FlowCal.dblNoValue;
			GasEquivalentVolume = FlowCal.fNoValue;
			GasEquivalentEnergy = FlowCal.fNoValue;
			DensitometerFactor = FlowCal.fNoValue;
			MeterFactor = FlowCal.fNoValue;
			KFactor = FlowCal.fNoValue;
			EquilibriumVaporPressure = FlowCal.fNoValue;
			CTL = FlowCal.fNoValue;
			CPL = FlowCal.fNoValue;
			CTPL = FlowCal.fNoValue;
			CCF = FlowCal.fNoValue;
			Viscosity = FlowCal.fNoValue;
			SpecificHeatRatio = FlowCal.fNoValue;
			CarbonDioxide = FlowCal.fNoValue;
			Nitrogen = FlowCal.fNoValue;
			Methane = FlowCal.fNoValue;
			Ethane = FlowCal.fNoValue;
			Propane = FlowCal.fNoValue;
			IsoButane = FlowCal.fNoValue;
			NButane = FlowCal.fNoValue;
			IsoPentane = FlowCal.fNoValue;
			NPentane = FlowCal.fNoValue;
			NeoPentane = FlowCal.fNoValue;
			Hexane = FlowCal.fNoValue;
			Heptane = FlowCal.fNoValue;
			Octane = FlowCal.fNoValue;
			Nonane = FlowCal.fNoValue;
			Decane = FlowCal.fNoValue;
			Ethylene = FlowCal.fNoValue;
			Propylene = FlowCal.fNoValue;
			Hydrogen = FlowCal.fNoValue;
			CarbonMonoxide = FlowCal.fNoValue;
			Argon = FlowCal.fNoValue;
			Oxygen = FlowCal.fNoValue;
			Water = FlowCal.fNoValue;
			HydrogenSulfide = FlowCal.fNoValue;
			// Any property added to the class also needs a line in this constructor, or it starts
			// at 0 or null instead of a sentinel.
			Helium = FlowCal.fNoValue;
		}

		/// <summary>
		/// Record size of 414 is public for other code; nothing in this class reads it.
		/// </summary>
		public const int HistoryLiquidType13_Size = 414;

		/// <summary>
		/// Width in characters that the constructor pads UserDefined09 to. The setter does not
		/// enforce it, so values of any length are kept.
		/// </summary>
		public const int UserDefined09_Size = 11;

		/// <summary>
		/// Same width rule as UserDefined09_Size, applied to UserDefined10.
		/// </summary>
		public const int UserDefined10_Size = 11;

		/// <summary>
		/// Raw seconds value that DisplayTimeStamp adds to its fixed epoch. Browsable(false) hides
		/// it from the property grid, which shows the formatted DisplayTimeStamp under the label
		/// "Time Stamp" instead.
		/// </summary>
		[XmlAttribute("TimeStamp")]
		[Browsable(false)]
		public int TimeStamp
		{
			get;
			set;
		}

		/// <summary>
		/// Computed on every read from TimeStamp and never stored. It has no setter, so assigning
		/// to it is not possible.
		/// </summary>
		[XmlAttribute("DisplayTimeStamp")]
		[DisplayName("Time Stamp")]
		public string DisplayTimeStamp
		{
			get
			{
				string sTimeStamp = "";
				// Zero counts as valid and is formatted as a date. Only negative values take the
				// "invalid" branch.
				if (TimeStamp >= 0)
				{
					// The base instant is fixed in code at 1969-12-31 18:00:00, and all formatted
					// times count from it. For example, TimeStamp 0 gives "1969/12/31 18:00:00
					// (0)", and TimeStamp 86400 gives "1970/01/01 18:00:00 (86400)".
					DateTime epoch = new DateTime(1969,12,31,18,0,0,DateTimeKind.Utc);
					long epochTicks = epoch.Ticks;
					// The cast to long comes before the multiply. Otherwise seconds times
					// TicksPerSecond (10,000,000) would be done in int and would overflow for any
					// TimeStamp above about 214. With long, even int.MaxValue times 10,000,000
					// fits, and adding the epoch ticks stays within DateTime's range.
					long ticks = ((long)TimeStamp * TimeSpan.TicksPerSecond) + epochTicks;

					// This DateTime has Kind Unspecified. The UTC kind of epoch does not carry over,
					// so the text is the offset wall-clock time with no conversion to local time.
					DateTime time = new DateTime(ticks);
					// In a custom format string, '/' and ':' are replaced by the current culture's
					// date and time separators, so the text can differ between machines. The raw
					// seconds are appended in parentheses so the exact stored value is always
					// visible.
					sTimeStamp = time.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
				}
				else
				{
					// Negative values are not converted. The raw number is still shown, for
					// example "invalid (-5)".
					sTimeStamp = "invalid (" + TimeStamp.ToString() + ")";
				}
				return sTimeStamp;
			}
		}

		/// <summary>
		/// Int like TimeStamp and defaulted to nNoValue, but shown in the grid as a plain number
		/// with no formatting.
		/// </summary>
		[XmlAttribute("Duration")]
		[DisplayName("Duration")]
		public int Duration
		{
			get;
			set;
		}

		[XmlAttribute("FlowTime")]
		[DisplayName("Flow Time")]
		public int FlowTime
		{
			get;
			set;
		}

		/// <summary>
		/// The density, temperature and pressure properties from here to MeterPressure are floats
		/// defaulted to fNoValue.
		/// </summary>
		[XmlAttribute("ObservedDensity")]
		[DisplayName("Observed Density")]
		public float ObservedDensity
		{
			get;
			set;
		}

		[XmlAttribute("CorrectedDensity")]
		[DisplayName("Corrected Density")]
		public float CorrectedDensity
		{
			get;
			set;
		}

		[XmlAttribute("DensityTemperature")]
		[DisplayName("Density Temperature")]
		public float DensityTemperature
		{
			get;
			set;
		}

		[XmlAttribute("DensityPressure")]
		[DisplayName("Density Pressure")]
		public float DensityPressure
		{
			get;
			set;
		}

		[XmlAttribute("UncorrectedDensity")]
		[DisplayName("Uncorrected Density")]
		public float UncorrectedDensity
		{
			get;
			set;
		}

		[XmlAttribute("MeterFlowingDensity")]
		[DisplayName("Meter Flowing Density")]
		public float MeterFlowingDensity
		{
			get;
			set;
		}

		[XmlAttribute("MeterTemperature")]
		[DisplayName("Meter Temperature")]
		public float MeterTemperature
		{
			get;
			set;
		}

		[XmlAttribute("MeterPressure")]
		[DisplayName("Meter Pressure")]
		public float MeterPressure
		{
			get;
			set;
		}

		/// <summary>
		/// Each volume or mass total from here on is a double defaulted to dblNoValue and followed
		/// by an Index Start and Index End double, also defaulted to dblNoValue. The class does not
		/// compute or check any relation between a total and its two indexes.
		/// </summary>
		[XmlAttribute("IndicatedVolume")]
		[DisplayName("Indicate dVolume (IV)")]
		public double IndicatedVolume
		{
			get;
			set;
		}

		[XmlAttribute("IndicatedVolumeIndexStart")]
		[DisplayName("IV Index Start")]
		public double IndicatedVolumeIndexStart
		{
			get;
			set;
		}

		[XmlAttribute("IndicatedVolumeIndexEnd")]
		[DisplayName("IV Index End")]
		public double IndicatedVolumeIndexEnd
		{
			get;
			set;
		}

		[XmlAttribute("GrossVolume")]
		[DisplayName("Gross Volume (GV)")]
		public double GrossVolume
		{
			get;
			set;
		}

		[XmlAttribute("GrossVolumeIndexStart")]
		[DisplayName("GV Index Start")]
		public double GrossVolumeIndexStart
		{
			get;
			set;
		}

		[XmlAttribute("GrossVolumeIndexEnd")]
		[DisplayName("GV Index End")]
		public double GrossVolumeIndexEnd
		{
			get;
			set;
		}

		[XmlAttribute("GrossStandardVolume")]
		[DisplayName("Gross Std Volume (GSV)")]
		public double GrossStandardVolume
		{
			get;
			set;
		}

		[XmlAttribute("GrossStandardVolumeIndexStart")]
		[DisplayName("GSV Index Start")]
		public double GrossStandardVolumeIndexStart
		{
			get;
			set;
		}

		[XmlAttribute("GrossStandardVolumeIndexEnd")]
		[DisplayName("GSV Index End")]
		public double GrossStandardVolumeIndexEnd
		{
			get;
			set;
		}

		[XmlAttribute("Mass")]
		[DisplayName("Mass")]
		public double Mass
		{
			get;
			set;
		}

		[XmlAttribute("MassIndexStart")]
		[DisplayName("Mass Index Start")]
		public double MassIndexStart
		{
			get;
			set;
		}

		[XmlAttribute("MassIndexEnd")]
		[DisplayName("Mass Index End")]
		public double MassIndexEnd
		{
			get;
			set;
		}

		/// <summary>
		/// UserDefined01 through 08 are floats, while 09 and 10 are strings, so code that loops
		/// over the user-defined slots must handle the two types separately.
		/// </summary>
		[XmlAttribute("UserDefined01")]
		[DisplayName("User Defined 01")]
		public float UserDefined01
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined02")]
		[DisplayName("User Defined 02")]
		public float UserDefined02
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined03")]
		[DisplayName("User Defined 03")]
		public float UserDefined03
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined04")]
		[DisplayName("User Defined 04")]
		public float UserDefined04
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined05")]
		[DisplayName("User Defined 05")]
		public float UserDefined05
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined06")]
		[DisplayName("User Defined 06")]
		public float UserDefined06
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined07")]
		[DisplayName("User Defined 07")]
		public float UserDefined07
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined08")]
		[DisplayName("User Defined 08")]
		public float UserDefined08
		{
			get;
			set;
		}

		/// <summary>
		/// Default is 11 NUL characters, not an empty string. Code that tests for "no value" by
		/// comparing with string.Empty will not match a freshly constructed record.
		/// </summary>
		[XmlAttribute("UserDefined09")]
		[DisplayName("User Defined 09")]
		public string UserDefined09
		{
			get;
			set;
		}

		[XmlAttribute("UserDefined10")]
		[DisplayName("User Defined 10")]
		public string UserDefined10
		{
			get;
			set;
		}

		[XmlAttribute("NetStandardVolume")]
		[DisplayName("Net Std Volume (NSV)")]
		public double NetStandardVolume
		{
			get;
			set;
		}

		[XmlAttribute("NetStandardVolumeIndexStart")]
		[DisplayName("NSV Index Start")]
		public double NetStandardVolumeIndexStart
		{
			get;
			set;
		}

		[XmlAttribute("NetStandardVolumeIndexEnd")]
		[DisplayName("NSV Index End")]
		public double NetStandardVolumeIndexEnd
		{
			get;
			set;
		}

		/// <summary>
		/// The S&amp;W volume and its index pair follow the same double and dblNoValue pattern as
		/// the other totals. SWPercent and SWCorrection below are floats.
		/// </summary>
		[XmlAttribute("SWVolume")]
		[DisplayName("S&W Volume")]
		public double SWVolume
		{
			get;
			set;
		}

		[XmlAttribute("SWIndexStart")]
		[DisplayName("S&W Index Start")]
		public double SWIndexStart
		{
			get;
			set;
		}

		[XmlAttribute("SWIndexEnd")]
		[DisplayName("S&W Index End")]
		public double SWIndexEnd
		{
			get;
			set;
		}

		[XmlAttribute("SWPercent")]
		[DisplayName("S&W Percent")]
		public float SWPercent
		{
			get;
			set;
		}

		[XmlAttribute("SWCorrection")]
		[DisplayName("S&W Correction (CSW)")]
		public float SWCorrection
		{
			get;
			set;
		}

		[XmlAttribute("Pulses")]
		[DisplayName("Pulses")]
		public double Pulses
		{
			get;
			set;
		}

		/// <summary>
		/// Orifice properties are declared between the pulse index pair, and all of them are
		/// doubles defaulted to dblNoValue.
		/// </summary>
		[XmlAttribute("OrificeDifferential")]
		[DisplayName("Orifice Differential")]
		public double OrificeDifferential
		{
			get;
			set;
		}

		[XmlAttribute("PulseIndexStart")]
		[DisplayName("Pulse Index Start")]
		public double PulseIndexStart
		{
			get;
			set;
		}

		[XmlAttribute("OrificeExtension")]
		[DisplayName("Orifice Extension")]
		public double OrificeExtension
		{
			get;
			set;
		}

		[XmlAttribute("PulseIndexEnd")]
		[DisplayName("Pulse Index End")]
		public double PulseIndexEnd
		{
			get;
			set;
		}

		[XmlAttribute("OrificeCPrime")]
		[DisplayName("Orifice C Prime")]
		public double OrificeCPrime
		{
			get;
			set;
		}

		/// <summary>
		/// From here to the end every property is a float defaulted to fNoValue, covering factors,
		/// correction values and component amounts.
		/// </summary>
		[XmlAttribute("GasEquivalentVolume")]
		[DisplayName("Gas Equivalent Volume")]
		public float GasEquivalentVolume
		{
			get;
			set;
		}

		[XmlAttribute("GasEquivalentEnergy")]
		[DisplayName("Gas Equivalent Energy")]
		public float GasEquivalentEnergy
		{
			get;
			set;
		}

		[XmlAttribute("DensitometerFactor")]
		[DisplayName("Densitometer Factor")]
		public float DensitometerFactor
		{
			get;
			set;
		}

		[XmlAttribute("MeterFactor")]
		[DisplayName("Meter Factor")]
		public float MeterFactor
		{
			get;
			set;
		}

		[XmlAttribute("KFactor")]
		[DisplayName("K Factor")]
		public float KFactor
		{
			get;
			set;
		}

		[XmlAttribute("EquilibriumVaporPressure")]
		[DisplayName("Equilibrium Vapor Pressure")]
		public float EquilibriumVaporPressure
		{
			get;
			set;
		}

		/// <summary>
		/// CTL, CPL, CTPL and CCF are stored as independent values. No property here derives one
		/// from another.
		/// </summary>
		[XmlAttribute("CTL")]
		[DisplayName("CTL")]
		public float CTL
		{
			get;
			set;
		}

		[XmlAttribute("CPL")]
		[DisplayName("CPL")]
		public float CPL
		{
			get;
			set;
		}

		[XmlAttribute("CTPL")]
		[DisplayName("CTPL")]
		public float CTPL
		{
			get;
			set;
		}

		[XmlAttribute("CCF")]
		[DisplayName("CCF")]
		public float CCF
		{
			get;
			set;
		}

		[XmlAttribute("Viscosity")]
		[DisplayName("Viscosity")]
		public float Viscosity
		{
			get;
			set;
		}

		[XmlAttribute("SpecificHeatRatio")]
		[DisplayName("Specific Heat Ratio")]
		public float SpecificHeatRatio
		{
			get;
			set;
		}

		/// <summary>
		/// The component properties are stored separately, and nothing in the class totals them or
		/// checks them against one another.
		/// </summary>
		[XmlAttribute("CarbonDioxide")]
		[DisplayName("Carbon Dioxide (CO2)")]
		public float CarbonDioxide
		{
			get;
			set;
		}

		[XmlAttribute("Nitrogen")]
		[DisplayName("Nitrogen (N2)")]
		public float Nitrogen
		{
			get;
			set;
		}

		[XmlAttribute("Methane")]
		[DisplayName("Methane (C1)")]
		public float Methane
		{
			get;
			set;
		}

		[XmlAttribute("Ethane")]
		[DisplayName("Ethane (C2)")]
		public float Ethane
		{
			get;
			set;
		}

		[XmlAttribute("Propane")]
		[DisplayName("Propane (C3)")]
		public float Propane
		{
			get;
			set;
		}

		[XmlAttribute("IsoButane")]
		[DisplayName("iso-Butane (iC4)")]
		public float IsoButane
		{
			get;
			set;
		}

		[XmlAttribute("NButane")]
		[DisplayName("n-Butane (nC4)")]
		public float NButane
		{
			get;
			set;
		}

		[XmlAttribute("IsoPentane")]
		[DisplayName("iso-Pentane (iC5)")]
		public float IsoPentane
		{
			get;
			set;
		}

		[XmlAttribute("NPentane")]
		[DisplayName("n-Pentane (nC5)")]
		public float NPentane
		{
			get;
			set;
		}

		[XmlAttribute("NeoPentane")]
		[DisplayName("neo-Pentane (neoC5)")]
		public float NeoPentane
		{
			get;
			set;
		}

		[XmlAttribute("Hexane")]
		[DisplayName("Hexane (C6)")]
		public float Hexane
		{
			get;
			set;
		}

		[XmlAttribute("Heptane")]
		[DisplayName("Heptane (C7)")]
		public float Heptane
		{
			get;
			set;
		}

		[XmlAttribute("Octane")]
		[DisplayName("Octane (C8)")]
		public float Octane
		{
			get;
			set;
		}

		[XmlAttribute("Nonane")]
		[DisplayName("Nonane (C9)")]
		public float Nonane
		{
			get;
			set;
		}

		[XmlAttribute("Decane")]
		[DisplayName("Decane (C10)")]
		public float Decane
		{
			get;
			set;
		}

		[XmlAttribute("Ethylene")]
		[DisplayName("Ethylene")]
		public float Ethylene
		{
			get;
			set;
		}

		[XmlAttribute("Propylene")]
		[DisplayName("Propylene")]
		public float Propylene
		{
			get;
			set;
		}

		[XmlAttribute("Hydrogen")]
		[DisplayName("Hydrogen (H2)")]
		public float Hydrogen
		{
			get;
			set;
		}

		[XmlAttribute("CarbonMonoxide")]
		[DisplayName("Carbon Monoxide (CO)")]
		public float CarbonMonoxide
		{
			get;
			set;
		}

		[XmlAttribute("Argon")]
		[DisplayName("Argon (Ar)")]
		public float Argon
		{
			get;
			set;
		}

		[XmlAttribute("Oxygen")]
		[DisplayName("Oxygen (O2)")]
		public float Oxygen
		{
			get;
			set;
		}

		[XmlAttribute("Water")]
		[DisplayName("Water (H2O)")]
		public float Water
		{
			get;
			set;
		}

		[XmlAttribute("HydrogenSulfide")]
		[DisplayName("Hydrogen Sulfide (H2S)")]
		public float HydrogenSulfide
		{
			get;
			set;
		}

		/// <summary>
		/// Helium is the last property the constructor initialises. Keep its default there in step
		/// with any new component added after it.
		/// </summary>
		[XmlAttribute("Helium")]
		[DisplayName("Helium (He)")]
		public float Helium
		{
			get;
			set;
		}
	}
#endregion FlowCal_v7_HistoryLiquidType13
}
