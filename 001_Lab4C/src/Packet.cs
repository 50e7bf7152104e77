/*
 * Frames either a ring-info endpoint or a Message behind a leading PacketFlags byte, and parses
 * such frames back. For ring info, GetRawData writes the flag, 4 IP bytes and 2 port bytes, 7
 * bytes in all. For a message it writes the flag and then the Message bytes. GetPacket switches on
 * byte 0 and reads the same offsets. The two notification flags have no body here: GetRawData
 * returns null for them and GetPacket leaves both fields null.
 */
using System;
using System.Net;
using System.Text;

namespace lab4
{
    enum PacketFlags : byte{
        message=0b00000000,
        ringInfo = 0b00000001,
        notificationStation = 0b00000010,
        notificationCoordinator=0b00000011
    }

    class Packet
    {
        public PacketFlags flag { get; set; }
        //For ring info
        public IPEndPoint nextEndPoint { get; set; }
        //for data packets
        public Message message { get; set; }

        /// <summary>
        /// Builds a ring-info packet that carries only the given endpoint.
        /// </summary>
        public Packet(IPEndPoint nextEndPoint) {
            this.flag = PacketFlags.ringInfo;
            this.nextEndPoint = nextEndPoint;
            this.message = null;
        }

        public Packet(Message message) {
            this.flag = PacketFlags.message;
            this.nextEndPoint = null;
            this.message = message;
        }

        /// <summary>
        /// Left empty for GetPacket, which sets the flag and fields itself.
        /// </summary>
        public Packet() { }

        public byte[] GetRawData() {
            byte[] result = null;
            if (this.flag == PacketFlags.ringInfo)
            {
                byte[] rawIP = this.nextEndPoint.Address.GetAddressBytes();
                byte[] rawPort = BitConverter.GetBytes((ushort)this.nextEndPoint.Port);
                result = new byte[rawIP.Length + rawPort.Length + 1];
                result[0] = (byte)this.flag;
                Array.Copy(rawIP, 0, result, 1, rawIP.Length);
                Array.Copy(rawPort, 0, result, 1 + rawIP.Length, rawPort.Length);
            } else if (this.flag == PacketFlags.message) {
                byte[] raw = this.message.GetRawData();
                result = new byte[raw.Length + 1];
                result[0] = (byte)this.flag;
                Array.Copy(raw, 0, result, 1, raw.Length);
            }
            return result;
        }

        public static Packet GetPacket(byte[] data) {
            Packet result = new Packet();
            result.flag = (PacketFlags)data[0];
            if (result.flag == PacketFlags.ringInfo) 
            {
                result.message = null;
                // Reads the IP from bytes 1 to 4 and the port from bytes 5 to 6, matching the
                // ring-info layout of GetRawData.
                uint ip = BitConverter.ToUInt32(data, 1);
                ushort port = BitConverter.ToUInt16(data, 5);
                result.nextEndPoint = new IPEndPoint(ip,port);
            }else if (result.flag == PacketFlags.message)
            {
                result.nextEndPoint = null;
                // The whole array, flag included, is passed on because GetMessage skips byte 0
                // itself. GetMessage yields null for arrays shorter than 13 bytes.
                result.message = Message.GetMessage(data);
            }
            return result;
        }

    }
}
