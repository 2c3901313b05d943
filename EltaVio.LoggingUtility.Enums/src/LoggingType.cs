/*
 * Lists logging severity levels, each with a Description attribute holding its display text.
 */
using System.ComponentModel;

namespace EltaVio.LoggingUtility.Enums
{
    public enum LoggingType
    {
        /// <summary>
        /// Empty is zero, so it is the default LoggingType value.
        /// </summary>
        [Description("EMPTY")]
        Empty = 0,

        [Description("DEBUG")]
        Debug = 1,

        [Description("ERROR")]
        Error = 2,

        [Description("SOFT ERROR")]
        SoftError = 3,

        [Description("HARD ERROR")]
        HardError = 4
    }
}
