/*
 * Contract for any packet that can render itself as a byte array.
 */
namespace Transport.RS232.Protocol
{
    public interface IPacket
    {
        byte[] GetBytes();
    }
}
