/*
 * Holds the program-wide limits, the device-number bands and a static table of sensor types, plus
 * the helpers that build and read 48-bit device MACs against that table. Inizializza fills
 * TipoSensori and sets NumeroTipoSensori, and every table search stops at that count, so a lookup
 * made before the call finds nothing and returns -1. A MAC keeps its sensor type code in bits
 * 32-47 and a running counter in bits 0-31; GetSensorType and SetMACFromType read and write the
 * type part, and IncrementMAC steps both parts to the next device of a series. RiordinaSensori
 * combines RicavaNumeroSensoriPerTipo, TrovaPrimoMAC and IncrementMAC to rewrite a MAC list as one
 * consecutive series, while GetNumDevRangeByMac maps a MAC through the table to the device-number
 * band of its kind.
 */
using System;

namespace Device_Configurator
{
    // Contiene delle valiabili usate da tutto il programma.
    public static class Global
    {
        // Numero massimo di tipi di sensori.
        public const int MaxNumTipoSensori = 255;
        /// <summary>
        /// Equals the size of the INGR_NUMDEV band below: 0x00 to 0x7F inclusive is 128 numbers.
        /// </summary>
        public const int MaxNumIngressi = 128;
        /// <summary>
        /// Matches the TEC_NUMDEV band 0x80-0x97, which holds 24 numbers, and is also the series
        /// length RicavaNumeroSensoriPerTipo returns for every Taurus Plus input code.
        /// </summary>
        public const int MaxNumTecnologici = 24;
        /// <summary>
        /// Matches the OUT_NUMDEV band 0x98-0xB7, which holds 32 numbers.
        /// </summary>
        public const int MaxNumUscite = 32;
        /// <summary>
        /// Matches the TEC_OUT_NUMDEV band 0xB8-0xD7, which holds 32 numbers.
        /// </summary>
        public const int MaxNumUsciteTecno = 32;
        /// <summary>
        /// Matches the TAST_NUMDEV band 0xD8-0xDF, which holds 8 numbers.
        /// </summary>
        public const int MaxNumTastiere = 8;
        /// <summary>
        /// Matches the TERM_NUMDEV band 0xE0-0xE6, which holds 7 numbers.
        /// </summary>
        public const int MaxNumTerminali = 7;
        /// <summary>
        /// Matches the KEY_NUMDEV band 0xE8-0xF7, which holds 16 numbers.
        /// </summary>
        public const int MaxNumChiavi = 16;
        public const int MaxNumAlimentatori = 4;
        /// <summary>
        /// Matches the COMU_NUMDEV band 0xFC-0xFD, which holds 2 numbers.
        /// </summary>
        public const int MaxNumComunicatori = 2;
        public const int MaxNumSensoriInterni = 16;
        public const int MaxNumScenari = 40;
        public const int MaxNumGruppi = 32;
        public const int MaxNumAree = 32;
        public const int MaxNumApplicazioni = 16;
        public const int MaxNumComandi = 256;
        public const int MaxNumSwConfig = 1;
        public const int MaxNumAzioni = 250;
        public const int MaxNumUtenti = 45;
        public const int MaxNumAzioniPerScenario = 20;
        public const int MaxPagineScenariTastiera = 4;
        public const int MaxPaginePreferitiTastiera = 6;
        public const int MaxPagineTastiera = 10;
        public const int MaxNumMenu = 31;
        public const int MaxNumTTS = 50;
        public const int MaxNumSMS = 50;

        /// <summary>
        /// Inclusive device-number bands, one per kind of device, with both MIN and MAX valid
        /// numbers. Laid end to end, the input, technological, output, technological-output and
        /// keyboard bands cover 0x00-0xDF without gaps, while 0xE7, 0xF8-0xFB and 0xFE-0xFF fall in
        /// no band.
        /// </summary>
        public const byte TEC_NUMDEV_MIN = 0x80;
        public const byte TEC_NUMDEV_MAX = 0x97;
        public const byte INGR_NUMDEV_MIN = 0x00;
        public const byte INGR_NUMDEV_MAX = 0x7F;
        public const byte OUT_NUMDEV_MIN = 0x98;
        public const byte OUT_NUMDEV_MAX = 0xB7;
        /// <summary>
        /// Neither this band nor the TEC_NUMDEV one appears among the cases of GetNumDevRangeByMac,
        /// so no MAC lookup ever yields them.
        /// </summary>
        public const byte TEC_OUT_NUMDEV_MIN = 0xB8;
        public const byte TEC_OUT_NUMDEV_MAX = 0xD7;
        public const byte KEY_NUMDEV_MIN = 0xE8;
        public const byte KEY_NUMDEV_MAX = 0xF7;
        public const byte TAST_NUMDEV_MIN = 0xD8;
        public const byte TAST_NUMDEV_MAX = 0xDF;
        public const byte TERM_NUMDEV_MIN = 0xE0;
        public const byte TERM_NUMDEV_MAX = 0xE6;
        public const byte COMU_NUMDEV_MIN = 0xFC;
        public const byte COMU_NUMDEV_MAX = 0xFD;

        /// <summary>
        /// Tipi di dispositivi.
        /// </summary>
        public enum SENSOR_TYPE
        {
            /// <summary>
            /// Members take the implicit values 0 to 8, so GENERICO is 0 and is also the type of
            /// every TipoSensori slot past NumeroTipoSensori, whose struct keeps its default.
            /// GetNumDevRangeByMac gives a band only for INGRESSO, USCITA, TASTIERA, CHIAVE,
            /// TERMINALE and COMPOSITORE; entries typed GENERICO, CENTRALE or NON_USATO make it
            /// return false.
            /// </summary>
            GENERICO,
            CENTRALE,
            INGRESSO,
            USCITA,
            CHIAVE,
            COMPOSITORE,
            TASTIERA,
            TERMINALE,
            NON_USATO,
        }

