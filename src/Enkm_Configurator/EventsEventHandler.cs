/*
 * Callback type taking a byte, an object and a string named events.
 */
namespace Enkm_Configurator
{
    internal delegate void EventsEventHandler(byte b, object o, string events);
}
