/*
 * Groups the enumerations used by the configuration classes: categories, permissions and
 * data-quality codes. Each member has an explicit value. The permission values leave gaps, and the
 * quality codes are byte values built from bit fields. Casting an integer that is not listed to
 * one of these enums still works without error, so code that receives raw values must check them
 * itself.
 */
namespace OBRITO
{
    public class ConfigurationEnumerations
    {
        /// <summary>
        /// Only the values 1 and 3 are defined, so a cast from 2 gives an unnamed eCategory.
        /// </summary>
        public enum eCategory
        {
            Service = 1,
            Administration = 3
        }
        /// <summary>
        /// The numbers are not contiguous, for example there is nothing between 6 and 9, so
        /// iterating over a numeric range would hit undefined values.
        /// </summary>
        public enum ePermission
        {
            ServiceStart = 1,
            ServiceStop = 3,
            CustomerAdmin = 4,
            SiteAdmin = 5,
            TaskGroupAdmin = 6,
            TaskAdmin = 9,
            TriggerAdmin = 11,
            ActionAdmin = 12,
            RoleAdmin = 13,
            UserAdmin = 14,
            ModuleAdmin = 15,
            DatabaseAdmin = 17,
        }
        /// <summary>
        /// The top two bits give the quality class: 0x00 bad, 0x40 uncertain, 0xC0 good. The low
        /// two bits give the limit: +1 low limited, +2 high limited, +3 constant. For example, 0x50
        /// + 2 = 0x52 is Uncertain_Sensor_Not_Accurate_High_Limited.
        /// </summary>
        public enum eQuality
        {
            /// <summary>
            /// Each bad substatus steps by 4 (0x04, 0x08, 0x0C and so on), which keeps the two low
            /// limit bits at zero.
            /// </summary>
            Bad_Non_Specific = 0x00,
            Bad_Configuration_Error = 0x04,
            Bad_Not_Connected = 0x08,
            Bad_Device_Failure = 0x0C,
            Bad_Sensor_Failure = 0x10,
            Bad_Last_Known_Value = 0x14,
            Bad_Communication_Failure = 0x18,
            Bad_Out_Of_Service = 0x1C,

            Uncertain_Non_Specific = 0x40,
            Uncertain_Non_Specific_Low_Limited = 0x41,
            Uncertain_Non_Specific_High_Limited = 0x42,
            Uncertain_Non_Specific_Constant = 0x43,

            Uncertain_Last_Usable = 0x44,
            Uncertain_Last_Usable_Low_Limited = 0x45,
            Uncertain_Last_Usable_High_Limited = 0x46,
            Uncertain_Last_Usable_Constant = 0x47,

            Uncertain_Sensor_Not_Accurate = 0x50,
            Uncertain_Sensor_Not_Accurate_Low_Limited = 0x51,
            Uncertain_Sensor_Not_Accurate_High_Limited = 0x52,
            Uncertain_Sensor_Not_Accurate_Constant = 0x53,

            Uncertain_EU_Exceeded = 0x54,
            Uncertain_EU_Exceeded_Low_Limited = 0x55,
            Uncertain_EU_Exceeded_High_Limited = 0x56,
            Uncertain_EU_Exceeded_Constant = 0x57,

            Uncertain_Sub_Normal = 0x58,
            Uncertain_Sub_Normal_Low_Limited = 0x59,
            Uncertain_Sub_Normal_High_Limited = 0x5A,
            Uncertain_Sub_Normal_Constant = 0x5B,

            Good_Non_Specific = 0xC0,
            Good_Non_Specific_Low_Limited = 0xC1,
            Good_Non_Specific_High_Limited = 0xC2,
            Good_Non_Specific_Constant = 0xC3,

            Good_Local_Override = 0xD8,
            Good_Local_Override_Low_Limited = 0xD9,
            Good_Local_Override_High_Limited = 0xDA,
            Good_Local_Override_Constant = 0xDB,

            /// <summary>
            /// 0xFF sets every bit, so it lies outside the bad, uncertain and good groups and marks
            /// a value that is absent.
            /// </summary>
            None_No_Value = 0xFF
        }
    }//ConfigurationEnumerations


}//OBRITO
