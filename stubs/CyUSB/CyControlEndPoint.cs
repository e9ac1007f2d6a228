// Stand-in for Cypress's CyUSB library and the board's firmware: the control endpoint and the two
// vendor requests the program sends. 0xDE keeps the identity block written and reads it back;
// 0xDD keeps the settings word written and reads back two bytes, the word shifted right by one.
// Each transfer is written as one line on standard error.
using System;

namespace CyUSB
{
    public class CyControlEndPoint
    {
        public byte Target;
        public byte ReqType;
        public byte Direction;
        public byte ReqCode;
        public ushort Value;
        public ushort Index;

        private byte[] identity = new byte[0];
        private ushort settings;

        public bool XferData(ref byte[] buf, ref int len)
        {
            if (Direction == CyConst.DIR_TO_DEVICE)
            {
                if (ReqCode == 0xDE)
                {
                    identity = new byte[len];
                    Array.Copy(buf, identity, len);
                }
                else if (ReqCode == 0xDD)
                    settings = Value;
            }
            else
            {
                byte[] reply = ReqCode == 0xDE ? identity : new byte[] { (byte)(settings >> 1), (byte)(settings >> 9) };
                len = Math.Min(len, reply.Length);
                Array.Copy(reply, buf, len);
            }
            Console.Error.WriteLine("CyUSB stand-in: {0} request 0x{1:X2} value 0x{2:X4} length {3}",
                Direction == CyConst.DIR_FROM_DEVICE ? "in" : "out", ReqCode, Value, len);
            return true;
        }
    }
}
