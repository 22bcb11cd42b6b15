/*
 * Loads a comma-separated dictionary file into an OBRITO.Module that holds dictionary sections,
 * each with a list of tags. GetDictionaryFile reads the file one line at a time and passes each
 * line to GetDictionaryLine, which uses the indicator in the second field to choose what the line
 * does. A "Vrsn" line sets the dictionary version and replaces the module, "DcSc" lines add
 * sections, and "Item" lines build tags and attach them to a section. Lines have to arrive in that
 * order: a later Vrsn line discards earlier sections, and tags are checked against whatever
 * version has been read so far.
 */
namespace DraroZo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Linq;
    using System.Globalization;
    using System.Windows.Forms;
    using OBRITO;

    /// <summary>
    /// Plain holder for a tag string and its description; both can be changed after construction.
    /// </summary>
    public class MappingRecord
    {
        private string _Tag;
        private string _Description;

        public MappingRecord(string tag, string description)
        {
            _Tag = tag;
            _Description = description;
        }

        public string Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }

    /// <summary>
    /// Holds the module being built and the dictionary version, and updates both as lines are
    /// parsed.
    /// </summary>
    public class Dictionary
    {
        /// <summary>
        /// Field positions in a split "DcSc" line; position 0 is not read, and Indc (1) holds the
        /// line's indicator.
        /// </summary>
        private enum eDictionarySectionFields
        {
            Indc = 1,
            DcSc = 2,
            TagsS = 3,
            TagD = 4,
            Size = 5,
            Ibas = 6,
            Mbas = 7,
            Sbas = 8,
            Mofs = 9,
            Sofs = 10,
            Opts = 11,
            Title = 12,
        };

        /// <summary>
        /// Field positions in a split "Item" line. Title is the last fixed field, and any split
        /// words after it belong to the title.
        /// </summary>
        private enum eDictionaryTagFields   // Verify with Comm DBMaint document
        {
            Indc = 1,
            DcSc = 2,
            Metr = 3,
            Strm = 4,
            Tag = 5,
            Addr = 6,
            LgtW = 7,
            BitF = 8,
            TyTc = 9,
            QgOp = 10,
            Vrs0 = 11,
            Vrs1 = 12,
            Ptfm = 13,
            Mczn = 14,
            QnMf = 15,
            XAdr = 16,
            AuRd = 17,
            AuWt = 18,
            Title = 19,
        };

        /// <summary>
        /// Field positions read from the "Vrsn" line; Majr and Minr form the module version string.
        /// </summary>
        private enum eModuleFields
        {
            Indc = 1,
            MjMn = 2,
            Majr = 4,
            Minr = 5,
            Rvsn = 6,
        };
		

        /// <summary>
        /// Dictionary version from the "Vrsn" line. It stays 0 until that line is read, and tag
        /// version filtering compares against it.
        /// </summary>
        private int _vrsn = 0;
        private const int kModuleFields = 7;
        /// <summary>
        /// Minimum number of split words for a "DcSc" line, so that Title at index 12 exists.
        /// </summary>
        private const int kDictionarySectionFields = 13;
        /// <summary>
        /// Minimum number of split words for an "Item" line, so that Title at index 19 exists;
        /// extra words are appended to the title.
        /// </summary>
        private const int kDictionaryTagFields = 20;

        /// <summary>
        /// Starts as an empty module and is replaced whenever a "Vrsn" line is parsed.
        /// </summary>
        private OBRITO.Module _module = null;

        public OBRITO.Module module
        {
            get
            {
                return this._module;
            }
        }

        public Dictionary()
        {
            _vrsn = 0;

            _module = new OBRITO.Module();
        }

        /// <summary>
        /// Parses one line and returns false only for an "Item" header (section 0) or when an
        /// exception is caught. Comment lines, lines without commas and unrecognised lines all
        /// return true.
        /// </summary>
        private bool GetDictionaryLine(string sLine)
        {
            bool e = false;

            try
            {
                int result;

                CultureInfo provider = CultureInfo.InvariantCulture;

                // Splitting on every comma cuts quoted titles apart, so the Item branch joins the
                // extra pieces back together.
                string[] words = sLine.Split(',');


                if (words.Length > 1)
                {
                    // Check for comments .. indicator field is ';'
                    if (words[(int)eDictionarySectionFields.Indc] == ";") return true;

                    // Get Platform Data
                    if (words[(int)eDictionarySectionFields.Indc] == "Vrsn")
                    {
                        // The first two characters of the version field are skipped and the rest
                        // is read as hex; for example "0x0305" gives 773. If the field is too
                        // short or fails to parse, _vrsn keeps its earlier value.
                        if ((words.Length > 2)
                        && (words[2].Length > 2)
                        && Int32.TryParse(
                             words[2].Substring(2, words[2].Length - 2),
                             NumberStyles.HexNumber,
                             provider,
                             out result))
                        {
                            _vrsn = result;
                        }

                        // we know this is an MVI56E platform
                        Platform platform = new Platform(101, "MVI56E", "ControlLogix", true); 

                        // Reads indices 4 and 5 without a length check, so a short Vrsn line
                        // throws and ends up in the catch below.
                        string moduleVersion = words[(int)eModuleFields.Majr] + "." + words[(int)eModuleFields.Minr];

                        // Replaces the module along with its dictionary list, so any sections
                        // parsed before this line are dropped.
                        _module = new OBRITO.Module(1, "MVI56E-AFC", "AFC for ControlLogix", true, moduleVersion, platform);
                    }

                    // Get Dictionary Section
                    if (words[(int)eDictionarySectionFields.Indc] == "DcSc" && (words.Length >= kDictionarySectionFields))
                    {
                        // A number that fails to parse becomes 0 rather than rejecting the line;
                        // the same applies to the numeric fields below.
                        int recIdx = Int32.TryParse(words[(int)eDictionarySectionFields.DcSc], out result) ? result : 0;
                        string tagPrefix = words[(int)eDictionarySectionFields.TagsS];
                        string title = words[(int)eDictionarySectionFields.Title];
                        int size = Int32.TryParse(words[(int)eDictionarySectionFields.Size], out result) ? result : 0;
                        int ibas = Int32.TryParse(words[(int)eDictionarySectionFields.Ibas], out result) ? result : 0;

                        int mbas = Int32.TryParse(words[(int)eDictionarySectionFields.Mbas], out result) ? result : 0;
                        int sbas = Int32.TryParse(words[(int)eDictionarySectionFields.Sbas], out result) ? result : 0;
                        int mofs = Int32.TryParse(words[(int)eDictionarySectionFields.Mofs], out result) ? result : 0;
                        int sofs = Int32.TryParse(words[(int)eDictionarySectionFields.Sofs], out result) ? result : 0;
                        // Reads four hex digits starting after the first two characters, so
                        // "0x0010" gives 16. A field shorter than six characters throws, and the
                        // catch reports it.
                        int opts = Int32.TryParse((words[(int)eDictionarySectionFields.Opts]).Substring(2, 4), NumberStyles.HexNumber, null, out result) ? result : 0;

                        DictionarySection tsection = new DictionarySection(_module,
                                                                   recIdx,
                                                                   tagPrefix,
                                                                   title,
                                                                   size,
                                                                   ibas,
                                                                   mbas,
                                                                   sbas,
                                                                   mofs,
                                                                   sofs,
                                                                   opts);

                        // A section's position in this list is the index that Item lines use to
                        // find it.
                        _module.dictionary.Add(tsection);
                    }

                    // Get Dictionary Tags
                    if (words[(int)eDictionarySectionFields.Indc] == "Item" && (words.Length >= kDictionaryTagFields))
                    {
                        // The DcSc number on an Item line is used directly as an index into the
                        // module's section list.
                        int recIdx = Int32.TryParse(words[(int)eDictionaryTagFields.DcSc], out result) ? result : 0;
                        // Section 0 marks a header row, and the resulting false is what
                        // GetDictionaryFile sees if this is the file's last line.
                        if (recIdx == 0) return false;  // Header only

                        string tagName = words[(int)eDictionaryTagFields.Tag];
                        string tagDesc = words[(int)eDictionaryTagFields.Title];

                        // if the title contains a comma, we need to append the re-mainder
                        if (words.Length > kDictionaryTagFields)
                        {
                            // For example, if the title was split into "Flow" and " net", it is
                            // rebuilt as "Flow, net".
                            for (int i = kDictionaryTagFields; i < words.Length; i++)
                            {
                                tagDesc = tagDesc + "," + words[i];
                            }
                        }

                        // remove quotes from title, if present
                        tagDesc = tagDesc.Replace("\"", string.Empty);

                        int meterID = (Int32.TryParse(words[(int)eDictionaryTagFields.Metr], out result) ? result : 0);
                        int streamID = (Int32.TryParse(words[(int)eDictionaryTagFields.Strm], out result) ? result : 0);


                        int minVersion = 0;
                        // Each version bound skips its first two characters and reads the rest as
                        // hex. An empty, short or unparsable field gives 0, which the filter below
                        // treats as no bound.
                        if ((words[(int)eDictionaryTagFields.Vrs0] != string.Empty)
                            && (words[(int)eDictionaryTagFields.Vrs0].Length > 2)
                        )
                        {
                            minVersion = Int32.TryParse(words[(int)eDictionaryTagFields.Vrs0].Substring(2, words[(int)eDictionaryTagFields.Vrs0].Length - 2), NumberStyles.HexNumber, provider, out result) ? result : 0;
                        }

                        int maxVersion = 0;
                        if ((words[(int)eDictionaryTagFields.Vrs1] != string.Empty)
                            && (words[(int)eDictionaryTagFields.Vrs1].Length > 2)
                        )
                        {
                            maxVersion = Int32.TryParse(words[(int)eDictionaryTagFields.Vrs1].Substring(2, words[(int)eDictionaryTagFields.Vrs1].Length - 2), NumberStyles.HexNumber, provider, out result) ? result : 0;
                        }

                        // The platform code is read the same way and is only used in the duplicate
                        // comparison and stored on the tag.
                        int platform = 0;
                        if ((words[(int)eDictionaryTagFields.Ptfm] != string.Empty)
                            && (words[(int)eDictionaryTagFields.Ptfm].Length > 2)
                        )
                        {
                            platform = Int32.TryParse(words[(int)eDictionaryTagFields.Ptfm].Substring(2, words[(int)eDictionaryTagFields.Ptfm].Length - 2), NumberStyles.HexNumber, provider, out result) ? result : 0;
                        }

                        // The second character of the external address picks the register kind:
                        // 'h' gives 3, 'i' gives 2, and anything else leaves -1.
                        int modbusRegisterDataType = -1;
                        if (words[(int)eDictionaryTagFields.XAdr].Length > 1)
                        {
                            if (words[(int)eDictionaryTagFields.XAdr].Substring(1, 1) == "h") modbusRegisterDataType = 3;
                            if (words[(int)eDictionaryTagFields.XAdr].Substring(1, 1) == "i") modbusRegisterDataType = 2;
                        }

                        int modbusRegisterOffset = 0;
                        // Characters 2 through 6 are a five-digit decimal register offset, so
                        // "xh00123" gives 123. Shorter addresses leave the offset at 0.
                        if (words[(int)eDictionaryTagFields.XAdr].Length >= 7)
                        {
                            modbusRegisterOffset = Int32.TryParse(words[(int)eDictionaryTagFields.XAdr].Substring(2, 5), out result) ? result : 0;
                        }

                        int modbusRegisterBitMask = 0;
                        // A '.' at position 7 starts a bit selector. "L" selects the low byte
                        // (255), "H" the high byte (65280), "NN-MM" a bit range, and "NN" a single
                        // bit.
                        if ((words[(int)eDictionaryTagFields.XAdr].Length > 7)
                            && (words[(int)eDictionaryTagFields.XAdr].Substring(7, 1) == ".")
                            && (words[(int)eDictionaryTagFields.XAdr].Length > 8)
                        )
                        {
                            if (words[(int)eDictionaryTagFields.XAdr].Substring(8, 1) == "L")
                                modbusRegisterBitMask = 255;
                            else if (words[(int)eDictionaryTagFields.XAdr].Substring(8, 1) == "H")
                                modbusRegisterBitMask = 65280;
                            else if (words[(int)eDictionaryTagFields.XAdr].Length > 12)
                            {
                                // A range sets bits first through second inclusive; for ".04-07",
                                // second becomes 8 and the mask is 256 - 16 = 240. When the
                                // address is longer than 12 characters but has no '-' at position
                                // 10, the mask stays 0.
                                if (words[(int)eDictionaryTagFields.XAdr].Substring(10, 1) == "-")
                                {
                                    int second = Int32.TryParse(words[(int)eDictionaryTagFields.XAdr].Substring(11, 2), out result) ? result + 1 : 0;
                                    int first = Int32.TryParse(words[(int)eDictionaryTagFields.XAdr].Substring(8, 2), out result) ? result : 0;
                                    modbusRegisterBitMask = (int)(Math.Pow(2, second) - Math.Pow(2, first));
                                }
                            }
                            else
                            {
                                // A single bit gives a one-bit mask, so ".05" gives 32.
                                int bitOffset = Int32.TryParse(words[(int)eDictionaryTagFields.XAdr].Substring(8, 2), out result) ? result : 0;
                                modbusRegisterBitMask = (int)Math.Pow(2, bitOffset);
                            }
                        }

                        int modbusRegisterBitOffset = 0;
                        // The same two digits after '.' give the bit offset: ".04-07" gives 4 and
                        // ".05" gives 5. Byte selectors like ".L" are too short, so they leave 0.
                        if ((words[(int)eDictionaryTagFields.XAdr].Length > 9) && (words[(int)eDictionaryTagFields.XAdr].Substring(7, 1) == "."))
                        {
                            modbusRegisterBitOffset = Int32.TryParse(words[(int)eDictionaryTagFields.XAdr].Substring(8, 2), out result) ? result : 0;
                        }

                        // The sign of the length carries meaning: a negative value forces tag data
                        // type 4, and only the magnitude is stored as the data length.
                        int lenWords = Int32.TryParse(words[(int)eDictionaryTagFields.LgtW], out result) ? result : 0;

                        int lenWords2 = Math.Abs(lenWords);


                        int dataType = 0;
                        // The type code's hex digits at positions 4 and 5 give the raw data type;
                        // shorter codes give 0.
                        if ((words[(int)eDictionaryTagFields.TyTc]).Length >= 6)
                        {
                            dataType = Int32.TryParse(
                                         (words[(int)eDictionaryTagFields.TyTc]).Substring(4, 2),
                                         NumberStyles.HexNumber,
                                         null,
                                         out result) ? result : 0;
                        }


                        int dictionaryTagDataType;
                        if (lenWords >= 0)
                        {
                            // With a zero length, a mask that is exactly one bit at the bit offset
                            // makes the tag type 1. Byte masks, ranges and an empty mask fall
                            // through to type 2; for example, ".L" has offset 0 and mask 255, and
                            // 255 is not 1.
                            if ((lenWords == 0) && (Math.Pow(2, modbusRegisterBitOffset) == modbusRegisterBitMask))
                            {
                                dictionaryTagDataType = 1;
                            }
                            else if ((lenWords == 0) && (Math.Pow(2, modbusRegisterBitOffset) != modbusRegisterBitMask))
                            {
                                dictionaryTagDataType = 2;
                            }
                            else if (lenWords == 1)
                            {
                                dictionaryTagDataType = 2;
                            }
                            else if (lenWords == 2 && dataType == 1)
                            {
                                dictionaryTagDataType = 2;
                            }
                            else
                            {
                                // Any other length keeps only the low two bits of the raw type, so
                                // 0x0E gives 2.
                                dictionaryTagDataType = dataType & 3;
                            }
                        }
                        else
                        {
                            dictionaryTagDataType = 4;
                        }

                        // Tags whose section index is not yet in the list are skipped without any
                        // message, so DcSc lines must come before their items.
                        if (_module.dictionary.Count() > recIdx)
                        {

                            // Determine if the tag is a duplicate of the previous tag in the section.
                            // If the IDs, name, desc, and stream/meter are equivalent, we can suppress the add.
                            bool bDuplicate = false;

                            // Only the last tag added to the section is compared, so repeats are
                            // suppressed only when they come right after each other. The version
                            // bounds are not part of the comparison.
                            if (_module.dictionary[recIdx].dictionaryTagList.Count > 0)
                            {
                                if (recIdx == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].dictionarySection.dictionarySectionID)
                                {
                                    if (tagName == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].dictionaryTagName)
                                    {
                                        if (tagDesc == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].dictionaryTagDesc)
                                        {
                                            if (meterID == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].MeterID)
                                            {
                                                if (streamID == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].StreamID)
                                                {
                                                    if (modbusRegisterDataType == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].ModbusRegisterDataType)
                                                    {
                                                        if (modbusRegisterOffset == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].ModbusRegisterOffset)
                                                        {
                                                            if (modbusRegisterBitMask == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].ModbusRegisterBitMask)
                                                            {
                                                                if (modbusRegisterBitOffset == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].ModbusRegisterBitOffset)
                                                                {
                                                                    if (dictionaryTagDataType == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].DictionaryTagDataType)
                                                                    {
                                                                        if (lenWords2 == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].DictionaryTagDataLength)
                                                                        {
                                                                            if (platform == _module.dictionary[recIdx].dictionaryTagList[_module.dictionary[recIdx].dictionaryTagList.Count - 1].Ptfm)
                                                                            {
                                                                                bDuplicate = true;
                                                                            };
                                                                        };
                                                                    };
                                                                };
                                                            };
                                                        };
                                                    };
                                                };
                                            };
                                        };
                                    };
                                };
                            };

                            // The lower bound is inclusive and the upper bound is exclusive. With
                            // _vrsn 0x0305, bounds 0x0300 to 0x0400 keep the tag, while an upper
                            // bound of 0x0305 drops it.
                            bool bFilteredOut = false;

                            // Filter out tags whose lower version bound is newer than the dictionary version.
                            if (minVersion != 0)
                            {
                                if (minVersion > _vrsn)
                                    bFilteredOut = true;
                            }

                            // Also filter tags according to the upper version bound, if specified.
                            if (maxVersion != 0)
                            {
                                if (maxVersion <= _vrsn)
                                    bFilteredOut = true;
                            }

                            if (!bDuplicate && !bFilteredOut)
                            {
                                // The tag keeps references to both the module and its section, and
                                // the duplicate check above reads the section's ID through that
                                // reference.
                                DictionaryTag item = new DictionaryTag(_module,
                                    _module.dictionary[recIdx],
                                    tagName,
                                    tagDesc,
                                    meterID,
                                    streamID,
                                    modbusRegisterDataType,
                                    modbusRegisterOffset,
                                    modbusRegisterBitMask,
                                    modbusRegisterBitOffset,
                                    dictionaryTagDataType,
                                    lenWords2,
                                    minVersion,
                                    maxVersion,
                                    platform);

                                _module.dictionary[recIdx].dictionaryTagList.Add(item);
                            }
                        }
                    }
                }

                e = true;
            }

            catch (Exception err)
            {
                // Any parse error, such as an index past the end of a short line or a Substring
                // out of range, shows a dialog with the offending line, and the line is then
                // reported as failed.
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + ": " + "Line: " + sLine + " Exception: \n" + err.Message, Application.ProductName);

                e = false;
            }

            return e;
        }

        /// <summary>
        /// Returns true only when the file's final line parses successfully, because each line's
        /// result overwrites the previous one. A failure on an earlier line still shows its dialog
        /// but does not change the return value.
        /// </summary>
        public bool GetDictionaryFile(string sFile)
        {
            bool e = false;
            bool sectionFound = false;
            string sInput;

            long lineNumber = 0;
            try
            {
                // A file that cannot be opened throws here and is reported with line number 0.
                StreamReader sr = new StreamReader(sFile);

                while ((sInput = sr.ReadLine()) != null)
                {
                    lineNumber++;
                    // Each line is parsed in file order, and the order matters because later lines
                    // depend on the version and sections set by earlier ones.
                    sectionFound = GetDictionaryLine(sInput);
                }

                sr.Close();

                if (sectionFound)
                {
                    e = true;
                }
            }

            catch (Exception err)
            {
                // Exceptions raised inside GetDictionaryLine are already caught there, so this
                // handler only reports file or reader errors, using the count of lines read so
                // far.
                MessageBox.Show(MethodInfo.GetCurrentMethod().Name + ": " + "Line: " + lineNumber.ToString() + " Exception: \n" + err.Message, Application.ProductName);

                e = false;
            }

            return e;
        }
    }
}
