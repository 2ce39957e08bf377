/*
 * Checks port discovery against real pseudo-terminals on a POSIX system. Each port is a pty whose
 * slave side is linked in the working directory as COM<n>. One port is left silent, and a
 * background thread feeds the other a byte every 100 ms. The search is expected to pick the
 * transmitting port, and to return 0xFFFF once that port is gone. A shared volatile flag stops the
 * thread. The finally block sets the flag, closes the silent pty and removes both links, even when
 * an assertion fails.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Device_Configurator.Tests
{
    public class ComunicazioneTest
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>A pseudo-terminal of the test's own, linked as COM&lt;n&gt;; returns its master side.</summary>
        static int ApriPorta(int ComNum)
        {
            int Master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            grantpt(Master);
            unlockpt(Master);
            // ptsname gives the slave device path, and the link makes it reachable under the COM
            // name that the search opens.
            symlink(Marshal.PtrToStringAnsi(ptsname(Master)), "COM" + ComNum);
            return Master;
        }

        [Fact]
        public void SearchQuasarComTrovaLaPortaCheTrasmette()
        {
            Options.Speed = 9600;
            int Muta = ApriPorta(3);
            int Master = ApriPorta(23);
            bool Fine = false;
            var Trasmettitore = new Thread(() =>
            {
                while (!Volatile.Read(ref Fine))
                {
                    write(Master, new byte[] { 0x03 }, (IntPtr)1);
                    Thread.Sleep(100);
                }
            });
            try
            {
                Trasmettitore.Start();
                Assert.Equal(23, Comunicazione.SearchQuasarCom());
                Volatile.Write(ref Fine, true);
                Trasmettitore.Join();

                close(Master);
                File.Delete("COM23");
                Assert.Equal(0xFFFF, Comunicazione.SearchQuasarCom());
            }
            finally
            {
                Volatile.Write(ref Fine, true);
                close(Muta);
                File.Delete("COM3");
                File.Delete("COM23");
            }
        }
    }
}
