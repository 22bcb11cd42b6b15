/*
 * Holds one liquid history record as a flat set of XML-attribute properties: timing, density and
 * meter conditions, volume and mass totals each with start and end index values, eight numeric
 * user-defined slots and two text ones. The constructor seeds every settable property with the
 * FlowCal sentinel that matches its type, so a freshly built record reads as empty until a caller
 * fills it. The raw TimeStamp is hidden from property grids. DisplayTimeStamp turns it into a
 * formatted time string on each read and leaves the stored integer unchanged.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace GallaTia
{	
	[Serializable()]
	[XmlRoot ("HistoryLiquidType11")]
	public class FlowCal_v7_HistoryLiquidType11
	{
		/// <summary>
		/// Fixed size constant for this record type; the two text-field sizes set how many
		/// characters the constructor puts into UserDefined09 and UserDefined10.
		/// </summary>
		public const Int32 HistoryLiquidType11_Size = 190;
		public const Int32 UserDefined09_Size = 11;
		public const Int32 UserDefined10_Size = 11;

		/// <summary>
		/// Sentinel choice follows the property type: Int32 fields get nNoValue, Single fields
		/// fNoValue and Double fields dblNoValue, so changing a property's type means changing its
		/// sentinel here too.
		/// </summary>
		public FlowCal_v7_HistoryLiquidType11()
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
			// PadRight on an empty string yields UserDefined09_Size NUL characters, here eleven,
			// rather than an empty or null string.
			UserDefined09 = string.Empty.PadRight(FlowCal_v7_HistoryLiquidType11.UserDefined09_Size, '\0');
			UserDefined10 = string.Empty.PadRight(FlowCal_v7_HistoryLiquidType11.UserDefined10_Size, '\0');
		}

		#region Properties

		/// <summary>
		/// Browsable(false) keeps the raw seconds count out of a PropertyGrid, and DisplayTimeStamp
		/// stands in for it.
		/// </summary>
		[XmlAttribute("TimeStamp")]
		[Browsable(false)]
		public Int32 TimeStamp {get;set;}

		/// <summary>
		/// Computed on every read from TimeStamp and has no setter, so it keeps no value of its
		/// own.
		/// </summary>
		[XmlAttribute("DisplayTimeStamp")]
		[DisplayName("Time Stamp")]
		public string DisplayTimeStamp
		{	
			get 
			{
				string result;
						
				// Zero is accepted and maps to the epoch itself; any negative value skips the
				// conversion and shows as invalid followed by the raw number.
				if((TimeStamp >= 0))
				{
                    // The epoch is set six hours before the Unix epoch, so each timestamp is read
                    // as seconds counted from that shifted instant.
                    DateTime epoch = new DateTime(1969, 12, 31, 18, 0, 0, DateTimeKind.Utc);
                    long epochTicks = epoch.Ticks;
                    // Widening to long before multiplying by TicksPerSecond keeps the product from
                    // overflowing Int32; even Int32.MaxValue seconds gives about 2.1e16 ticks,
                    // well inside the range of DateTime.
                    long ticks = (((long)TimeStamp) * TimeSpan.TicksPerSecond) + epochTicks;
                    // The tick constructor yields an unspecified-kind DateTime, so the value is
                    // formatted as computed, with no time zone conversion.
                    DateTime time = new DateTime(ticks);
                    
						// The formatted time is followed by the raw seconds in parentheses;
						// TimeStamp 3600 prints a clock time one hour past the epoch's, then
						// (3600).
						result = time.ToString("yyyy/MM/dd HH:mm:ss") + " (" + TimeStamp.ToString() + ")";
				}
				else
				{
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
		/// Unlike the numeric slots these are strings pre-filled with NUL characters; a value
		/// assigned later is stored at its own length, since the setters do not enforce the
		/// padding.
		/// </summary>
		[XmlAttribute("UserDefined09")]
		[DisplayName("User Defined 09")]
		public string	UserDefined09 {get;set;}	
		
		[XmlAttribute("UserDefined10")]
		[DisplayName("User Defined 10")]
		public string UserDefined10 {get;set;}	

		#endregion
	}
}
