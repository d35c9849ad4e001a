using Ixrazo.Control.Interface.MILAVIK.Resources;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Extension of the <see cref="EventType"/> enumeration
    /// </summary>
    public static class EventTypeExtension
    {
        //Method for testing wether EventType is an alarm
        /// <summary>
        /// Method for testing wether a specific EventType is Alarm
        /// </summary>
        public static bool IsAlarm(this EventType extEventType)
        {
            return ((extEventType | EventType._MaskAlarm) == extEventType);
        }


        //Method for testing wether EventType is a warning
        /// <summary>
        /// Method for testing wether a specific EventType is Warning
        /// </summary>
        public static bool IsWarning(this EventType extEventType)
        {
            return ((extEventType | EventType._MaskWarning) == extEventType);
        }


        //Method for testing wether EventType is an acknoledgement
        /// <summary>
        /// Method for testing wether a specific EventType is Acknoledgement
        /// </summary>
        public static bool IsAck(this EventType extEventType)
        {
            return ((extEventType | EventType._MaskAck) == extEventType);
        }


        //Method for testing wether EventType is an NO-acknoledgement
        /// <summary>
        /// Method for testing wether a specific EventType is NO-Acknoledgement
        /// </summary>
        public static bool IsNoAck(this EventType extEventType)
        {
            return ((extEventType | EventType._MaskNoAck) == extEventType);
        }


        //Method for testing wether EventType is an information
        /// <summary>
        /// Method for testing wether a specific EventType is Information
        /// </summary>
        public static bool IsInformation(this EventType extEventType)
        {
            return ((extEventType | EventType._MaskInformation) == extEventType);
        }


        //Method for testing wether EventType is a system error
        /// <summary>
        /// Method for testing wether a specific EventType is System Error
        /// </summary>
        public static bool IsSystemError(this EventType extEventType)
        {
            return ((extEventType | EventType._MaskSystemError) == extEventType);
        }


        //Method for testing wether EventType should be stored in DB
        /// <summary>
        /// Method for testing wether a specific EventType should be stored in DB
        /// </summary>
        public static bool IsForStoreToDB(EventType extEventType)
        {
            return ((extEventType | EventType._MaskStoreToDB) == extEventType);
        }


        //Method for testing wether EventType is dispatchable
        /// <summary>
        /// Method for testing wether a specific EventType is dispatchable
        /// </summary>
        public static bool IsDispatchable(EventType extEventType)
        {
            // The non-short-circuit | runs all six tests. The result is true when any one of them
            // matches.
            return IsAlarm(extEventType) |
                   IsWarning(extEventType) |
                   IsAck(extEventType) |
                   IsNoAck(extEventType) |
                   IsInformation(extEventType) |
                   IsSystemError(extEventType);
        }


        //Method for getting EventType description
        /// <summary>
        /// Method for getting the description of a specific EventType
        /// </summary>
        public static string Description(EventType extEventType)
        {
             
            // The text comes from a Catalog property named "EventType_" plus the enum name,
            // matched ignoring case. Every value passed in needs such a property, otherwise
            // GetValue is called on a null result and throws. A combined flags value whose
            // ToString yields a comma list has no such property.
            return (string) typeof(Catalog).GetProperty("EventType_" + extEventType.ToString(),
                                                        System.Reflection.BindingFlags.IgnoreCase |
                                                        System.Reflection.BindingFlags.Public |
                                                        System.Reflection.BindingFlags.NonPublic |
                                                        System.Reflection.BindingFlags.Static)
                                           .GetValue(null, null);
             
        }
    }
}
