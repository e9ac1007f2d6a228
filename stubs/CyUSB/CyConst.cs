// Stand-in for Cypress's CyUSB library: the constants the program sets on a control endpoint.
// The values are the fields of a USB setup packet's request type (USB 2.0, 9.3.1).
namespace CyUSB
{
    public static class CyConst
    {
        public const byte DEVICES_CYUSB = 0x01;
        public const byte TGT_DEVICE = 0x00;
        public const byte REQ_VENDOR = 0x40;
        public const byte DIR_TO_DEVICE = 0x00;
        public const byte DIR_FROM_DEVICE = 0x80;
    }
}
