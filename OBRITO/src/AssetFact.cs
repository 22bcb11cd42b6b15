namespace OBRITO
{
    /// <summary>
    /// Written from its callers (AlarmFact.GetValue, GetDescription and GetExportDataGroupItemList):
    /// the tag names a record's export columns go by. The values are the tags the export maps
    /// store after "Alarm." (ExportDataMap: Alarm.Meter, Alarm.IDTag, Alarm.PreviousAlarms, ...)
    /// and the date tags ArchiveFact answers to ("DateTime", "ISO-8601", "Date", "Time").
    /// </summary>
    public class AssetFact
    {
        public static class keyTags
        {
            public const string DateTime = "DateTime";
            public const string DateTimeISO8601 = "ISO-8601";
            public const string Date = "Date";
            public const string Time = "Time";
            public const string IDTag = "IDTag";
            public const string AlarmClass = "AlarmClass";
            public const string AlarmClassDescription = "AlarmClassDescription";
            public const string PLCMode = "PLCMode";
            public const string PLCModeDescription = "PLCModeDescription";
            public const string AlarmMeter = "Meter";
            public const string AlarmStream = "Stream";
            public const string AlarmGroupCode = "GroupCode";
            public const string AlarmGroupCodeDescription = "GroupCodeDescription";
            public const string AlarmSubGroupCode = "SubGroupCode";
            public const string AlarmSubGroupCodeDescription = "SubGroupCodeDescription";
            public const string AlarmOptions = "Options";
            public const string AlarmOptionsDescription = "OptionsDescription";
            public const string AlarmSpecialCode = "SpecialCode";
            public const string AlarmSpecialDescription = "SpecialDescription";
            public const string AlarmDescription = "AlarmDescription";
            public const string AlarmNumber = "AlarmNumber";
            public const string LostAlarmCount = "LostAlarmCount";
            public const string AlarmPreviousAlarms = "PreviousAlarms";
            public const string AlarmNewAlarms = "NewAlarms";
            public const string AlarmRawValue = "RawValue";
            public const string AlarmSanitizedValue = "SanitizedValue";
            public const string AlarmDetail = "AlarmDetail";
        }
    }
}
