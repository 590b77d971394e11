/*
 * Holds one socket and a 16-byte buffer together; only the socket is passed in when constructing.
 */
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace GK7000.Lan
{
    public class StateObject
    {
        public Socket socket;
        public byte[] buffer = new byte[16];  //16
        public StateObject(Socket sock) { socket = sock; }
    }
}
