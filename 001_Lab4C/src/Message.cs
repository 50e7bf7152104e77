/*
 * Converts a message, made of a source endpoint, a destination endpoint and a payload, to and from
 * a flat byte layout. GetRawData writes the source (4 IP bytes and 2 port bytes), then the
 * destination in the same form, then the payload. Packet prepends a flag byte, and GetMessage
 * expects that flag at index 0 and parses from index 1. For example, a 5-byte payload gives 17
 * bytes, or 18 with the flag.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace lab4
{
    class Message
    {
        public IPEndPoint srcAddr { get; set; }
        public IPEndPoint destAddr { get; set; }
        public byte[] messageData { get; set; }

        public Message(IPEndPoint srcAddr, IPEndPoint destAddr, byte[] messageData)
        {
            this.srcAddr = srcAddr;
            this.destAddr = destAddr;
            this.messageData = messageData;
        }

        public Message() { }

        public byte[] GetRawData() {
            byte[] rawIP = this.srcAddr.Address.GetAddressBytes();
            // The port is cut to 16 bits and written in the machine's byte order by BitConverter,
            // which is the order GetMessage reads it back in.
            byte[] rawPort = BitConverter.GetBytes((ushort)this.srcAddr.Port);
            //1: from: 6 bytes (4 for ip 2 for port), 2: to: 6 bytes, 3: message data
            int prefix = rawIP.Length + rawPort.Length;  
            //src | dest | message
            byte[] finalData = new byte[prefix*2+this.messageData.Length];
            Array.Copy(rawIP, 0, finalData, 0, rawIP.Length);
            Array.Copy(rawPort, 0, finalData, rawIP.Length, rawPort.Length);

            rawIP = this.destAddr.Address.GetAddressBytes();
            rawPort = BitConverter.GetBytes((ushort)this.destAddr.Port);
            // The destination fields start at offset prefix, which is 6 when the source address is
            // IPv4.
            Array.Copy(rawIP, 0, finalData, prefix, rawIP.Length);
            Array.Copy(rawPort, 0, finalData, prefix+rawIP.Length, rawPort.Length);

            Array.Copy(this.messageData, 0, finalData, prefix * 2, this.messageData.Length);

            return finalData;
        }

        public static Message GetMessage(byte[] dataWithFlag)
        {
            //1: from: 6 bytes (4 for ip 2 for port), 2: to: 6 bytes, 3: message data
            int prefix = 6 + 6;
            //flag | src | dest | message
            if (dataWithFlag.Length - 1 < prefix) return null;

            Message result = new Message();
            //SrcAddr
            uint ip = BitConverter.ToUInt32(dataWithFlag, 1);
            // Bytes 1 to 4 hold the source IP and bytes 5 to 6 its port. The destination follows
            // at offsets 7 and 11.
            ushort port = BitConverter.ToUInt16(dataWithFlag, 5);
            result.srcAddr = new IPEndPoint(ip, port);
            //DestAddr
            ip = BitConverter.ToUInt32(dataWithFlag, 7);
            port = BitConverter.ToUInt16(dataWithFlag, 11);
            result.destAddr = new IPEndPoint(ip, port);
            //Message data
            result.messageData = new byte[0];
            // The payload length is the total minus the flag byte and the 12 header bytes. An
            // 18-byte array gives 5, while a 13-byte array keeps the empty payload.
            int additionalBytes = dataWithFlag.Length - prefix - 1;
            if (additionalBytes > 0)
            {
                result.messageData = new byte[additionalBytes];
                Array.Copy(dataWithFlag, 1 + prefix, result.messageData, 0, additionalBytes);
            }
            return result;
        }
    }
}
