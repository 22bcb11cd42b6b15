/*
 * Holds one liquid product record as a flat set of XML attributes: the product index and name,
 * table and type codes, a base temperature, and compressibility, density, alpha and EVP values,
 * each paired with a one-character unit code, followed by meter and proving factors and dates. The
 * nested enums give names to codes, but the properties themselves are plain int and char, so any
 * value can be stored. The size constants fix the widths of the string fields. The constructor
 * fills every number with a FlowCal no-value sentinel, every char with '\0' and every string with
 * NUL padding.
 */
using System;
using System.Collections.Generic; //for KeyValuePair<>
using System.Text; //for Encoding
using System.Xml.Serialization;

using System.IO;   //for TextWriter

namespace GallaTia
{
	//========================================
	// typedef
	//----------------------------------------
	[Serializable]
	[XmlRoot("LiquidProduct")]
	public class FlowCal_v7_LiquidProduct
	{
		#region enum{}s

		/// <summary>
		/// The codes come in families with gaps between them (1-2, 6-7, 11-12, ...), so casting an
		/// arbitrary int to this enum can give an unnamed value; Enum.IsDefined tells the two
		/// apart.
		/// </summary>
		public enum eTableXX
		{
			Unknown_Product = 0,
			TableA_Crude_Oil_1980 = 1,
			TableA_Crude_Oil_2004 = 2,
			TableB_Refined_Products_1980 = 6,
			TableB_Refined_Products_2004 = 7,
			TableC_Special_Applications_1980 = 11,
			TableC_Special_Applications_2004 = 12,
			TableD_Lubricating_Oils_1980 = 16,
			TableD_Lubricating_Oils_2004 = 17,
			TableE_Light_Hydrocarbons_TP27_2007 = 21,
			TableE_Light_Hydrocarbons_TP27_EXT_2007 = 22,
			Gross = 31,
			Water_1984 = 36,
			Water_2003 = 37,
			Ethylene_1974 = 41,
			Propylene_1974 = 46,
			Butadiene_and_Concentrates_1994 = 51,
			Aromatics_and_Concentrates_2004 = 56,
			Mass_Measurement = 61,
			TP_2_1972 = 62,
			COSTALD_1979 = 63,
			NIST_23_v9_0 = 64,
		}

		/// <summary>
		/// The codes run 1 through 16 with no gaps, so any value in that range casts to a named
		/// member.
		/// </summary>
		public enum eTableYY
		{
			Gasoline = 1,
			Jet_Fuel = 2,
			Fuel_Oil = 3,
			Natural_Gas_Liquids = 4,
			
			Benzene = 5,
			Cumene = 6,
			Cyclohexane = 7,
			Ethylbenzene = 8,
			Styrene = 9,
			Toluene = 10,
			m_Xylene = 11,
			o_Xylene = 12,
			p_Xylene = 13,
			Aromatics_300_350 = 14,
			Aromatics_350_600 = 15,
			Mixed_Xylene = 16,
		}

		/// <summary>
		/// Each member's value is the character code of its letter, so
		/// (char)eTempBaseUnit.Fahrenheit is 'F', the form a char field holds; the other
		/// letter-valued enums below work the same way.
		/// </summary>
		public enum eTempBaseUnit
		{
			Celcius = 'C',
			Fahrenheit = 'F',
		}

		public enum eCompressibilityOption
		{
			ProgrammaticChoiceBasedOnDensity = 'R',
			API_11_2_1 = 'S',
			API_11_2_2 = 'T',
			UserValue = 'U',
		}

		public enum eCompressibilityFactorUnit
		{
			per_kPa = 'P',
			per_psi = 'Q',
			per_Bar = 'E',
			per_kg_per_square_cm = 'N',
		}

		public enum eDensityUnit
		{
			Kilograms_per_cubic_meter = 'K',
			Grams_per_cubic_centimeter = 'C',
			Pounds_per_cubic_foot = 'F',
			Relative_to_water = 'R',
			API_degrees = 'A', 
		}

		public enum eAlphaUnit
		{
			per_Degree_Fahrenheit = 'F',
			per_Degree_Celcius = 'C',
		}

		public enum eEVPUnit
		{
			Kilopascals = 'P',
			Pounds_per_square_inch = 'Q',
			Bar = 'E',
			Kilograms_per_square_cm = 'N',
		}


		#endregion //enum{}s


