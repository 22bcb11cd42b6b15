/*
 * Turns an event's four numeric codes (class, group, subgroup and item) into the name of the
 * setting that changed, through nested switches with one tree per event class. At each level the
 * code is checked with Enum.IsDefined against the enum chosen by the levels above it, and then
 * switched on. At the leaf, the item code is cast to that leaf's enum and passed to
 * Util.GetEnumDescription. Two stream subgroups also read _Vrsn to choose between two item enums.
 * The only state read is the event's code fields and _Vrsn, and every path that ends without an
 * assignment yields the empty string.
 */
using WELBERIA;
using System;

namespace OBRITO
{
    public partial class EventFact
    {
        /// <summary>
        /// Read-only description of the setting an event changed. This part of EventFact builds it
        /// from four codes. eventClass picks the site, meter or stream tree. groupCode and
        /// subGroupCode narrow the choice, and subGroupItemCode picks the item whose enum
        /// description is returned. Each level is tested against its own enum before the next level
        /// is read. The property keeps no state: it recomputes on every read and assigns no field.
        /// Example: a meter event with group Units, subgroup Mass and item 0 returns the
        /// description of eMeterDatumPoint_Units_Mass_SubGroupItemCodes.SubGroupItem0.
        /// </summary>
        public string subGroupItemCodeDescription
        {
            // The getter has no try/catch, so an exception thrown inside it, such as an
            // ArgumentException from Enum.IsDefined, reaches whoever read the property.
            // GetMeterEventFactDetails reads it inside its try block; there such an exception is
            // logged and the list comes back empty.
            get
            {
                // Nothing below sets a fallback text. Any path that finds no matching branch
                // returns this empty string: the Prover class, a code outside its enum, or a
                // defined code with no case.
                string description = string.Empty;

                // Enum.IsDefined needs the value's type to match the enum's underlying type. Every
                // enum tested here with an int cast must keep int as its underlying type. With any
                // other underlying type the call throws ArgumentException instead of returning
                // false. The same rule holds for every IsDefined call in this property.
                if (Enum.IsDefined(typeof(eEventClass), (int)this.eventClass))
                {
                    // Cases compare eventClass with eEventClass members cast to int, so routing
                    // follows their numeric values. Renumbering a member moves its events into
                    // another branch, or into none.
                    switch (this.eventClass)
                    {
                        // Prover events get no description from this property, so the result
                        // stays empty for them.
                        case (int)eEventClass.ProverDatumPoint:
                            // Leaves the class switch with the empty string. For prover events
                            // groupCode, subGroupCode and subGroupItemCode are never read.
                            break;
                        // Site events are routed by the site group enums, whose numbering is
                        // separate from the meter and stream enums. The same byte can mean a
                        // different group in each tree.
                        case (int)eEventClass.SiteDatumPoint:
                            // The group code must be a defined eSiteDatumPoint_GroupCodes value.
                            // Any other value skips the whole site tree and leaves the description
                            // empty.
                            if (Enum.IsDefined(typeof(eSiteDatumPoint_GroupCodes), (int)this.groupCode)
                                && this.groupCode != null
                                )
                            {
                                // groupCode is compared with enum members cast to byte. Every
                                // member used as a case must fit in a byte, or the constant cast
                                // will not compile.
                                switch (this.groupCode)
                                {
                                    // Site options has one subgroup, General. Its item codes are
                                    // looked up without an IsDefined check, so unlike the meter
                                    // and stream branches every item value reaches
                                    // Util.GetEnumDescription.
                                    case (byte)eSiteDatumPoint_GroupCodes.SiteOptions:
                                        // Subgroup codes are only checked against the enum for
                                        // their own group. The same subgroup byte can mean
                                        // something else under another group.
                                        if (Enum.IsDefined(typeof(eSiteDataPoint_SiteOptions_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // SubGroupCode0 is the only case. A subgroup value
                                            // that is defined in the enum but is not SubGroupCode0
                                            // matches nothing and falls out of this switch.
                                            switch (this.subGroupCode)
                                            {
                                                // General has no item switch, so no case list needs
                                                // updating when items are added to
                                                // eSiteDataPoint_SiteOptions_SubGroup0_SubGroupItemCodes.
                                                case (byte)eSiteDataPoint_SiteOptions_SubGroupCodes.SubGroupCode0:
                                                    // Reached for SiteDatumPoint, group SiteOptions and
                                                    // subgroup SubGroupCode0. Casting the item byte to
                                                    // the item enum never throws in C#, even when no
                                                    // member has that value. An undefined item therefore
                                                    // still reaches Util.GetEnumDescription, and its
                                                    // text depends on what that method does with an
                                                    // unnamed value.
                                                    description = Util.GetEnumDescription((eSiteDataPoint_SiteOptions_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                    break;
                                            }
                                        }
                                        // Ends the SiteOptions group. Control goes on to the break
                                        // that closes the site class.
                                        break;
                                    // Parameter value events have one subgroup,
                                    // BarometricPressure. Like site options, its item code goes
                                    // straight to the lookup with no IsDefined check or item
                                    // switch.
                                    case (byte)eSiteDatumPoint_GroupCodes.SiteParameterValue:
                                        // The subgroup is tested against the parameter-value
                                        // subgroup enum, so a code defined only in the SiteOptions
                                        // or end-of-period subgroup enums fails here.
                                        if (Enum.IsDefined(typeof(eSiteDataPoint_SiteParameterValue_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // BarometricPressure is the single case, so this
                                            // switch either assigns once or does nothing.
                                            switch (this.subGroupCode)
                                            {
                                                // Any other defined subgroup of this group leaves
                                                // the description empty, since BarometricPressure is
                                                // the only case.
                                                case (byte)eSiteDataPoint_SiteParameterValue_SubGroupCodes.BarometricPressure:
                                                    // Path: SiteDatumPoint, SiteParameterValue,
                                                    // BarometricPressure. As under SiteOptions, any item
                                                    // byte, defined or not, is cast and looked up.
                                                    description = Util.GetEnumDescription((eSiteDataPoint_SiteParameterValue_BarometricPressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                    break;
                                            }
                                        }
                                        break;
                                    // Arbitrary UInt16 events do not switch on the subgroup. Any
                                    // defined subgroup shares one item enum, so the subgroup only
                                    // has to be valid, and its value does not change the text.
                                    case (byte)eSiteDatumPoint_GroupCodes.ArbitraryEventUInt16:
                                        // Subgroup and item are both checked, and both must be
                                        // defined. This group has no case list, so every defined
                                        // item of the UInt16 item enum yields its description.
                                        if (Enum.IsDefined(typeof(eSiteDataPoint_ArbitraryEventUInt16_SubGroupCodes), (int)this.subGroupCode)
                                            && Enum.IsDefined(typeof(eSiteDataPoint_SiteParameterValue_ArbitraryEventUInt16_SubGroupItemCodes), (int)this.subGroupItemCode)
                                            )
                                        {
                                            // Path: SiteDatumPoint, ArbitraryEventUInt16, any
                                            // defined subgroup, any defined item. subGroupItemCode
                                            // is read here without this., which names the same
                                            // member as this.subGroupItemCode elsewhere.
                                            description = Util.GetEnumDescription((eSiteDataPoint_SiteParameterValue_ArbitraryEventUInt16_SubGroupItemCodes)subGroupItemCode, string.Empty);
                                        }
                                        break;
                                    // The UInt32 group works like the UInt16 one. It uses its own
                                    // subgroup and item enums, so a code defined in one need not
                                    // be defined in the other.
                                    case (byte)eSiteDatumPoint_GroupCodes.ArbitraryEventUInt32:
                                        // Both checks must pass. Adding a member to the UInt32
                                        // item enum is enough to get it described, with no case to
                                        // add.
                                        if (Enum.IsDefined(typeof(eSiteDataPoint_ArbitraryEventUInt32_SubGroupCodes), (int)this.subGroupCode)
                                            && Enum.IsDefined(typeof(eSiteDataPoint_SiteParameterValue_ArbitraryEventUInt32_SubGroupItemCodes), (int)this.subGroupItemCode)
                                            )
                                        {
                                            // Path: SiteDatumPoint, ArbitraryEventUInt32. The item
                                            // is cast to the UInt32 item enum, so an item defined
                                            // only in the UInt16 item enum fails the check above
                                            // and the description stays empty.
                                            description = Util.GetEnumDescription((eSiteDataPoint_SiteParameterValue_ArbitraryEventUInt32_SubGroupItemCodes)subGroupItemCode, string.Empty);
                                        }
                                        break;
                                    // End-of-period settings exist at both site and meter level.
                                    // The site branch uses its own
                                    // eSiteDatumPoint_SiteEndOfPeriodSettings item enums, so
                                    // editing the meter enums of the same name does not change
                                    // site descriptions.
                                    case (byte)eSiteDatumPoint_GroupCodes.SiteEndOfPeriodSettings:
                                        // Only the subgroup is checked here. The item code of
                                        // either subgroup goes to the lookup unchecked.
                                        if (Enum.IsDefined(typeof(eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // Only EndOfDayMinute and EndOfHourMinute have cases.
                                            // Any other defined value of the subgroup enum leaves
                                            // the description empty.
                                            switch (this.subGroupCode)
                                            {
                                                // End-of-day and end-of-hour minutes each have their
                                                // own item enum. The same item byte is resolved
                                                // differently depending on which subgroup came with
                                                // it.
                                                case (byte)eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes.EndOfDayMinute:
                                                    // Path: SiteDatumPoint, SiteEndOfPeriodSettings,
                                                    // EndOfDayMinute. The subgroup enums in this tree
                                                    // are spelt eSiteDataPoint_, while these item enums
                                                    // are spelt eSiteDatumPoint_. Each name must be
                                                    // written exactly as it stands, because they are
                                                    // distinct types.
                                                    description = Util.GetEnumDescription((eSiteDatumPoint_SiteEndOfPeriodSettings_EndOfDayMinute_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                    break;
                                                case (byte)eSiteDataPoint_SiteEndOfPeriodSettings_SubGroupCodes.EndOfHourMinute:
                                                    // Path: SiteDatumPoint, SiteEndOfPeriodSettings,
                                                    // EndOfHourMinute. The same item byte that would
                                                    // give an end-of-day name above is read here through
                                                    // the end-of-hour item enum.
                                                    description = Util.GetEnumDescription((eSiteDatumPoint_SiteEndOfPeriodSettings_EndOfHourMinute_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                            // Closes the site class. A site event whose group is defined but has
                            // no case, or whose subgroup fails its check, leaves here with the
                            // empty string.
                            break;
                        // From here on every level is checked with IsDefined, and every item
                        // passes through a switch. The switch cases work as a whitelist: an item
                        // that is defined in its enum but has no case leaves the description
                        // empty. When a member is added to any meter or stream item enum, add its
                        // case too, or its events stay undescribed.
                        case (int)eEventClass.MeterDatumPoint:
                            // The group code must be a defined eMeterDatumPoint_GroupCodes value.
                            // Its numbering is separate from the site and stream group enums.
                            if (Enum.IsDefined(typeof(eMeterDatumPoint_GroupCodes), (int)this.groupCode)
                                && this.groupCode != null
                                )
                            {
                                // Group numbers here only have meaning for meter events. Routing a
                                // site or stream event through this switch would misread its
                                // codes, which is why the event class is resolved first.
                                switch (this.groupCode)
                                {
                                    // Calibration mode has one subgroup, the channel. Its five
                                    // items name the process input being calibrated.
                                    case (byte)eMeterDatumPoint_GroupCodes.ProcessInputCalibrationMode:
                                        // Example trace: eventClass MeterDatumPoint, groupCode
                                        // ProcessInputCalibrationMode, subGroupCode SubGroup0 and
                                        // item Pressure pass every check and return the Pressure
                                        // member's description. A subGroupCode outside this
                                        // group's subgroup enum stops the trace here. The byte
                                        // widens to an int from 0 to 255, so an enum member above
                                        // 255 could never pass this test.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_ProcessInputCalibrationMode_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // SubGroup0 is this group's only case. Any other
                                            // defined subgroup value skips to the group break.
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eMeterDatumPoint_ProcessInputCalibrationMode_SubGroupCodes.SubGroup0:
                                                    // An item must be defined in the SubGroup0 item enum
                                                    // and also listed below. Each case makes the same
                                                    // call, so the switch only filters which items are
                                                    // described.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        // The case labels are item enum members cast to
                                                        // byte. Two members with the same value would make
                                                        // duplicate case labels, which the compiler rejects,
                                                        // so the enum cannot alias items that this switch
                                                        // lists.
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes.PrimaryInput:
                                                                // Path: MeterDatumPoint,
                                                                // ProcessInputCalibrationMode, SubGroup0,
                                                                // PrimaryInput.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // Temperature, Pressure, FlowingDensity and
                                                            // WaterContent each repeat the same call. Only the
                                                            // case label differs, so removing one case hides
                                                            // exactly that item's description.
                                                            case (byte)eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes.Temperature:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes.Pressure:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes.FlowingDensity:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes.WaterContent:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_ProcessInputCalibrationMode_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    // The item switch has no default, so an item that
                                                    // passed IsDefined but has no case reaches this
                                                    // break with the description empty.
                                                    break;
                                            }
                                        }
                                        break;
                                    // Meter classification has one subgroup with two items,
                                    // primary and secondary output meter class. Any other defined
                                    // item gives an empty description.
                                    case (byte)eMeterDatumPoint_GroupCodes.MeterClassification:
                                        // MeterClassification subgroups are checked against their
                                        // own enum. Only MeterClassificationItem goes further.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterClassification_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                // Only MeterClassificationItem is handled. Other
                                                // defined subgroups of this group leave the
                                                // description empty.
                                                case (byte)eMeterDatumPoint_MeterClassification_SubGroupCodes.MeterClassificationItem:
                                                    // The item enum is named SubGroup0 while the
                                                    // subgroup case is MeterClassificationItem. The
                                                    // names need not match; the IsDefined check, the
                                                    // case labels and the cast must all use the same
                                                    // item enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterClassification_SubGroup0_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterClassification_SubGroup0_SubGroupItemCodes.PrimaryOutputMeterClass:
                                                                // Path: MeterDatumPoint, MeterClassification,
                                                                // MeterClassificationItem, PrimaryOutputMeterClass.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterClassification_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterClassification_SubGroup0_SubGroupItemCodes.SecondaryOutputMeterClass:
                                                                // Path: the same group and subgroup, with item
                                                                // SecondaryOutputMeterClass.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterClassification_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Reference conditions split into Temperature and Pressure
                                    // subgroups, each with its own one-item enum. These subgroup
                                    // names belong to
                                    // eMeterDatumPoint_MeterReferenceConditions_SubGroupCodes
                                    // only. Members with the same names in other groups may carry
                                    // other values.
                                    case (byte)eMeterDatumPoint_GroupCodes.MeterReferenceConditions:
                                        // A subGroupCode outside the reference-conditions subgroup
                                        // enum ends the trace here.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterReferenceConditions_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // Two cases. A subgroup value defined in the enum but
                                            // not listed here leaves the description empty.
                                            switch (this.subGroupCode)
                                            {
                                                // The only item described here is
                                                // ReferenceTemperature. Other items in the enum need
                                                // a case to be described.
                                                case (byte)eMeterDatumPoint_MeterReferenceConditions_SubGroupCodes.Temperature:
                                                    // The item must be a member of this group's
                                                    // Temperature item enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterReferenceConditions_Temperature_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterReferenceConditions_Temperature_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterReferenceConditions,
                                                                // Temperature, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterReferenceConditions_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Pressure pairs with its own item enum. A code that
                                                // is valid under Temperature is not assumed valid
                                                // here.
                                                case (byte)eMeterDatumPoint_MeterReferenceConditions_SubGroupCodes.Pressure:
                                                    // The same item byte is tested again, this time
                                                    // against the Pressure item enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterReferenceConditions_Pressure_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterReferenceConditions_Pressure_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterReferenceConditions,
                                                                // Pressure, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterReferenceConditions_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Meter options have two subgroups: calculation options and
                                    // control options. Each lists one item, FlowCalculationOptions
                                    // and SubGroupItem0.
                                    case (byte)eMeterDatumPoint_GroupCodes.MeterOptions:
                                        // Example trace: group MeterOptions with subgroup
                                        // ControlOptions and item SubGroupItem0 returns that
                                        // member's description. With subgroup CalculationOptions
                                        // the item has to be FlowCalculationOptions instead.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterOptions_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                // Each subgroup checks the item against its own
                                                // enum. The two item enums can reuse the same byte
                                                // values without clashing.
                                                case (byte)eMeterDatumPoint_MeterOptions_SubGroupCodes.CalculationOptions:
                                                    // CalculationOptions items are tested against their
                                                    // own item enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterOptions_CalculationOptions_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterOptions_CalculationOptions_SubGroupItemCodes.FlowCalculationOptions:
                                                                // Path: MeterDatumPoint, MeterOptions,
                                                                // CalculationOptions, FlowCalculationOptions.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterOptions_CalculationOptions_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterOptions_SubGroupCodes.ControlOptions:
                                                    // ControlOptions items are tested against the
                                                    // control-options item enum, so an item defined only
                                                    // under CalculationOptions fails here.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterOptions_ControlOptions_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterOptions_ControlOptions_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterOptions,
                                                                // ControlOptions, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterOptions_ControlOptions_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Input scaling has five subgroups: PrimaryInput, Temperature,
                                    // Pressure, FlowingDensity and WaterContent. Each has its own
                                    // seven-item enum, so an item byte only means something with
                                    // its subgroup.
                                    case (byte)eMeterDatumPoint_GroupCodes.MeterProcessInputScaling:
                                        // The scaling subgroup must be defined in its enum before
                                        // any of the five item enums is consulted.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // Five cases, one per process input. A defined
                                            // subgroup value outside them skips to the group
                                            // break.
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes.PrimaryInput:

                                                    // The primary input lists seven items, from
                                                    // TransmitterRangeLowEnd to Options.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        // Seven cases, one per listed item. Matching is by
                                                        // value, so the order they are written in does not
                                                        // affect which one matches.
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes.TransmitterRangeLowEnd:
                                                                // Path: MeterDatumPoint, MeterProcessInputScaling,
                                                                // PrimaryInput, TransmitterRangeLowEnd.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes.TransmitterRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // OperatingRangeLowEnd and OperatingRangeHighEnd,
                                                            // then AlarmsLowEnd and AlarmsHighEnd, make the same
                                                            // call as the transmitter range cases above.
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes.OperatingRangeLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes.OperatingRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes.AlarmsLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes.AlarmsHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // Options ends the primary-input list. Any member of
                                                            // this enum beyond these seven gives no description.
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes.Options:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // The temperature, pressure, flowing density and
                                                // water content subgroups share one layout: range,
                                                // operating range and alarm ends, then options. Each layout
                                                // is a separate enum type, so a change to one does
                                                // not reach the others.
                                                case (byte)eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes.Temperature:
                                                    // The item must be in the temperature item enum. A
                                                    // value valid only in the pressure enum, for
                                                    // example, gives an empty description here.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        // These labels repeat the primary-input names but
                                                        // come from the temperature item enum. If the two
                                                        // enums give a name different values, the same byte
                                                        // can match different items under each subgroup.
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes.TransmitterRangeLowEnd:
                                                                // Path: MeterDatumPoint, MeterProcessInputScaling,
                                                                // Temperature, TransmitterRangeLowEnd. The other six
                                                                // temperature items follow the same pattern.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes.TransmitterRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes.OperatingRangeLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes.OperatingRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes.AlarmsLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes.AlarmsHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes.Options:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Temperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Pressure scaling has the same seven items as
                                                // temperature, in its own enum.
                                                case (byte)eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes.Pressure:
                                                    // The item is tested again, against the pressure
                                                    // item enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes.TransmitterRangeLowEnd:
                                                                // Path: MeterDatumPoint, MeterProcessInputScaling,
                                                                // Pressure, TransmitterRangeLowEnd. The next six
                                                                // cases differ only in their label.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes.TransmitterRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes.OperatingRangeLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes.OperatingRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes.AlarmsLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes.AlarmsHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes.Options:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_Pressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Flowing density scaling follows the same
                                                // seven-item layout, with its own enum.
                                                case (byte)eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes.FlowingDensity:
                                                    // The item is tested again, against the
                                                    // flowing-density item enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes.TransmitterRangeLowEnd:
                                                                // Path: MeterDatumPoint, MeterProcessInputScaling,
                                                                // FlowingDensity, TransmitterRangeLowEnd.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes.TransmitterRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes.OperatingRangeLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes.OperatingRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes.AlarmsLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes.AlarmsHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes.Options:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_FlowingDensity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Water content scaling completes the five
                                                // subgroups, again with seven items in its own enum.
                                                case (byte)eMeterDatumPoint_MeterProcessInputScaling_SubGroupCodes.WaterContent:
                                                    // The item is tested again, against the
                                                    // water-content item enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes.TransmitterRangeLowEnd:
                                                                // Path: MeterDatumPoint, MeterProcessInputScaling,
                                                                // WaterContent, TransmitterRangeLowEnd.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes.TransmitterRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes.OperatingRangeLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes.OperatingRangeHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes.AlarmsLowEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes.AlarmsHighEnd:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // Options under WaterContent is the last item
                                                            // handled in the scaling group.
                                                            case (byte)eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes.Options:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterProcessInputScaling_WaterContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        // Ends the scaling group. Whichever of the five subgroups
                                        // ran, at most one assignment happened.
                                        break;
                                    // Component selection has one subgroup, ActiveComponentMap.
                                    // AuxiliaryMeterData is its only listed item.
                                    case (byte)eMeterDatumPoint_GroupCodes.AnalysisComponentSelectionMap:
                                        // Only a code defined in the component-selection subgroup
                                        // enum continues.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroupCodes.ActiveComponentMap:
                                                    // ActiveComponentMap's items come from the SubGroup0
                                                    // item enum, and only AuxiliaryMeterData has a case.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroup0_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroup0_SubGroupItemCodes.AuxiliaryMeterData:
                                                                // Path: MeterDatumPoint,
                                                                // AnalysisComponentSelectionMap, ActiveComponentMap,
                                                                // AuxiliaryMeterData.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_AnalysisComponentSelectionMap_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Units events name which unit changed through one subgroup
                                    // per quantity: primary input, mass, energy and volumes. Each
                                    // subgroup has its own one-item enum.
                                    case (byte)eMeterDatumPoint_GroupCodes.Units:
                                        // Example trace for group Units, subgroup Mass, item 0. It
                                        // passes this check and takes the Mass case. It then
                                        // passes the Mass item check only if 0 is a member of that
                                        // enum, and matches the SubGroupItem0 case only if that
                                        // member's value is 0.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_Units_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // Four cases: PrimaryInput, Mass, Energy and Volumes.
                                            switch (this.subGroupCode)
                                            {
                                                // The description names the unit setting, such as
                                                // PrimaryInputUnit. It does not name the unit value
                                                // chosen.
                                                case (byte)eMeterDatumPoint_Units_SubGroupCodes.PrimaryInput:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Units_PrimaryInput_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Units_PrimaryInput_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Units, PrimaryInput,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Units_PrimaryInput_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Mass, energy and volumes each check against their
                                                // own item enum, so the same item byte is only
                                                // accepted under its own subgroup.
                                                case (byte)eMeterDatumPoint_Units_SubGroupCodes.Mass:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Units_Mass_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Units_Mass_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Units, Mass, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Units_Mass_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_Units_SubGroupCodes.Energy:
                                                    // Energy items are tested against the energy item
                                                    // enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Units_Energy_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Units_Energy_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Units, Energy,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Units_Energy_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_Units_SubGroupCodes.Volumes:
                                                    // Volumes items are tested against the volumes item
                                                    // enum.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Units_Volumes_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Units_Volumes_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Units, Volumes,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Units_Volumes_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Rollovers and pulse thresholds have six subgroups. Only
                                    // LowPulseFlowThreshold has more than one item: its active
                                    // flag and its threshold.
                                    case (byte)eMeterDatumPoint_GroupCodes.RolloversPulseThreshold:
                                        // A code outside the rollover subgroup enum stops here.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // Six cases: the three accumulator rollovers,
                                            // PulseInputRollover, MasterPulseCountRollover and
                                            // LowPulseFlowThreshold.
                                            switch (this.subGroupCode)
                                            {
                                                // The three accumulator rollovers (mass, energy and
                                                // volumes) each pair with a separate one-item enum.
                                                case (byte)eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes.AccumulatorRolloverMass:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverMass_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverMass_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, RolloversPulseThreshold,
                                                                // AccumulatorRolloverMass, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverMass_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes.AccumulatorRolloverEnergy:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverEnergy_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverEnergy_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, RolloversPulseThreshold,
                                                                // AccumulatorRolloverEnergy, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverEnergy_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes.AccumulatorRolloverVolumes:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverVolumes_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverVolumes_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, RolloversPulseThreshold,
                                                                // AccumulatorRolloverVolumes, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_AccumulatorRolloverVolumes_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Pulse input and master pulse count rollovers each
                                                // describe one threshold item.
                                                case (byte)eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes.PulseInputRollover:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_RolloversPulseThreshold_PulseInputRollover_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_RolloversPulseThreshold_PulseInputRollover_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, RolloversPulseThreshold,
                                                                // PulseInputRollover, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_PulseInputRollover_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes.MasterPulseCountRollover:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_RolloversPulseThreshold_MasterPulseCountRollover_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_RolloversPulseThreshold_MasterPulseCountRollover_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, RolloversPulseThreshold,
                                                                // MasterPulseCountRollover, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_MasterPulseCountRollover_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // The two listed items are
                                                // LowPulseFlowThresholdActive and
                                                // LowPulseFlowThreshold. Any other defined member of
                                                // this enum leaves the description empty.
                                                case (byte)eMeterDatumPoint_RolloversPulseThreshold_SubGroupCodes.LowPulseFlowThreshold:
                                                    // The two members of this item enum that have cases
                                                    // are named Count and Time.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_RolloversPulseThreshold_LowPulseFlowThreshold_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_RolloversPulseThreshold_LowPulseFlowThreshold_SubGroupItemCodes.Count:
                                                                // Path: MeterDatumPoint, RolloversPulseThreshold,
                                                                // LowPulseFlowThreshold, Count.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_LowPulseFlowThreshold_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_RolloversPulseThreshold_LowPulseFlowThreshold_SubGroupItemCodes.Time:
                                                                // Path: the same subgroup, with item Time.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_RolloversPulseThreshold_LowPulseFlowThreshold_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Meter parameter values have ten subgroups, each naming one
                                    // value: the orifice plate and meter tube measured
                                    // temperature, diameter and expansion coefficient, and so on.
                                    // Each subgroup has its own one-item enum.
                                    case (byte)eMeterDatumPoint_GroupCodes.MeterParameterValue:
                                        // A code outside the parameter-value subgroup enum stops
                                        // here.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // Ten cases, each paired with its own item enum: three
                                            // orifice plate values, three meter tube values,
                                            // PrimaryInputFlowThreshold,
                                            // VconeWedgeCoefficientOfDischarge, the two biases and
                                            // SeparatorGasFlowRateErrorLimit.
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.OrificePlateMeasurementTemperature:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_OrificePlateMeasurementTemperature_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_OrificePlateMeasurementTemperature_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // OrificePlateMeasurementTemperature, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_OrificePlateMeasurementTemperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.OrificePlateMeasuredDiameter:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_OrificePlateMeasuredDiameter_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_OrificePlateMeasuredDiameter_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // OrificePlateMeasuredDiameter, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_OrificePlateMeasuredDiameter_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.OrificePlateCoefficientOfThermalExpansion:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_OrificePlateCoefficientOfThermalExpansion_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_OrificePlateCoefficientOfThermalExpansion_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // OrificePlateCoefficientOfThermalExpansion,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_OrificePlateCoefficientOfThermalExpansion_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // The meter tube subgroups mirror the orifice plate
                                                // ones, each with its own item enum.
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.MeterTubeMeasurementTemperature:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_MeterTubeMeasurementTemperature_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_MeterTubeMeasurementTemperature_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // MeterTubeMeasurementTemperature, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_MeterTubeMeasurementTemperature_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.MeterTubeMeasuredDiameter:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_MeterTubeMeasuredDiameter_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_MeterTubeMeasuredDiameter_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // MeterTubeMeasuredDiameter, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_MeterTubeMeasuredDiameter_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.MeterTubeCoefficientOfThermalExpansion:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_MeterTubeCoefficientOfThermalExpansion_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_MeterTubeCoefficientOfThermalExpansion_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // MeterTubeCoefficientOfThermalExpansion,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_MeterTubeCoefficientOfThermalExpansion_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // This subgroup lists PrimaryInputFrequencyCutOff as
                                                // its only item.
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.PrimaryInputFlowThreshold:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_PrimaryInputFlowThreshold_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_PrimaryInputFlowThreshold_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // PrimaryInputFlowThreshold, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_PrimaryInputFlowThreshold_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.VconeWedgeCoefficientOfDischarge:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_VconeWedgeCoefficientOfDischarge_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_VconeWedgeCoefficientOfDischarge_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // VconeWedgeCoefficientOfDischarge, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_VconeWedgeCoefficientOfDischarge_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Temperature and pressure bias each describe a
                                                // single bias item.
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.TemperatureBias:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_TemperatureBias_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_TemperatureBias_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // TemperatureBias, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_TemperatureBias_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.PressureBias:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_PressureBias_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_PressureBias_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // PressureBias, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_PressureBias_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // SeparatorGasFlowRateErrorLimit is the last
                                                // subgroup handled in this group. Other defined
                                                // subgroups give an empty description.
                                                case (byte)eMeterDatumPoint_MeterParameterValue_SubGroupCodes.SeparatorGasFlowRateErrorLimit:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterParameterValue_SeparatorGasFlowRateErrorLimit_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterParameterValue_SeparatorGasFlowRateErrorLimit_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, MeterParameterValue,
                                                                // SeparatorGasFlowRateErrorLimit, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterParameterValue_SeparatorGasFlowRateErrorLimit_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // The densitometer group has one subgroup,
                                    // DensitometerSelection, whose item enum lists fifteen items.
                                    // All fifteen need a case here to be described.
                                    case (byte)eMeterDatumPoint_GroupCodes.Densitometer:
                                        // A code outside the densitometer subgroup enum stops
                                        // here.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_Densitometer_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eMeterDatumPoint_Densitometer_SubGroupCodes.DensitometerSelection:
                                                    // The item must be defined in the SubGroup0 enum and
                                                    // appear among the fifteen cases. The cases cover
                                                    // installation flags, gravity and density offsets,
                                                    // conversion factors one to five, and the averaging
                                                    // time constant.
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        // Fifteen cases, all making the same call. Each
                                                        // label is an item enum member cast to byte, so
                                                        // duplicate values in that enum would stop the
                                                        // build.
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.SInstalled:
                                                                // Path: MeterDatumPoint, Densitometer,
                                                                // DensitometerSelection, SInstalled. HbrInstalled,
                                                                // XditInstalled, XcgTypIorIIvuInternal and
                                                                // UghExternal follow the same pattern.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.HbrInstalled:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.XditInstalled:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.XcgTypIorIIvuInternal:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.UghExternal:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // GravityCalculationOption comes next, then the
                                                            // gravity, relative density and density offsets.
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.GravityCalculationOption:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.GravityOffset:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.RelativeDensityOffset:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.DensityOffset:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // DensityConversionFactor1 to
                                                            // DensityConversionFactor5 are five separate cases,
                                                            // so each factor can be listed or dropped on its
                                                            // own.
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.DensityConversionFactor1:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.DensityConversionFactor2:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.DensityConversionFactor3:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.DensityConversionFactor4:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.DensityConversionFactor5:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // DensityAveragingTimeConstant is the last
                                                            // densitometer item handled.
                                                            case (byte)eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes.DensityAveragingTimeConstant:
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Densitometer_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Meter end-of-period settings use eMeterDatumPoint_ enums,
                                    // separate from the site ones of the same shape. The same
                                    // minute settings are resolved independently at each level.
                                    case (byte)eMeterDatumPoint_GroupCodes.MeterEndOfPeriodSettings:
                                        // The subgroup is tested against the meter end-of-period
                                        // subgroup enum, not the site one.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterEndOfPeriodSettings_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                // Each subgroup accepts only the item of the same
                                                // name, EndOfDayMinute or EndOfHourMinute.
                                                case (byte)eMeterDatumPoint_MeterEndOfPeriodSettings_SubGroupCodes.EndOfDayMinute:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfDayMinute_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfDayMinute_SubGroupItemCodes.EndOfDayMinute:
                                                                // Path: MeterDatumPoint, MeterEndOfPeriodSettings,
                                                                // EndOfDayMinute, item EndOfDayMinute. The item
                                                                // member shares its name with the subgroup but
                                                                // belongs to the item enum, and both the label and
                                                                // the cast use that enum.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfDayMinute_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_MeterEndOfPeriodSettings_SubGroupCodes.EndOfHourMinute:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfHourMinute_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfHourMinute_SubGroupItemCodes.EndOfHourMinute:
                                                                // Path: MeterDatumPoint, MeterEndOfPeriodSettings,
                                                                // EndOfHourMinute, item EndOfHourMinute.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_MeterEndOfPeriodSettings_EndOfHourMinute_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Miscellaneous has four subgroups: SamplePeriodLimit,
                                    // PhysicalDevice, Masc and MaRT. Each lists one item.
                                    case (byte)eMeterDatumPoint_GroupCodes.Miscellaneous:
                                        // A code outside the Miscellaneous subgroup enum stops
                                        // here.
                                        if (Enum.IsDefined(typeof(eMeterDatumPoint_Miscellaneous_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eMeterDatumPoint_Miscellaneous_SubGroupCodes.SamplePeriodLimit:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Miscellaneous_SamplePeriodLimit_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Miscellaneous_SamplePeriodLimit_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Miscellaneous,
                                                                // SamplePeriodLimit, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Miscellaneous_SamplePeriodLimit_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // PhysicalDevice, Masc and MaRT items name revision
                                                // settings. The description names the setting, not
                                                // the revision value.
                                                case (byte)eMeterDatumPoint_Miscellaneous_SubGroupCodes.PhysicalDevice:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Miscellaneous_PhysicalDevice_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Miscellaneous_PhysicalDevice_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Miscellaneous,
                                                                // PhysicalDevice, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Miscellaneous_PhysicalDevice_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_Miscellaneous_SubGroupCodes.Masc:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Miscellaneous_Masc_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Miscellaneous_Masc_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Miscellaneous, Masc,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Miscellaneous_Masc_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eMeterDatumPoint_Miscellaneous_SubGroupCodes.MaRT:
                                                    if (Enum.IsDefined(typeof(eMeterDatumPoint_Miscellaneous_MaRT_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eMeterDatumPoint_Miscellaneous_MaRT_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: MeterDatumPoint, Miscellaneous, MaRT,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eMeterDatumPoint_Miscellaneous_MaRT_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                            // Closes the meter class. Every meter path that matched no case ends
                            // here with the empty string.
                            break;
                        // Stream events use stream group enums with their own numbering. Like the
                        // meter tree, every item passes an IsDefined check and then a case list.
                        case (int)eEventClass.StreamDatumPoint:
                            // The group code must be a defined eStreamDatumPoint_GroupCodes value.
                            // Any other value leaves the description empty.
                            if (Enum.IsDefined(typeof(eStreamDatumPoint_GroupCodes), (int)this.groupCode)
                                && this.groupCode != null
                                )
                            {
                                // Four cases: StreamOptions, StreamParameterValue,
                                // MeterFactorCurve and AnalysisMoleFraction.
                                switch (this.groupCode)
                                {
                                    // Stream options map StreamType, Units and OriginalMass to the
                                    // item enums SubGroup0, SubGroup1 and SubGroup2 in that order.
                                    // Keep that pairing when adding subgroups, or items will be
                                    // checked against the wrong enum.
                                    case (byte)eStreamDatumPoint_GroupCodes.StreamOptions:
                                        // A code outside the StreamOptions subgroup enum stops
                                        // here.
                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamOptions_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            // Three cases: SubGroup0, SubGroup1 and SubGroup2.
                                            // Each one's only handled item is labelled
                                            // SubGroupItem0 in its own item enum.
                                            switch (this.subGroupCode)
                                            {
                                                // Under StreamType the only listed item is
                                                // CalculationOptions.
                                                case (byte)eStreamDatumPoint_StreamOptions_SubGroupCodes.SubGroup0:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamOptions_SubGroup0_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamOptions_SubGroup0_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamOptions, SubGroup0,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamOptions_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Under Units the only listed item is
                                                // UnitsTypeOutput.
                                                case (byte)eStreamDatumPoint_StreamOptions_SubGroupCodes.SubGroup1:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamOptions_SubGroup1_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamOptions_SubGroup1_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamOptions, SubGroup1,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamOptions_SubGroup1_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Under OriginalMass the only listed item is
                                                // OriginalMassUnitsType.
                                                case (byte)eStreamDatumPoint_StreamOptions_SubGroupCodes.SubGroup2:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamOptions_SubGroup2_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamOptions_SubGroup2_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamOptions, SubGroup2,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamOptions_SubGroup2_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Stream parameter values have thirteen subgroups. Two of them
                                    // change meaning with _Vrsn. All the others always pair with
                                    // one fixed item enum.
                                    case (byte)eStreamDatumPoint_GroupCodes.StreamParameterValue:
                                        // A code outside the parameter-value subgroup enum stops
                                        // here, before _Vrsn is read.
                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                // This subgroup's only listed item is
                                                // AverageMolecularWeightGas, from the
                                                // DefaultRelativeDensityGasAtReference item enum.
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.DefaultRelativeDensityGasAtReference:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_DefaultRelativeDensityGasAtReference_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_DefaultRelativeDensityGasAtReference_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // DefaultRelativeDensityGasAtReference,
                                                                // SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_DefaultRelativeDensityGasAtReference_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Viscosity, isentropic exponent, default Fpv and KM
                                                // factor each accept one item of the same kind.
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.Viscosity:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_Viscosity_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_Viscosity_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // Viscosity, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_Viscosity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.IsentropicExponent:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_IsentropicExponent_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_IsentropicExponent_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // IsentropicExponent, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_IsentropicExponent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.DefaultFpv:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_DefaultFpv_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_DefaultFpv_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // DefaultFpv, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_DefaultFpv_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.KMFactor:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_KMFactor_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_KMFactor_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // KMFactor, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_KMFactor_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Default energy content, reference liquid density,
                                                // vapour pressure and water salinity each accept one
                                                // item of the same kind.
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.DefaultEnergyContent:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_DefaultEnergyContent_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_DefaultEnergyContent_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // DefaultEnergyContent, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_DefaultEnergyContent_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.DefaultReferenceDensityLiq:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_DefaultReferenceDensityLiq_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_DefaultReferenceDensityLiq_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // DefaultReferenceDensityLiq, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_DefaultReferenceDensityLiq_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.DefaultVapourPressure:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_DefaultVapourPressure_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_DefaultVapourPressure_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // DefaultVapourPressure, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_DefaultVapourPressure_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.WaterSalinity:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_WaterSalinity_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_WaterSalinity_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // WaterSalinity, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_WaterSalinity_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // One subgroup code carries two meanings, and _Vrsn
                                                // chooses which item enum reads the item code. Below
                                                // 1030 it is DefaultCtl; at 1030 and above it is
                                                // OilDensitySample. Example: _Vrsn 1029 uses the
                                                // DefaultCtl enum, and 1030 uses the
                                                // OilDensitySample enum.
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.DefaultCtl:
                                                    // This boundary must match the one for the next
                                                    // subgroup. Both use 1030, so change them together.
                                                    if (this._Vrsn < 1030)
                                                    {
                                                        // Items are checked only against the enum for the
                                                        // chosen version range. A code defined only in the
                                                        // other range's enum gives an empty description.
                                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_DefaultCtl_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                            && this.subGroupItemCode != null
                                                            )
                                                        {
                                                            // Path when _Vrsn is below 1030, for example 1029:
                                                            // StreamDatumPoint, StreamParameterValue,
                                                            // DefaultCtl, and SubGroupItem0 of the DefaultCtl
                                                            // item enum.
                                                            switch (this.subGroupItemCode)
                                                            {
                                                                case (byte)eStreamDatumPoint_StreamParameterValue_DefaultCtl_SubGroupItemCodes.SubGroupItem0:
                                                                    description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_DefaultCtl_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // From 1030 up, only OilDensitySample is listed. Any
                                                        // other item defined in this enum gives an empty
                                                        // description.
                                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_OilDensitySample_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                            && this.subGroupItemCode != null
                                                            )
                                                        {
                                                            // Path when _Vrsn is 1030 or more: the same subgroup
                                                            // code, with SubGroupItem0 read through the
                                                            // OilDensitySample item enum.
                                                            switch (this.subGroupItemCode)
                                                            {
                                                                case (byte)eStreamDatumPoint_StreamParameterValue_OilDensitySample_SubGroupItemCodes.SubGroupItem0:
                                                                    description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_OilDensitySample_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    // _Vrsn is read on every get, so the same event
                                                    // gives a different description if _Vrsn changes
                                                    // between reads.
                                                    break;
                                                // This subgroup follows the same version rule as the
                                                // one above. Below 1030 the item is read as
                                                // DefaultCpl; at 1030 and above it is read as
                                                // OilDensityLabFlashed.
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.DefaultCpl:
                                                    // The same 1030 boundary as the subgroup above.
                                                    if (this._Vrsn < 1030)
                                                    {
                                                        // Below 1030, for example at 1000, the item is
                                                        // tested against the DefaultCpl item enum.
                                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_DefaultCpl_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                            && this.subGroupItemCode != null
                                                            )
                                                        {
                                                            switch (this.subGroupItemCode)
                                                            {
                                                                case (byte)eStreamDatumPoint_StreamParameterValue_DefaultCpl_SubGroupItemCodes.SubGroupItem0:
                                                                    // Path: StreamDatumPoint, StreamParameterValue,
                                                                    // DefaultCpl, SubGroupItem0, with _Vrsn below 1030.
                                                                    description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_DefaultCpl_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // From 1030 up, the item enum is
                                                        // eStreamDatumPoint_StreamParameterValue_OilDensityLabFlash_SubGroupItemCodes.
                                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_OilDensityLabFlash_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                            && this.subGroupItemCode != null
                                                            )
                                                        {
                                                            switch (this.subGroupItemCode)
                                                            {
                                                                case (byte)eStreamDatumPoint_StreamParameterValue_OilDensityLabFlash_SubGroupItemCodes.SubGroupItem0:
                                                                    // Path: the same subgroup code with _Vrsn of 1030 or
                                                                    // more, and SubGroupItem0 of the OilDensityLabFlash
                                                                    // item enum.
                                                                    description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_OilDensityLabFlash_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                // Shrinkage factor and precalculated alpha each
                                                // accept one item and do not depend on _Vrsn.
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.ShrinkageFactor:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_ShrinkageFactor_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_ShrinkageFactor_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // ShrinkageFactor, SubGroupItem0. subGroupItemCode
                                                                // without this. names the same member as elsewhere.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_ShrinkageFactor_SubGroupItemCodes)subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (byte)eStreamDatumPoint_StreamParameterValue_SubGroupCodes.PrecalculatedAlpha:
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_StreamParameterValue_PrecalculatedAlpha_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_StreamParameterValue_PrecalculatedAlpha_SubGroupItemCodes.SubGroupItem0:
                                                                // Path: StreamDatumPoint, StreamParameterValue,
                                                                // PrecalculatedAlpha, SubGroupItem0.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_StreamParameterValue_PrecalculatedAlpha_SubGroupItemCodes)subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // The meter factor curve has one subgroup with ten items.
                                    // Eight are the slope and intercept flow rate, meter factor,
                                    // and lower and upper bounds. The last two are iteration count
                                    // and convergence tolerance.
                                    case (byte)eStreamDatumPoint_GroupCodes.MeterFactorCurve:
                                        // A code outside the meter factor curve subgroup enum
                                        // stops here.
                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_MeterFactorCurve_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroupCodes.SubGroup0:
                                                    // The item must be defined in the SubGroup0 enum and
                                                    // be one of the ten cases. Other defined members
                                                    // give an empty description.
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        // Ten cases: DatumPoint1 to DatumPoint5, each with a
                                                        // MeterFactor item and a MeterFlowRate item.
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint1MeterFactor:
                                                                // Path: StreamDatumPoint, MeterFactorCurve,
                                                                // SubGroup0, DatumPoint1MeterFactor.
                                                                // DatumPoint1MeterFlowRate and the later points
                                                                // follow the same pattern.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint1MeterFlowRate:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint2MeterFactor:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint2MeterFlowRate:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint3MeterFactor:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint3MeterFlowRate:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint4MeterFactor:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint4MeterFlowRate:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint5MeterFactor:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // DatumPoint5MeterFlowRate is the last curve item
                                                            // handled.
                                                            case (byte)eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes.DatumPoint5MeterFlowRate:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_MeterFactorCurve_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                    // Analysis mole fraction has one subgroup. It lists
                                    // AnalysisMethod followed by the components, thirty-two cases
                                    // in all.
                                    case (byte)eStreamDatumPoint_GroupCodes.AnalysisMoleFraction:
                                        // A code outside the mole-fraction subgroup enum stops
                                        // here.
                                        if (Enum.IsDefined(typeof(eStreamDatumPoint_AnalysisMoleFraction_SubGroupCodes), (int)this.subGroupCode)
                                            && this.subGroupCode != null
                                            )
                                        {
                                            switch (this.subGroupCode)
                                            {
                                                case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroupCodes.SubGroup0:
                                                    // Each component needs its own case. The case order
                                                    // has no effect; matching is by numeric value.
                                                    if (Enum.IsDefined(typeof(eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes), (int)this.subGroupItemCode)
                                                        && this.subGroupItemCode != null
                                                        )
                                                    {
                                                        // The thirty-two labels are Component01 to
                                                        // Component32, each present once but not written in
                                                        // numeric order: Component22 comes first, and
                                                        // Component07 follows Component08.
                                                        switch (this.subGroupItemCode)
                                                        {
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component22:
                                                                // Path: StreamDatumPoint, AnalysisMoleFraction,
                                                                // SubGroup0, Component22.
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component02:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component03:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // Component01 is handled here, after Component02 and
                                                            // Component03 in the written order.
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component01:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component04:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component05:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component06:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component08:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component07:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component23:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component09:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component24:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component11:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component10:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // Component20 and Component21 sit between
                                                            // Component10 and Component25 in the written order.
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component20:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component21:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component25:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component12:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component26:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component13:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component14:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component15:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component16:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component17:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component18:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component19:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component27:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component28:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component29:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component30:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component31:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                            // Component32 is the last component handled.
                                                            case (byte)eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes.Component32:
                                                                description = Util.GetEnumDescription((eStreamDatumPoint_AnalysisMoleFraction_SubGroup0_SubGroupItemCodes)this.subGroupItemCode, string.Empty);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        // Ends the mole-fraction group. The break that closes the
                                        // stream class comes next.
                                        break;
                                }
                            }
                            // Stream codes that match no case fall through to here with the
                            // description still empty.
                            break;
                    }
                }

                // Every case ends in break, so at most one assignment runs per read. The value
                // returned is either that description or the initial empty string.
                return description;
            }
        }
    }
}
