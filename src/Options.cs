/*
 * Keeps the connection settings in static fields shared across the program, and persists them as
 * one value per line in "conf.ini". InitOptions must run first: it sets defaults, builds FilePath
 * and then calls ReadOptionsFile. ReadOptionsFile reads eleven values in the same order that
 * WriteOptionsFile writes them. If the file is missing, it is created from InitOptionsFile's
 * defaults. Language is neither saved nor loaded. Both file methods return false on an exception
 * instead of throwing it.
 */
using System;
using System.IO;


namespace Device_Configurator
{
    //This class manages options - loads and saves the options file
    public static class Options
    {
        public static ushort Language = 0;
        public static bool Ethernet = false;
        public static string IPAddress;
        public static int IPPort;
        public static bool Client;
        public static bool TCP;
        public static int ComNum = 0;
        public static int Speed;
        public static int Timeout;
        public static int PortParity = 0;
        public static int PortStop = 0;
        public static int PortBit = 0;

        /// <summary>
        /// Set only by InitOptions.
        /// </summary>
        static string FilePath;

        public static void InitOptions(string ConfigPath)
        {
            Language = 0;
            Ethernet = false;
            IPAddress = "192.168.0.1";
            IPPort = 1001;
            Client = true;
            TCP = true;
            ComNum = 0;
            Speed = 9600;

            Timeout = 2000;

            PortParity = 0;
            PortStop = 0;
            PortBit = 8;

            // The folder is concatenated directly, so it must end with a separator; for example
            // "C:\cfg\" gives "C:\cfg\conf.ini".
            FilePath = ConfigPath + "conf.ini";
            ReadOptionsFile();
        }

        public static bool ReadOptionsFile()
        {
            if (!File.Exists(FilePath))
            {
                // These defaults differ from InitOptions in ComNum, which is 4 here and 0 there.
                InitOptionsFile();
                WriteOptionsFile();//Create file
                return true;
            }

            try
            {
                using (StreamReader OurStream = File.OpenText(FilePath))
                {
                    // Values are positional, so this order must match WriteOptionsFile. A missing
                    // trailing line reads as null, which Convert turns into false or 0. A bad
                    // value stops reading: fields already read keep their new values, and later
                    // fields keep their previous ones.
                    Ethernet = Convert.ToBoolean(OurStream.ReadLine());
                    IPAddress = OurStream.ReadLine();
                    IPPort = Convert.ToInt32(OurStream.ReadLine());
                    Client = Convert.ToBoolean(OurStream.ReadLine());
                    TCP = Convert.ToBoolean(OurStream.ReadLine());
                    ComNum = Convert.ToInt32(OurStream.ReadLine());
                    Speed = Convert.ToInt32(OurStream.ReadLine());
                    Timeout = Convert.ToInt32(OurStream.ReadLine());
                    PortParity = Convert.ToInt32(OurStream.ReadLine());
                    PortStop = Convert.ToInt32(OurStream.ReadLine());
                    PortBit = Convert.ToInt32(OurStream.ReadLine());
                }
            }
            catch { return false; }
            return true;
        }

        public static bool WriteOptionsFile()
        {
            try
            {
                // CreateText replaces any existing file. Booleans are written as "True" or
                // "False", which Convert.ToBoolean accepts when the file is read back.
                StreamWriter OurStream = File.CreateText(FilePath);
                OurStream.WriteLine(Ethernet);
                OurStream.WriteLine(IPAddress);
                OurStream.WriteLine(IPPort);
                OurStream.WriteLine(Client);
                OurStream.WriteLine(TCP);
                OurStream.WriteLine(ComNum);
                OurStream.WriteLine(Speed);
                OurStream.WriteLine(Timeout);
                OurStream.WriteLine(PortParity);
                OurStream.WriteLine(PortStop);
                OurStream.WriteLine(PortBit);
                // Closing flushes the buffered lines to disk.
                OurStream.Close();
            }
            catch { return false; }
            return true;
        }

        private static bool InitOptionsFile()
        {
            Ethernet = false;
            IPAddress = "192.168.0.1";
            IPPort = 1001;
            Client = true;
            TCP = true;
            ComNum = 4;
            Speed = 9600;

            Timeout = 2000;

            PortParity = 0;
            PortStop = 0;
            PortBit = 8;
            return true;
        }

    }

}
