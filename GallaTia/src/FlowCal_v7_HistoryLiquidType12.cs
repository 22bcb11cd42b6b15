/*
 * Holds one liquid history record of the larger layout. It has the same timing, density, meter,
 * volume, mass and user-defined properties as FlowCal_v7_HistoryLiquidType11, plus net standard
 * volume, S&W volume and percentage, pulse and orifice values, gas equivalents, meter and density
 * factors and correction factors. It is a separate class rather than a subclass, so the shared
 * properties and the DisplayTimeStamp conversion are duplicated and must be kept in step by hand.
 * The constructor sets every settable property to the FlowCal sentinel matching its type, and
 * DisplayTimeStamp formats the raw TimeStamp on each read.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{	
	[Serializable()]
	[XmlRoot("HistoryLiquidType12")]
	public class FlowCal_v7_HistoryLiquidType12
	{
		/// <summary>
		/// Larger than the 190 of HistoryLiquidType11 to cover the added properties; the two text
		/// sizes match that class.
		/// </summary>
		public const Int32 HistoryLiquidType12_Size = 318;
		public const Int32 UserDefined09_Size = 11;
		public const Int32 UserDefined10_Size = 11;

		/// <summary>
		/// The first thirty-three assignments repeat the HistoryLiquidType11 constructor in the
		/// same order; the added properties follow, each again given the sentinel for its own type.
		/// </summary>
		public FlowCal_v7_HistoryLiquidType12()
		{		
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
			// Both text slots start as eleven NUL characters, built by padding an empty string to
			// the size constants.
			UserDefined09 = string.Empty.PadRight(FlowCal_v7_HistoryLiquidType12.UserDefined09_Size, '\0');
			UserDefined10 = string.Empty.PadRight(FlowCal_v7_HistoryLiquidType12.UserDefined10_Size, '\0');
			NetStandardVolume = FlowCal.dblNoValue;
			NetStandardVolumeIndexStart = FlowCal.dblNoValue;
			NetStandardVolumeIndexEnd = FlowCal.dblNoValue;
			SWVolume = FlowCal.dblNoValue;
			SWIndexStart = FlowCal.dblNoValue;
			SWIndexEnd = FlowCal.dblNoValue;
			// SWPercent and SWCorrection are Single, unlike the Double S&W volume and indexes
			// above, so they take fNoValue.
			SWPercent = FlowCal.fNoValue;
			SWCorrection = FlowCal.fNoValue;
			// Pulse and orifice values are assigned in alternating order, matching the declaration
			// order below; all six are Double.
			Pulses = FlowCal.dblNoValue;
			OrificeDifferential = FlowCal.dblNoValue;
			PulseIndexStart = FlowCal.dblNoValue;
			OrificeExtension = FlowCal.dblNoValue;
			PulseIndexEnd = FlowCal.dblNoValue;
			OrificeCPrime = FlowCal.dblNoValue;
			// From here to the end every added property is Single and takes fNoValue.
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
		}

		#region Properties

		/// <summary>
		/// Hidden from a PropertyGrid by Browsable(false); DisplayTimeStamp shows it instead.
		/// </summary>
		[XmlAttribute("TimeStamp")]
		[Browsable(false)]
		public Int32 TimeStamp {get;set;}

		/// <summary>
		/// Same conversion as in HistoryLiquidType11: a change to the epoch or format there needs
		/// the same change here.
		/// </summary>
		[XmlAttribute("DisplayTimeStamp")]
		[DisplayName("Time Stamp")]
		public string DisplayTimeStamp
		{	
			get 
			{
				string result;
						
				// Negative values skip the conversion and read as invalid followed by the raw
				// number; zero maps to the epoch itself.
				if((TimeStamp >= 0))
				{
                    // The epoch is six hours before the Unix epoch, and a TimeStamp is taken as
                    // whole seconds after it.
                    DateTime epoch = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long epochTicks = epoch.Ticks;
                    // The long cast comes before the multiply so seconds times TicksPerSecond
                    // cannot overflow Int32; 86400 seconds adds 864,000,000,000 ticks, one day
                    // past the epoch.
                    long ticks = (((long)TimeStamp) * TimeSpan.TicksPerSecond) + epochTicks;
                    // Built from raw ticks, so its kind is unspecified and ToString applies no
                    // zone conversion.
                    DateTime time = new DateTime(ticks);
                    
						// TimeStamp 86400 prints the epoch clock time one day later, then (86400).
						result = time.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
				}
				else
				{
					// The raw value stays in the text, so -1 shows as invalid (-1).
					result = "invalid (" + TimeStamp.ToString() + ")";
				}	
				return result;
			}
		}

		[XmlAttribute("Duration")]
		[DisplayName("Duration")]
		public Int32 Duration {get;set;}
		
		[XmlAttribute("FlowTime")]
		[DisplayName("Flow Time")]
		public Int32 FlowTime {get;set;}
		
		[XmlAttribute("ObservedDensity")]
		[DisplayName("Observed Density")]
		public Single ObservedDensity {get;set;}

		[XmlAttribute("CorrectedDensity")]
		[DisplayName("Corrected Density")]
		public Single CorrectedDensity {get;set;}	

		[XmlAttribute("DensityTemperature")]
		[DisplayName("Density Temperature")]
		public Single DensityTemperature {get;set;}	
		
		[XmlAttribute("DensityPressure")]
		[DisplayName("Density Pressure")]
		public Single DensityPressure {get;set;}	
		
		[XmlAttribute("UncorrectedDensity")]
		[DisplayName("Uncorrected Density")]
		public Single UncorrectedDensity {get;set;}	
		
		[XmlAttribute("MeterFlowingDensity")]
		[DisplayName("Meter Flowing Density")]
		public Single MeterFlowingDensity {get;set;}	
		
		[XmlAttribute("MeterTemperature")]
		[DisplayName("Meter Temperature")]
		public Single MeterTemperature {get;set;}	
		
		[XmlAttribute("MeterPressure")]
		[DisplayName("Meter Pressure")]
		public Single MeterPressure {get;set;}	
		
		[XmlAttribute("IndicatedVolume")]
		[DisplayName("Indicate dVolume (IV)")]
		public Double IndicatedVolume {get;set;}	
		
		[XmlAttribute("IndicatedVolumeIndexStart")]
		[DisplayName("IV Index Start")]
		public Double IndicatedVolumeIndexStart {get;set;}	
		
		[XmlAttribute("IndicatedVolumeIndexEnd")]
		[DisplayName("IV Index End")]
		public Double IndicatedVolumeIndexEnd {get;set;}	

		[XmlAttribute("GrossVolume")]
		[DisplayName("Gross Volume (GV)")]
		public Double GrossVolume {get;set;}	
		
		[XmlAttribute("GrossVolumeIndexStart")]
		[DisplayName("GV Index Start")]
		public Double GrossVolumeIndexStart {get;set;}	
		
		[XmlAttribute("GrossVolumeIndexEnd")]
		[DisplayName("GV Index End")]
		public Double GrossVolumeIndexEnd {get;set;}	
		
		[XmlAttribute("GrossStandardVolume")]
		[DisplayName("Gross Std Volume (GSV)")]
		public Double GrossStandardVolume {get;set;}	
		
		[XmlAttribute("GrossStandardVolumeIndexStart")]
		[DisplayName("GSV Index Start")]
		public Double GrossStandardVolumeIndexStart {get;set;}	
		
		[XmlAttribute("GrossStandardVolumeIndexEnd")]
		[DisplayName("GSV Index End")]
		public Double GrossStandardVolumeIndexEnd {get;set;}	
		
		[XmlAttribute("Mass")]
		[DisplayName("Mass")]
		public Double Mass {get;set;}	
		
		[XmlAttribute("MassIndexStart")]
		[DisplayName("Mass Index Start")]
		public Double MassIndexStart {get;set;}	
		
		[XmlAttribute("MassIndexEnd")]
		[DisplayName("Mass Index End")]
		public Double MassIndexEnd {get;set;}	
		
		[XmlAttribute("UserDefined01")]
		[DisplayName("User Defined 01")]
		public Single	UserDefined01 {get;set;}	
		
		[XmlAttribute("UserDefined02")]
		[DisplayName("User Defined 02")]
		public Single	UserDefined02 {get;set;}	
		
		[XmlAttribute("UserDefined03")]
		[DisplayName("User Defined 03")]
		public Single	UserDefined03 {get;set;}	
		
		[XmlAttribute("UserDefined04")]
		[DisplayName("User Defined 04")]
		public Single	UserDefined04 {get;set;}	
		
		[XmlAttribute("UserDefined05")]
		[DisplayName("User Defined 05")]
		public Single	UserDefined05 {get;set;}	
		
		[XmlAttribute("UserDefined06")]
		[DisplayName("User Defined 06")]
		public Single	UserDefined06 {get;set;}	
		
		[XmlAttribute("UserDefined07")]
		[DisplayName("User Defined 07")]
		public Single	UserDefined07 {get;set;}	
		
		[XmlAttribute("UserDefined08")]
		[DisplayName("User Defined 08")]
		public Single	UserDefined08 {get;set;}	
		
		/// <summary>
		/// These are text slots: the setters accept any length, so only the constructor guarantees
		/// the eleven-character padding.
		/// </summary>
		[XmlAttribute("UserDefined09")]
		[DisplayName("User Defined 09")]
		public string	UserDefined09 {get;set;}	
		
		[XmlAttribute("UserDefined10")]
		[DisplayName("User Defined 10")]
		public string UserDefined10 {get;set;}	

		/// <summary>
		/// Net standard volume follows the same pattern as the other volume totals, a value plus
		/// start and end index Doubles.
		/// </summary>
		[XmlAttribute("NetStandardVolume")]
		[DisplayName("Net Std Volume (NSV)")]
		public Double NetStandardVolume {get;set;}	
		
		[XmlAttribute("NetStandardVolumeIndexStart")]
		[DisplayName("NSV Index Start")]
		public Double NetStandardVolumeIndexStart {get;set;}	
		
		[XmlAttribute("NetStandardVolumeIndexEnd")]
		[DisplayName("NSV Index End")]
		public Double NetStandardVolumeIndexEnd {get;set;}	

		/// <summary>
		/// S&amp;W volume and its indexes are Double; the percent and correction that follow are
		/// Single.
		/// </summary>
		[XmlAttribute("SWVolume")]
		[DisplayName("S&W Volume")]
		public Double SWVolume {get;set;}	
		
		[XmlAttribute("SWIndexStart")]
		[DisplayName("S&W Index Start")]
		public Double SWIndexStart {get;set;}	
		
		[XmlAttribute("SWIndexEnd")]
		[DisplayName("S&W Index End")]
		public Double SWIndexEnd {get;set;}	
		
		[XmlAttribute("SWPercent")]
		[DisplayName("S&W Percent")]
		public Single SWPercent {get;set;}	
		
		[XmlAttribute("SWCorrection")]
		[DisplayName("S&W Correction (CSW)")]
		public Single SWCorrection {get;set;}

		/// <summary>
		/// Pulse and orifice properties alternate in declaration; keep the constructor's assignment
		/// list in step when reordering or adding.
		/// </summary>
		[XmlAttribute("Pulses")]
		[DisplayName("Pulses")]
		public Double Pulses {get;set;}	
		
		[XmlAttribute("OrificeDifferential")]
		[DisplayName("Orifice Differential")]
		public Double OrificeDifferential {get;set;}	
		
		[XmlAttribute("PulseIndexStart")]
		[DisplayName("Pulse Index Start")]
		public Double PulseIndexStart {get;set;}	
		
		[XmlAttribute("OrificeExtension")]
		[DisplayName("Orifice Extension")]
		public Double OrificeExtension {get;set;}	
		
		[XmlAttribute("PulseIndexEnd")]
		[DisplayName("Pulse Index End")]
		public Double PulseIndexEnd {get;set;}	
		
		[XmlAttribute("OrificeCPrime")]
		[DisplayName("Orifice C Prime")]
		public Double OrificeCPrime {get;set;}	

		/// <summary>
		/// Gas equivalent values are held as Single, not Double like the volume totals above.
		/// </summary>
		[XmlAttribute("GasEquivalentVolume")]
		[DisplayName("Gas Equivalent Volume")]
		public Single GasEquivalentVolume {get;set;}	

		[XmlAttribute("GasEquivalentEnergy")]
		[DisplayName("Gas Equivalent Energy")]
		public Single GasEquivalentEnergy {get;set;}	

		/// <summary>
		/// Densitometer, meter and K factors are Single and start at fNoValue like the rest of this
		/// tail.
		/// </summary>
		[XmlAttribute("DensitometerFactor")]
		[DisplayName("Densitometer Factor")]
		public Single DensitometerFactor {get;set;}	
		
		[XmlAttribute("MeterFactor")]
		[DisplayName("Meter Factor")]
		public Single MeterFactor {get;set;}	
		
		[XmlAttribute("KFactor")]
		[DisplayName("K Factor")]
		public Single KFactor {get;set;}	

		[XmlAttribute("EquilibriumVaporPressure")]
		[DisplayName("Equilibrium Vapor Pressure")]
		public Single EquilibriumVaporPressure {get;set;}	
		
		/// <summary>
		/// CTL, CPL, CTPL and CCF are displayed under their abbreviations unchanged, and all are
		/// Single.
		/// </summary>
		[XmlAttribute("CTL")]
		[DisplayName("CTL")]
		public Single CTL {get;set;}	
		
		[XmlAttribute("CPL")]
		[DisplayName("CPL")]
		public Single CPL {get;set;}	
		
		[XmlAttribute("CTPL")]
		[DisplayName("CTPL")]
		public Single CTPL {get;set;}	
		
		[XmlAttribute("CCF")]
		[DisplayName("CCF")]
		public  Single CCF {get;set;}	
		
		[XmlAttribute("Viscosity")]
		[DisplayName("Viscosity")]
		public Single Viscosity {get;set;}	
		
		/// <summary>
		/// This is the last property; any property added after it needs a sentinel assignment in
		/// the constructor to start as no value.
		/// </summary>
		[XmlAttribute("SpecificHeatRatio")]
		[DisplayName("Specific Heat Ratio")]
		public Single SpecificHeatRatio {get;set;}	
		#endregion
	}
}
