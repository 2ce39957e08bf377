/*
 * Manages one serial link, held in the Port field, to a device whose replies end with the ETX byte
 * 0x03. OpenCom configures and opens the port from the static Options settings, ClearBuffer, Send
 * and Receive then use it, and CloseCom releases it so the next OpenCom builds a new one. When
 * Options.Ethernet is set, OpenCom, CloseCom, ClearBuffer, Send and isOpened return early without
 * touching the port, so Receive reports zero bytes. SearchQuasarCom is static and works on its own
 * port to find a COM index that is sending ETX.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;		// Serve per poter includere la DLL

namespace Device_Configurator
{
    public class Comunicazione
    {
        /// <summary>
        /// Sizes both the receive array returned by Receive and the serial driver's read buffer set
        /// in OpenCom.
        /// </summary>
        private const int MAX_BUFFER_SIZE = 1024;
        private const int SERVICE_PORT = 50001;
        /// <summary>
        /// COM indices probed by SearchQuasarCom run from 0 to 29.
        /// </summary>
        const ushort uiMaxNumComSearch = 30;

        //serial port
        SerialPort Port;


        //IP Ethernet
        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern byte Test(byte Value);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr SetSockUDP (int IPPort);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int SendPacketUDP(ref byte TxBuff, IntPtr S, ref byte IPAddress, int IPPort, int DataLen);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int ReceivePacketUDP(ref byte RxBuff, IntPtr S, int Timeout, ref byte IPAddress,bool VerAsw);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr SetSockTCP(int IPPort, ref byte IPAddress);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern void CloseSock(IntPtr S);
        
        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern void FreeBuff(IntPtr S);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int SendPacket(ref byte TxBuff, IntPtr S, int DataLen);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int ReceivePacket(IntPtr S, ref byte RxBuff, int Timeout);

        // COM PORT
        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr OpenPort(int PortNum, int ComSpeed, int TimeOut);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int ClosePort(IntPtr Port);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int SendStr(IntPtr PortHandler, ref byte StrTX, int StrLen);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int ReciveStr(IntPtr PortHandler, ref byte Buffer);

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int FreeSerialBuff(IntPtr PortHandler);		// Pulisce il buffer di ricezione

        [DllImport("RENDANORCom.dll", CharSet = CharSet.Ansi)]
        private static extern int ReciveStrEx(IntPtr PortHandler, ref byte Buffer);				// Codice Originale con i TimeOut


        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadFile(IntPtr handle, byte[] buffer, uint toRead, ref uint read, IntPtr lpOverLapped);


        public bool Inizializza()
        {
            // Drops the reference to any existing port without closing it.
            Port = null;
            return true;
        }

        /// <summary>
        /// Tries COM0 to COM29 in turn with one reused SerialPort, Options.Speed and a 500 ms read
        /// timeout, and returns the first index that delivers a 0x03 byte, or 0xFFFF if none does.
        /// For example, if COM3 fails to open and COM5 opens and sends 0x41 then 0x03, the result
        /// is 5. A port that opens but stays silent times out, leaving the loop through the catch
        /// with ret set to -1, and the search moves on.
        /// </summary>
        public static ushort SearchQuasarCom()
        {
            ushort iCom;
            ushort iQuasarCom = 0;
            SerialPort iPort = new SerialPort();
            bool iOpenOk = false;
            int ret = 0;
            bool iETXFound = false;


            for (iCom = 0; iCom < uiMaxNumComSearch; iCom++)		// Fa la ricerca delle COM
            {
                iPort.PortName = "COM" + iCom.ToString();
                iPort.BaudRate = Options.Speed;
                iPort.ReadTimeout = 500;

                //open the port
                try
                {
                    iPort.Open();
                    iOpenOk = true;
                }
                catch
                {
                    iOpenOk = false;
                }

                if (iOpenOk == true)	// Se ha trovato una COM, legge se ci sono carattere di ETX.
                {
                    iETXFound = false;
                    iOpenOk = false;
                    // The candidate index is recorded before reading, but it is only returned once
                    // ETX arrives.
                    iQuasarCom = iCom;

                    do
                    {
                        try
                        {
                            ret = iPort.ReadByte();

                            if (ret == 0x03)
                            {
                                iETXFound = true;
                            }

                            if (iETXFound == true)		// Trovato il carattere, chiude e restituisce il numero della COM
                            {
                                ret = -1;
                                iPort.Close();
                                return iQuasarCom;
                            }
                        }
                        catch
                        {
                            ret = -1;
                            iOpenOk = false;
                        }
                    }
                    while (ret != -1);		// Esce con -1 quando non ci sono più caratteri

                    iPort.Close();
                }
            }

            return 0xFFFF;
        }

        public bool OpenCom()
        {

            if (Options.Ethernet)
            {
                return false;
            }

            if (Port == null) Port = new SerialPort();
            // An already open port is reused as is, so changed Options take effect only after
            // CloseCom.
            if (Port.IsOpen) return true;

            //configure the serial port
            Port.PortName = "COM" + Options.ComNum.ToString();

            Port.BaudRate = Options.Speed;
            Port.Parity = Parity.None;
            Port.StopBits = StopBits.One;
            Port.DataBits = Options.PortBit;
            Port.Handshake = Handshake.None;
            Port.DtrEnable = false;
            Port.ReadBufferSize = MAX_BUFFER_SIZE;
            // Options.Timeout bounds each ReadByte wait in Receive, and an expired wait lands in
            // Receive's catch.
            Port.ReadTimeout = Options.Timeout;

            //open the port
            try
            {
                Port.Open();
            }
            catch
            {
                // An unknown COM name, a port in use or invalid settings all end here as false
                // rather than an exception.
                return false;
            }


            return true;
        }

        public void CloseCom(bool ForceRainbow = false)
        {
            if (Options.Ethernet)
            {
                return;
            }

            if (Port != null)
            {
                if (Port.IsOpen)
                {
                    try
                    {
                        // If Close throws, the exception propagates and Port is left set, so a
                        // later OpenCom sees the same object.
                        Port.Close();
                    }
                    catch (Exception ex)
                    {

                        throw ex;
                    }
                }
                Port = null;
            }
        }

        /// <summary>
        /// OpenCom must have run first, or Port is null here; pending received characters are read
        /// and discarded so Receive starts on a fresh reply.
        /// </summary>
        public void ClearBuffer()
        {
            if (Options.Ethernet)
            {
                return;
            }


            Port.ReadExisting();
        }

        /// <summary>
        /// Writes the first DataLen bytes of buffer; a write failure propagates to the caller, and
        /// false is returned only in Ethernet mode.
        /// </summary>
        public bool Send(byte[] buffer, int DataLen)
        {
            if (Options.Ethernet)
            {
                return false;
            }


            try
            {
                Port.Write(buffer, 0, DataLen);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;

        }

        /// <summary>
        /// Returns a fixed 1024-byte array whose first DataLen bytes are the reply, with the
        /// closing 0x03 included because a byte is stored before the loop condition tests it.
        /// </summary>
        public byte[] Receive(ref int DataLen)
        {
            byte[] buffer = new byte[MAX_BUFFER_SIZE];

            int ret = 0;

            byte[] IPBuf = new byte[16];

            int i;
            byte SameRead = 0;

            DataLen = 0;

            if (!isOpened)
            {
                return buffer;
            }

            for (i = 0; i < Options.IPAddress.Length; i++)	// Converte stringa in indirizzo LAN
            {
                // Each character of the configured address is stored as its character code.
                IPBuf[i] = Convert.ToByte(Options.IPAddress[i]);
            }

            if (Options.Ethernet)
            {
                return null;
            }

            // A missing byte, either -1 or a timeout exception, ends the read at once if nothing
            // has arrived yet. After data has started, up to three such misses are each followed
            // by a 10 ms pause, and the fourth miss ends the read. SameRead is never reset by a
            // good byte, so the misses are counted over the whole reply, not per gap.
            do
            {
                try
                {
                    ret = Port.ReadByte();
                    if (ret == -1)
                    {

                        if (DataLen <= 0)
                        {
                            break;
                        }

                        if (SameRead >= 3)
                        {
                            SameRead = 0;
                            break;
                        }


                        System.Threading.Thread.Sleep(10);
                        SameRead++;
                    }

                }
                catch
                {
                    if (DataLen <= 0)
                    {
                        break;
                    }

                    if (SameRead >= 3)
                    {
                        SameRead = 0;
                        break;
                    }


                    System.Threading.Thread.Sleep(10);
                    SameRead++;

                    // Forces ret to -1 so nothing is stored for this pass and the loop does not
                    // treat it as ETX.
                    ret = -1;

                }

                if (ret >= 0)
                {
                    buffer[DataLen++] = Convert.ToByte(ret);
                }

                // Stops at 1023 bytes even without ETX, so the last array slot is never written.
                if (DataLen >= (MAX_BUFFER_SIZE - 1))	// Evita che il buffer possa saturarsi.
                {
                    return buffer;
                }

            }
            while (ret != 0x03);	// Ritorna quando incontra il carattere di fine.

            return buffer;

        }

        /// <summary>
        /// True only in serial mode with a Port object that is currently open; Receive checks it
        /// first and returns an empty result otherwise.
        /// </summary>
        public bool isOpened
        {
            get
            {
                if (Options.Ethernet)
                {
                    return false;
                }

                if (Port == null)
                {
                    return false;
                }

                if (Port.IsOpen == false)
                {
                    return false;
                }



                return true;
            }
        }

    }
}
