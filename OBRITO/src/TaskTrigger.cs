/*
 * Holds one trigger of a job task, works out when it should next run, and loads and saves it
 * through the WELBERIA data layer. DateDiff turns two times into a count of whole units. Both
 * next-run methods use that count to find how many whole steps have passed since the start time
 * and snap to the last step boundary. They then shift by the offset in seconds and step forward
 * once past a slot that has already run, and once more if the result is still behind now.
 * GetNextRunTimeService also applies the stop time and writes the trigger back through Update when
 * it ends up disabled, while GetNextRunTime only changes the in-memory flag. The data methods
 * catch exceptions, log them with a context string through WELBERIA.ExceptionLog, and report
 * failure as a false return, and the overloads taking a SqlConnection and SqlTransaction hand both
 * straight to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using OBRITO;
using GallaTia;

namespace OBRITO
{
    /// <summary>
    /// Schedule for one job task. The next run time is worked out from the start time, the repeat
    /// unit, the step (recurrence) and the offset, and a trigger switches itself off once it passes
    /// its stop time.
    /// </summary>
    public class TaskTrigger : IEquatable<TaskTrigger>
    {
        /// <summary>
        /// Only the taskTriggerName setter enforces this, so a 65-character name throws there,
        /// while the constructors that take values and Get store names of any length.
        /// </summary>
        public const Int64 TaskTriggerName_Length = 64;
        /// <summary>
        /// Only the taskTriggerDescription setter enforces this, and GetAll goes through it, while
        /// the constructors that take values and Get store descriptions without the check.
        /// </summary>
        public const Int64 TaskTriggerDescription_Length = 256;

        // Time interval
        //  Second - obvious
        //  Minute - obvious
        //  Hour   - obvious
        //  Weekday - 11:01 (Monday - Friday) 5 day work week
        //  Day    - obvious
        //  Week   - obvious 
        //  WeekOfYear - This is the week number of the year: http://hydra.nat.uni-magdeburg.de/packages/zeit/en/zeit-en-2.html#SEC12
        //  DayOfYear - type doy
        //  Month  - same day of the per X months: 1 month december 31, 2005 after month will be january 31, 2006.
        //  Quarter - same day of the YYYYQ
        //  Year   - same day of the month, same month
        public enum eTimeIntervalTypes
        {
            /// <summary>
            /// These numeric values are what Add and Update store and what GetAll and Get cast
            /// back, so renumbering them changes the meaning of saved rows.
            /// </summary>
            None = 0,
            /// <summary>
            /// Second, Minute, Hour, Day, Week, Month and Year are the units both next-run methods
            /// compute; Weekday, WeekOfYear, DayOfYear and Quarter are counted by DateDiff alone.
            /// </summary>
            Second = 1,
            Minute = 2,
            Hour = 3,
            Weekday = 4,
            Day = 5,
            Week = 6,
            /// <summary>
            /// WeekOfYear is the only unit whose DateDiff count depends on the current culture's
            /// first day of the week.
            /// </summary>
            WeekOfYear = 7,
            DayOfYear = 8,
            Month = 9,
            Quarter = 10,
            Year = 11
        }

        /// <summary>
        /// Supplies jobTaskID, which Add, Update and Equals read, so those calls need a job task
        /// that is not null.
        /// </summary>
        private JobTask _jobTask;
        /// <summary>
        /// Stays 0 until Add stores the ID the data layer returns; Update, UpdateResults and Remove
        /// all key on this value.
        /// </summary>
        private Int64 _taskTriggerID;
        private string _taskTriggerName;
        private string _taskTriggerDescription;
        /// <summary>
        /// Set to false by either next-run method when the unit has no case there, and by the
        /// service method when the stop time is reached; only the service method also saves that
        /// change.
        /// </summary>
        private bool _taskTriggerEnable;
        /// <summary>
        /// Anchor for every step: each call recomputes the base from this time, so steps are always
        /// whole multiples of the recurrence away from it, before any offset.
        /// </summary>
        private DateTime _taskTriggerStartDateTime;
        /// <summary>
        /// Selects the case in both next-run methods and the unit passed to DateDiff for the
        /// elapsed count.
        /// </summary>
        private eTimeIntervalTypes _taskTriggerTimeIntervalType;
        /// <summary>
        /// Number of units per step. Zero or negative makes both next-run methods return the start
        /// time, and GetAll and Get load it as 0 when the column is null or not a number.
        /// </summary>
        private Int32 _taskTriggerTimeIntervalRecurrence;
        /// <summary>
        /// Counted in seconds for every unit and applied only when greater than zero; zero or a
        /// negative offset leaves runs on the plain step boundaries.
        /// </summary>
        private Int32 _taskTriggerTimeIntervalOffset;
        /// <summary>
        /// HOD, DOW, WOM, DOM and MOY are constructed, copied, loaded and saved, but neither
        /// next-run method reads them.
        /// </summary>
        private Int32 _taskTriggerHOD;                          // trigger hour of the day [0, 23]
        private Int32 _taskTriggerDOW;                          // trigger day of the week [0, 6]
        private Int32 _taskTriggerWOM;
        private Int32 _taskTriggerDOM;                          // trigger day of the month [0, 366]
        private Int32 _taskTriggerMOY;                          // trigger month of the year [0, 11]
        /// <summary>
        /// Null means no end. The service method also ignores a stop time at or before its fixed
        /// cutoff, and otherwise disables the trigger once the computed run time reaches it;
        /// GetNextRunTime never reads it.
        /// </summary>
        private DateTime? _taskTriggerStopDateTime;
        /// <summary>
        /// Read by both next-run methods to skip a slot that has already run, and written back by
        /// UpdateResults together with the enable flag.
        /// </summary>
        private DateTime? _taskTriggerLastRunDateTime;

        /// <summary>
        /// Replacing the job task here changes which jobTaskID the next Add or Update writes as the
        /// owner.
        /// </summary>
        public JobTask jobTask
        {
            get { return _jobTask; }
            set { _jobTask = value; }
        }

        /// <summary>
        /// The public setter lets a caller point Update, UpdateResults and Remove at another row
        /// without reloading anything.
        /// </summary>
        public Int64 taskTriggerID
        {
            get { return _taskTriggerID; }
            set { _taskTriggerID = value; }
        }
        public string taskTriggerName
        {
            get { return _taskTriggerName; }
            set
            {
                {
                    // Null or empty throws ArgumentNullException and anything over 64 characters
                    // throws ArgumentOutOfRangeException; in both cases the old name is kept.
                    if (string.IsNullOrEmpty(value))
                        throw new ArgumentNullException("TaskTrigger Name field is required.");
                    else if (value.Length > TaskTriggerName_Length)
                        throw new ArgumentOutOfRangeException("TaskTrigger Name length exceeded limit of " + TaskTriggerName_Length + " characters.");
                    else
                        _taskTriggerName = value;
                }
            }
        }
        public string taskTriggerDescription
        {
            get { return _taskTriggerDescription; }
            // Empty text is accepted, but value.Length is read first, so null throws
            // NullReferenceException instead of being stored; over 256 characters throws and keeps
            // the old text.
            set { if (value.Length > TaskTriggerDescription_Length) throw new ArgumentOutOfRangeException("TaskTrigger Description length exceeded limit of " + TaskTriggerDescription_Length + " characters."); else _taskTriggerDescription = value; }                
        }
        public bool taskTriggerEnable
        {
            get { return _taskTriggerEnable; }
            set { _taskTriggerEnable = value; }
        }
        public DateTime taskTriggerStartDateTime
        {
            get { return _taskTriggerStartDateTime; }
            // Compared against DateTime.UtcNow by both next-run methods, and DateTime comparison
            // ignores Kind, so the value is taken as UTC.
            set { _taskTriggerStartDateTime = value; }
        }
        public eTimeIntervalTypes taskTriggerTimeIntervalType
        {
            get { return _taskTriggerTimeIntervalType; }
            // A value with no enum member can be assigned; both next-run methods send it to their
            // default case, which disables the trigger.
            set { _taskTriggerTimeIntervalType = value; }
        }
        public int taskTriggerTimeIntervalRecurrence
        {
            get { return _taskTriggerTimeIntervalRecurrence; }
            set { _taskTriggerTimeIntervalRecurrence = value; }
        }
        public int taskTriggerTimeIntervalOffset
        {
            get { return _taskTriggerTimeIntervalOffset; }
            set { _taskTriggerTimeIntervalOffset = value; }
        }
        public Int32 taskTriggerHOD
        {
            get { return _taskTriggerHOD; }
            set { _taskTriggerHOD = value; }
        }
        public Int32 taskTriggerDOW
        {
            get { return _taskTriggerDOW; }
            set { _taskTriggerDOW = value; }
        }
        public Int32 taskTriggerWOM
        {
            get { return _taskTriggerWOM; }
            set { _taskTriggerWOM = value; }
        }
        public Int32 taskTriggerDOM
        {
            get { return _taskTriggerDOM; }
            set { _taskTriggerDOM = value; }
        }
        public Int32 taskTriggerMOY
        {
            get { return _taskTriggerMOY; }
            set { _taskTriggerMOY = value; }
        }
        public DateTime? taskTriggerStopDateTime
        {
            get { return _taskTriggerStopDateTime; }
            set { _taskTriggerStopDateTime = value; }
        }
        public DateTime? taskTriggerLastRunDateTime
        {
            get { return _taskTriggerLastRunDateTime; }
            // Set through this property after a run and saved with UpdateResults; the next-run
            // methods only read it.
            set { _taskTriggerLastRunDateTime = value; }
        }

        // Public utilitly functions
        public static Int64 DateDiff( TaskTrigger.eTimeIntervalTypes intervalType, DateTime dateOne, DateTime dateTwo )
        {
            // Stays 0 for None and for any value no case handles, so DateDiff(None, ...) always
            // returns 0.
            Int64 returnValue = 0;
            TimeSpan dateDifference;
            Int64 multiplier;
            Int64 index;

            // The result is dateTwo minus dateOne in whole units, so it is negative when dateTwo
            // is earlier; the time-span units truncate toward zero, so -1.5 hours gives -1.
            switch ( intervalType )
            {
                case eTimeIntervalTypes.Second:
                    // The cast truncates toward zero, so 25.9 seconds counts as 25.
                    dateDifference = dateTwo - dateOne;
                    returnValue = (Int64)dateDifference.TotalSeconds;
                    break;
                // Minute and Hour truncate the same way: 09:00 to 10:59 is 119 minutes but only 1
                // hour.
                case eTimeIntervalTypes.Minute:
                    dateDifference = dateTwo - dateOne;
                    returnValue = (Int64)dateDifference.TotalMinutes;
                    break;
                case eTimeIntervalTypes.Hour:
                    dateDifference = dateTwo - dateOne;
                    returnValue = (Int64)dateDifference.TotalHours;
                    break;
                // Whole weeks come from elapsed days truncated, so 13 days counts as 1.
                case eTimeIntervalTypes.Week:
                    dateDifference = dateTwo - dateOne;
                    returnValue = (Int64 ) (dateDifference.TotalDays / 7);
                    break;
                // Weekday is counted exactly as Week here, in whole 7-day spans, not in working
                // days.
                case eTimeIntervalTypes.Weekday:
                    dateDifference = dateTwo - dateOne;
                    returnValue = (Int64)(dateDifference.TotalDays / 7);
                    break;
                // Only full 24-hour spans count, so 08:00 one day to 07:59 the next gives 0.
                case eTimeIntervalTypes.Day:
                    dateDifference = dateTwo - dateOne;
                    returnValue = (Int64)dateDifference.TotalDays;
                    break;
                // DayOfYear is counted exactly as Day.
                case eTimeIntervalTypes.DayOfYear:
                    dateDifference = dateTwo - dateOne;
                    returnValue = (Int64)dateDifference.TotalDays;
                    break;

                // Week of year calc which properly handles when the dates are in different years 
                // which puts one week off.
                case eTimeIntervalTypes.WeekOfYear:
                    // Both dates are rolled back to the first day of their week in the current
                    // culture, so only week boundaries are counted. With Sunday as the first day,
                    // Saturday to the next Sunday counts 1 week even though only one day passes.
                    DateTime startDate = dateOne;
                    DateTime endDate = dateTwo;

                    // Each loop moves back at most six days, since one of any seven consecutive
                    // days matches the first day of the week.
                    while (endDate.DayOfWeek != DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek)
                        endDate = endDate.AddDays(-1);

                    while (startDate.DayOfWeek != DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek)
                        startDate = startDate.AddDays(-1);

                    // For example, with Sunday first, a Wednesday and the Tuesday of the following
                    // week at the same clock time both fall back to Sundays 7 days apart, giving
                    // 1.
                    returnValue = (Int64)((endDate - startDate).TotalDays / 7);
                    break;

                // For example, January of one year to March of the next gives 1 * 12 + (3 - 1) =
                // 14.
                case eTimeIntervalTypes.Month:
                    // Day and time are ignored, so Jan 31 to Feb 1 counts as 1 month.
                    returnValue = ( ( dateTwo.Year - dateOne.Year ) * 12 + ( dateTwo.Month - dateOne.Month ) );
                    break;
                case eTimeIntervalTypes.Quarter:
                    // Months 1 to 3 give quarter 1 and months 4 to 6 give quarter 2. For example,
                    // Ceiling(4 / 3.0) = 2.
                    Int64 dateOneQ = ( Int64 ) ( Math.Ceiling( dateOne.Month / 3.0 ) );
                    Int64 dateTwoQ = ( Int64 ) ( Math.Ceiling( dateTwo.Month / 3.0 ) );
                    // For example, November (quarter 4) to February of the next year (quarter 1)
                    // gives 4 * 1 + 1 - 4 = 1.
                    returnValue = ( 4 * ( dateTwo.Year - dateOne.Year ) + dateTwoQ - dateOneQ );
                    break;
                case eTimeIntervalTypes.Year:
                    // Only the year numbers are compared, so Dec 31 to Jan 1 counts as 1 year.
                    returnValue = ( dateTwo.Year - dateOne.Year );
                    break;
            }

            return ( returnValue );
        }
        /// <summary>
        /// Works out the next run time. If the trigger ends up disabled, through an unhandled unit
        /// type or a passed stop time, the disabled state is written to the database. Until the
        /// start time is reached, the start time itself is returned.
        /// </summary>
        public DateTime GetNextRunTimeService()
        {
            // This is the code that calcualates runtimes for the rebalance service to run them.
            DateTime utcNow = DateTime.UtcNow;
            // Starts as the start time and is only replaced inside a unit case, so this is what
            // comes back before the start, for a step of zero or less, for None and for the units
            // with no case.
            DateTime nextRunDateTime = taskTriggerStartDateTime;
            Int64 timeWarp;
            DateTime fromDateTime;
            // Read once, so every last-run comparison in this call uses the same value.
            DateTime? lastRunDateTime = taskTriggerLastRunDateTime;

            // An exception from the date arithmetic, such as ArgumentOutOfRangeException when a
            // result passes DateTime.MaxValue, is logged below and the value reached so far is
            // returned.
            try
            {
                // A start equal to now counts as started here. GetNextRunTime needs a start
                // strictly before now.
                if (taskTriggerStartDateTime <= utcNow)
                {
                    // A step of zero or less skips the switch, so the result stays the start time.
                    // This also keeps the division below from running with a zero divisor.
                    if (taskTriggerTimeIntervalRecurrence > 0)
                    switch (taskTriggerTimeIntervalType)
                    {
                        case eTimeIntervalTypes.Second:
                            timeWarp = DateDiff(eTimeIntervalTypes.Second, taskTriggerStartDateTime, utcNow);
                            // Integer division keeps runs aligned to whole steps from the start.
                            // For example, start 10:00:00, now 10:00:25 and step 10 give 25 / 10 =
                            // 2, so fromDateTime is 10:00:20 and the candidate is 10:00:30.
                            fromDateTime = taskTriggerStartDateTime.AddSeconds((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);
                            // With an offset, the base moves back one step and then forward by the
                            // offset. For example, step 10 and offset 3 move 10:00:20 to 10:00:10
                            // and then to 10:00:13, which gives a candidate of 10:00:23. That is
                            // before now, 10:00:25, so the check below moves it to 10:00:33.
                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddSeconds((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }
                            // Without an offset, floor(25 / 10) * 10 + 10 = 30 always exceeds the
                            // elapsed 25 seconds, so the candidate is after now and only an offset
                            // smaller than the step can leave it behind.
                            nextRunDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalRecurrence);

                            // A last run at or after the candidate means that slot has already
                            // run, so one step is skipped and the same time is not handed out
                            // twice.
                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddSeconds((Double)taskTriggerTimeIntervalRecurrence);

                            // A candidate still behind now is pushed forward exactly one step.
                            // There is no loop, so each check can add at most one step.
                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddSeconds((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        case eTimeIntervalTypes.Minute:
                            // For example, step 15 and offset 120 with start 09:00 and now 09:50
                            // give 50 / 15 = 3 and a base of 09:45, backed up to 09:30 and moved
                            // to 09:32, so the candidate is 09:47; that is behind now, so it
                            // becomes 10:02.
                            timeWarp = DateDiff(eTimeIntervalTypes.Minute, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddMinutes((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);
                            // The offset is added with AddSeconds here too, so an offset of 120
                            // means two minutes, not 120 minutes.
                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddMinutes((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }
                            nextRunDateTime = fromDateTime.AddMinutes((Double)taskTriggerTimeIntervalRecurrence);

                            // The last-run and now checks compare in whole seconds for every unit,
                            // so a last run less than one second before the candidate, or any time
                            // at or after it, skips one step.
                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddMinutes((Double)taskTriggerTimeIntervalRecurrence);

                            // The candidate must trail now by at least a full second to be
                            // advanced; 0.5 seconds behind truncates to 0 and that past time is
                            // returned.
                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddMinutes((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        case eTimeIntervalTypes.Hour:
                            // For example, step 1 and offset 900 with start 06:00 and now 08:20
                            // give a base of 08:00, backed to 07:00 and moved to 07:15, so the
                            // candidate is 08:15; it trails now by 300 seconds and becomes 09:15.
                            timeWarp = DateDiff(eTimeIntervalTypes.Hour, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddHours((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddHours((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddHours((Double)taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddHours((Double)taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddHours((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        case eTimeIntervalTypes.Day:
                            // For example, step 2 with start Monday 08:00 and now Thursday 09:30
                            // give 3 whole days, 3 / 2 = 1, a base of Wednesday 08:00 and a
                            // candidate of Friday 08:00, which is after now and stands.
                            timeWarp = DateDiff(eTimeIntervalTypes.Day, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddDays((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddDays((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        case eTimeIntervalTypes.Week:
                            // For example, step 1 with now 17 days after a Monday start gives 2
                            // whole weeks, a base 14 days on and a candidate on the Monday 21 days
                            // after the start; step 2 gives 2 / 2 = 1 and a candidate 28 days on.
                            timeWarp = DateDiff(eTimeIntervalTypes.Week, taskTriggerStartDateTime, utcNow);
                            // Weeks are handled as steps of 7 days, so the weekday of the start
                            // time is kept.
                            fromDateTime = taskTriggerStartDateTime.AddDays((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence * 7);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddDays((Double)(-1 * taskTriggerTimeIntervalRecurrence * 7));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddDays((Double)(taskTriggerTimeIntervalRecurrence * 7));

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence * 7);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence * 7);
                            break;
                        case eTimeIntervalTypes.Month:
                            // For example, step 1 with start on the 15th at 10:00 and now on the
                            // 20th two calendar months later gives 2, a base on the 15th of now's
                            // month and a candidate on the 15th of the next month.
                            timeWarp = DateDiff(eTimeIntervalTypes.Month, taskTriggerStartDateTime, utcNow);
                            // AddMonths clamps to the month's last day. A start of Jan 31 with a
                            // step of 1 lands on Feb 28 or Feb 29.
                            fromDateTime = taskTriggerStartDateTime.AddMonths((int)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddMonths(-1 * taskTriggerTimeIntervalRecurrence);

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddMonths(taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddMonths(taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddMonths(taskTriggerTimeIntervalRecurrence);
                            break;
                        case eTimeIntervalTypes.Year:
                            // Year counts only year numbers, so with step 2, a start on 1 March
                            // and now on 10 March three years later give 3 / 2 = 1, a base two
                            // years on and a candidate four years after the start.
                            timeWarp = DateDiff(eTimeIntervalTypes.Year, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddYears((int)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddYears(-1 * taskTriggerTimeIntervalRecurrence);

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            // AddYears moves a 29 February start to 28 February in years that are
                            // not leap years, and the extra steps below do the same.
                            nextRunDateTime = fromDateTime.AddYears(taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddYears(taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddYears(taskTriggerTimeIntervalRecurrence);
                            break;
                        // None leaves the trigger as it is and returns the start time.
                        case eTimeIntervalTypes.None:
                            break;
                        // Unit types with no case here disable the trigger: Weekday, WeekOfYear,
                        // DayOfYear and Quarter.
                        default:
                            taskTriggerEnable = false;
                            break;
                    }

                    // if circular schedule is past end of schedule then disable trigger and return blank time
                    if (taskTriggerStopDateTime != null)
                        if (DateTime.Compare((DateTime)taskTriggerStopDateTime, new DateTime(2000, 1, 1)) > 0)
                            if (nextRunDateTime >= (DateTime)taskTriggerStopDateTime)
                                taskTriggerEnable = false;

                    // The trigger is saved whenever it is disabled at this point, including when
                    // it was already disabled on entry.
                    if (!taskTriggerEnable)
                        this.Update();
                }
            }
            catch (Exception Ex)
            {
                string Context = "TaskTrigger.GetNextRunTimeService()";
                // The exception is logged and not rethrown, so the caller still receives a time
                // and cannot tell it from a normal result.
                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
            }

            // When the stop check has just disabled the trigger, the computed candidate is still
            // returned, so callers must check taskTriggerEnable as well as the time.
            return (nextRunDateTime);
        }
        /// <summary>
        /// Uses the same arithmetic as GetNextRunTimeService but never saves anything. A change to
        /// the enable flag stays in memory, and the stop time is not checked. Unlike the service
        /// version, None also disables the trigger here.
        /// </summary>
        public DateTime GetNextRunTime()
        {
            DateTime utcNow = DateTime.UtcNow;
            // Returned unchanged when the start is now or later, when the step is not positive,
            // for None and for the units with no case.
            DateTime nextRunDateTime = taskTriggerStartDateTime;
            Int64 timeWarp;
            DateTime fromDateTime;
            DateTime? lastRunDateTime = taskTriggerLastRunDateTime;

            try
            {
                // The trigger must have started strictly before now and have a positive step.
                // Otherwise the start time is returned unchanged.
                if (taskTriggerStartDateTime < utcNow && taskTriggerTimeIntervalRecurrence > 0)
                {
                    // Each unit case repeats the service method's arithmetic step for step, so the
                    // two methods give the same time only while their cases stay alike.
                    switch (taskTriggerTimeIntervalType)
                    {
                        // For example, start 10:00:00, step 30, no offset, last run 10:01:00 and
                        // now 10:01:10 give 70 / 30 = 2, a base of 10:01:00 and a candidate of
                        // 10:01:30, which is after the last run and after now, so it stands.
                        case eTimeIntervalTypes.Second:
                            timeWarp = DateDiff(eTimeIntervalTypes.Second, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddSeconds((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);
                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddSeconds((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }
                            nextRunDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalRecurrence);

                            // With a last run of 10:01:30 in the example above, the difference is
                            // 0 and the candidate moves on to 10:02:00.
                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddSeconds((Double)taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddSeconds((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        case eTimeIntervalTypes.Minute:
                            timeWarp = DateDiff(eTimeIntervalTypes.Minute, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddMinutes((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);
                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddMinutes((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }
                            nextRunDateTime = fromDateTime.AddMinutes((Double)taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddMinutes((Double)taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddMinutes((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        // For example, step 6 with a start at 00:00 and now 13:00 gives 13 / 6 =
                        // 2, a base of 12:00 and a candidate of 18:00.
                        case eTimeIntervalTypes.Hour:
                            timeWarp = DateDiff(eTimeIntervalTypes.Hour, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddHours((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddHours((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddHours((Double)taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddHours((Double)taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddHours((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        // For example, step 1 and offset 3600 with a midnight start and now 2.5
                        // days later give a base of day 2, backed to day 1 and moved to 01:00, so
                        // the candidate is 01:00 on day 2, which trails now and becomes 01:00 on
                        // day 3.
                        case eTimeIntervalTypes.Day:
                            timeWarp = DateDiff(eTimeIntervalTypes.Day, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddDays((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddDays((Double)(-1 * taskTriggerTimeIntervalRecurrence));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence);
                            break;
                        // Week counts whole 7-day spans, so without an offset a start on a Tuesday
                        // keeps every candidate on a Tuesday at the start's clock time.
                        case eTimeIntervalTypes.Week:
                            timeWarp = DateDiff(eTimeIntervalTypes.Week, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddDays((Double)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence * 7);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddDays((Double)(-1 * taskTriggerTimeIntervalRecurrence * 7));

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddDays((Double)(taskTriggerTimeIntervalRecurrence * 7));

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence * 7);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddDays((Double)taskTriggerTimeIntervalRecurrence * 7);
                            break;
                        // For example, step 3 with a start on the 15th and now two calendar months
                        // later gives 2 / 3 = 0, so the base is the start itself and the candidate
                        // is the 15th three months after the start.
                        case eTimeIntervalTypes.Month:
                            timeWarp = DateDiff(eTimeIntervalTypes.Month, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddMonths((int)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddMonths(-1 * taskTriggerTimeIntervalRecurrence);

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddMonths(taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddMonths(taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddMonths(taskTriggerTimeIntervalRecurrence);
                            break;
                        case eTimeIntervalTypes.Year:
                            timeWarp = DateDiff(eTimeIntervalTypes.Year, taskTriggerStartDateTime, utcNow);
                            fromDateTime = taskTriggerStartDateTime.AddYears((int)(timeWarp / taskTriggerTimeIntervalRecurrence) * taskTriggerTimeIntervalRecurrence);

                            if (taskTriggerTimeIntervalOffset > 0)
                            {
                                // back up one increment
                                fromDateTime = fromDateTime.AddYears(-1 * taskTriggerTimeIntervalRecurrence);

                                // move forward offset
                                fromDateTime = fromDateTime.AddSeconds((Double)taskTriggerTimeIntervalOffset);
                            }

                            nextRunDateTime = fromDateTime.AddYears(taskTriggerTimeIntervalRecurrence);

                            if (lastRunDateTime.HasValue && DateDiff(eTimeIntervalTypes.Second, lastRunDateTime.Value, nextRunDateTime) <= 0)
                                nextRunDateTime = nextRunDateTime.AddYears(taskTriggerTimeIntervalRecurrence);

                            if (DateDiff(eTimeIntervalTypes.Second, nextRunDateTime, utcNow) > 0)
                                nextRunDateTime = nextRunDateTime.AddYears(taskTriggerTimeIntervalRecurrence);
                            break;
                        // None shares the default here, so a trigger still on the default
                        // constructor's None is marked disabled once its start time is behind now.
                        case eTimeIntervalTypes.None:
                        default:
                            taskTriggerEnable = false;
                            break;
                    }
                }
            }
            catch ( Exception Ex )
            {
                string Context = "TaskTrigger.GetNextRunTime()";
                // Logged and swallowed as in the service method; the start time or the partly
                // computed candidate is returned.
                WELBERIA.ExceptionLog.AddExceptionLog( Ex, Context );
            }

            return (nextRunDateTime);
        }

        // Construction
        public TaskTrigger()
        {
            // A new trigger starts disabled, with unit None, step 1 and start time now, so
            // GetNextRunTime returns roughly now until it is configured.
            _jobTask = new JobTask();
            // Zero marks a trigger not yet saved; Add replaces it with the database ID.
            _taskTriggerID = 0;
            _taskTriggerName = "New Task Trigger";
            _taskTriggerDescription = string.Empty;
            _taskTriggerEnable = false;
            // UTC, matching the DateTime.UtcNow that both next-run methods compare against.
            _taskTriggerStartDateTime = DateTime.UtcNow;
            _taskTriggerTimeIntervalType = eTimeIntervalTypes.None;
            // The step defaults to 1, so a trigger that is given a unit runs once per unit.
            _taskTriggerTimeIntervalRecurrence = 1;
            _taskTriggerTimeIntervalOffset = 0;
            _taskTriggerHOD = 0;
            _taskTriggerDOW = 0;
            _taskTriggerWOM = 0;
            _taskTriggerDOM = 0;
            _taskTriggerMOY = 0;
            // A null stop time means no end, and a null last-run time means no slot is skipped for
            // a previous run.
            _taskTriggerStopDateTime = null;
            _taskTriggerLastRunDateTime = null;
        }
        /// <summary>
        /// Assigns the fields directly, so the name and description length checks in the setters do
        /// not run.
        /// </summary>
        public TaskTrigger(JobTask newJobTask, Int64 newTaskTriggerID, string newTaskTriggerName, string newTaskTriggerDescription, bool newTaskTriggerEnable, DateTime newTaskTriggerStartDateTime, eTimeIntervalTypes newTaskTriggerTimeIntervalType, int newTaskTriggerTimeIntervalRecurrence, int newTaskTriggerTimeIntervalOffset, Int32 newTaskTriggerHOD, Int32 newTaskTriggerDOW, Int32 newTaskTriggerWOM, Int32 newTaskTriggerDOM, Int32 newTaskTriggerMOY, DateTime? newTaskTriggerStopDateTime, DateTime? newTaskTriggerLastRunDateTime)
        {
            // Values are stored as given; a null job task has to be replaced before Add, Update or
            // Equals read its jobTaskID.
            _jobTask = newJobTask;
            _taskTriggerID = newTaskTriggerID;
            _taskTriggerName = newTaskTriggerName;
            _taskTriggerDescription = newTaskTriggerDescription;
            _taskTriggerEnable = newTaskTriggerEnable;
            _taskTriggerStartDateTime = newTaskTriggerStartDateTime;
            _taskTriggerTimeIntervalType = newTaskTriggerTimeIntervalType;
            _taskTriggerTimeIntervalRecurrence = newTaskTriggerTimeIntervalRecurrence;
            _taskTriggerTimeIntervalOffset = newTaskTriggerTimeIntervalOffset;
            _taskTriggerHOD = newTaskTriggerHOD;
            _taskTriggerDOW = newTaskTriggerDOW;
            _taskTriggerWOM = newTaskTriggerWOM;
            _taskTriggerDOM = newTaskTriggerDOM;
            _taskTriggerMOY = newTaskTriggerMOY;
            _taskTriggerStopDateTime = newTaskTriggerStopDateTime;
            _taskTriggerLastRunDateTime = newTaskTriggerLastRunDateTime;
        }
        /// <summary>
        /// The job task reference is shared with the source rather than duplicated. All other
        /// members are values or strings.
        /// </summary>
        public TaskTrigger(TaskTrigger newTaskTrigger)
        {
            // There is no try block here, so a null source throws NullReferenceException to the
            // caller on the first read.
            _taskTriggerID = newTaskTrigger.taskTriggerID;
            _jobTask = newTaskTrigger.jobTask;
            _taskTriggerName = newTaskTrigger.taskTriggerName;
            _taskTriggerDescription = newTaskTrigger.taskTriggerDescription;
            _taskTriggerEnable = newTaskTrigger.taskTriggerEnable;
            _taskTriggerStartDateTime = newTaskTrigger.taskTriggerStartDateTime;
            _taskTriggerTimeIntervalType = newTaskTrigger.taskTriggerTimeIntervalType;
            _taskTriggerTimeIntervalRecurrence = newTaskTrigger.taskTriggerTimeIntervalRecurrence;
            _taskTriggerTimeIntervalOffset = newTaskTrigger.taskTriggerTimeIntervalOffset;
            _taskTriggerHOD = newTaskTrigger.taskTriggerHOD;
            _taskTriggerDOW = newTaskTrigger.taskTriggerDOW;
            _taskTriggerWOM = newTaskTrigger.taskTriggerWOM;
            _taskTriggerDOM = newTaskTrigger.taskTriggerDOM;
            _taskTriggerMOY = newTaskTrigger.taskTriggerMOY;
            // DateTime? holds a value type, so the stop and last-run times in the copy are
            // independent of the source.
            _taskTriggerStopDateTime = newTaskTrigger.taskTriggerStopDateTime;
            _taskTriggerLastRunDateTime = newTaskTrigger.taskTriggerLastRunDateTime;
        }
        public TaskTrigger Clone()
        {
            // Edits to the clone's own fields leave the source alone, but changes made through
            // clone.jobTask reach the object the source also holds.
            return new TaskTrigger(this);
        }

        // Query members
        public bool Equals(TaskTrigger testTaskTrigger)
        {
            // Starts false, so both a mismatch and the catch path return false.
            bool returnValue = false;
            try
            {
                // Checks run in order and the first mismatch decides; a null argument, or a null
                // jobTask on either side, throws inside the try, is logged, and gives false.
                if (this.taskTriggerID != testTaskTrigger.taskTriggerID)
                    returnValue = false;
                else if (this.jobTask.jobTaskID != testTaskTrigger.jobTask.jobTaskID)
                    returnValue = false;
                else if (this.taskTriggerName != testTaskTrigger.taskTriggerName)
                    returnValue = false;
                else if (this.taskTriggerDescription != testTaskTrigger.taskTriggerDescription)
                    returnValue = false;
                else if (this.taskTriggerEnable != testTaskTrigger.taskTriggerEnable)
                    returnValue = false;
                else if (this.taskTriggerStartDateTime != testTaskTrigger.taskTriggerStartDateTime)
                    returnValue = false;
                else if (this.taskTriggerTimeIntervalType != testTaskTrigger.taskTriggerTimeIntervalType)
                    returnValue = false;
                else if (this.taskTriggerTimeIntervalRecurrence != testTaskTrigger.taskTriggerTimeIntervalRecurrence)
                    returnValue = false;
                else if (this.taskTriggerTimeIntervalOffset != testTaskTrigger.taskTriggerTimeIntervalOffset)
                    returnValue = false;
                else if (this.taskTriggerHOD != testTaskTrigger.taskTriggerHOD)
                    returnValue = false;
                else if (this.taskTriggerDOW != testTaskTrigger.taskTriggerDOW)
                    returnValue = false;
                else if (this.taskTriggerWOM != testTaskTrigger.taskTriggerWOM)
                    returnValue = false;
                else if (this.taskTriggerMOY != testTaskTrigger.taskTriggerMOY)
                    returnValue = false;
                else if (this.taskTriggerStopDateTime != testTaskTrigger.taskTriggerStopDateTime)
                    returnValue = false;
                else
                    // Equal
                    returnValue = true;
            }
            catch (Exception Ex)
            {
                string Context = "OBRITO.TaskTrigger.Equals()";
                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);

                // If something wrong assume not equal
                returnValue = false;
            }

            return ( returnValue );
        }

        // CRUD members
        public bool GetAll(JobTask newJobTask, out List<TaskTrigger> newTaskTriggerList)
        {
            bool returnValue = false;
            // Assigned before the try, so the out list is never null; if a row fails, the rows
            // added before it stay in the list while false is returned.
            newTaskTriggerList = new List<TaskTrigger>();

            try
            {
                // A new data layer object is made for each call; nothing is cached between calls.
                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();
                // Rows are filtered by the passed job task's ID, and the triggers are added in the
                // order the rows come back.
                var taskTriggerAll = dal.GetAll(newJobTask.jobTaskID);

                foreach (System.Data.DataRow row in taskTriggerAll.Rows)
                {
                    // The values come through ToString, so database nulls make Convert throw for
                    // the required columns.
                    Int64 refTaskTriggerID = Convert.ToInt64(row["TaskTriggerID"].ToString());
                    Int64 refJobTaskID = Convert.ToInt64(row["JobTaskID"].ToString());
                    string refTaskTriggerName = row["TaskTriggerName"].ToString();
                    string refTaskTriggerDescription = row["TaskTriggerDesc"].ToString();
                    // Convert.ToBoolean accepts only True or False text, ignoring case and
                    // surrounding white space; anything else throws FormatException and ends the
                    // load.
                    bool refTaskTriggerEnable = Convert.ToBoolean(row["TaskTriggerEnable"].ToString());
                    // Convert.ToDateTime here and the DateTime.TryParse calls below read the text
                    // with the current culture.
                    DateTime refTaskTriggerStartDateTime = Convert.ToDateTime(row["TaskTriggerStartDateTime"].ToString());
                    // The cast does no range check, so a stored number with no enum member loads
                    // as is and later disables the trigger in both next-run methods.
                    eTimeIntervalTypes refTaskTriggerTimeIntervalType = (eTimeIntervalTypes)Convert.ToInt32(row["TaskTriggerTimeIntervalType"].ToString());
                    // Optional integer columns fall back to 0 when the value is null or will not
                    // parse.
                    Int32 refTaskTriggerTimeIntervalRecurrence = 0;
                    // One scratch variable serves every TryParse; each result is copied out before
                    // the next call overwrites it.
                    Int32 typeInt32 = 0;
                    if (Int32.TryParse(row["TaskTriggerTimeIntervalRecurrence"].ToString(), out typeInt32))
                        refTaskTriggerTimeIntervalRecurrence = typeInt32;
                    Int32 refTaskTriggerTimeIntervalOffset = 0;
                    if (Int32.TryParse(row["TaskTriggerTimeIntervalOffset"].ToString(), out typeInt32))
                        refTaskTriggerTimeIntervalOffset = typeInt32;
                    Int32 refTaskTriggerHOD = 0;
                    if (Int32.TryParse(row["TaskTriggerHOD"].ToString(), out typeInt32))
                        refTaskTriggerHOD = typeInt32;
                    Int32 refTaskTriggerDOW = 0;
                    if (Int32.TryParse(row["TaskTriggerDOW"].ToString(), out typeInt32))
                        refTaskTriggerDOW = typeInt32;
                    Int32 refTaskTriggerWOM = 0;
                    if (Int32.TryParse(row["TaskTriggerWOM"].ToString(), out typeInt32))
                        refTaskTriggerWOM = typeInt32;
                    Int32 refTaskTriggerDOM = 0;
                    if (Int32.TryParse(row["TaskTriggerDOM"].ToString(), out typeInt32))
                        refTaskTriggerDOM = typeInt32;
                    Int32 refTaskTriggerMOY = 0;
                    if (Int32.TryParse(row["TaskTriggerMOY"].ToString(), out typeInt32))
                        refTaskTriggerMOY = typeInt32;
                    // Stop and last-run times that are null or will not parse stay null.
                    DateTime? refTaskTriggerStopDateTime = null;
                    DateTime typeDateTime;
                    if ( System.DateTime.TryParse(row["TaskTriggerStopDateTime"].ToString(), out typeDateTime))
                        refTaskTriggerStopDateTime = typeDateTime;
                    DateTime? refTaskTriggerLastRunDateTime = null;
                    if (System.DateTime.TryParse(row["TaskTriggerLastRunDateTime"].ToString(), out typeDateTime))
                        refTaskTriggerLastRunDateTime = typeDateTime;

                    // The default constructor is followed by the setters, so the name and
                    // description limits apply to loaded rows. Every trigger is linked to the job
                    // task passed in, not to refJobTaskID.
                    TaskTrigger refTaskTrigger = new TaskTrigger();

                    // ID and job task are written to the fields; the remaining values go through
                    // the property setters.
                    refTaskTrigger._taskTriggerID = refTaskTriggerID;
                    refTaskTrigger._jobTask = newJobTask;
                    // An empty or over-long name throws here, which stops the whole load: GetAll
                    // then returns false with only the earlier rows in the list.
                    refTaskTrigger.taskTriggerName = refTaskTriggerName;
                    refTaskTrigger.taskTriggerDescription = refTaskTriggerDescription;
                    refTaskTrigger.taskTriggerEnable = refTaskTriggerEnable;
                    refTaskTrigger.taskTriggerStartDateTime = refTaskTriggerStartDateTime;
                    refTaskTrigger.taskTriggerTimeIntervalType = refTaskTriggerTimeIntervalType;
                    refTaskTrigger.taskTriggerTimeIntervalRecurrence = refTaskTriggerTimeIntervalRecurrence;
                    refTaskTrigger.taskTriggerTimeIntervalOffset = refTaskTriggerTimeIntervalOffset;
                    refTaskTrigger.taskTriggerHOD = refTaskTriggerHOD;
                    refTaskTrigger.taskTriggerDOW = refTaskTriggerDOW;
                    refTaskTrigger.taskTriggerWOM = refTaskTriggerWOM;
                    refTaskTrigger.taskTriggerDOM = refTaskTriggerDOM;
                    refTaskTrigger.taskTriggerMOY = refTaskTriggerMOY;
                    refTaskTrigger.taskTriggerStopDateTime = refTaskTriggerStopDateTime;
                    refTaskTrigger.taskTriggerLastRunDateTime = refTaskTriggerLastRunDateTime;

                    newTaskTriggerList.Add(refTaskTrigger);
                }

                // True also when the table has no rows, with an empty list.
                returnValue = true;
            }
            catch (Exception Ex)
            {
                string Context = "OBRITO.TaskTrigger.GetAll(" + newJobTask.jobTaskID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
        /// <summary>
        /// Loads into this instance. Returns false when no table or no rows come back, and in that
        /// case leaves the fields unchanged.
        /// </summary>
        public bool Get(long taskTriggerID)
        {
            bool returnValue = false;

            try
            {
                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();
                var taskTrigger = dal.Get(taskTriggerID);

                // These early returns give false without logging, because the catch only handles
                // exceptions.
                if (taskTrigger == null)
                    return(false);
                if (taskTrigger.Rows == null)
                    return (false);

                // Only the first row is used if more than one row is returned.
                if (taskTrigger.Rows.Count > 0)
                {
                    // Columns are read with the same rules as GetAll: required ones throw on bad
                    // text, optional integers fall back to 0 and optional times to null.
                    Int64 refTaskTriggerID = Convert.ToInt64(taskTrigger.Rows[0]["TaskTriggerID"].ToString());
                    Int64 refJobTaskID = Convert.ToInt64(taskTrigger.Rows[0]["JobTaskID"].ToString());
                    string refTaskTriggerName = taskTrigger.Rows[0]["TaskTriggerName"].ToString();
                    string refTaskTriggerDescription = taskTrigger.Rows[0]["TaskTriggerDesc"].ToString();
                    bool refTaskTriggerEnable = Convert.ToBoolean(taskTrigger.Rows[0]["TaskTriggerEnable"].ToString());
                    DateTime refTaskTriggerStartDateTime = Convert.ToDateTime(taskTrigger.Rows[0]["TaskTriggerStartDateTime"].ToString());
                    eTimeIntervalTypes refTaskTriggerTimeIntervalType = (eTimeIntervalTypes)Convert.ToInt32(taskTrigger.Rows[0]["TaskTriggerTimeIntervalType"].ToString());
                    int refTaskTriggerTimeIntervalRecurrence = 0;
                    Int32 typeInt32 = 0;
                    if (Int32.TryParse(taskTrigger.Rows[0]["TaskTriggerTimeIntervalRecurrence"].ToString(), out typeInt32))
                        refTaskTriggerTimeIntervalRecurrence = typeInt32;
                    int refTaskTriggerTimeIntervalOffset = 0;
                    if (Int32.TryParse(taskTrigger.Rows[0]["TaskTriggerTimeIntervalOffset"].ToString(), out typeInt32))
                        refTaskTriggerTimeIntervalOffset = typeInt32; 
                    Int32 refTaskTriggerHOD = 0;
                    if (Int32.TryParse(taskTrigger.Rows[0]["TaskTriggerHOD"].ToString(), out typeInt32))
                        refTaskTriggerHOD = typeInt32;
                    Int32 refTaskTriggerDOW = 0;
                    if (Int32.TryParse(taskTrigger.Rows[0]["TaskTriggerDOW"].ToString(), out typeInt32))
                        refTaskTriggerDOW = typeInt32;
                    Int32 refTaskTriggerWOM = 0;
                    if (Int32.TryParse(taskTrigger.Rows[0]["TaskTriggerWOM"].ToString(), out typeInt32))
                        refTaskTriggerWOM = typeInt32;
                    Int32 refTaskTriggerDOM = 0;
                    if (Int32.TryParse(taskTrigger.Rows[0]["TaskTriggerDOM"].ToString(), out typeInt32))
                        refTaskTriggerDOM = typeInt32;
                    Int32 refTaskTriggerMOY = 0;
                    if (Int32.TryParse(taskTrigger.Rows[0]["TaskTriggerMOY"].ToString(), out typeInt32))
                        refTaskTriggerMOY = typeInt32;
                    DateTime? refTaskTriggerStopDateTime = null;
                    DateTime typeDateTime;
                    if (System.DateTime.TryParse(taskTrigger.Rows[0]["TaskTriggerStopDateTime"].ToString(), out typeDateTime))
                        refTaskTriggerStopDateTime = typeDateTime;
                    DateTime? refTaskTriggerLastRunDateTime = null;
                    if (System.DateTime.TryParse(taskTrigger.Rows[0]["TaskTriggerLastRunDateTime"].ToString(), out typeDateTime))
                        refTaskTriggerLastRunDateTime = typeDateTime;

                    // Fields are written directly, which bypasses the setter checks. The job task
                    // is reloaded by ID into the existing _jobTask instance.
                    _taskTriggerID = refTaskTriggerID;
                    _jobTask.Get( refJobTaskID );
                    // Unlike GetAll, a name or description loaded here is stored even when empty
                    // or over the length limits.
                    _taskTriggerName = refTaskTriggerName;
                    _taskTriggerDescription = refTaskTriggerDescription;
                    _taskTriggerEnable = refTaskTriggerEnable;
                    _taskTriggerStartDateTime = refTaskTriggerStartDateTime;
                    _taskTriggerTimeIntervalType = refTaskTriggerTimeIntervalType;
                    _taskTriggerTimeIntervalRecurrence = refTaskTriggerTimeIntervalRecurrence;
                    _taskTriggerTimeIntervalOffset = refTaskTriggerTimeIntervalOffset;
                    _taskTriggerHOD = refTaskTriggerHOD;
                    _taskTriggerDOW = refTaskTriggerDOW;
                    _taskTriggerWOM = refTaskTriggerWOM;
                    _taskTriggerDOM = refTaskTriggerDOM;
                    _taskTriggerMOY = refTaskTriggerMOY;
                    _taskTriggerStopDateTime = refTaskTriggerStopDateTime;
                    _taskTriggerLastRunDateTime = refTaskTriggerLastRunDateTime;

                    // Reached only when a row was copied; zero rows leave returnValue false
                    // without logging.
                    returnValue = true;
                }
            }
            catch (Exception Ex)
            {
                string Context = "OBRITO.TaskTrigger.Get(" + taskTriggerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
        /// <summary>
        /// The new database ID is copied into this trigger, and true returned, only when the data
        /// layer returns 0.
        /// </summary>
        public bool Add()
        {
            bool returnValue = false;

            try
            {
                Int64 newTaskTriggerID;

                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();

                // The unit goes to the data layer as its enum number and no ID is sent; the new
                // one comes back through newTaskTriggerID.
                Int64 result = dal.Add(jobTask.jobTaskID, taskTriggerName, taskTriggerDescription, taskTriggerEnable, taskTriggerStartDateTime, (int)taskTriggerTimeIntervalType, taskTriggerTimeIntervalRecurrence, taskTriggerTimeIntervalOffset, taskTriggerHOD, taskTriggerDOW, taskTriggerWOM, taskTriggerDOM, taskTriggerMOY, taskTriggerStopDateTime, taskTriggerLastRunDateTime, out newTaskTriggerID);

                // A nonzero result keeps the current ID, which stays 0 for a trigger from the
                // default constructor.
                if (result == 0)
                    this._taskTriggerID = newTaskTriggerID;

                returnValue = (result == 0);
            }
            catch (Exception Ex)
            {
                // The log context spells out each field, writing NULL for a missing stop or
                // last-run time.
                string stopDateTime;
                if (taskTriggerStopDateTime == null)
                    stopDateTime = "NULL";
                else
                    stopDateTime = taskTriggerStopDateTime.ToString();

                string lastRunDateTime;
                if (taskTriggerLastRunDateTime == null)
                    lastRunDateTime = "NULL";
                else
                    lastRunDateTime = taskTriggerLastRunDateTime.ToString(); 

                string Context = "OBRITO.TaskTrigger.Add(" + jobTask.jobTaskID.ToString() + ", " + taskTriggerName + ", " + taskTriggerDescription + ", " + taskTriggerEnable.ToString() + ", " + taskTriggerStartDateTime.ToString() + ", " + taskTriggerTimeIntervalType.ToString() + ", " + taskTriggerTimeIntervalRecurrence.ToString() + ", " + taskTriggerTimeIntervalOffset.ToString() + ", " + taskTriggerHOD.ToString() + ", " + taskTriggerDOW.ToString() + ", " + taskTriggerWOM.ToString() + ", " + taskTriggerDOM.ToString() + ", " + taskTriggerMOY.ToString() + ", " + stopDateTime + ", " + lastRunDateTime + ")";

                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
        /// <summary>
        /// Runs on the caller's connection and transaction. Committing or rolling back is left to
        /// the caller.
        /// </summary>
        public bool Add(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction transaction)
        {
            bool returnValue = false;

            try
            {
                Int64 newTaskTriggerID;

                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();

                // Same call as Add with the caller's connection and transaction passed first; if
                // the caller later rolls back, this object still holds the new ID that no
                // committed row has.
                Int64 result = dal.Add(conn, transaction, jobTask.jobTaskID, taskTriggerName, taskTriggerDescription, taskTriggerEnable, taskTriggerStartDateTime, (int)taskTriggerTimeIntervalType, taskTriggerTimeIntervalRecurrence, taskTriggerTimeIntervalOffset, taskTriggerHOD, taskTriggerDOW, taskTriggerWOM, taskTriggerDOM, taskTriggerMOY, taskTriggerStopDateTime, taskTriggerLastRunDateTime, out newTaskTriggerID);

                if (result == 0)
                    this._taskTriggerID = newTaskTriggerID;

                returnValue = (result == 0);
            }
            catch (Exception Ex)
            {
                string stopDateTime;
                if (taskTriggerStopDateTime == null)
                    stopDateTime = "NULL";
                else
                    stopDateTime = taskTriggerStopDateTime.ToString();

                string lastRunDateTime;
                if (taskTriggerLastRunDateTime == null)
                    lastRunDateTime = "NULL";
                else
                    lastRunDateTime = taskTriggerLastRunDateTime.ToString(); 

                string Context = "OBRITO.TaskTrigger.Add(" + jobTask.jobTaskID.ToString() + ", " + taskTriggerName + ", " + taskTriggerDescription + ", " + taskTriggerEnable.ToString() + ", " + taskTriggerStartDateTime.ToString() + ", " + taskTriggerTimeIntervalType.ToString() + ", " + taskTriggerTimeIntervalRecurrence.ToString() + ", " + taskTriggerTimeIntervalOffset.ToString() + ", " + taskTriggerHOD.ToString() + ", " + taskTriggerDOW.ToString() + ", " + taskTriggerWOM.ToString() + ", " + taskTriggerDOM.ToString() + ", " + taskTriggerMOY.ToString() + ", " + stopDateTime + ", " + lastRunDateTime + ")";

                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
        /// <summary>
        /// Writes every field back, keyed by taskTriggerID. GetNextRunTimeService calls this to
        /// save the disabled state.
        /// </summary>
        public bool Update()
        {
            bool returnValue = false;

            try
            {
                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();
                // Keyed by taskTriggerID, so a trigger still holding 0 from the default
                // constructor is sent with that ID.
                dal.Update(taskTriggerID, jobTask.jobTaskID, taskTriggerName, taskTriggerDescription, taskTriggerEnable, taskTriggerStartDateTime, (int)taskTriggerTimeIntervalType, taskTriggerTimeIntervalRecurrence, taskTriggerTimeIntervalOffset, taskTriggerHOD, taskTriggerDOW, taskTriggerWOM, taskTriggerDOM, taskTriggerMOY, taskTriggerStopDateTime, taskTriggerLastRunDateTime);

                // True only means the data layer call returned without throwing; no result from it
                // is read.
                returnValue = true;
            }
            catch (Exception Ex)
            {
                string stopDateTime;
                if (taskTriggerStopDateTime == null)
                    stopDateTime = "NULL";
                else
                    stopDateTime = taskTriggerStopDateTime.ToString();

                string lastRunDateTime;
                if (taskTriggerLastRunDateTime == null)
                    lastRunDateTime = "NULL";
                else
                    lastRunDateTime = taskTriggerLastRunDateTime.ToString(); 

                string Context = "OBRITO.TaskTrigger.Update(" + taskTriggerID.ToString() + ", " + jobTask.jobTaskID.ToString() + ", " + taskTriggerName + ", " + taskTriggerDescription + ", " + taskTriggerEnable.ToString() + ", " + taskTriggerStartDateTime.ToString() + ", " + taskTriggerTimeIntervalType.ToString() + ", " + taskTriggerTimeIntervalRecurrence.ToString() + ", " + taskTriggerTimeIntervalOffset.ToString() + ", " + taskTriggerHOD.ToString() + ", " + taskTriggerDOW.ToString() + ", " + taskTriggerWOM.ToString() + ", " + taskTriggerDOM.ToString() + ", " + taskTriggerMOY.ToString() + ", " + stopDateTime + ", " + lastRunDateTime + ")";

                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
        /// <summary>
        /// Runs inside the caller's transaction, so the change only becomes permanent when the
        /// caller commits.
        /// </summary>
        public bool Update(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction transaction)
        {
            bool returnValue = false;

            try
            {
                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();
                // Same field list as Update, run on the caller's connection and transaction.
                dal.Update(conn, transaction, taskTriggerID, jobTask.jobTaskID, taskTriggerName, taskTriggerDescription, taskTriggerEnable, taskTriggerStartDateTime, (int)taskTriggerTimeIntervalType, taskTriggerTimeIntervalRecurrence, taskTriggerTimeIntervalOffset, taskTriggerHOD, taskTriggerDOW, taskTriggerWOM, taskTriggerDOM, taskTriggerMOY, taskTriggerStopDateTime, taskTriggerLastRunDateTime);

                returnValue = true;
            }
            catch (Exception Ex)
            {
                string stopDateTime;
                if (taskTriggerStopDateTime == null)
                    stopDateTime = "NULL";
                else
                    stopDateTime = taskTriggerStopDateTime.ToString();

                string lastRunDateTime;
                if (taskTriggerLastRunDateTime == null)
                    lastRunDateTime = "NULL";
                else
                    lastRunDateTime = taskTriggerLastRunDateTime.ToString();

                string Context = "OBRITO.TaskTrigger.Update(" + taskTriggerID.ToString() + ", " + jobTask.jobTaskID.ToString() + ", " + taskTriggerName + ", " + taskTriggerDescription + ", " + taskTriggerEnable.ToString() + ", " + taskTriggerStartDateTime.ToString() + ", " + taskTriggerTimeIntervalType.ToString() + ", " + taskTriggerTimeIntervalRecurrence.ToString() + ", " + taskTriggerTimeIntervalOffset.ToString() + ", " + taskTriggerHOD.ToString() + ", " + taskTriggerDOW.ToString() + ", " + taskTriggerWOM.ToString() + ", " + taskTriggerDOM.ToString() + ", " + taskTriggerMOY.ToString() + ", " + stopDateTime + ", " + lastRunDateTime + ")";

                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
        /// <summary>
        /// Writes only the enable flag and the last-run time, which are the two fields a run
        /// changes.
        /// </summary>
        public bool UpdateResults()
        {
            bool returnValue = false;

            try
            {
                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();
                // Argument order here is enable flag, ID, last-run time, unlike Update, which
                // leads with the ID.
                dal.UpdateResults(taskTriggerEnable, taskTriggerID, taskTriggerLastRunDateTime);

                returnValue = true;
            }
            catch (Exception Ex)
            {
                string lastRunDateTime;
                if (taskTriggerLastRunDateTime == null)
                    lastRunDateTime = "NULL";
                else
                    lastRunDateTime = taskTriggerLastRunDateTime.ToString();

                // The enable flag is not in the log context, only the ID and the last-run time.
                string Context = "OBRITO.TaskTrigger.UpdateResults(" + taskTriggerID.ToString() + ", " + lastRunDateTime + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return (returnValue);
        }
        /// <summary>
        /// Deletes by taskTriggerID. The in-memory object is left as it is.
        /// </summary>
        public bool Remove()
        {
            bool returnValue = false;
            
            try
            {
                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();
                // Only the ID is sent; true reports that the call did not throw, not that a row
                // was found.
                dal.Remove(taskTriggerID);
                returnValue = true;
            }
            catch (Exception Ex)
            {
                string Context = "OBRITO.TaskTrigger.Remove(" + taskTriggerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
        /// <summary>
        /// Deletes inside the caller's transaction, so the delete only takes effect when the caller
        /// commits, and this object is left unchanged either way.
        /// </summary>
        public bool Remove(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction transaction)
        {
            bool returnValue = false;

            try
            {
                WELBERIA.TaskTrigger dal = new WELBERIA.TaskTrigger();
                dal.Remove(conn, transaction, taskTriggerID);
                returnValue = true;
            }
            catch (Exception Ex)
            {
                string Context = "OBRITO.TaskTrigger.Remove(" + taskTriggerID.ToString() + ")";
                WELBERIA.ExceptionLog.AddExceptionLog(Ex, Context);
                returnValue = false;
            }

            return ( returnValue );
        }
    }
}
