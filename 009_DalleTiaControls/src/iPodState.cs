/*
 * Defines seven named states, numbered from zero in declaration order.
 */
using System.Management;

namespace DalleTia.Controls
{
    public enum iPodState
    {
        iPodNoWatching,
        iTunesNotFound,
        iPodNotFound,
        iPodNotMounted,
        iPodUnknownFormat,
        iPodReady,
        iPodTryAccess
    }
}
