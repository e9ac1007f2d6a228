// Stand-in for Cypress's CyUSB library: lists the one stand-in evaluation board (vendor 0x0456,
// product 0x7050, or the hex product id in CYUSB_STUB_PRODUCT_ID), or none when the environment
// variable CYUSB_STUB_NO_BOARD is 1.
using System;
using System.Collections.Generic;

namespace CyUSB
{
    public class USBDeviceList
    {
        private readonly List<CyFX2Device> devices = new List<CyFX2Device>();

        public USBDeviceList(byte deviceMask)
        {
            if ((deviceMask & CyConst.DEVICES_CYUSB) != 0 && Environment.GetEnvironmentVariable("CYUSB_STUB_NO_BOARD") != "1")
                devices.Add(new CyFX2Device(0x0456, Convert.ToInt32(Environment.GetEnvironmentVariable("CYUSB_STUB_PRODUCT_ID") ?? "7050", 16)));
        }

        public int Count
        {
            get { return devices.Count; }
        }

        public CyFX2Device this[int index]
        {
            get { return index >= 0 && index < devices.Count ? devices[index] : null; }
        }

        public CyFX2Device this[int vid, int pid]
        {
            get { return devices.Find(d => d.VendorID == vid && d.ProductID == pid); }
        }
    }
}