        // Tipo per definire gli elementi della tabella tipi sensori.
        public struct sTipoSensori
        {
            // Contiene il nome del tipo del sensore.
            public string Etichetta;
            /// <summary>
            /// Two-byte type code compared with bits 32-47 of a MAC by GetTipoSensoriIndex. For
            /// entries whose comment names a character pair, it is those two ASCII characters with
            /// the first in the high byte, as 'B','T' gives 0x4254. Entries sharing usValue 0
            /// cannot be told apart by MAC.
            /// </summary>
            public ushort usValue;
            /// <summary>
            /// Short text code for the type; no method here reads it, so lookups depend only on
            /// usValue and Etichetta.
            /// </summary>
            public string sValue;
            /// <summary>
            /// Kind of device, which GetNumDevRangeByMac turns into a device-number band.
            /// </summary>
            public SENSOR_TYPE type;
            /// <summary>
            /// Set to the entry's own array position during creation, so TipoSensori[k].ID equals k
            /// for every filled slot.
            /// </summary>
            public int ID;

        };
        /// <summary>
        /// Count of filled TipoSensori slots, used as the upper bound of every search loop, so it
        /// stays 0 and searches return -1 until Inizializza has run. After creation it is 150.
        /// </summary>
        public static int NumeroTipoSensori = 0;

        /// <summary>
        /// Allocated with MaxNumTipoSensori (255) slots; only the first NumeroTipoSensori are
        /// filled, and the rest keep default values: null strings, zero codes and type GENERICO.
        /// </summary>
        public static sTipoSensori[] TipoSensori;
        #region ELENCO TIPI NODI
        /// <summary>
        /// Must run before any lookup in this class; each call builds a fresh table and replaces
        /// the previous array and count.
        /// </summary>
        public static void Inizializza()
        {
            CreateSensorTypeStruct();
        }

