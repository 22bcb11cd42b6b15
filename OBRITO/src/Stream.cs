/*
 * Moves stream records, each tied to a meter, between the WELBERIA data layer and in-memory
 * objects, and also declares the UnitsConfiguration settings type. Get and GetAll read DataTable
 * rows and parse each row's configuration text as XML, falling back to a serialized default
 * StreamConfiguration when that text will not parse, then deserialize it through
 * LoadConfiguration. Add and Update serialize the configuration back into an XmlDocument before
 * calling the data layer. Every public data method catches any exception, records it with
 * ExceptionLog.AddExceptionLog and reports failure through its Boolean result instead of throwing.
 * The name and description setters enforce length limits, but the constructors assign fields
 * directly and skip those checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using OBRITO;
using WELBERIA;

namespace OBRITO
{
	public class Stream : IEquatable<Stream>
	{
		/// <summary>
		/// Maximum lengths in characters enforced by the streamName and streamDescription setters;
		/// for example, a 65-character name is rejected and a 64-character one is accepted.
		/// </summary>
		private const long StreamName_Length = 64;
		private const long StreamDescription_Length = 256;

		private OBRITO.Meter _meter;
		public OBRITO.Meter meter
		{
			get { return _meter; }
			set { _meter = value; }
		}

		/// <summary>
		/// There is no public setter: only the constructors, Get and Add (from the data layer's new
		/// ID) assign it, and GetAll writes it directly on the objects it builds.
		/// </summary>
		private long _streamID;
		public long streamID
		{
			get { return _streamID; }
		}

		private String _streamName;
		public String streamName
		{
			get { return _streamName; }
			// Null and empty are both rejected with ArgumentNullException before the length test,
			// so any name stored through this setter has 1 to 64 characters.
			set 
			{
				if (String.IsNullOrEmpty(value))
				{
					throw new System.ArgumentNullException("Stream Name field is required.");
				}
				else
				{
					if (value.Length > StreamName_Length)
					{
						throw new System.ArgumentOutOfRangeException("Stream Name length exceeded limit of " + StreamName_Length.ToString() + " characters.");
					}
					else
					{
						_streamName = value;
					}
				}
			}
		}

		private String _streamDescription;
		public String streamDescription
		{
			get { return _streamDescription; }
			set 
			{
				// Only the length is tested, so an empty description is accepted, while a null
				// value throws when its Length is read and is never stored.
				if (value.Length > StreamDescription_Length)
				{
					throw new System.ArgumentOutOfRangeException("Stream Description length exceeded limit of " + StreamDescription_Length.ToString() + " characters.");
				}
				else
				{
					_streamDescription = value;
				}
			}
		}

		private Boolean _streamEnable;
		public Boolean streamEnable
		{
			get { return _streamEnable; }
			set { _streamEnable = value; }
		}

		private StreamConfiguration _streamConfiguration;
		public StreamConfiguration streamConfiguration
		{
			get { return _streamConfiguration; }
			set { _streamConfiguration = value; }
		}

		/// <summary>
		/// Non-null defaults matter here: Get calls _meter.Get on the existing meter, and Equals,
		/// Add and Update dereference meter and streamConfiguration without checking them.
		/// </summary>
		public Stream()
		{
			_meter = new OBRITO.Meter();
			_streamID = 0;
			_streamName = String.Empty;
			_streamDescription = String.Empty;
			_streamEnable = false;
			_streamConfiguration = new StreamConfiguration();
		}

		/// <summary>
		/// Values are assigned exactly as given, with no validation, so over-long names, an empty
		/// name or null references can enter through this constructor.
		/// </summary>
		public Stream(OBRITO.Meter newMeter, long newStreamID, String newStreamName, String newStreamDescription, Boolean newStreamEnable, StreamConfiguration newStreamConfiguration)
		{
			_meter = newMeter;
			_streamID = newStreamID;
			_streamName = newStreamName;
			_streamDescription = newStreamDescription;
			_streamEnable = newStreamEnable;
			_streamConfiguration = newStreamConfiguration;
		}

		/// <summary>
		/// Builds new Meter and StreamConfiguration objects from the source's, so the copy does not
		/// share those two instances with the original; the strings are immutable and can be
		/// shared.
		/// </summary>
		public Stream(OBRITO.Stream newStream)
		{
			_streamID = newStream.streamID;
			_meter = new Meter(newStream.meter);
			_streamName = newStream.streamName;
			_streamDescription = newStream.streamDescription;
			_streamEnable = newStream.streamEnable;
			_streamConfiguration = new StreamConfiguration(newStream.streamConfiguration);
		}

		/// <summary>
		/// Returns an independent copy through the copy constructor above.
		/// </summary>
		public Stream Clone()
		{
			return new Stream(this);
		}

		/// <summary>
		/// Meters are compared only by meterID, not field by field, and strings compare by value. A
		/// null testStream, or a null meter or configuration on this object, throws inside the try,
		/// where the exception is logged and false is returned.
		/// </summary>
		public Boolean Equals(Stream testStream)
		{
			try
			{
				#region Compare Meter
				if (meter.meterID != testStream.meter.meterID)
				{
					return false;
				}
				#endregion

				#region Compare StreamID
				if (streamID != testStream.streamID)
				{
					return false;
				}
				#endregion

				#region Compare Stream Name
				if (streamName != testStream.streamName)
				{
					return false;
				}
				#endregion

				#region Compare Stream Description
				if (streamDescription != testStream.streamDescription)
				{
					return false;
				}
				#endregion

				#region Compare Stream Enable
				if (streamEnable != testStream.streamEnable)
				{
					return false;
				}
				#endregion

				#region Compare Stream Configuration
				if (!streamConfiguration.Equals(testStream.streamConfiguration))
				{
					return false;
				}
				#endregion
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Stream.Equals()";
				ExceptionLog.AddExceptionLog(ex, Method);

				return false;
			}
			return true;
		}

		/// <summary>
		/// Never throws: the document is written out to text, read back with an XmlReader, and
		/// deserialized only when its root element is named StreamConfiguration. Any failure,
		/// including an unexpected root, is logged, and the default configuration created at the
		/// start is returned instead.
		/// </summary>
		private StreamConfiguration LoadConfiguration(XmlDocument xmlConfiguration)
		{
			StreamConfiguration myConfig = new StreamConfiguration();
			try
			{
				System.IO.StringWriter sw = new System.IO.StringWriter();
				XmlTextWriter tx = new XmlTextWriter(sw);

				xmlConfiguration.WriteTo(tx);

				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new StringReader(sw.ToString())))
				{
					// MoveToContent skips the XML declaration and whitespace and stops on the root
					// element, whose name then selects what to deserialize.
					reader.MoveToContent();
					String config = reader.Name;

					switch (config)
					{
						case "StreamConfiguration":
							XmlSerializer serializer = new XmlSerializer(typeof(OBRITO.StreamConfiguration));
							myConfig = (StreamConfiguration)serializer.Deserialize(reader);
							break;
						default:
							// This exception is caught below, so an unknown root yields the
							// default configuration rather than an error for the caller.
							throw new NotSupportedException("Unexpected: " + reader.Name);
					}
				}

			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Stream.LoadConfiguration()";
				ExceptionLog.AddExceptionLog(ex, Method);
			}
			return myConfig;
		}

		/// <summary>
		/// newStreamList is always assigned, even on failure. An empty table gives true with an
		/// empty list, and a null table throws inside the try and gives false.
		/// </summary>
		public Boolean GetAll(OBRITO.Meter newMeter, out List<Stream> newStreamList)
		{
			Boolean bIsSuccessful = false;
			newStreamList = new List<Stream>();
			try
			{
				DataTable DT = new WELBERIA.Stream().GetAllStreams(newMeter.meterID);

				foreach (DataRow DR in DT.Rows)
				{
					Int64 lStreamID = Convert.ToInt64(DR["StreamID"].ToString());
					Int64 lMeterID = Convert.ToInt64(DR["MeterID"].ToString());
					String sStreamName = DR["StreamName"].ToString();
					String sStreamDescription = DR["StreamDesc"].ToString();
					Boolean bStreamEnable = Convert.ToBoolean(DR["StreamEnable"].ToString());

					XmlDocument xmlStreamConfiguration = new XmlDocument();
					// Setting XmlResolver to null stops LoadXml from fetching any external
					// resources that the stored text refers to.
					xmlStreamConfiguration.XmlResolver = null;
					try
					{
						xmlStreamConfiguration.LoadXml(DR["StreamConfiguration"].ToString());
					}
					catch (Exception ex)
					{
						String Method = "OBRITO.Stream.GetAll(" + newMeter.meterID.ToString() + ")";
						ExceptionLog.AddExceptionLog(ex, Method);

						// Text that will not parse is replaced by the XML of a new default
						// StreamConfiguration, so the row still yields a stream instead of
						// aborting the whole list.
						XmlSerializer xmlSerializer = new XmlSerializer(typeof(OBRITO.StreamConfiguration));
						TextWriter textWriter = new StringWriter();
						OBRITO.StreamConfiguration myConfiguration = new OBRITO.StreamConfiguration();
						xmlSerializer.Serialize(textWriter, myConfiguration);

						xmlStreamConfiguration.LoadXml(textWriter.ToString());
					}

					OBRITO.Stream myStream = new OBRITO.Stream();
					// Written through the field because streamID has no setter; every stream in
					// the list shares the newMeter instance that was passed in.
					myStream._streamID = lStreamID;
					myStream._meter = newMeter;
					// Goes through the validating setter, so an empty or over-long stored name
					// throws. The outer catch then returns false, and the list keeps only the
					// streams added before that row.
					myStream.streamName = sStreamName;
					myStream.streamDescription = sStreamDescription;
					myStream.streamEnable = bStreamEnable;
					myStream.streamConfiguration = LoadConfiguration(xmlStreamConfiguration);

					newStreamList.Add(myStream);
				}
				bIsSuccessful = true;
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Stream.GetAll(" + newMeter.meterID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, Method);
				bIsSuccessful = false;
			}
			return bIsSuccessful;
		}

		/// <summary>
		/// Loads the stream with the given ID into this object. Returns false for a null table, no
		/// rows, or any exception, and reads only the first row when several come back.
		/// </summary>
		public Boolean Get(long StreamID)
		{
			Boolean bIsSuccessful = false;
			try
			{
				System.Data.DataTable DT = new WELBERIA.Stream().GetStream(StreamID);

				if (DT == null)
				{
					return false;
				}
				else
				{
					if (DT.Rows == null)
					{
						return false;
					}
					else
					{
						// With zero rows nothing is changed and bIsSuccessful stays false.
						if (DT.Rows.Count > 0)
						{
							Int64 lStreamID = Convert.ToInt64(DT.Rows[0]["StreamID"].ToString());
							Int64 lMeterID = Convert.ToInt64(DT.Rows[0]["MeterID"].ToString());
							String sStreamName = DT.Rows[0]["StreamName"].ToString();
							String sStreamDescription = DT.Rows[0]["StreamDesc"].ToString();
							Boolean bStreamEnable = Convert.ToBoolean(DT.Rows[0]["StreamEnable"].ToString());

							XmlDocument xmlStreamConfiguration = new XmlDocument();
							xmlStreamConfiguration.XmlResolver = null;
							try
							{
								xmlStreamConfiguration.LoadXml(DT.Rows[0]["StreamConfiguration"].ToString());
							}
							catch (Exception ex)
							{
								String Method = "OBRITO.Stream.Get(" + StreamID.ToString() + ")";
								ExceptionLog.AddExceptionLog(ex, Method);

								XmlSerializer xmlSerializer = new XmlSerializer(typeof(OBRITO.StreamConfiguration));
								TextWriter textWriter = new StringWriter();
								OBRITO.StreamConfiguration myConfiguration = new OBRITO.StreamConfiguration();
								xmlSerializer.Serialize(textWriter, myConfiguration);

								xmlStreamConfiguration.LoadXml(textWriter.ToString());
							}

							// Fields are overwritten in this order, so a setter that throws below
							// leaves streamID and the meter already updated while the remaining
							// fields keep their old values.
							_streamID = lStreamID;
							_meter.Get(lMeterID);
							this.streamName = sStreamName;
							this.streamDescription = sStreamDescription;
							this.streamEnable = bStreamEnable;
							this.streamConfiguration = LoadConfiguration(xmlStreamConfiguration);

							bIsSuccessful = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Meter.Get(" + StreamID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, Method);
				bIsSuccessful = false;
			}
			return bIsSuccessful;
		}

		/// <summary>
		/// Same loading steps as Get(long), but the row is looked up through Find by meter ID and
		/// stream name, and only the first match is used.
		/// </summary>
		public Boolean Get(long MeterID, String StreamName)
		{
			Boolean bIsSuccessful = false;
			try
			{
				System.Data.DataTable DT = new WELBERIA.Stream().Find(MeterID, StreamName);

				if (DT == null)
				{
					return false;
				}
				else
				{
					if (DT.Rows == null)
					{
						return false;
					}
					else
					{
						if (DT.Rows.Count > 0)
						{
							Int64 lStreamID = Convert.ToInt64(DT.Rows[0]["StreamID"].ToString());
							Int64 lMeterID = Convert.ToInt64(DT.Rows[0]["MeterID"].ToString());
							String sStreamName = DT.Rows[0]["StreamName"].ToString();
							String sStreamDescription = DT.Rows[0]["StreamDesc"].ToString();
							Boolean bStreamEnable = Convert.ToBoolean(DT.Rows[0]["StreamEnable"].ToString());

							XmlDocument xmlStreamConfiguration = new XmlDocument();
							xmlStreamConfiguration.XmlResolver = null;
							try
							{
								xmlStreamConfiguration.LoadXml(DT.Rows[0]["StreamConfiguration"].ToString());
							}
							catch (Exception ex)
							{
								String Method = "OBRITO.Stream.Get(" + MeterID.ToString() + "," + StreamName + ")";
								ExceptionLog.AddExceptionLog(ex, Method);
								
								XmlSerializer xmlSerializer = new XmlSerializer(typeof(OBRITO.StreamConfiguration));
								TextWriter textWriter = new StringWriter();
								OBRITO.StreamConfiguration myConfiguration = new OBRITO.StreamConfiguration();
								xmlSerializer.Serialize(textWriter, myConfiguration);

								xmlStreamConfiguration.LoadXml(textWriter.ToString());
							}

							_streamID = lStreamID;
							_meter.Get(lMeterID);
							this.streamName = sStreamName;
							this.streamDescription = sStreamDescription;
							this.streamEnable = bStreamEnable;
							this.streamConfiguration = LoadConfiguration(xmlStreamConfiguration);

							bIsSuccessful = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Meter.Get(" + MeterID.ToString() + ", " + StreamName + ")";
				ExceptionLog.AddExceptionLog(ex, Method);
				bIsSuccessful = false;
			}
			return bIsSuccessful;
		}

		/// <summary>
		/// The configuration is serialized to XML before the insert. The new ID is taken, and the
		/// result is true, only when the data layer returns 0.
		/// </summary>
		public Boolean Add()
		{
			Boolean bIsSuccessful = false;
			try
			{
				// Serialize the StreamConfiguration into a StreamConfiguration.StreamConfiguration XmlDocument
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(OBRITO.StreamConfiguration));
				TextWriter textWriter = new StringWriter();
				xmlSerializer.Serialize(textWriter, streamConfiguration);
				XmlDocument xmlStreamConfiguration = new XmlDocument();
				xmlStreamConfiguration.LoadXml(textWriter.ToString());

				long newStreamID;
				// On a non-zero return code, _streamID keeps its previous value and false is
				// returned without anything being logged.
				if (new WELBERIA.Stream().AddStream(
							meter.meterID, streamName, streamDescription, streamEnable, xmlStreamConfiguration, out newStreamID) == 0)
				{
					_streamID = newStreamID;
					bIsSuccessful = true;
				}
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Stream.Add(" 
							+ meter.meterID.ToString() + ", " 
							+ streamName + ", " 
							+ streamDescription + ", "
							+ streamEnable.ToString() + ", "
							+ streamConfiguration.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, Method);

				bIsSuccessful = false;
			}
			return bIsSuccessful;
		}

		/// <summary>
		/// Sends the current streamID together with every other field. The result is true whenever
		/// neither the serialization nor UpdateStream throws, because UpdateStream's return value
		/// is not read.
		/// </summary>
		public Boolean Update()
		{
			Boolean bIsSuccessful = false;
			try
			{
				// Serialize the StreamConfiguration into a StreamConfiguration.StreamConfiguration XmlDocument
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(OBRITO.StreamConfiguration));
				TextWriter textWriter = new StringWriter();
				xmlSerializer.Serialize(textWriter, streamConfiguration);
				XmlDocument xmlStreamConfiguration = new XmlDocument();
				xmlStreamConfiguration.LoadXml(textWriter.ToString());

				new WELBERIA.Stream().UpdateStream(streamID,
							meter.meterID, streamName, streamDescription, streamEnable, xmlStreamConfiguration);

				bIsSuccessful = true;
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Stream.Update(" 
							+ streamID.ToString() + ", "
							+ meter.meterID.ToString() + ", " 
							+ streamName + ", " 
							+ streamDescription + ", "
							+ streamEnable.ToString() + ", "
							+ streamConfiguration.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, Method);

				bIsSuccessful = false;
			}
			return bIsSuccessful;
		}

		/// <summary>
		/// Deletes by streamID only. This object's fields stay as they were, and the result
		/// reflects only whether RemoveStream threw.
		/// </summary>
		public Boolean Remove()
		{
			Boolean bIsSuccessful = false;
			try
			{
				new WELBERIA.Stream().RemoveStream(this.streamID);
				bIsSuccessful = true;
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.Stream.Remove(" + streamID.ToString() + ")";
				ExceptionLog.AddExceptionLog(ex, Method);
				bIsSuccessful = false;
			}
			return bIsSuccessful;
		}
	}

	/// <summary>
	/// Serialized with the root element UnitsConfiguration, and each property is written as an XML
	/// attribute of that element.
	/// </summary>
	[Serializable]
	[XmlRoot("UnitsConfiguration")]
	public class UnitsConfiguration : IEquatable<UnitsConfiguration>
	{
		/// <summary>
		/// Both unit lists start with exactly nine entries (zeros and empty strings). Equals
		/// depends on that count. They are arrays so that the XML serializer replaces them with the
		/// stored entries rather than adding those after these nine.
		/// </summary>
		public UnitsConfiguration()
		{
			this.eUnCfKfMq = 0;
			this.eUnCfKfPd = 0;
			this.nUnCfUnit = new int[9];
			for (Int32 i = 0; i < 9; i++)
			{
				this.nUnCfUnit[i] = 0;
			}
			this.sUnCfUnit = new String[9];
			for (Int32 i = 0; i < 9; i++)
			{
				this.sUnCfUnit[i] = string.Empty;
			}
			this.sUnCfFrIn = string.Empty;
		}

		/// <summary>
		/// Compares exactly the first nine entries of each array. Extra entries in longer arrays
		/// are ignored, while a shorter or null array, or a null argument, throws, is logged and
		/// gives false.
		/// </summary>
		public Boolean Equals(UnitsConfiguration testConfiguration)
		{
			try
			{
				#region Compare eUnCfKfMq
				if (this.eUnCfKfMq != testConfiguration.eUnCfKfMq)
				{
					return false;
				}
				#endregion

				#region Compare eUnCfKfPd
				if (this.eUnCfKfPd != testConfiguration.eUnCfKfPd)
				{
					return false;
				}
				#endregion

				#region Compare nUnCfUnit
				for (Int32 i = 0; i < 9; i++)
				{
					if (this.nUnCfUnit[i] != testConfiguration.nUnCfUnit[i])
					{
						return false;
					}
				}
				#endregion

				#region Compare sUnCfUnit
				for (Int32 i = 0; i < 9; i++)
				{
					if (this.sUnCfUnit[i] != testConfiguration.sUnCfUnit[i])
					{
						return false;
					}
				}
				#endregion

				#region Compare sUnCfFrIn
				if (this.sUnCfFrIn != testConfiguration.sUnCfFrIn)
				{
					return false;
				}
				#endregion
			}
			catch (Exception ex)
			{
				String Method = "OBRITO.UnitsConfiguration.Equals()";
				ExceptionLog.AddExceptionLog(ex, Method);

				return false;
			}
			return true;
		}

		[XmlAttribute("eUnCfKfMq")]
		public int eUnCfKfMq { get; set; }
		[XmlAttribute("eUnCfKfPd")]
		public int eUnCfKfPd { get; set; }
		/// <summary>
		/// An attribute that holds an array is written by XmlSerializer as one space-separated list
		/// of the entries.
		/// </summary>
		[XmlAttribute("nUnCfUnit")]
		public Int32[] nUnCfUnit { get; set; }
		[XmlAttribute("sUnCfUnit")]
		public String[] sUnCfUnit { get; set; }
		[XmlAttribute("sUnCfFrIn")]
		public String sUnCfFrIn { get; set; }
	}
}
