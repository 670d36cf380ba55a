/*
 * Tests PrintCtrl_Function's status calls against a TestPrinter bound as device number 5 on
 * loopback. Each test sets what the fake printer will answer (its States, pushed records, Silent
 * or AsbOn), opens the port through Open, and checks the returned code along with how many status
 * readings the printer saw or which bytes it received. xUnit builds a new instance for every test,
 * so each gets its own printer and function object, and Dispose closes both afterwards.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static PrintCtrl.PrintCtrl_Function;

namespace PrintCtrl.Tests
{
    public class PrintCtrlFunctionTests : IDisposable
    {
        const int DeviceNum = 5;
        readonly TestPrinter printer = new TestPrinter();
        readonly PrintCtrl_Function function = new PrintCtrl_Function();

        /// <summary>
        /// Binds the device number to this instance's printer and returns OpenDevPort's code
        /// unchecked, so a test can assert failure as well as success.
        /// </summary>
        int Open()
        {
            Assert.Equal(BY_PORT_SUCCESS, BySetNet(DeviceNum, "127.0.0.1", printer.Port));
            return function.OpenDevPort(DeviceNum);
        }

        public void Dispose()
        {
            function.CloseDevPort(DeviceNum);
            printer.Dispose();
        }

        /// <summary>What the program sent besides the DLE EOT n status requests.</summary>
        static byte[] Commands(byte[] received)
        {
            List<byte> commands = new List<byte>();
            // Each 0x10 0x04 pair skips three bytes, the pair and the byte after it, through i +=
            // 2 plus the loop's own step; {0x10,0x04,0x03,0x1b,0x41} gives {0x1b,0x41}.
            for (int i = 0; i < received.Length; i++)
            {
                if (received[i] == 0x10 && received[i + 1] == 0x04)
                    i += 2;
                else
                    commands.Add(received[i]);
            }
            return commands.ToArray();
        }

        // A first reading by ReadDeviceStatus's table, then a ready printer: what PrinterIsReady
        // sends for it, and after how many readings it gives STATUS_OK.
        [Theory]
        [InlineData(new byte[] { 0x1a, 0x1a, 0x12 }, new byte[0], 1)]                                // printing
        [InlineData(new byte[] { 0x1a, 0x52, 0x52 }, new byte[] { 0x1b, 0x41 }, 2)]                 // stop-print
        [InlineData(new byte[] { 0x32, 0x12, 0x12 }, new byte[] { 0x10, 0x06, 0x07, 0x08, 0x04 }, 2)] // recover
        [InlineData(new byte[] { 0x1a, 0x52, 0x16 }, new byte[] { 0x10, 0x06, 0x07, 0x08, 0x08 }, 2)] // not done
        [InlineData(new byte[] { 0x1a, 0x16, 0x12 }, new byte[0], 2)]                                // cover open, then closed
        public void PrinterIsReadyHandlesEachStatus(byte[] first, byte[] sent, int polls)
        {
            // The printer answers the first reading with the case's bytes and later readings with
            // TestPrinter.Ready; Polls counts the readings taken.
            printer.States = new[] { first, TestPrinter.Ready };
            Assert.Equal(OPERATION_OK, Open());

            Assert.Equal(STATUS_OK, function.PrinterIsReady(DeviceNum, 6000));
            Assert.Equal(polls, printer.Polls);
            function.CloseDevPort(DeviceNum);
            Assert.Equal(sent, Commands(printer.Received));
        }

        [Fact]
        public void PrinterIsReadyGivesOfflineOnTheThirdOfflineReading()
        {
            // With an offline reading as the only configured state, PrinterIsReady must stop with
            // STATUS_OFFLINE after exactly three readings, well inside its 6000 timeout.
            printer.States = new[] { new byte[] { 0x1a, 0x12, 0x12 } };
            Assert.Equal(OPERATION_OK, Open());

            Assert.Equal(STATUS_OFFLINE, function.PrinterIsReady(DeviceNum, 6000));
            Assert.Equal(3, printer.Polls);
        }

        [Theory]
        [InlineData(new byte[] { 0, 0, 0, 0 }, STATUS_PRINT_DONE)]
        [InlineData(new byte[] { 0, 0, 0x40, 0, 0, 0, 0, 0 }, STATUS_PRINT_DONE)]        // cover open, then closed
        [InlineData(new byte[] { 0, 0, 0x20, 0 }, STATUS_PRINT_UNDONE)]
        [InlineData(new byte[] { 0, 0, 0, 0x40 }, STATUS_STOPPRINT)]
        [InlineData(new byte[] { 0x10, 0, 0, 0 }, STATUS_ABNORMAL)]                       // buffer full
        [InlineData(new byte[] { 0, 0, 0x40, 0, 0, 0 }, STATUS_ABNORMAL)]
        [InlineData(new byte[] { 0, 0, 0x40, 0 }, STATUS_DEVTIMEOUT)]                     // cover still open
        public void CheckJobReadsTheAutomaticStatusRecords(byte[] records, int expected)
        {
            Assert.Equal(OPERATION_OK, Open());
            // Records are pushed only after the port is open. The cover-open rows differ only in
            // how many zero records follow: eight bytes in all give STATUS_PRINT_DONE, six give
            // STATUS_ABNORMAL and four give STATUS_DEVTIMEOUT within CheckJob's 1000 timeout.
            printer.Push(records);

            Assert.Equal(expected, function.CheckJob(DeviceNum, 1000));
        }

        [Fact]
        public void OpenDevPortFailsWithoutAnswerOrBinding()
        {
            // A silent printer makes OpenDevPort fail even though the binding succeeded, and
            // device 14, which no test binds, fails as well.
            printer.Silent = true;
            Assert.Equal(OPERATION_ERROR, Open());
            Assert.Equal(OPERATION_ERROR, function.OpenDevPort(14));
        }

        [Theory]
        [InlineData(true, STATUS_PRNCTRL)]
        [InlineData(false, STATUS_NOPRNCTRL)]
        public void CheckFunctionTellsWhetherAutomaticStatusAnswers(bool asbOn, int expected)
        {
            // AsbOn decides whether the fake printer answers with automatic status, and
            // CheckFunction's result must follow it.
            printer.AsbOn = asbOn;
            Assert.Equal(OPERATION_OK, Open());

            Assert.Equal(expected, function.CheckFunction(DeviceNum));
        }
    }
}