        // Funzione che crea la struttura contenente i tipi di sensori.
        private static void CreateSensorTypeStruct()
        {
            int i = 0;

            #region GENERICO 
            // 00
            i = 0;
            // The array is created here, after i is reset, so a second call discards earlier
            // entries instead of appending. Each entry below fills slot i and post-increments i in
            // its type assignment, so the order of the blocks fixes every index.
            TipoSensori = new sTipoSensori[MaxNumTipoSensori];
            // 'G','G' 
            TipoSensori[i].Etichetta = "Generic";
            TipoSensori[i].sValue = "GG";
            // Example of the packing: 'G' is 0x47 in ASCII, so 'G','G' becomes 0x4747.
            TipoSensori[i].usValue = 0x4747;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.GENERICO;
            #endregion
            #region CENTRALE 
            // 01
            TipoSensori[i].Etichetta = "Tamper Control Panel";
            // Panel-condition entries carry no code: empty sValue and usValue 0.
            // GetTipoSensoriIndex returns the first usValue match, so a MAC with type 0 resolves
            // to this slot (index 1), a CENTRALE entry for which GetNumDevRangeByMac returns
            // false.
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 02		
            TipoSensori[i].Etichetta = "Control Panel Battery Low";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 03
            TipoSensori[i].Etichetta = "Battery test KO";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 04
            TipoSensori[i].Etichetta = "Battery test OK";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 05          
            TipoSensori[i].Etichetta = "Configuration Error";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 06
            TipoSensori[i].Etichetta = "Test Ok";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 07
            TipoSensori[i].Etichetta = "Sensors in Test State";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 08
            TipoSensori[i].Etichetta = "Sensors Out of Service";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 09
            TipoSensori[i].Etichetta = "Power Supply Loss";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 0A
            TipoSensori[i].Etichetta = "Power Supply Loss";
            // Same label as the previous entry; GetTipoSensoreIndex returns the lowest index for a
            // repeated label, so this slot (index 10) is never found by label.
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;

            #endregion
            #region INGRESSO
            // 0B
            // 'B','T' 
            TipoSensori[i].Etichetta = "Ermo 482X TX";
            TipoSensori[i].sValue = "BT";
            TipoSensori[i].usValue = 0x4254;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 0C
            // 'B','R' 
            TipoSensori[i].Etichetta = "Ermo 482X RX";
            TipoSensori[i].sValue = "BR";
            TipoSensori[i].usValue = 0x4252;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 0D
            // 'D','T' 
            TipoSensori[i].Etichetta = "Darwin TX";
            TipoSensori[i].sValue = "DT";
            TipoSensori[i].usValue = 0x4454;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 0E
            // 'D','R' 
            TipoSensori[i].Etichetta = "Darwin RX";
            TipoSensori[i].sValue = "DR";
            TipoSensori[i].usValue = 0x4452;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 0F
            // 'I','B' 
            TipoSensori[i].Etichetta = "IDE-B";
            TipoSensori[i].sValue = "IB";
            TipoSensori[i].usValue = 0x4942;
            TipoSensori[i].ID = i;
            // NON_USATO entries stay in the table and are still found by code or by label; only
            // GetNumDevRangeByMac treats them differently, by refusing a band.
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 10
            // 'I','G' 
            TipoSensori[i].Etichetta = "IDE-G";
            TipoSensori[i].sValue = "IG";
            TipoSensori[i].usValue = 0x4947;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 11
            // 'I','F' 
            TipoSensori[i].Etichetta = "IDE-F";
            TipoSensori[i].sValue = "IF";
            TipoSensori[i].usValue = 0x4946;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 12
            // 'D','A' 
            TipoSensori[i].Etichetta = "Armidor";
            TipoSensori[i].sValue = "DA";
            TipoSensori[i].usValue = 0x4441;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 13
            // 'D','M' 
            TipoSensori[i].Etichetta = "Murena 12";
            TipoSensori[i].sValue = "DM";
            TipoSensori[i].usValue = 0x444D;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 14
            // 'D','2' 
            TipoSensori[i].Etichetta = "Murena 24";
            TipoSensori[i].sValue = "D2";
            TipoSensori[i].usValue = 0x4432;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 15
            // 'I','S' 
            TipoSensori[i].Etichetta = "SAT 8 IN";
            TipoSensori[i].sValue = "IS";
            TipoSensori[i].usValue = 0x4953;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 16
            // 'K','T' 
            TipoSensori[i].Etichetta = "Coral TX";
            TipoSensori[i].sValue = "KT";
            TipoSensori[i].usValue = 0x4B54;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 17
            // 'K','R' 
            TipoSensori[i].Etichetta = "Coral RX";
            TipoSensori[i].sValue = "KR";
            TipoSensori[i].usValue = 0x4B52;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 18
            // 'P','T' 
            TipoSensori[i].Etichetta = "Ermo 482X Pro TX";
            TipoSensori[i].sValue = "PT";
            TipoSensori[i].usValue = 0x5054;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 19
            // 'P','R' 
            TipoSensori[i].Etichetta = "Ermo 482X Pro RX";
            TipoSensori[i].sValue = "PR";
            TipoSensori[i].usValue = 0x5052;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 1A
            // 'M','T' 
            TipoSensori[i].Etichetta = "Ermo 482X Mobile TX";
            TipoSensori[i].sValue = "MT";
            TipoSensori[i].usValue = 0x4D54;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 1B
            // 'M','R' 
            TipoSensori[i].Etichetta = "Ermo 482X Mobile RX";
            TipoSensori[i].sValue = "MR";
            TipoSensori[i].usValue = 0x4D52;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 1C
            // 'm','T' 
            TipoSensori[i].Etichetta = "Manta TX";
            // Codes are case-sensitive bytes: lowercase 'm' is 0x6D, so 0x6D54 differs from the
            // 0x4D54 of 'M','T' above.
            TipoSensori[i].sValue = "mT";
            TipoSensori[i].usValue = 0x6D54;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 1D
            // 'm','R' 
            TipoSensori[i].Etichetta = "Manta RX";
            TipoSensori[i].sValue = "mR";
            TipoSensori[i].usValue = 0x6D52;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 1E
            // 'Y','T' 
            TipoSensori[i].Etichetta = "Pythagoras TX";
            TipoSensori[i].sValue = "YT";
            TipoSensori[i].usValue = 0x5954;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 1F
            // 'Y','R' 
            TipoSensori[i].Etichetta = "Pythagoras RX";
            TipoSensori[i].sValue = "YR";
            TipoSensori[i].usValue = 0x5952;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 20
            // 'G','T' 
            TipoSensori[i].Etichetta = "Generic TX";
            TipoSensori[i].sValue = "GT";
            TipoSensori[i].usValue = 0x4754;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 21
            // 'G','R' 
            TipoSensori[i].Etichetta = "Generic RX";
            TipoSensori[i].sValue = "GR";
            TipoSensori[i].usValue = 0x4752;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 22
            // 'C','M' 
            TipoSensori[i].Etichetta = "Centurion MMD";
            TipoSensori[i].sValue = "CM";
            TipoSensori[i].usValue = 0x434D;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 23
            // 'C','1' 
            TipoSensori[i].Etichetta = "Centurion 1 Zone";
            TipoSensori[i].sValue = "C1";
            TipoSensori[i].usValue = 0x4331;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 24
            // 'C','2' 
            TipoSensori[i].Etichetta = "Centurion 2 Zone";
            TipoSensori[i].sValue = "C2";
            TipoSensori[i].usValue = 0x4332;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 25
            // 'C','3' 
            TipoSensori[i].Etichetta = "Centurion 3 Zone";
            TipoSensori[i].sValue = "C3";
            TipoSensori[i].usValue = 0x4333;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 26
            // 'C','4' 
            TipoSensori[i].Etichetta = "Centurion 4 Zone";
            TipoSensori[i].sValue = "C4";
            TipoSensori[i].usValue = 0x4334;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 27
            // 'C','5' 
            TipoSensori[i].Etichetta = "Centurion 5 Zone";
            TipoSensori[i].sValue = "C5";
            TipoSensori[i].usValue = 0x4335;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 28
            // 'C','6' 
            TipoSensori[i].Etichetta = "Centurion 6 Zone";
            TipoSensori[i].sValue = "C6";
            TipoSensori[i].usValue = 0x4336;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 29
            // 'C','7' 
            TipoSensori[i].Etichetta = "Centurion 7 Zone";
            TipoSensori[i].sValue = "C7";
            TipoSensori[i].usValue = 0x4337;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 2A
            // 'C','Z' 
            TipoSensori[i].Etichetta = "Centurion Zone";
            TipoSensori[i].sValue = "CZ";
            TipoSensori[i].usValue = 0x435A;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 2B
            // 'I','I' 
            TipoSensori[i].Etichetta = "Input";
            TipoSensori[i].sValue = "II";
            TipoSensori[i].usValue = 0x4949;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;

            // '1','O' 
            TipoSensori[i].Etichetta = "Satellite 1-IN - OUT";
            // The hex comments above entries are labels only, and positions come from i: this
            // entry sits at index 44. Its type is USCITA, and RicavaNumeroSensoriPerTipo gives its
            // code a series length of 1.
            TipoSensori[i].sValue = "1O";
            TipoSensori[i].usValue = 0x314F;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.USCITA;

            #endregion
            #region LOGICO
            // 2C
            // 'L','L' 
            TipoSensori[i].Etichetta = "Logical";
            TipoSensori[i].sValue = "LL";
            // usValue is 0 here, shared with the panel-condition entries, so GetTipoSensoriIndex,
            // which returns the first match, resolves type 0 to index 1 and never to this slot.
            TipoSensori[i].usValue = 0x0000;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 2D
            // 'B','0' 
            TipoSensori[i].Etichetta = "Bal 0";
            TipoSensori[i].sValue = "B0";
            TipoSensori[i].usValue = 0x4230;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 2E
            // 'B','1' 
            TipoSensori[i].Etichetta = "Bal 1";
            TipoSensori[i].sValue = "B1";
            TipoSensori[i].usValue = 0x4231;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 2F
            // 'B','2' 
            TipoSensori[i].Etichetta = "Bal 2";
            TipoSensori[i].sValue = "B2";
            TipoSensori[i].usValue = 0x4232;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 30
            // 'B','3' 
            TipoSensori[i].Etichetta = "Bal 3";
            TipoSensori[i].sValue = "B3";
            TipoSensori[i].usValue = 0x4233;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            #endregion
            #region IDE
            // 31
            TipoSensori[i].Etichetta = "Ide 2IN";
            TipoSensori[i].sValue = "2I";
            TipoSensori[i].usValue = 0x3349;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 32
            TipoSensori[i].Etichetta = "Ide 2OUT";
            TipoSensori[i].sValue = "2O";
            TipoSensori[i].usValue = 0x334F;

            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            #endregion
            #region CENTRALE
            //33
            // 'C','U' 
            TipoSensori[i].Etichetta = "Control Panel 8-40";
            // Panel entries with a real code are found by MAC, but as CENTRALE entries they get no
            // device-number band.
            TipoSensori[i].sValue = "CU";
            TipoSensori[i].usValue = 0x4355;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 34
            // 'C','S' 
            TipoSensori[i].Etichetta = "Control Panel 8-80";
            TipoSensori[i].sValue = "CS";
            TipoSensori[i].usValue = 0x4353;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            #endregion
            #region GENERICO
            // 35
            // 'S','M' 
            TipoSensori[i].Etichetta = "Simulator";
            TipoSensori[i].sValue = "SM";
            TipoSensori[i].usValue = 0x534D;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.GENERICO;
            // 36
            // 'S','I' 
            TipoSensori[i].Etichetta = "Siren";
            TipoSensori[i].sValue = "SI";
            TipoSensori[i].usValue = 0x5349;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            #endregion
            #region TERMINALE
            // 37
            TipoSensori[i].Etichetta = "Terminal PC";
            // TERMINALE entry with code 0; index 1 already matches type 0, so MAC lookups never
            // land here, and the terminal band is reached only through the codes 0x4343 and 0x5246
            // further down.
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.TERMINALE;
            #endregion
            #region CENTRALE
            // 38
            TipoSensori[i].Etichetta = "Password Error";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 39
            TipoSensori[i].Etichetta = "Constraint Alarm";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            #endregion
            #region TASTIERA
            //  3A
            // 'T','T' 
            TipoSensori[i].Etichetta = "Touch 3,5 Keyboard";
            TipoSensori[i].sValue = "TT";
            TipoSensori[i].usValue = 0x5454;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.TASTIERA;
            // 3B
            TipoSensori[i].Etichetta = "Password Error";
            // Repeats the label of an earlier entry, so GetTipoSensoreIndex resolves "Password
            // Error" to that earlier slot and never to this one.
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 3C
            TipoSensori[i].Etichetta = "Constraint Alar";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            #endregion
            #region CHIAVE
            // 3D
            // 'P','K'
            TipoSensori[i].Etichetta = "Proximity Key";
            TipoSensori[i].sValue = "PK";
            // CHIAVE entries map to the KEY_NUMDEV band 0xE8-0xF7 in GetNumDevRangeByMac.
            TipoSensori[i].usValue = 0x504B;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CHIAVE;
            // 3E
            // 'P','A'
            TipoSensori[i].Etichetta = "Proximity Access";
            TipoSensori[i].sValue = "PA";
            TipoSensori[i].usValue = 0x5041;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            #endregion
            #region CENTRALE
            // 3F
            TipoSensori[i].Etichetta = "Field Power Supply";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 40
            TipoSensori[i].Etichetta = "Batteria Bassa di Alim da Campo";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 41
            TipoSensori[i].Etichetta = "Mancanza Rete Stato Alim da Campo";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;
            // 42
            TipoSensori[i].Etichetta = "Mancanza Rete Allarme di Alim da Campo";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.CENTRALE;

            // 43
            // '1','I' 
            TipoSensori[i].Etichetta = "Satellite 1-IN";
            TipoSensori[i].sValue = "1I";
            // Code 0x3149 both starts and ends its own series: RicavaNumeroSensoriPerTipo returns
            // 1 for it and TrovaPrimoMAC accepts it as a first element.
            TipoSensori[i].usValue = 0x3149;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 44
            // '1','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN1";
            TipoSensori[i].sValue = "1T";
            // First of an eight-input series. The high byte holds the input's digit character, '1'
            // (0x31) to '8' (0x38), and the low byte 0x54 is shared, so IncrementMAC, which adds 1
            // to the high byte, steps 0x3154 to 0x3254 and on through 0x3854.
            TipoSensori[i].usValue = 0x3154;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 45
            // '2','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN2";
            TipoSensori[i].sValue = "2T";
            TipoSensori[i].usValue = 0x3254;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 46
            // '3','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN13";
            TipoSensori[i].sValue = "3T";
            TipoSensori[i].usValue = 0x3354;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 47
            // '4','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN4";
            TipoSensori[i].sValue = "4T";
            TipoSensori[i].usValue = 0x3454;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 48
            // '5','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN5";
            TipoSensori[i].sValue = "5T";
            TipoSensori[i].usValue = 0x3554;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 49
            // '6','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN6";
            TipoSensori[i].sValue = "6T";
            TipoSensori[i].usValue = 0x3654;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 4A
            // '7','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN7";
            TipoSensori[i].sValue = "7T";
            TipoSensori[i].usValue = 0x3754;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 4B
            // '8','T' 
            TipoSensori[i].Etichetta = "Satellite 8IN IN8";
            TipoSensori[i].sValue = "8T";
            TipoSensori[i].usValue = 0x3854;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 4C
            // '1','R' 
            TipoSensori[i].Etichetta = "Satellite 4OUT - OUT1";
            TipoSensori[i].sValue = "1R";
            // The four-output series 0x3152-0x3452 works the same way with low byte 0x52;
            // RicavaNumeroSensoriPerTipo gives it length 4 and TrovaPrimoMAC starts it from
            // 0x3152.
            TipoSensori[i].usValue = 0x3152;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.USCITA;
            // 4D
            TipoSensori[i].Etichetta = "Satellite 4OUT - OUT2";
            TipoSensori[i].sValue = "2R";
            TipoSensori[i].usValue = 0x3252;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.USCITA;
            // 4E
            // '3','R' 
            TipoSensori[i].Etichetta = "Satellite 4OUT - OUT3";
            TipoSensori[i].sValue = "3R";
            TipoSensori[i].usValue = 0x3352;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.USCITA;
            // 4F
            TipoSensori[i].Etichetta = "Satellite 4OUT - OUT4";
            TipoSensori[i].sValue = "4R";
            TipoSensori[i].usValue = 0x3452;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.USCITA;
            #endregion
            #region TECNOLOGICO
            // 50
            TipoSensori[i].Etichetta = "Clima Tecnologico";
            TipoSensori[i].sValue = "CT";
            // The technological entries are all NON_USATO, so their codes still resolve by MAC but
            // yield no device-number band.
            TipoSensori[i].usValue = 0x4354;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 51
            // 'T','1' 
            TipoSensori[i].Etichetta = "Ingresso 1 di 8 Tecnologico";
            TipoSensori[i].sValue = "T1";
            TipoSensori[i].usValue = 0x5431;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 52
            // 'T','2' 
            TipoSensori[i].Etichetta = "Ingresso 2 di 8 Tecnologico";
            TipoSensori[i].sValue = "T2";
            TipoSensori[i].usValue = 0x5432;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 53
            // 'T','3' 
            TipoSensori[i].Etichetta = "Ingresso 3 di 8 Tecnologico";
            TipoSensori[i].sValue = "T3";
            TipoSensori[i].usValue = 0x5433;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 54
            // 'T','4' 
            TipoSensori[i].Etichetta = "Ingresso 4 di 8 Tecnologico";
            TipoSensori[i].sValue = "T4";
            TipoSensori[i].usValue = 0x5434;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 55
            // 'T','5' 
            TipoSensori[i].Etichetta = "Ingresso 5 di 8 Tecnologico";
            TipoSensori[i].sValue = "T5";
            TipoSensori[i].usValue = 0x5435;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 56
            // 'T','6' 
            TipoSensori[i].Etichetta = "Ingresso 6 di 8 Tecnologico";
            TipoSensori[i].sValue = "T6";
            TipoSensori[i].usValue = 0x5436;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 57
            // 'T','7' 
            TipoSensori[i].Etichetta = "Ingresso 7 di 8 Tecnologico";
            TipoSensori[i].sValue = "T7";
            TipoSensori[i].usValue = 0x5437;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 58
            // 'T','8' 
            TipoSensori[i].Etichetta = "Ingresso 8 di 8 Tecnologico";
            TipoSensori[i].sValue = "T8";
            TipoSensori[i].usValue = 0x5438;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 59
            // 'S','1' 
            TipoSensori[i].Etichetta = "OUTSS 1 di 8";
            TipoSensori[i].sValue = "S1";
            TipoSensori[i].usValue = 0x5331;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 5A
            // 'S','2' 
            TipoSensori[i].Etichetta = "OUTSS 2 di 8";
            TipoSensori[i].sValue = "S2";
            TipoSensori[i].usValue = 0x5332;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 5B
            // 'S','3' 
            TipoSensori[i].Etichetta = "OUTSS 3 di 8";
            TipoSensori[i].sValue = "S3";
            TipoSensori[i].usValue = 0x5333;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 5C
            // 'S','4' 
            TipoSensori[i].Etichetta = "OUTSS 4 di 8";
            TipoSensori[i].sValue = "S4";
            TipoSensori[i].usValue = 0x5334;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 5D
            // 'S','5' 
            TipoSensori[i].Etichetta = "OUTSS 5 di 8";
            TipoSensori[i].sValue = "S5";
            TipoSensori[i].usValue = 0x5335;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 5E
            // 'S','6' 
            TipoSensori[i].Etichetta = "OUTSS 6 di 8";
            TipoSensori[i].sValue = "S6";
            TipoSensori[i].usValue = 0x5336;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 5F
            // 'S','7' 
            TipoSensori[i].Etichetta = "OUTSS 7 di 8";
            TipoSensori[i].sValue = "S7";
            TipoSensori[i].usValue = 0x5337;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 60
            // 'S','8' 
            TipoSensori[i].Etichetta = "OUTSS 8 di 8";
            TipoSensori[i].sValue = "S8";
            TipoSensori[i].usValue = 0x5338;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 61
            // 'R','1' 
            TipoSensori[i].Etichetta = "Rele 1 di 4 Tecnologico";
            TipoSensori[i].sValue = "R1";
            TipoSensori[i].usValue = 0x5231;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 62
            // 'R','2' 
            TipoSensori[i].Etichetta = "Rele 2 di 4 Tecnologico";
            TipoSensori[i].sValue = "R2";
            TipoSensori[i].usValue = 0x5232;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 63
            // 'R','3' 
            TipoSensori[i].Etichetta = "Rele 3 di 4 Tecnologico";
            TipoSensori[i].sValue = "R3";
            TipoSensori[i].usValue = 0x5233;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 64
            // 'R','4' 
            TipoSensori[i].Etichetta = "Rele 4 di 4 Tecnologico";
            TipoSensori[i].sValue = "R4";
            TipoSensori[i].usValue = 0x5234;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            #endregion
            #region CENTRALE
            // 65
            TipoSensori[i].Etichetta = "1 Ingressi Tecnologico";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 0;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.NON_USATO;
            // 66
            // '1','C' 
            TipoSensori[i].Etichetta = "Control Panel In (1/8)";
            TipoSensori[i].sValue = "1C";
            // Panel input codes follow the same digit-in-high-byte pattern (0x3143-0x3843) but are
            // absent from RicavaNumeroSensoriPerTipo, so RiordinaSensori treats them as a series
            // of length 0 and changes nothing.
            TipoSensori[i].usValue = 0x3143;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 67
            // '2','C' 
            TipoSensori[i].Etichetta = "Control Panel In (2/8)";
            TipoSensori[i].sValue = "2C";
            TipoSensori[i].usValue = 0x3243;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 68
            // '3','C' 
            TipoSensori[i].Etichetta = "Control Panel In (3/8)";
            TipoSensori[i].sValue = "3C";
            TipoSensori[i].usValue = 0x3343;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 69
            // '4','C' 
            TipoSensori[i].Etichetta = "Control Panel In (4/8)";
            TipoSensori[i].sValue = "4C";
            TipoSensori[i].usValue = 0x3443;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 6A
            // '5','C' 
            TipoSensori[i].Etichetta = "Control Panel In (5/8)";
            TipoSensori[i].sValue = "5C";
            TipoSensori[i].usValue = 0x3543;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 6B
            // '6','C' 
            TipoSensori[i].Etichetta = "Control Panel In (6/8)";
            TipoSensori[i].sValue = "6C";
            TipoSensori[i].usValue = 0x3643;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 6C
            // '7','C' 
            TipoSensori[i].Etichetta = "Control Panel In (7/8)";
            TipoSensori[i].sValue = "7C";
            TipoSensori[i].usValue = 0x3743;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 6D
            // '8','C' 
            TipoSensori[i].Etichetta = "Control Panel In (8/8)";
            TipoSensori[i].sValue = "8C";
            TipoSensori[i].usValue = 0x3843;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;

            // 6E
            // 'U','S' 
            TipoSensori[i].Etichetta = "Contro Panel Out (SIREN/ALARM)";
            TipoSensori[i].sValue = "US";
            // USCITA entries, so a MAC with this code gets the OUT_NUMDEV band 0x98-0xB7.
            TipoSensori[i].usValue = 0x5553;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.USCITA;
            // 6F
            // 'U','1' 
            TipoSensori[i].Etichetta = "Contro Panel Out (Programmable)";
            TipoSensori[i].sValue = "U1";
            TipoSensori[i].usValue = 0x5531;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.USCITA;
            #endregion
            #region TERMINALE
            // 70
            TipoSensori[i].Etichetta = "Configurator";
            TipoSensori[i].sValue = "CC";
            // TERMINALE code 0x4343, which gives the TERM_NUMDEV band 0xE0-0xE6.
            TipoSensori[i].usValue = 0x4343;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.TERMINALE;
            #endregion
            #region CENTRALE
            // 71	
            TipoSensori[i].Etichetta = "Rainbow Field";
            // Grouped under the CENTRALE region but typed TERMINALE; the type field, not the
            // region, decides the band, which here is TERM_NUMDEV.
            TipoSensori[i].sValue = "RF";
            TipoSensori[i].usValue = 0x5246;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.TERMINALE;
            #endregion
            #region INGRESSO
            // 72
            // 'S','C'
            TipoSensori[i].Etichetta = "SIOUX Zone";
            TipoSensori[i].sValue = "SC";
            TipoSensori[i].usValue = 0x5343;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            #endregion
            #region INGRESSO
            // 8B
            // Default: TAURUS Plus
            TipoSensori[i].Etichetta = "Taurus Plus IN1";
            TipoSensori[i].sValue = "W";
            // Start of a 24-input series. The low byte 0x57 is common to every member, matching
            // sValue "W", and the high byte is the input number n from 1 to 24: usValue = 0x57 +
            // 256*n, so IN1 is 0x0157 = 343 and IN24 is 0x1857 = 6231. IncrementMAC walks the
            // series by stepping the high byte.
            TipoSensori[i].usValue = 0x157;     // 343
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 8C
            TipoSensori[i].Etichetta = "Taurus Plus IN2";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 599;   // 343+256 = 599
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 8D
            TipoSensori[i].Etichetta = "Taurus Plus IN3";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 855;   // 343+512 = 855
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 8E
            TipoSensori[i].Etichetta = "Taurus Plus IN4";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1111;   // 343+768 = 1111
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // 8F
            TipoSensori[i].Etichetta = "Taurus Plus IN5";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1367;  // 343+256*4 = 1367
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 90
            TipoSensori[i].Etichetta = "Taurus Plus IN6";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1623;  // 343+256*5 = 1623
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 91
            TipoSensori[i].Etichetta = "Taurus Plus IN7";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1879;  // 343+256*6 = 1879
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 92
            TipoSensori[i].Etichetta = "Taurus Plus IN8";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 2135;  // 343+256*7 = 2135
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 93
            TipoSensori[i].Etichetta = "Taurus Plus IN9";
            // Lookups never read sValue, so this entry still resolves by its code 2391 whatever
            // its text.
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 2391;  // 343+256*8 = 2391
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 94
            TipoSensori[i].Etichetta = "Taurus Plus IN10";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 2647;  // 343+256*9 = 2647
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 95
            TipoSensori[i].Etichetta = "Taurus Plus IN11";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 2903;  // 343+256*10 = 2903
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 96
            TipoSensori[i].Etichetta = "Taurus Plus IN12";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 3159;  // 343+256*11 = 3159
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 97
            TipoSensori[i].Etichetta = "Taurus Plus IN13";
            TipoSensori[i].sValue = "";
            TipoSensori[i].usValue = 3415;  // 343+256*12 = 3415
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 98
            TipoSensori[i].Etichetta = "Taurus Plus IN14";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 3671;  // 343+256*13 = 3671
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 99
            TipoSensori[i].Etichetta = "Taurus Plus IN15";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 3927;  // 343+256*14 = 3927
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 9A
            TipoSensori[i].Etichetta = "Taurus Plus IN16";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 4183;  // 343+256*15 = 4183
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 9B
            TipoSensori[i].Etichetta = "Taurus Plus IN17";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 4439;  // 343+256*16 = 4439
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 9C
            TipoSensori[i].Etichetta = "Taurus Plus IN18";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 4695;   // 343+256*17 = 4695
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 9D
            TipoSensori[i].Etichetta = "Taurus Plus IN19";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 4951;  // 343+256*18 = 4951
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 9E
            TipoSensori[i].Etichetta = "Taurus Plus IN20";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 5207;  // 343+256*19 = 5207
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // 9F
            TipoSensori[i].Etichetta = "Taurus Plus IN21";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 5463;  // 343+256*20 = 5463
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // A0
            TipoSensori[i].Etichetta = "Taurus Plus IN22";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 5719;  // 343+256*21 = 5719
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // A1
            TipoSensori[i].Etichetta = "Taurus Plus IN23";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 5975;  // 343+256*22 = 5975
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            NumeroTipoSensori = i;
            // A2
            TipoSensori[i].Etichetta = "Taurus Plus IN24";
            TipoSensori[i].sValue = "W";
            // Last input of the series, code 0x1857; IncrementMAC handles exactly this value
            // separately and jumps to the remote series at 0x177 instead of producing 0x1957.
            TipoSensori[i].usValue = 6231;  // 343+256*23 = 6231
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            #endregion
            #region INGRESSO
            // A3
            // Default: TAURUS Plus Remoto 1 
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 1";
            TipoSensori[i].sValue = "";
            // Remote series: low byte 0x77 with the remote number in the high byte, from 0x0177 =
            // 375 for Remote 1 to 0x0877 = 2167 for Remote 8, so IncrementMAC steps it like the
            // input series. These codes are absent from RicavaNumeroSensoriPerTipo, which returns
            // 0 for them.
            TipoSensori[i].usValue = 0x177;   // 375
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // A4
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 2";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 631;    // 375 + 256 = 631
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // A5
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 3";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 887;    // 375 + 2x256 = 887
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // A6
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 4";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1143;    // 375 + 3x256 = 1143
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // A7
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 5";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1399;    // 375 + 4x256 = 1399
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // A8
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 6";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1655;    // 375 + 5x256 = 1655
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // A9
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 7";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 1911;    // 375 + 6x256 = 1911
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            // AA
            TipoSensori[i].Etichetta = "Taurus-Plus Remote 8";
            TipoSensori[i].sValue = "W";
            TipoSensori[i].usValue = 2167;    // 375 + 7x256 = 2167
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.INGRESSO;
            #endregion
            #region COMPOSITORE
            // AB
            // 'T','C' 
            TipoSensori[i].Etichetta = "Comunicatore PSTN";
            TipoSensori[i].sValue = "TC";
            // COMPOSITORE entries map to the COMU_NUMDEV band 0xFC-0xFD, two numbers, matching
            // MaxNumComunicatori.
            TipoSensori[i].usValue = 0x5443;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.COMPOSITORE;
            // AC
            // 'C','G' 
            TipoSensori[i].Etichetta = "Cosmo GSM";
            TipoSensori[i].sValue = "CG";
            TipoSensori[i].usValue = 0x4347;
            TipoSensori[i].ID = i;
            TipoSensori[i++].type = SENSOR_TYPE.COMPOSITORE;
            // Final count: 150 entries, indices 0 to 149. It overwrites the earlier assignments in
            // the Taurus block, so a new entry must be added before this line to be searchable.
            NumeroTipoSensori = i;
            #endregion
        }
        #endregion

