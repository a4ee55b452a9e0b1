/*
 * Opens a pseudo-terminal through libc calls, so these tests need a Unix-like system. Callers
 * construct it, call OpenPort to get a 9600 8N1 SerialPort on the slave, and use Send to write to
 * the master and wait for the port. They close the port before Dispose closes the master.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace GalneZo.Tests
{
    /// <summary>
    /// A pseudo-terminal from libc: the test writes sensor frames to its master, and the program
    /// reads them through a real SerialPort opened on its slave.
    /// </summary>
    sealed class PseudoTerminal : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        readonly int master;
        public readonly string SlavePath;

        public PseudoTerminal()
        {
            master = posix_openpt(2 | 0x100);   // O_RDWR | O_NOCTTY
            // && stops at the first failing step, so grantpt and unlockpt only run on an opened
            // master, and any failure throws.
            Assert(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            // ptsname points into a libc buffer, so the path is copied into a managed string at
            // once.
            SlavePath = Marshal.PtrToStringAnsi(ptsname(master));
        }

        static void Assert(bool ok)
        {
            if (!ok) throw new InvalidOperationException("no pseudo-terminal");
        }

        public SerialPort OpenPort()
        {
            SerialPort port = new SerialPort(SlavePath, 9600, Parity.None, 8, StopBits.One);
            port.Open();
            return port;
        }

        /// <summary>Writes bytes to the master and waits until the port has them all.</summary>
        public void Send(SerialPort port, byte[] data)
        {
            Write(data);
            Stopwatch sw = Stopwatch.StartNew();
            while (port.BytesToRead < data.Length && sw.ElapsedMilliseconds < 3000) Thread.Sleep(10);
        }

        public void Write(byte[] data)
        {
            write(master, data, (IntPtr)data.Length);
        }

        public void Dispose()
        {
            close(master);
        }

        /// <summary>
        /// A sensor frame, encoded as stubs/dorderel.py does: 17 bytes, or 21 with the pressure
        /// in Pa. badSum spoils the sum of bytes 0-15.
        /// </summary>
        public static byte[] Frame(bool pressure, double temp = 20.5, int hum = 55, int dir = 90, double wind = 3.2,
            double gust = 6.4, int rain = 0, int uv = 120, double light = 5000.5, int pascal = 101325, bool badSum = false)
        {
            byte[] f = new byte[pressure ? 21 : 17];
            // For example, temperature 20.5 gives 205 + 400 = 605 (0x25D): its low byte 93 goes to
            // byte 4, and bits 8-10, here 2, go to byte 3.
            int rawTmp = (int)Math.Round(temp * 10) + 400;
            int counts = (int)Math.Round(wind / 0.1);
            int lux = (int)Math.Round(light * 10);
            f[0] = (byte)'$';
            f[1] = 1;
            f[2] = (byte)dir;
            // Byte 3 packs direction bit 8 at bit 7, wind counts from bit 9 up at bit 5, count bit
            // 8 at bit 4 and temperature bits 8-10 at bits 0-2; dir 300 with 307 counts sets bits
            // 7 and 4.
            f[3] = (byte)(((dir >> 8) << 7) | ((counts >> 9) << 5) | (((counts >> 8) & 1) << 4) | ((rawTmp >> 8) & 7));
            f[4] = (byte)rawTmp;
            f[5] = (byte)hum;
            f[6] = (byte)counts;
            f[7] = (byte)Math.Round(gust / 0.2);
            f[8] = (byte)(rain >> 8);
            f[9] = (byte)rain;
            f[10] = (byte)(uv >> 8);
            f[11] = (byte)uv;
            f[12] = (byte)(lux >> 16);
            f[13] = (byte)(lux >> 8);
            f[14] = (byte)lux;
            // f[15] stays 0, and the byte sum wraps modulo 256.
            for (int i = 0; i < 16; i++) f[16] += f[i];
            if (badSum) f[16]++;
            if (pressure)
            {
                f[17] = (byte)(pascal >> 16);
                f[18] = (byte)(pascal >> 8);
                f[19] = (byte)pascal;
                // The pressure bytes carry their own sum: 101325 splits into 1, 139 and 205, which
                // add to 345 and wrap to 89.
                f[20] = (byte)(f[17] + f[18] + f[19]);
            }
            return f;
        }
    }
}
