/*
 * Holds one stream's settings as a flat set of XML-serializable properties: a flag, two integers,
 * a run of single-precision values, a nested MeterFactorCurveConfiguration and a text value.
 * XmlSerializer writes the scalar properties as attributes on a StreamConfiguration root element
 * and writes the curve as a child element. Equals compares the properties one by one and turns any
 * exception during the comparison into a logged false.
 */
using System;
using System.Xml.Serialization;
using WELBERIA;

namespace OBRITO
{
	[Serializable()]
	[XmlRoot("StreamConfiguration")]
	public class StreamConfiguration : IEquatable<StreamConfiguration>
	{
		//ALL
		[XmlAttribute("bStrmVald")]
		public Boolean bStrmVald { get; set; }
		[XmlAttribute("mStrmSopt")]
		public Int64 mStrmSopt { get; set; }
		[XmlAttribute("eStrmAcSl")]
		public Int32 eStrmAcSl { get; set; }
		[XmlAttribute("fStrmPsRd")]
		public Single fStrmPsRd { get; set; }
		[XmlAttribute("fStrmPsVs")]
		public Single fStrmPsVs { get; set; }
		[XmlAttribute("fStrmPsIk")]
		public Single fStrmPsIk { get; set; }
		[XmlAttribute("fStrmPsFv")]
		public Single fStrmPsFv { get; set; }
		[XmlAttribute("fStrmPsKf")]
		public Single fStrmPsKf { get; set; }
		[XmlAttribute("fStrmPsEg")]
		public Single fStrmPsEg { get; set; }
		[XmlAttribute("fStrmPsDn")]
		public Single fStrmPsDn { get; set; }
		[XmlAttribute("fStrmPsVp")]
		public Single fStrmPsVp { get; set; }
		[XmlAttribute("fStrmPsBd")]
		public Single fStrmPsBd { get; set; }
		[XmlAttribute("fStrmPsCt")]
		public Single fStrmPsCt { get; set; }
		[XmlAttribute("fStrmPsCp")]
		public Single fStrmPsCp { get; set; }
		[XmlAttribute("fStrmPsSf")]
		public Single fStrmPsSf { get; set; }
		[XmlAttribute("fStrmPsAf")]
		public Single fStrmPsAf { get; set; }
		/// <summary>
		/// This is the one property written as a child element rather than an attribute, because it
		/// is a complex object. Equals hands its comparison to the curve's own Equals.
		/// </summary>
		[XmlElement("tStrmCrvg")]
		public MeterFactorCurveConfiguration tStrmCrvg { get; set; }
		[XmlAttribute("sStrmPdsc")]
		public String sStrmPdsc { get; set; }

		#region "Constructors"
		/// <summary>
		/// Sets each property to zero, false or empty and creates a curve object, so Equals can
		/// call tStrmCrvg.Equals on a new instance without hitting null. XmlSerializer also needs
		/// this parameterless constructor to deserialize.
		/// </summary>
		public StreamConfiguration()
		{
			// ALL
			this.bStrmVald = false;
			this.mStrmSopt = 0;
			this.eStrmAcSl = 0;
			this.fStrmPsRd = 0F;
			this.fStrmPsVs = 0F;
			this.fStrmPsIk = 0F;
			this.fStrmPsFv = 0F;
			this.fStrmPsKf = 0F;
			this.fStrmPsEg = 0F;
			this.fStrmPsDn = 0F;
			this.fStrmPsVp = 0F;
			this.fStrmPsBd = 0F;
			this.fStrmPsCt = 0F;
			this.fStrmPsCp = 0F;
			this.fStrmPsSf = 0F;
			this.fStrmPsAf = 0F;
			this.tStrmCrvg = new MeterFactorCurveConfiguration();
			this.sStrmPdsc = String.Empty;
		}

		public StreamConfiguration(StreamConfiguration newStreamConfiguration)
		{
			// ALL

		}

		public StreamConfiguration Clone()
		{
			return new StreamConfiguration(this);
		}
		#endregion

		#region "Methods"
		/// <summary>
		/// Returns false at the first differing property, checked in declaration order. The single
		/// values are compared with exact !=, so two values that differ only in their last bit are
		/// unequal. Two NaN values also compare unequal, which makes Equals false.
		/// </summary>
		public bool Equals(StreamConfiguration testConfiguration)
		{
			try
			{
				// ALL

				// Stream Validity
				if (this.bStrmVald != testConfiguration.bStrmVald)
					return false;

				// Single Stream Options
				if (this.mStrmSopt != testConfiguration.mStrmSopt)
					return false;
				if (this.eStrmAcSl != testConfiguration.eStrmAcSl)
					return false;

				// PROVING
				if (this.fStrmPsRd != testConfiguration.fStrmPsRd)
					return false;
				if (this.fStrmPsVs != testConfiguration.fStrmPsVs)
					return false;
				if (this.fStrmPsIk != testConfiguration.fStrmPsIk)
					return false;
				if (this.fStrmPsFv != testConfiguration.fStrmPsFv)
					return false;
				if (this.fStrmPsKf != testConfiguration.fStrmPsKf)
					return false;
				if (this.fStrmPsEg != testConfiguration.fStrmPsEg)
					return false;
				if (this.fStrmPsDn != testConfiguration.fStrmPsDn)
					return false;
				if (this.fStrmPsVp != testConfiguration.fStrmPsVp)
					return false;
				if (this.fStrmPsBd != testConfiguration.fStrmPsBd)
					return false;
				if (this.fStrmPsCt != testConfiguration.fStrmPsCt)
					return false;
				if (this.fStrmPsCp != testConfiguration.fStrmPsCp)
					return false;
				if (this.fStrmPsSf != testConfiguration.fStrmPsSf)
					return false;
				if (this.fStrmPsAf != testConfiguration.fStrmPsAf)
					return false;

				// Meter Factor
				if (this.tStrmCrvg.Equals (testConfiguration.tStrmCrvg) == false)
					return false;

				// String inequality here compares values ordinally, so null and String.Empty count
				// as different.
				if (this.sStrmPdsc != testConfiguration.sStrmPdsc)
					return false;
			}
			catch (Exception ex)
			{
				// A null testConfiguration, or a null tStrmCrvg on this instance, throws inside
				// the try. The exception is logged and reported as not equal instead of
				// propagating.
				var callingMethod = "OBRITO.StreamConfiguration.Equals()";
				ExceptionLog.AddExceptionLog(ex, callingMethod);
				return false;
			}

			return true;
		}
		#endregion
	}
}
