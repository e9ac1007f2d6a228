// Stand-in for Cypress's CyUSB library: the FX2 controller of the evaluation board. There is no
// controller to reset and no firmware is run; the control endpoint plays what the firmware does.
using System.IO;

namespace CyUSB
{
    public class CyFX2Device
    {
        internal readonly int VendorID;
        internal readonly int ProductID;
        public readonly CyControlEndPoint ControlEndPt = new CyControlEndPoint();

        internal CyFX2Device(int vid, int pid)
        {
            VendorID = vid;
            ProductID = pid;
        }

        public void Reset(int hold)
        {
        }

        /// <summary>Returns whether the firmware file is there to be read.</summary>
        public bool LoadExternalRam(string fileName)
        {
            return File.Exists(fileName);
        }
    }
}
