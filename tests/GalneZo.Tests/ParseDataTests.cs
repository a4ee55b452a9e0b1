/*
 * Drives ParseData end to end: each test builds frames with PseudoTerminal.Frame, and either
 * writes them into a pseudo-terminal for ParseWeatherData to read from a real SerialPort or hands
 * the bytes straight to ParseDumpData. It then reads the stored values back through
 * MeasurementData.GUI_GetWeatherData. Settings.Default is shared by every test, so the constructor
 * empties all range limits and fixes the model, language and reset flags before each one.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Linq;
using Xunit;
using GalneZo.Properties;

namespace GalneZo.Tests
{
    public class ParseDataTests : IDisposable
    {
        readonly PseudoTerminal pty = new PseudoTerminal();
        readonly SerialPort port;
        readonly MeasurementData mdata = new MeasurementData();
        /// <summary>
        /// Not readonly because EnglishDirectionNames builds the parser again after switching the
        /// language.
        /// </summary>
        ParseData parse;

        public ParseDataTests()
        {
            foreach (System.Configuration.SettingsProperty p in Settings.Default.Properties)
            {
                // A _max or _min left by an earlier test would change the deviations and return
                // codes asserted below, so all of them are emptied.
                if (p.Name.EndsWith("_max") || p.Name.EndsWith("_min")) Settings.Default[p.Name] = "";
            }
            Settings.Default["WordID"] = 0;
            Settings.Default.mtype = 1;
            Settings.Default.received = "True";
            Settings.Default.ResetFlg = true;
            // The port is opened on the slave before the parser exists, and mdata is the one
            // object the parser fills and Shown reads.
            port = pty.OpenPort();
            parse = new ParseData(mdata);
        }

        public void Dispose()
        {
            Settings.Default["WordID"] = 0;
            port.Close();
            pty.Dispose();
        }

        // 表示用の2行（計測値と範囲からの逸脱）
        ArrayList[] Shown()
        {
            ArrayList[] list = { new ArrayList(), new ArrayList() };
            // Each read checks that the lookup returns 0. In list[0], column 1 is temperature, 2
            // humidity, 3 rain, 4 wind, 5 direction, 6 gust, 7 UV, 8 light and 9 pressure; list[1]
            // holds the temperature deviation at 0 and the direction name at 4.
            Assert.Equal(0, mdata.GUI_GetWeatherData(list));
            return list;
        }

        int Receive(byte[] frame)
        {
            pty.Send(port, frame);
            // The tests below expect these results: 1 for a whole frame, 0 while bytes are still
            // missing, -1 for a bad sum, and -15 when a stored limit does not parse.
            return parse.ParseWeatherData(port);
        }

        [Theory]
        [InlineData(1, 1013UL)]
        [InlineData(0, 0UL)]
        public void FrameThroughSerialPortIsDecoded(int mtype, ulong hpa)
        {
            Settings.Default.mtype = mtype;
            // With mtype 0 the frame has no pressure bytes and column 9 reads 0; with mtype 1 the
            // 101325 Pa default shows as 1013, with the fraction dropped.
            Assert.Equal(1, Receive(PseudoTerminal.Frame(mtype != 0, temp: -3.5, hum: 61, dir: 300, wind: 30.7, uv: 250, light: 85000.5)));

            ArrayList[] list = Shown();
            Assert.Equal(-3.5f, (float)list[0][1]);
            Assert.Equal((byte)61, list[0][2]);
            Assert.Equal(30.7f, (float)list[0][4], 3);
            Assert.Equal((ushort)300, list[0][5]);
            Assert.Equal("西北西", list[1][4]);
            Assert.Equal((ushort)250, list[0][7]);
            Assert.Equal(85000.5f, (float)list[0][8]);
            Assert.Equal(hpa, list[0][9]);
        }

        [Fact]
        public void FrameInTwoReadsIsReassembled()
        {
            byte[] frame = PseudoTerminal.Frame(true, temp: 12.3);
            // The first 9 of 21 bytes return 0 and the other 12 complete the frame, so the parser
            // keeps partial bytes between calls.
            Assert.Equal(0, Receive(frame.Take(9).ToArray()));
            Assert.Equal(1, Receive(frame.Skip(9).ToArray()));
            Assert.Equal(12.3f, (float)Shown()[0][1]);
        }

        [Fact]
        public void WrongSumIsRefusedAndKeepsTheReading()
        {
            Assert.Equal(1, Receive(PseudoTerminal.Frame(true, temp: 20.5)));
            Assert.Equal(-1, Receive(PseudoTerminal.Frame(true, temp: 30, badSum: true)));
            Assert.Equal(20.5f, (float)Shown()[0][1]);
        }

        [Fact]
        public void DeviationFromTheUsefulRangeIsSigned()
        {
            Settings.Default.tmp_max = "25";
            Settings.Default.tmp_min = "10";
            Receive(PseudoTerminal.Frame(true, temp: 30.5));
            // Above the maximum the deviation is positive (30.5 - 25 = 5.5), below the minimum it
            // is negative (7 - 10 = -3), and inside the range it is 0.
            Assert.Equal(5.5f, (float)Shown()[1][0]);

            parse.ParseDumpData(PseudoTerminal.Frame(true, temp: 7));
            Assert.Equal(-3f, (float)Shown()[1][0]);

            parse.ParseDumpData(PseudoTerminal.Frame(true, temp: 15));
            Assert.Equal(0f, (float)Shown()[1][0]);

            // 不正な上限値は成功として返らず、その回の値は格納されない
            Settings.Default.tmp_max = "3O";
            Assert.Equal(-15, Receive(PseudoTerminal.Frame(true, temp: 40)));
            Assert.Equal(15f, (float)Shown()[0][1]);
        }

        [Fact]
        public void RainAddsUpAcrossTheCounterWrapUntilReset()
        {
            Receive(PseudoTerminal.Frame(true, rain: 0xFFFE));
            Settings.Default.ResetFlg = true;
            parse.ParseDumpData(PseudoTerminal.Frame(true, rain: 0x0001));
            // The counter wraps from 0xFFFE through 0xFFFF and 0 to 1, which is three counts shown
            // as 1.5, so each count adds 0.5. The reset clears the total, yet the counts since the
            // previous frame still add in.
            Assert.Equal(1.5f, (float)Shown()[0][3]);
            parse.ParseDumpData(PseudoTerminal.Frame(true, rain: 0x0003));
            Assert.Equal(2.5f, (float)Shown()[0][3]);

            Settings.Default.ResetFlg = true;
            parse.ParseDumpData(PseudoTerminal.Frame(true, rain: 0x0003));
            // A reset with an unchanged counter leaves no counts, so the total is 0.
            Assert.Equal(0f, (float)Shown()[0][3]);
        }

        [Fact]
        public void WindIsTheMeanAndGustTheMaximumSinceReset()
        {
            Receive(PseudoTerminal.Frame(true, wind: 2, gust: 4));
            parse.ParseDumpData(PseudoTerminal.Frame(true, wind: 4, gust: 2));
            // Wind averages 2 and 4 to 3, while gust keeps the larger 4 even though the second
            // frame's gust is lower.
            Assert.Equal(3f, (float)Shown()[0][4], 3);
            Assert.Equal(4f, (float)Shown()[0][6], 3);

            Settings.Default.ResetFlg = true;
            parse.ParseDumpData(PseudoTerminal.Frame(true, wind: 1, gust: 1));
            Assert.Equal(1f, (float)Shown()[0][4], 3);
            Assert.Equal(1f, (float)Shown()[0][6], 3);
        }

        [Fact]
        public void AveragedDirectionsAcrossNorthAreNorth()
        {
            Settings.Default.received = "False";
            Receive(PseudoTerminal.Frame(true, dir: 350));
            parse.ParseDumpData(PseudoTerminal.Frame(true, dir: 10));
            // 350 and 10 must give north, not their arithmetic mean of 180.
            Assert.Equal("北", Shown()[1][4]);

            // 38件の平均が 359.5 以上になると 360 が返る
            for (int i = 0; i < 37; i++) parse.ParseDumpData(PseudoTerminal.Frame(true, dir: 0));
            parse.ParseDumpData(PseudoTerminal.Frame(true, dir: 350));
            Assert.Equal((ushort)360, Shown()[0][5]);
            Assert.Equal("北", Shown()[1][4]);
        }

        [Theory]
        [InlineData(250, "West-southwest")]
        [InlineData(110, "East-southeast")]
        public void EnglishDirectionNames(int dir, string name)
        {
            Settings.Default["WordID"] = 1;
            // The parser is built again after the switch, so the constructor's parser, made under
            // WordID 0, is not used.
            parse = new ParseData(mdata);
            Receive(PseudoTerminal.Frame(true, dir: dir));
            Assert.Equal(name, Shown()[1][4]);
        }
    }
}
