/*
 * Checks the Protocols frame format byte for byte: STX, then each byte as a pair of ASCII hex
 * digits, then a one-byte checksum, then ETX. In every expected frame the checksum is the low byte
 * of the sum of the bytes before it; for example, FE+92 = 190 gives 90. The frames built here are
 * a read (146), a MAC and number write (148) and a parameter write (2). Unpacking returns the
 * command of a good reply and 0 for any damaged one.
 */
using System;
using System.Text;
using Xunit;

namespace Device_Configurator.Tests
{
    public class ProtocolsTest
    {
        static byte[] Frame(string Cifre)
        {
            return Encoding.ASCII.GetBytes("\x02" + Cifre + "\x03");
        }

        [Fact]
        public void IFrameHannoIByteDelProtocollo()
        {
            var Protocol = new Protocols();
            int DataLen = 0;

            byte[] Lettura = Protocol.BuildDataMLC(146, 254, ref DataLen);
            // 8 bytes: STX, three digit pairs (address FE, command 92, checksum) and ETX.
            Assert.Equal(8, DataLen);
            Assert.Equal(Frame("FE9290"), Lettura);

            Protocol.MAC = 0x31542B3C4D5E;
            Protocol.NumberDevice = 20;
            byte[] Scrittura = Protocol.BuildDataMLC(148, 254, ref DataLen);
            // The address, then command 94 (148), the six MAC bytes, the new number 14 (20), and
            // the checksum.
            Assert.Equal(Frame("FE9431542B3C4D5E143D"), Scrittura);
            Assert.Equal(Scrittura.Length, DataLen);

            Protocol.ParametriIngressiUscite = new Protocols.sParametriIngressi { Integrazione = 40, TipoBilanciamento = 3 };
            // A parameter frame to address 20, in which 28 is Integrazione 40 and 03 is
            // TipoBilanciamento 3.
            Assert.Equal(Frame("14022800000003000041"), Protocol.BuildDataMLC(2, 20, ref DataLen));
        }

        [Fact]
        public void UnaRisposta147DaMACENumero()
        {
            var Protocol = new Protocols();
            byte[] Risposta = Frame("0A9331542B3C4D5E34");

            // In a reply the first byte, 0A, is read as the device number 10, and the command byte
            // 93 is returned.
            Assert.Equal(147, Protocol.UnpackRecivedMLCData(Risposta, Risposta.Length));
            Assert.Equal(0x31542B3C4D5EUL, Protocol.MAC);
            Assert.Equal(10, Protocol.DataMLC.NumberDevice);

            byte[] Ack = Frame("14061A");
            Assert.Equal(6, Protocol.UnpackRecivedMLCData(Ack, Ack.Length));
        }

        [Fact]
        public void UnaRispostaRovinataOVuotaDaZero()
        {
            var Protocol = new Protocols();
            foreach (byte[] Risposta in new[]
            {
                Frame("14061B"),                            // checksum sbagliato
                Frame("14061"),                             // cifre dispari
                Frame("1406GA"),                            // cifra non esadecimale
                Encoding.ASCII.GetBytes("14061A\x03"),      // manca STX
                Encoding.ASCII.GetBytes("\x0214061A"),      // manca ETX
            })
            {
                Assert.Equal(0, Protocol.UnpackRecivedMLCData(Risposta, Risposta.Length));
            }
            // A zero length is refused too, whatever the buffer holds.
            Assert.Equal(0, Protocol.UnpackRecivedMLCData(new byte[1024], 0));
        }

        [Fact]
        public void DataOraDelCollaudo()
        {
            Assert.Equal(new DateTime(2000, 1, 1, 0, 0, 0), Protocols.ConvertDateTime4byte(0));
            Assert.Equal(new DateTime(2022, 12, 26, 12, 17, 34), Protocols.ConvertDateTime4byte(0x2B3C4D5E));
        }
    }
}
