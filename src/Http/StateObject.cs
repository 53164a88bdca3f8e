using System.Net.Sockets;
using System.Text;
namespace Http
{
    /// <summary>
    /// Holds one socket's receive state; each read fills at most 256 bytes of the buffer before it
    /// is appended to the string builder.
    /// </summary>
    public class StateObject
    {
        // Client  socket.
        public Socket workSocket = null;
        // Size of receive buffer.
        public const int BufferSize = 256;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
        // Received data string.
        public StringBuilder sb = new StringBuilder();
    }
}
