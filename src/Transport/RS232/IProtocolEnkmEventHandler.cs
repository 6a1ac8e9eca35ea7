/*
 * Callback type taking a byte numberCommand, an object and a string.
 */
namespace Transport.RS232
{
    public delegate void IProtocolEnkmEventHandler(byte numberCommand, object o, string s);
}
