/*
 * Runs a Windows Forms tool that finds a board on the CyUSB driver, loads firmware into it, then
 * writes settings to it and reads them back through vendor control transfers. Main wires the
 * form's events and calls initial_configure to send a 25-byte identity block. It then picks the
 * device by vendor and product ID, loads firmware and fixes the control endpoint's target, request
 * type and request code before starting the form. After that, every handler changes only the
 * endpoint's Direction and Value, and all of them share the one buf and buf_len. Writes pack
 * settings into the 16-bit Value word with a constant 1 in bit 0, and reads split buf[0] into
 * single-bit flags and a 5-bit field shown in text boxes.
 */
using System;
using System.Windows.Forms;

namespace ADRF6510_03082010
 {
    static class Program
    {

        /// <summary>
        /// Copied byte by byte into the identity block from index 13, so it must be at most 12
        /// characters long or the copy runs past the 25-byte buf.
        /// </summary>
        private static string device_generic = "ADRF6516";
        /// <summary>
        /// Holds the result of each XferData call in the handlers, but nothing reads it, so a
        /// failed transfer still leads to decoding whatever buf holds.
        /// </summary>
        private static bool xferdatasuccess;
        private static bool loaded;
        private static CyUSB.USBDeviceList myusbdevicelist;
        /// <summary>
        /// Built by the static initializer before Main runs, so the controls already exist when
        /// Main attaches its handlers.
        /// </summary>
        private static Form1 mainform = new Form1();
        private static CyUSB.CyFX2Device mydevice;
        /// <summary>
        /// Passed by ref to every transfer, so a call can change it, and each later transfer uses
        /// whatever value it then holds.
        /// </summary>
        private static int buf_len = 25;
        /// <summary>
        /// The single buffer for all transfers. Each read overwrites it, and the handlers decode
        /// only buf[0] and buf[1].
        /// </summary>
        private static byte[] buf = new byte[25];

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();


            // The Load handler runs once Application.Run shows the form, which is after the
            // endpoint setup below, so it can already talk to the device.
            mainform.Load += new System.EventHandler(mainform_Load);
            mainform.write_button.Click += new System.EventHandler(write_button_Click);
            mainform.read_button.Click += new System.EventHandler(read_button_Click);
            mainform.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(vScrollBar1_Scroll);

            mainform.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox1_KeyDown);
            mainform.button1.Click += new System.EventHandler(button1_Click);
            mainform.button2.Click += new System.EventHandler(button2_Click);

            
            // Lists only devices bound to the CyUSB driver, and both the count check and the
            // vendor/product lookup use this list.
            myusbdevicelist = new CyUSB.USBDeviceList(CyUSB.CyConst.DEVICES_CYUSB);

            if (myusbdevicelist.Count == 0)
            {
                MessageBox.Show("RALDAREN ADRF6516 Evaluation Board not found");
                // Application.Run is reached only in the else branch, so Main ends here without
                // showing the form.
                Application.Exit();
            }

            else
            {
                // Runs once a board is listed and sends the identity block with request 0xDE.
                initial_configure();

                // Device lookup by vendor and product ID. The "as" cast yields null if nothing
                // matches or the match is not an FX2 device, and then the board is not found.
                mydevice = myusbdevicelist[0x456,0x7050] as CyUSB.CyFX2Device;
                if (mydevice == null)
                {
                    MessageBox.Show("RALDAREN ADRF6516 Evaluation Board not found");
                    return;
                }
                // Firmware is loaded while Reset(1) holds the device in reset and starts running
                // after Reset(0) releases it. This load comes after the one in initial_configure.
                mydevice.Reset(1);
                loaded = mydevice.LoadExternalRam("ADRF6516.hex");
                mydevice.Reset(0);

                // Sets the fields that no handler changes again, so every later transfer goes to
                // the device as vendor request 0xDD with Index 0.
                mydevice.ControlEndPt.Target = CyUSB.CyConst.TGT_DEVICE;
                mydevice.ControlEndPt.ReqType = CyUSB.CyConst.REQ_VENDOR;
                mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_TO_DEVICE;
                mydevice.ControlEndPt.ReqCode = 0xDD;
                mydevice.ControlEndPt.Value = 0x0000;
                mydevice.ControlEndPt.Index = 0x0000;

               

                // Blocks until the form closes, and all device traffic from here on comes from the
                // event handlers.
                System.Windows.Forms.Application.Run(mainform);
            }
        }

        static void mainform_Load(object sender, EventArgs e)
        {
            



            // Sends a fixed default setting before anything is shown, then reads the board back so
            // the text boxes show its state rather than the form's defaults.
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_TO_DEVICE;


            int Attenuator_value = 0;
            int Hold_value = 0;
            int Invert_value = 0;
            int Corner_value = 31;
            // With the defaults, the word is 1 + 0 + 0 + 0 + 16×31 = 497, so only bit 0 and the
            // field from bit 4 up are set.
            mydevice.ControlEndPt.Value = (ushort)(1 +  (2 * Invert_value) + (4 * Hold_value) + (8 * Attenuator_value) + (16*Corner_value));
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);


            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            mydevice.ControlEndPt.Value = 0x0000;
            // A read with Value 0 fills buf from the device, and buf[0] is taken as the status
            // byte decoded below.
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            int SDO_value = buf[0];
            int SCLK_value = buf[1];


            // Bit 0 is one flag, bits 1 and 2 are two more, and bits 3–7 form a 5-bit value from 0
            // to 31. For example, buf[0] = 249 gives invert 1, PVoutmode 0, Hold 0 and Vattn 31.
            int invert = (SDO_value & 0x01);

            int PVoutmode = ((SDO_value >> 1) & 0x01);
            int Hold = ((SDO_value >> 2) & 0x01);
            int Vattn = ((SDO_value >> 3) & 0x1F);
            // Each flag only chooses between two fixed labels, so buf[0] = 249 shows 6 dB, 28 dB,
            // 3 dB and 31 MHz.
            if (PVoutmode == 0) mainform.textBox5.Text = "" + 6 + " dB"; else mainform.textBox5.Text = "" + 12 + " dB";
            if (invert == 0) mainform.textBox4.Text = "" + 22 + " dB"; else mainform.textBox4.Text = "" + 28 + " dB";
            if (Hold == 0) mainform.textBox1.Text = "" + 3 + " dB"; else mainform.textBox1.Text = "" + 6 + " dB";
            mainform.textBox3.Text = "" + Vattn + " MHz";





        }
        static void read_button_Click(object sender, EventArgs e)
        {
            // Reads the board without writing first, so the text boxes show what the device
            // reports.
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            mydevice.ControlEndPt.Value = 0x0000;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            int SDO_value = buf[0];
            int SCLK_value = buf[1];
            int invert = (SDO_value & 0x01);
            int fullscale = ((SDO_value >> 1) & 0x01);
            int holdN = ((SDO_value >> 2) & 0x01);
            int Vattn = ((SDO_value >> 3) & 0x1F);






            if (fullscale == 0) mainform.textBox5.Text = "" + 6 + " dB"; else mainform.textBox5.Text = "" + 12 + " dB";
            if (invert==0) mainform.textBox4.Text = "" + 22 + " dB"; else mainform.textBox4.Text = "" + 28 + " dB";
            if (holdN == 0) mainform.textBox1.Text = "" + 3 + " dB"; else mainform.textBox1.Text = "" + 6 + " dB";
            mainform.textBox3.Text = "" + Vattn + " MHz";

           
        }
        static void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
       



        }
        static void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            
        }

        
        static void write_button_Click(object sender, EventArgs e)
        {
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_TO_DEVICE;


            // The scroll bars are read as 1-based and the combo box index as 0-based. With no
            // selection, SelectedIndex is -1, so Corner_value becomes 0.
            int Attenuator_value = (mainform.vScrollBar1.Value - 1);
            int Hold_value = (mainform.vScrollBar3.Value - 1);
            int Invert_value = (mainform.vScrollBar2.Value - 1);
            int Corner_value = (mainform.comboBox1.SelectedIndex + 1);
            // With the scroll bars at 1, 1 and 2 and combo index 4, the values are Attenuator 0,
            // Hold 0, Invert 1 and Corner 5, so the word is 1 + 2 + 0 + 0 + 80 = 83.
            mydevice.ControlEndPt.Value = (ushort)(1 + (2 * Invert_value) + (4 * Hold_value) + (8 * Attenuator_value) + (16 * Corner_value));
            
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);


            // Reads back right after the write, so the displayed values come from the device, not
            // from the controls.
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            mydevice.ControlEndPt.Value = 0x0000;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            int SDO_value = buf[0];
            int SCLK_value = buf[1];


            int invert = (SDO_value & 0x01);

            int PVoutmode = ((SDO_value >> 1) & 0x01);
            int Hold = ((SDO_value >> 2) & 0x01);
            int Vattn = ((SDO_value >> 3) & 0x1F);
            if (PVoutmode == 0) mainform.textBox5.Text = "" + 6 + " dB"; else mainform.textBox5.Text = "" + 12 + " dB";
            if (invert == 0) mainform.textBox4.Text = "" + 22 + " dB"; else mainform.textBox4.Text = "" + 28 + " dB";
            if (Hold == 0) mainform.textBox1.Text = "" + 3 + " dB"; else mainform.textBox1.Text = "" + 6 + " dB";
            mainform.textBox3.Text = "" + Vattn + " MHz";
        }

        static void button1_Click(object sender, EventArgs e)
        {
            ///////////////////////////////////read-before-write to preserve other values///////////////////////

            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            // The current state is read first so the three flag bits can be sent back unchanged
            // alongside the stepped 5-bit value.
            mydevice.ControlEndPt.Value = 0x0000;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            int SDO_value = buf[0];
            int SCLK_value = buf[1];


            int invert;

            int Hold = ((SDO_value >> 2) & 0x01);
            int Vattn = ((SDO_value >> 3) & 0x1F);
            int Invert = ((SDO_value >> 0) & 0x01);
            int Fullscale = ((SDO_value >> 1) & 0x01);


            ///////////////////////////////write----with increment////////////////////////////
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_TO_DEVICE;
            // Vattn is at most 31, so only a read of 31 gives 32 here and triggers the clamp and
            // message below.
            int Corner_value = Vattn + 1;

            if (Corner_value > 31)

            {
                Corner_value = 31;

                MessageBox.Show("Filter cannot go past 31 MHz.  Filter Corner automatically set to 31 MHz.");
            }
            // The weights follow this handler's own order: Invert times 2, Fullscale times 4, Hold
            // times 8, Corner_value times 16. With Vattn 10, Corner_value is 11 and adds 176.
            mydevice.ControlEndPt.Value = (ushort)(1 + (2 * Invert) + (4 * Fullscale) + (8 * Hold) + (16 * Corner_value));
            // This write reuses buf, which still holds the bytes just read, and the read that
            // follows replaces them.
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            /////////////////////////////////////displaying the SDO value////////////
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            mydevice.ControlEndPt.Value = 0x0000;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            SDO_value = buf[0];
            SCLK_value = buf[1];


             // The display fields are refilled from the new read, so the text boxes show what the
             // device holds after the step.
             invert = (SDO_value & 0x01);
             Fullscale = ((SDO_value >> 1) & 0x01);
             Hold = ((SDO_value >> 2) & 0x01);
             Vattn = ((SDO_value >> 3) & 0x1F);
            if (Fullscale == 0) mainform.textBox5.Text = "" + 6 + " dB"; else mainform.textBox5.Text = "" + 12 + " dB";
            if (invert == 0) mainform.textBox4.Text = "" + 22 + " dB"; else mainform.textBox4.Text = "" + 28 + " dB";
            if (Hold == 0) mainform.textBox1.Text = "" + 3 + " dB"; else mainform.textBox1.Text = "" + 6 + " dB";
            mainform.textBox3.Text = "" + Vattn + " MHz";

        }

        static void button2_Click(object sender, EventArgs e)
        {
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            mydevice.ControlEndPt.Value = 0x0000;
            // Same read-before-write as the increment handler, so the flags go back unchanged and
            // only the 5-bit value steps down.
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);


            int SDO_value = buf[0];
            int SCLK_value = buf[1];


            int invert;

            int Hold = ((SDO_value >> 2) & 0x01);
            int Vattn = ((SDO_value >> 3) & 0x1F);
            int Invert = ((SDO_value >> 0) & 0x01);
            int Fullscale = ((SDO_value >> 1) & 0x01);

            ///////////////////////////////write----with decrement////////////////////////////

            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_TO_DEVICE;
            // With Vattn 10 this gives 9. With Vattn 0 it gives -1, which the check below raises
            // to 0.
            int Corner_value = Vattn - 1;

            if (Corner_value > 31)

            {
                Corner_value = 31;

                MessageBox.Show("Filter cannot go past 31 MHz.  Filter Corner automatically set to 31 MHz.");
            }
            // Stepping down from 0 would give -1, so Corner_value is held at 0.
            if (Corner_value < 0)
            {
                Corner_value = 0;
            }
            // Same packing as the increment handler, with Corner_value lowered by one instead of
            // raised.
            mydevice.ControlEndPt.Value = (ushort)(1 + (2 * Invert) + (4 * Fullscale) + (8 * Hold) + (16 * Corner_value));
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
            /////////////////////////////////////displaying the SDO value////////////
           
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            mydevice.ControlEndPt.Value = 0x0000;
            // As in the increment handler, the boxes are filled from this fresh read, not from
            // Corner_value.
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            SDO_value = buf[0];
            SCLK_value = buf[1];


            

             invert = (SDO_value & 0x01);
             Fullscale = ((SDO_value >> 1) & 0x01);
             Hold = ((SDO_value >> 2) & 0x01);
             Vattn = ((SDO_value >> 3) & 0x1F);
             if (Fullscale == 0) mainform.textBox5.Text = "" + 6 + " dB"; else mainform.textBox5.Text = "" + 12 + " dB";
             if (invert == 0) mainform.textBox4.Text = "" + 22 + " dB"; else mainform.textBox4.Text = "" + 28 + " dB";
             if (Hold == 0) mainform.textBox1.Text = "" + 3 + " dB"; else mainform.textBox1.Text = "" + 6 + " dB";
             mainform.textBox3.Text = "" + Vattn + " MHz";


        }



        
        /// <summary>
        /// Loads firmware into the first listed device, sends a 25-byte identity block and reads it
        /// back into buf. Does nothing if that device is not an FX2 device.
        /// </summary>
        private static void initial_configure()
        {
            // This local hides the static field of the same name, so results from this method
            // never reach the static xferdatasuccess.
            bool xferdatasuccess = false;
            // Takes the first listed device, unlike the vendor/product lookup in Main. If it is
            // not an FX2 device, nothing is sent and the field stays null until Main assigns it
            // again.
            mydevice = myusbdevicelist[0] as CyUSB.CyFX2Device;
            if (mydevice == null) return;
            // Loads a different firmware file from the one Main loads later, and without the Reset
            // calls that Main makes around its load.
            loaded = mydevice.LoadExternalRam("ADRF6702_6p0p0.hex");

            /////////////////////////////Opcode of write = xC0
            buf[0] = 0xC0;
            ////////////////////////////data 1 = serial number, can be empty for here
            buf[1] = 0x56;
            ///////////////////////////data 2 = device code ADRF6510 = 4
            buf[2] = 0x4;
            ///////////////////////////data 3 = group address
            buf[3] = 0x50;
            /////////////////////////////data 4 = control_channel =0x70
            buf[4] = 0x70;
            ///////////////////////remaining data is for device name field used for driver identification.  can be empty
            buf[5] = 0x00;
            buf[6] = 0x00;
            buf[7] = 0x00;
            buf[8] = 0x00;
            buf[9] = 0x41;
            buf[10] = 0x44;
            buf[11] = 0x49;
            buf[12] = 0x5F;

            // With device_generic holding 8 characters, this fills indices 13 to 20. Each char is
            // cast to byte, keeping only its low 8 bits.
            for (int i = 13; i < device_generic.Length + 13; i++)
            {

                buf[i] = (byte)device_generic.ToCharArray()[i - 13];

            }


            // Pads from the end of the name to index 24. With an 8-character name, indices 21 to
            // 24 get 0x5F, so all 25 bytes are set.
            for (int i = device_generic.Length + 13; i < 25; i++)
            {
                buf[i] = 0x5F;
            }

            // These endpoint settings send the block as vendor request 0xDE. Main later switches
            // the request code to 0xDD for all other traffic.
            mydevice.ControlEndPt.Target = CyUSB.CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyUSB.CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.ReqCode = 0xDE;
            mydevice.ControlEndPt.Value = 0x0000;
            mydevice.ControlEndPt.Index = 0x0000;

            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            // Zeroes buf before the read, so any byte the read does not fill reads as 0 rather
            // than as part of the block just sent.
            for (int i = 0; i < 25; i++)
            {
                buf[i] = 0x00;
            }

            mydevice.ControlEndPt.Direction = CyUSB.CyConst.DIR_FROM_DEVICE;
            // The read leaves the block in the shared buf, and the Load handler overwrites it when
            // it first writes and reads the board.
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            string[] x = 
            {"c0",
            "56",
            "4",
            "50",
            "70",
            "0",
            "0",
            "0",
            "0",
            "A",
            "D",
            "I",
            "_",
            "A",
            "D",
            "R",
            "F",
            "6",
            "x",
            "0",
            "x",
            "_",
            "_",
            "_",
            "_"

                };



        }









    }
}