        /// <summary>
        /// Builds a MAC that holds only a type: the 16-bit code goes to bits 32-47 and the low 32
        /// bits are 0. For type 0x3154 the result is 0x0000_3154_0000_0000, which GetSensorType
        /// turns back into 0x3154.
        /// </summary>
        public static ulong SetMACFromType(ushort type)
        {
            ulong _MAC = 0;
            _MAC = type;
            _MAC <<= 32; 
            return _MAC;
        }

        /// <summary>
        /// Compares only bits 32-47 of the two MACs; the low 32 bits and bits 48-63 are ignored. A
        /// stored type of 0 or 0xFFFF matches any received type, so SetMACFromType(0) or an
        /// all-ones stored MAC accepts any device; otherwise the two codes must be equal.
        /// </summary>
        public static bool ConfrontaTipoMAC(ulong MACSalvato, ulong MACRicevuto)
        {
            ushort _tipoSal = (ushort)(MACSalvato >> 32);
            ushort _tipoRic = (ushort)(MACRicevuto >> 32);
            if ((_tipoSal == 0xFFFF) || (_tipoSal == 0))
                return true;

            // Example: stored 0x3154_0000_0000 and received 0x3154_0000_0007 match, while received
            // 0x3254_0000_0007 does not.
            if (_tipoSal == _tipoRic)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the MAC of the next device in a series: the counter in bits 0-31 goes up by 1,
        /// and the channel in the high byte of the type goes up by 1 with the low type byte
        /// unchanged. An input of 0 returns 0, so a missing start MAC stays 0 through repeated
        /// calls. Bits 48-63 of the input are not carried into the result.
        /// </summary>
        public static ulong IncrementMAC(ulong ulMAC)
        {
            if (ulMAC == 0)
                return 0;
            ulong resulMAC = 0;
            ushort usType = 0;
            ulong uMAC = 0;
            byte NumCanale = 0;
            // Example: 0x3154_0000_0010 gives type 0x3154, whose channel 0x31 becomes 0x32 for
            // type 0x3254; the counter becomes 0x11, and the result is 0x3254_0000_0011.
            usType = (ushort)((ulMAC >> 32) & 0xFFFF);
            // 0x1857 is Taurus Plus IN24 (6231); the channel rule would give 0x1957, which is in
            // no table entry, so this case bypasses that rule.
            if (usType == 0x1857) // Se ultimo ingresso di Taurus Plus
                usType = 0x177; // Allora passo al tipo 0x177
            else
            {
                // The channel is a byte, so a high byte of 0xFF wraps to 0: type 0xFF57 steps to
                // 0x0057.
                NumCanale = (byte)(usType >> 8);
                usType &= 0xFF; // maschero il numero canale del tipo
                NumCanale++; // incremento il numero canale
                usType |= (ushort)(NumCanale << 8); // rimetto il tipo al suo posto
            }
            // The counter keeps its full 32 bits; 0xFFFFFFFF plus 1 gives 0x1_0000_0000, and the
            // OR below places that bit 32 onto the low bit of the type.
            uMAC = (ulMAC & 0xffffffff);
            uMAC++;
            resulMAC = usType;
            resulMAC <<= 32;
            resulMAC |= uMAC;
            return resulMAC;
        }

        /// <summary>
        /// Linear search by display label using ordinal, case-sensitive string equality. It returns
        /// the lowest index when a label repeats, and -1 when nothing matches, when the argument is
        /// null, or before Inizializza.
        /// </summary>
        public static int GetTipoSensoreIndex(string Etichetta)
        {
            for (int i = 0; i < Global.NumeroTipoSensori; i++)
            {
                if (Global.TipoSensori[i].Etichetta == Etichetta)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Parses a 48-bit MAC written as exactly 12 hexadecimal digits with no prefix; for example
        /// "315400000010" gives 0x3154_0000_0010. A null string, any other length, or text that
        /// fails to parse returns 0, which IncrementMAC and TrovaPrimoMAC also use to mean no MAC.
        /// </summary>
        public static ulong GetMACFromString(string sMAC)
        {
            ulong Ind = 0;
            if (sMAC == null || sMAC.Length != 12)
                return 0;

            try
            {
                // HexNumber accepts digits in either case but no "0x" prefix; twelve hex digits
                // are at most 48 bits, so a parsed value always fits in UInt64.
                Ind = UInt64.Parse(sMAC, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                // Parse exceptions end here and map to the same 0 as a bad length.
                return 0;
            }
            return Ind;
        }

        /// <summary>
        /// Extracts bits 32-47; the cast drops bits 48-63, so 0x0001_3154_0000_0000 still yields
        /// 0x3154.
        /// </summary>
        public static ushort GetSensorType(ulong ulMAC)
        {
            return (ushort)(ulMAC >> 32);
        }

        /**
         * @brief 	Restituisce l'inidce del sensore all'interno della tabella 
         * 			tipi sensori, cercando con il MAC del primo elemento della serie.
         * 
         * @param	ulMAC	MAC a 48 bit.
         * @return				Restituisce l'indice all'interno della tabella.
         * 						Se non presente, resitutisce -1.
         */
        public static int GetTipoSensoriIndex(ulong ulMAC)
        {
            // The scan compares only the 16-bit type, so the low 32 bits never change the result
            // and every device with one code resolves to one entry. Type 0 resolves to index 1,
            // the first entry with usValue 0, and type 599 resolves to index 117, Taurus Plus IN2.
            int i;
            ushort usType = 0;
            usType = (ushort)(ulMAC >> 32);
            for (i = 0; i < Global.NumeroTipoSensori; i++)
            {
                if (Global.TipoSensori[i].usValue == usType)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first of the first NumSens MACs whose type opens a series: input 1 of the
        /// eight-input satellite, Taurus Plus IN1, output 1 of the four-output satellite, or the
        /// single-input satellite. It returns 0 when none does. MACS must hold at least NumSens
        /// entries, and a NumSens of 0 or less returns 0 without reading the array.
        /// </summary>
        public static ulong TrovaPrimoMAC(int NumSens, ulong[] MACS)
        {
            int i;
            ushort sType = 0;
            for (i = 0; i < NumSens; i++)
            {
                sType = GetSensorType(MACS[i]);
                if (sType == 0x3154) // se T1-Sat8IN
                    return MACS[i];
                if (sType == 0x157) // se "W"
                    return MACS[i];
                if (sType == 0x3152) // se 1R-Sat8Out
                    return MACS[i];
                if (sType == 0x3149) // se 1I-Sat_1IN
                    return MACS[i];
            }
            // A 0 result makes RiordinaSensori fill its range with zeros, since IncrementMAC(0) is
            // 0.
            return 0;
        }

        /// <summary>
        /// Rewrites the start of MACS in place as one consecutive series. The length comes from the
        /// type of MACS[0], the start from the first series-opening MAC among those entries, and
        /// each next value from IncrementMAC. Example: length 8 and first MAC 0x3154_0000_0020 give
        /// 0x3154_0000_0020, 0x3254_0000_0021, and so on to 0x3854_0000_0027. MACS must be
        /// non-empty and hold at least that many entries; a length of 0 leaves the array unchanged
        /// and returns 0.
        /// </summary>
        public static int RiordinaSensori(ref ulong[] MACS)
        {
            int i;
            // Only MACS[0] decides the length, even if later entries belong to another series;
            // entries past Count are never touched.
            int Count = RicavaNumeroSensoriPerTipo(GetSensorType(MACS[0]));
            ulong Orig = TrovaPrimoMAC(Count, MACS);
            for (i = 0; i < Count; i++)
            {
                MACS[i] = Orig;
                Orig = IncrementMAC(Orig);
            }
            return Count;
        }

        /// <summary>
        /// Maps a type code to the number of devices in its series: 8 for any eight-input satellite
        /// code, 24 for any Taurus Plus input code, 1 for the two single-input codes, 4 for any
        /// four-output code, and 0 for every other code, including the Taurus Plus remote codes and
        /// 0. Every member of a series returns the full length, so RiordinaSensori can start from
        /// whichever member sits at MACS[0].
        /// </summary>
        public static int RicavaNumeroSensoriPerTipo(ushort SensType)
        {
            switch (SensType)
            {
                case 0x3154: // "1T" Sat8In IN1
                case 0x3254: // "2T" Sat8In IN2
                case 0x3354: // "3T" Sat8In IN3
                case 0x3454: // "4T" Sat8In IN4
                case 0x3554: // "5T" Sat8In IN5
                case 0x3654: // "6T" Sat8In IN6
                case 0x3754: // "7T" Sat8In IN7
                case 0x3854: // "8T" Sat8In IN8
                    return 8;
                case 0x157: // "W" IN1
                case 599: // "W" IN2
                case 855: // "W" IN3
                case 1111: // "W" IN4
                case 1367: // "W" IN5
                case 1623: // "W" IN6
                case 1879: // "W" IN7
                case 2135: // "W" IN8
                case 2391: // "W" IN9
                case 2647: // "W" IN10
                case 2903: // "W" IN11
                case 3159: // "W" IN12
                case 3415: // "W" IN13
                case 3671: // "W" IN14
                case 3927: // "W" IN15
                case 4183: // "W" IN16
                case 4439: // "W" IN17
                case 4695: // "W" IN18
                case 4951: // "W" IN19
                case 5207: // "W" IN20
                case 5463: // "W" IN21
                case 5719: // "W" IN22
                case 5975: // "W" IN23
                case 6231: // "W" IN24
                    // Resolves to 24: stepping from 0x0157 gives 24 values ending at 0x1857, the
                    // value IncrementMAC treats as the end of this series.
                    return MaxNumTecnologici;
                case 0x3149: // "1I" Sat_1In
                case 0x314F: // "1O" Sat_1In
                    return 1;
                case 0x3152: // "1R" Sat8Out OUT1
                case 0x3252: // "2R" Sat8Out OUT2
                case 0x3352: // "3R" Sat8Out OUT3
                case 0x3452: // "4R" Sat8Out OUT4
                    return 4;
            };
            return 0;
        }

        /// <summary>
        /// Looks up the MAC's type code in the table and, for six kinds of entry, writes that
        /// kind's inclusive device-number band to MinNumDev and MaxNumDev and returns true. An
        /// unknown code, or an entry typed GENERICO, CENTRALE or NON_USATO, returns false and
        /// leaves both ref arguments as they were. Example: type 0x3154 finds an INGRESSO entry and
        /// yields 0x00-0x7F, and type 0x504B yields 0xE8-0xF7.
        /// </summary>
        public static bool GetNumDevRangeByMac(ulong mac, ref byte MinNumDev, ref byte MaxNumDev)
        {
            byte _minNumDev = 0;
            byte _maxNumDev = 0;
            int index;

            // -1 here means the code is absent or Inizializza has not run.
            index = Global.GetTipoSensoriIndex(mac);
            if (index == -1)
                return false;
            switch (Global.TipoSensori[index].type)
            {
                case SENSOR_TYPE.INGRESSO: // 0000 --> 007F
                    _minNumDev = Global.INGR_NUMDEV_MIN;
                    _maxNumDev = Global.INGR_NUMDEV_MAX;
                    break;
                case SENSOR_TYPE.USCITA: // 0098 --> 00B7
                    _minNumDev = Global.OUT_NUMDEV_MIN;
                    _maxNumDev = Global.OUT_NUMDEV_MAX;
                    break;
                case SENSOR_TYPE.TASTIERA: // 00D8 --> 00DF
                    _minNumDev = Global.TAST_NUMDEV_MIN;
                    _maxNumDev = Global.TAST_NUMDEV_MAX;
                    break;
                case SENSOR_TYPE.CHIAVE: // 00E8 --> 00F7
                    _minNumDev = Global.KEY_NUMDEV_MIN;
                    _maxNumDev = Global.KEY_NUMDEV_MAX;
                    break;
                case SENSOR_TYPE.TERMINALE: // 00E0 --> 00E6
                    _minNumDev = Global.TERM_NUMDEV_MIN;
                    _maxNumDev = Global.TERM_NUMDEV_MAX;
                    break;
                case SENSOR_TYPE.COMPOSITORE: // 00FC --> 00FD
                    _minNumDev = Global.COMU_NUMDEV_MIN;
                    _maxNumDev = Global.COMU_NUMDEV_MAX;
                    break;
                default:
                    return false;					
            }
            // The results are copied out only after a band was chosen, so the caller's values
            // survive every false return.
            MinNumDev = _minNumDev;
            MaxNumDev = _maxNumDev;
            return true;
        }
    }
}