		//--------------------------------------------------
		public const int LiquidProduct_Size = 128;
		//Length of ProductName; //51 = 50 characters + NULL character (null terminated)
		public const int ProductName_Size = 51;
		//Length of Unused87
		public const int Unused87_Size = 1;
		//Length of Unused108; //pad end of record to 128 bytes
		public const int Unused108_Size = 20;


		/// <summary>
		/// The strings are padded to their exact widths, so ProductName starts as 51 '\0'
		/// characters. The '\0' given to each char field matches no member of the letter-valued
		/// enums.
		/// </summary>
		public FlowCal_v7_LiquidProduct()
		{
			this.ProductIndex = FlowCal.sNoValue;
			this.ProductName = String.Empty.PadRight(ProductName_Size, '\0');
			this.LiquidProductTable = FlowCal.nNoValue;
			this.LiquidProductType = FlowCal.nNoValue;
			this.TempBaseUnit = '\0';
			this.TemperatureBase = FlowCal.fNoValue;
			this.CompressibilityOption = '\0';
			this.CompressibilityFactor = FlowCal.fNoValue;
			this.CompressibilityFactorUnit = '\0';
			this.BaseDensityOverride = FlowCal.fNoValue;
			this.DensityUnit = '\0';
			this.Alpha = FlowCal.fNoValue;
			this.AlphaUnit = '\0';
			this.EVP = FlowCal.fNoValue;
			this.EVPUnit = '\0';
			this.Unused87 = String.Empty.PadRight(Unused87_Size, '\0');
			this.KFactor = FlowCal.fNoValue;
			this.MeterFactor = FlowCal.fNoValue;
			this.DensityMeterFactor = FlowCal.fNoValue;
			this.ProveDate = FlowCal.nNoValue;
			this.PycDate = FlowCal.nNoValue;
			// Counting each char field as one byte, the fields before Unused87 take 87 bytes and
			// those before Unused108 take 108, so these 20 bytes bring the total to
			// LiquidProduct_Size, 128.
			this.Unused108 = String.Empty.PadRight(Unused108_Size, '\0');
		}


		#region property {get/set}s
		
		/// <summary>
		/// This is an Int16, unlike the int table and type codes, which is why the constructor uses
		/// the short sentinel sNoValue here and nNoValue for those.
		/// </summary>
		[XmlAttribute("ProductIndex")]
		public Int16 ProductIndex {get; set;}


		/// <summary>
		/// The setter does not enforce ProductName_Size, so a longer or unpadded name is stored as
		/// given.
		/// </summary>
		[XmlAttribute("ProductName")]
		public String ProductName {get; set;}

		
		[XmlAttribute("LiquidProductTable")]
		public int LiquidProductTable {get; set;}


		[XmlAttribute("LiquidProductType")]
		public int LiquidProductType {get; set;}

		
		[XmlAttribute("TempBaseUnit")]
		public char TempBaseUnit {get; set;}

		
		[XmlAttribute("TemperatureBase")]
		public float TemperatureBase {get; set;}


		[XmlAttribute("CompressibilityOption")]
		public char CompressibilityOption {get; set;}


		[XmlAttribute("CompressibilityFactor")]
		public float CompressibilityFactor {get; set;}


		[XmlAttribute("CompressibilityFactorUnit")]
		public char CompressibilityFactorUnit {get; set;}


		[XmlAttribute("BaseDensityOverride")]
		public float BaseDensityOverride {get; set;}


		[XmlAttribute("DensityUnit")]
		public char DensityUnit {get; set;}


		[XmlAttribute("Alpha")]
		public float Alpha {get; set;}


		[XmlAttribute("AlphaUnit")]
		public char AlphaUnit {get; set;}

		
		[XmlAttribute("EVP")]
		public float EVP {get; set;}


		[XmlAttribute("EVPUnit")]
		public char EVPUnit {get; set;}

		
		[XmlAttribute("Unused87")]
		public String Unused87 {get; set;}

		
		[XmlAttribute("KFactor")]
		public float KFactor {get; set;}


		[XmlAttribute("MeterFactor")]
		public float MeterFactor {get; set;}


		[XmlAttribute("DensityMeterFactor")]
		public float DensityMeterFactor {get; set;}


		[XmlAttribute("ProveDate")]
		public int ProveDate {get; set;}


		[XmlAttribute("PycDate")]
		public int PycDate {get; set;}

	
		[XmlAttribute("Unused108")]
		public String Unused108 {get; set;}


		#endregion //property {get/set}s


	}
}
