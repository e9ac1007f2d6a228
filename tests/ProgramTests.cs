using System;
using System.Threading;
using System.Windows.Forms;
using ADRF6510_03082010;
using Xunit;

namespace ADRF6516_Beta_Ver1.Tests
{
    /// <summary>
    /// Starts the program once through its entry point, with the CyUSB stand-in's board, and keeps
    /// its window open for the tests. The texts of the four readback boxes are kept as the load
    /// left them.
    /// </summary>
    public class RunningProgram : IDisposable
    {
        public readonly Form1 Form;
        public readonly string[] TextsAtStart;
        private readonly Thread thread;

        public RunningProgram()
        {
            // The entry point runs on its own thread so that the test thread stays free; it is
            // marked STA because Windows Forms windows and message boxes need a single-threaded
            // apartment.
            thread = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Form = (Form1)WaitForForm(f => f is Form1);
            // Controls may only be touched on the thread that made them, so the texts are read
            // through Invoke, before any test writes.
            TextsAtStart = (string[])Form.Invoke((Func<string[]>)(() => Boxes(Form)));
        }

        public static string[] Boxes(Form1 form)
        {
            // The order textBox4, textBox5, textBox1, textBox3 is the order of every expected
            // array in the tests.
            return new[] { form.textBox4.Text, form.textBox5.Text, form.textBox1.Text, form.textBox3.Text };
        }

        public static Form WaitForForm(Func<Form, bool> wanted)
        {
            // It waits at most 300 × 50 ms = 15 s. Requiring a created handle makes the later
            // Invoke calls on the returned form possible.
            for (int i = 0; i < 300; i++)
            {
                foreach (Form f in Application.OpenForms)
                    if (wanted(f) && f.IsHandleCreated) return f;
                Thread.Sleep(50);
            }
            throw new TimeoutException("no such window opened");
        }

        public void Dispose()
        {
            // Closing on the UI thread lets the entry point return, and Join waits up to 10 s for
            // that.
            Form.Invoke((Action)Form.Close);
            thread.Join(10000);
        }
    }

    public class ProgramTests : IClassFixture<RunningProgram>
    {
        private readonly Form1 form;
        private readonly string[] textsAtStart;

        public ProgramTests(RunningProgram program)
        {
            form = program.Form;
            textsAtStart = program.TextsAtStart;
        }

        private string[] OnForm(Action action)
        {
            // The action and the readback share one Invoke, so the boxes are read after the click
            // handlers have run.
            return (string[])form.Invoke((Func<string[]>)(() => { action(); return RunningProgram.Boxes(form); }));
        }

        // Sets the scroll bars and the corner list, then presses Write.
        private string[] Write(int invert, int hold, int attenuator, int corner)
        {
            return OnForm(() =>
            {
                // The scroll bars run from 1 to 2, so a field of 0 or 1 becomes 1 or 2. The list
                // holds 1 to 31 MHz, so corner 31 is index 30.
                form.vScrollBar2.Value = invert + 1;
                form.vScrollBar3.Value = hold + 1;
                form.vScrollBar1.Value = attenuator + 1;
                form.comboBox1.SelectedIndex = corner - 1;
                form.write_button.PerformClick();
            });
        }

        [Fact]
        public void StartShowsTheDefaultsThatTheLoadWrites()
        {
            Assert.Equal(new[] { "22 dB", "6 dB", "3 dB", "31 MHz" }, textsAtStart);
        }

        [Fact]
        public void WriteSendsTheControlsAndShowsTheReadback()
        {
            // The word 91: invert 1, hold 0, attenuator 1, corner 5.
            Assert.Equal(new[] { "28 dB", "6 dB", "6 dB", "5 MHz" }, Write(1, 0, 1, 5));
        }

        [Fact]
        public void ReadShowsWhatTheBoardHolds()
        {
            // The boxes are cleared before Read, so the texts asserted must come from the
            // readback.
            Write(1, 1, 0, 9);
            string[] shown = OnForm(() =>
            {
                form.textBox1.Text = form.textBox3.Text = form.textBox4.Text = form.textBox5.Text = "";
                form.read_button.PerformClick();
            });
            Assert.Equal(new[] { "28 dB", "12 dB", "3 dB", "9 MHz" }, shown);
        }

        [Fact]
        public void CornerUpAndDownStepByOneAndKeepTheOtherFields()
        {
            Write(1, 1, 1, 12);
            Assert.Equal(new[] { "28 dB", "12 dB", "6 dB", "13 MHz" }, OnForm(form.button1.PerformClick));
            Assert.Equal(new[] { "28 dB", "12 dB", "6 dB", "12 MHz" }, OnForm(form.button2.PerformClick));
        }

        [Fact]
        public void CornerStopsAt31WithAMessageAndAt0()
        {
            Write(0, 0, 1, 1);
            // From 1 MHz the first press gives 0; the second press shows that it stays at 0.
            OnForm(form.button2.PerformClick);
            Assert.Equal(new[] { "22 dB", "6 dB", "6 dB", "0 MHz" }, OnForm(form.button2.PerformClick));

            Write(0, 0, 1, 31);
            // BeginInvoke is used because the message box blocks the UI thread until it closes, so
            // a blocking Invoke would never return.
            form.BeginInvoke((Action)form.button1.PerformClick);
            Form message = RunningProgram.WaitForForm(f => !(f is Form1));
            message.Invoke((Action)message.Close);
            Assert.Equal(new[] { "22 dB", "6 dB", "6 dB", "31 MHz" }, OnForm(() => { }));
        }

        [Theory]
        [InlineData("CYUSB_STUB_NO_BOARD", "1")]
        [InlineData("CYUSB_STUB_PRODUCT_ID", "7051")]
        public void WithNoBoardOrAnotherDeviceTheStartSaysSoAndEnds(string setting, string value)
        {
            // A domain of its own, so that this start has its own Program and Form1.
            Environment.SetEnvironmentVariable(setting, value);
            // A fresh domain gives the start its own static state. Environment variables belong to
            // the whole process, so the finally block clears the variable.
            AppDomain domain = AppDomain.CreateDomain("no board", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The closer thread must start inside the new domain, where Application.OpenForms
                // lists that start's windows.
                domain.DoCallBack(CloseTheMessage);
                domain.ExecuteAssembly(typeof(Form1).Assembly.Location);
                Assert.Equal(true, domain.GetData("message shown"));
            }
            finally
            {
                Environment.SetEnvironmentVariable(setting, null);
                AppDomain.Unload(domain);
            }
        }

        // Runs in the other start's domain: closes the message box once it opens.
        private static void CloseTheMessage()
        {
            new Thread(() =>
            {
                // It takes the first window of any kind. The thread is a background thread so that
                // it cannot keep the domain running.
                Form message = RunningProgram.WaitForForm(f => true);
                AppDomain.CurrentDomain.SetData("message shown", true);
                message.Invoke((Action)message.Close);
            }) { IsBackground = true }.Start();
        }
    }
}
