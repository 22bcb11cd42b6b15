/*
 * Lists the states of a staged sequence: a security check, five download stages, an export stage,
 * and closing values.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;

using BELROTIA;
using OBRITO;

namespace DraroZo
{
    /// <summary>
    /// Each stage has a multiple of ten, plus one for its completed state and plus two for its
    /// error state, e.g. downloadalarms 30, 31, 32.
    /// </summary>
    public enum eStates
    {
        unknown = 0,
        security = 10,
        security_authorized = 11,
        security_notauthorized = 12,
        downloadconfiguration = 20,
        downloadconfiguration_completed = 21,
        downloadconfiguration_error = 22,
        downloadalarms = 30,
        downloadalarms_completed = 31,
        downloadalarms_error = 32,
        downloadhistory = 40,
        downloadhistory_completed = 41,
        downloadhistory_error = 42,
        downloadevents = 50,
        downloadevents_completed = 51,
        downloadevents_error = 52,
        downloadoperators = 60,
        downloadoperators_completed = 61,
        downloadoperators_error = 62,
        /// <summary>
        /// At 65, this value sits between the operators values and export, outside the tens
        /// pattern.
        /// </summary>
        downloadcomplete = 65,
        export = 70,
        export_completed = 71,
        export_error = 72,
        complete = 99
    };
}
