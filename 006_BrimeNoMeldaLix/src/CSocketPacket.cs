/*
 * Holds a socket together with a fixed 500000-byte data buffer.
 */
namespace BrimeNo.MeldaLix
{
    public class CSocketPacket
    {
        public System.Net.Sockets.Socket thisSocket;
        public byte[] dataBuffer = new byte[500000];
    }
}
