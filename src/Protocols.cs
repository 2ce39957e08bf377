using System;

namespace Device_Configurator
{
    /// <summary>
    /// Costruisce e decodifica i frame MLC: STX, ogni byte del corpo in due cifre esadecimali
    /// ASCII, ETX. Il corpo e' NumDev, Msg, i dati del messaggio e un checksum, il byte basso
    /// della somma dei byte che lo precedono.
    /// </summary>
    public class Protocols
    {
        const byte STX = 0x02;
        const byte ETX = 0x03;

        // Parametri di un ingresso, nell'ordine in cui li porta il messaggio 2.
        public struct sParametriIngressi
        {
            public byte Integrazione;
            public byte Modulazione;
            public byte Ritardo;
            public byte Temporizzazione;
            public byte TipoBilanciamento;
            public byte Energizzato;
            public byte NumeroImpulsi;
        }

        public struct MLCData
        {
            // Numero del dispositivo che ha risposto.
            public byte NumberDevice;
            public sParametriIngressi ParametriIngressi;
        }

        // MAC letto da una risposta 147, o da scrivere con il messaggio 148.
        public ulong MAC;
        // Nuovo numero da scrivere con il messaggio 148.
        public byte NumberDevice;
        // Parametri da scrivere con il messaggio 2.
        public sParametriIngressi ParametriIngressiUscite;
        public MLCData DataMLC;

        /// <summary>
        /// Builds the frame of message Msg for device NumDev (254 = every device). 148 carries
        /// MAC and NumberDevice, 2 carries ParametriIngressiUscite. DataLen gets the frame length.
        /// </summary>
        public byte[] BuildDataMLC(byte Msg, byte NumDev, ref int DataLen)
        {
            byte[] Corpo = new byte[16];
            int Len = 0;
            int i;

            Corpo[Len++] = NumDev;
            Corpo[Len++] = Msg;
            switch (Msg)
            {
                case 148: // MAC dal byte piu' significativo, poi il nuovo numero
                    for (i = 5; i >= 0; i--)
                        Corpo[Len++] = (byte)(MAC >> (8 * i));
                    Corpo[Len++] = NumberDevice;
                    break;
                case 2: // parametri ingressi
                    Corpo[Len++] = ParametriIngressiUscite.Integrazione;
                    Corpo[Len++] = ParametriIngressiUscite.Modulazione;
                    Corpo[Len++] = ParametriIngressiUscite.Ritardo;
                    Corpo[Len++] = ParametriIngressiUscite.Temporizzazione;
                    Corpo[Len++] = ParametriIngressiUscite.TipoBilanciamento;
                    Corpo[Len++] = ParametriIngressiUscite.Energizzato;
                    Corpo[Len++] = ParametriIngressiUscite.NumeroImpulsi;
                    break;
            }
            Corpo[Len] = Checksum(Corpo, Len);
            Len++;

            byte[] Buffer = new byte[Len * 2 + 2];
            DataLen = 0;
            Buffer[DataLen++] = STX;
            for (i = 0; i < Len; i++)
            {
                string Cifre = Corpo[i].ToString("X2");
                Buffer[DataLen++] = (byte)Cifre[0];
                Buffer[DataLen++] = (byte)Cifre[1];
            }
            Buffer[DataLen++] = ETX;
            return Buffer;
        }

        /// <summary>
        /// Decodes the first frame in the first DataLen bytes and returns its Msg; a 147 also sets
        /// MAC and DataMLC.NumberDevice. Returns 0 when there is no valid frame.
        /// </summary>
        public int UnpackRecivedMLCData(byte[] Buffer, int DataLen)
        {
            int Fine = Array.IndexOf(Buffer, ETX, 0, DataLen);
            if (Fine < 0)
                return 0;
            int Inizio = Array.LastIndexOf(Buffer, STX, Fine);
            if (Inizio < 0)
                return 0;

            int NumCifre = Fine - Inizio - 1;
            if ((NumCifre % 2) != 0 || NumCifre < 6)
                return 0;

            byte[] Corpo = new byte[NumCifre / 2];
            for (int i = 0; i < Corpo.Length; i++)
            {
                char Alta = (char)Buffer[Inizio + 1 + 2 * i];
                char Bassa = (char)Buffer[Inizio + 2 + 2 * i];
                if (!Uri.IsHexDigit(Alta) || !Uri.IsHexDigit(Bassa))
                    return 0;
                Corpo[i] = (byte)(Uri.FromHex(Alta) * 16 + Uri.FromHex(Bassa));
            }

            if (Checksum(Corpo, Corpo.Length - 1) != Corpo[Corpo.Length - 1])
                return 0;

            byte Msg = Corpo[1];
            if (Msg == 147)
            {
                if (Corpo.Length < 9)
                    return 0;
                MAC = 0;
                for (int i = 2; i < 8; i++)
                    MAC = (MAC << 8) | Corpo[i];
                DataMLC.NumberDevice = Corpo[0];
            }
            return Msg;
        }

        /// <summary>
        /// Data e ora del collaudo, contenute nei 32 bit bassi del MAC: secondi dal 01/01/2000
        /// 00:00:00.
        /// </summary>
        public static DateTime ConvertDateTime4byte(uint DataOra)
        {
            return new DateTime(2000, 1, 1, 0, 0, 0).AddSeconds(DataOra);
        }

        // Byte basso della somma dei primi Len byte.
        static byte Checksum(byte[] Corpo, int Len)
        {
            int Somma = 0;
            for (int i = 0; i < Len; i++)
                Somma += Corpo[i];
            return (byte)Somma;
        }
    }
}
