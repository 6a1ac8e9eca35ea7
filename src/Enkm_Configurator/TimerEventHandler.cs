/*
 * Callback type with no parameters and no result, named for timers.
 */
namespace Enkm_Configurator
{
    internal delegate void TimerEventHandler();
}
