/*
 * Drives the receipt demo's windows through their private controls, read by reflection, against a
 * TestPrinter listening on the loopback address. Each printing test first binds the NET device
 * number to that printer, directly or through PortSetting's OK button, then presses a button and
 * checks both the log text box and the bytes the printer received. Startup, binding, the test
 * receipt, the three print-control commands and clearing the log are each covered by one test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PrintCtrlDemo_Receipt;
using Xunit;

namespace PrintCtrl.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// GetField returns null for a misspelled or renamed field, so a wrong name shows up as a
        /// NullReferenceException rather than an assertion failure.
        /// </summary>
        static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static string Log(MainForm form) => Field<TextBox>(form, "textBox_Descrption").Text;

        /// <summary>
        /// Button.PerformClick only raises Click when the button can be selected, which is why
        /// every test shows its form before clicking.
        /// </summary>
        static void Click(Form form, string button) => Field<Button>(form, button).PerformClick();

        /// <summary>The main window, shown, on "4 - NET" bound to the test's printer.</summary>
        static MainForm NetForm(TestPrinter printer)
        {
            // The binding is made before MainForm exists, so the NET entry already points at this
            // test's printer port.
            Assert.Equal(MainForm.BY_PORT_SUCCESS, MainForm.BySetNet(MainForm.NET_PORT, "127.0.0.1", printer.Port));
            MainForm form = new MainForm();
            form.Show();
            Field<ComboBox>(form, "comboBox_DevNum").SelectedIndex = 3;
            return form;
        }

        [Fact]
        public void StartSetsTheIniPathAndSelectsCom()
        {
            using (MainForm form = new MainForm())
            {
                // Constructing MainForm alone runs its startup, which writes to the log before any
                // button is pressed.
                Assert.DoesNotContain("Set ini filepath failed !", Log(form));
                Assert.Equal("1 - COM", Field<ComboBox>(form, "comboBox_DevNum").SelectedItem);
            }
        }

        [Fact]
        public void PortSettingBindsTheNetDevice()
        {
            using (TestPrinter printer = new TestPrinter())
            using (PortSetting dialog = new PortSetting())
            {
                // Index 3 gives iDeviceNum 4 in ChoosePort, so the OK handler takes its default
                // branch and calls BySetNet with these two fields.
                dialog.ChoosePort(3);
                Field<TextBox>(dialog, "textBox_IPAddress").Text = "127.0.0.1";
                Field<NumericUpDown>(dialog, "numericUpDown_NetPort").Value = printer.Port;
                dialog.Show();
                Click(dialog, "button_OK");

                // The dialog's result becomes OK only when the binding call reported
                // BY_PORT_SUCCESS.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                PrintCtrl_Function function = new PrintCtrl_Function();
                // Opening NET_PORT from a separate PrintCtrl_Function shows the dialog's binding
                // is in effect outside the dialog.
                Assert.Equal(PrintCtrl_Function.OPERATION_OK, function.OpenDevPort(MainForm.NET_PORT));
                function.CloseDevPort(MainForm.NET_PORT);
            }
        }

        [Fact]
        public void BeginPrintsTheTestReceipt()
        {
            using (TestPrinter printer = new TestPrinter())
            using (MainForm form = NetForm(printer))
            {
                Click(form, "btn_Begin");

                Assert.EndsWith("Finish printing task successfully!\r\nClose port!\r\n", Log(form));
                // Code page 28591 is Latin-1, which maps each byte to the character of the same
                // value, so the regex below can match raw bytes.
                string text = Encoding.GetEncoding(28591).GetString(printer.Received);
                // Expected shape: one or more status requests, eleven identical demo lines, one
                // line that must parse as a date and time, then the closing bytes with nothing
                // after them.
                Match receipt = Regex.Match(text, @"^(\x10\x04[\x01-\x03])+(Print control Demo Test \n){11}([^\n]+)\n\x1dVB\x00$");
                Assert.True(receipt.Success, text);
                DateTime.Parse(receipt.Groups[3].Value);
            }
        }

        [Theory]
        [InlineData("button_Check", "Print-control function successfully!", new byte[] { 0x1d, 0x61, 0xff })]
        [InlineData("button_Enable", "Active Print-Control successfully!", new byte[] { 0x1b, 0x73, 0x42, 0x45, 0x92, 0x9a, 0x01, 0x00, 0x5f, 0x0a })]
        [InlineData("button_Disable", "Cancel Print-Control successfully!", new byte[] { 0x1b, 0x73, 0x42, 0x45, 0x92, 0x9a, 0x00, 0x00, 0x5f, 0x0a })]
        public void PrintControlButtonsSendTheirCommand(string button, string line, byte[] command)
        {
            using (TestPrinter printer = new TestPrinter())
            using (MainForm form = NetForm(printer))
            {
                Click(form, button);

                Assert.Contains(line + "\r\n", Log(form));
                Assert.EndsWith("Close port!\r\n", Log(form));
                // Exactly one status request with 0x03 must come before the button's command; any
                // extra status request or trailing byte fails the comparison.
                Assert.Equal(new byte[] { 0x10, 0x04, 0x03 }.Concat(command), printer.Received);
            }
        }

        [Fact]
        public void ClearListEmptiesTheLog()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Field<TextBox>(form, "textBox_Descrption").Text = "Open port failed!\r\n";
                Click(form, "Clear");

                Assert.Equal("", Log(form));
            }
        }
    }
}
