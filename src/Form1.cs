/*
 * Main window that reads the devices answering on the saved serial port and writes a new device
 * number and input parameters back to them. The constructor prepares the options folder, creates
 * the shared Comunicazione and Protocols objects used by every exchange, and reads the saved
 * options. Read Settings fills the parallel MACS and NumberDev arrays, gets the device count from
 * Global.RiordinaSensori, and loads the number ranges and device type into the controls, enabling
 * the settings group. Write Settings then walks the NumeroSens read devices, giving them
 * consecutive numbers from the chosen one, and disables the group again, so each write needs a
 * fresh read. A second double-click on the form shows the MAC converter button and turns on the
 * lblDataOraCollaudo display.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Device_Configurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Serial link and frame builder shared by every read and write; Protocol also holds the
        /// fields of the last unpacked reply, such as MAC and DataMLC.
        /// </summary>
        Comunicazione Com;
        Protocols Protocol;
        
        /// <summary>
        /// Parallel arrays filled by GetMultiNumberDevice, with 128 slots: slot i holds the MAC and
        /// the current device number of the i-th reply.
        /// </summary>
        ulong[] MACS = new ulong[128];
        byte[] NumberDev = new byte[128] ;
       
        /// <summary>
        /// Device count from the last read, as returned by Global.RiordinaSensori;
        /// btnWriteSettings_Click loops over this many entries of MACS.
        /// </summary>
        int NumeroSens;
        /// <summary>
        /// Inclusive number ranges from Global.GetNumDevRangeByMac. Both values zero means no
        /// range, and the Out pair stays zero unless the device type has an output part.
        /// </summary>
        byte StartNumDev;
        byte StopNumDev;
        byte StartNumDevOut;
        byte StopNumDevOut;
        /// <summary>
        /// True when the read device type needs an input type choice before writing.
        /// </summary>
        bool TypeInput;
        /// <summary>
        /// Set by the second double-click; takes effect on the next Read Settings.
        /// </summary>
        bool ViewDateTime;
        /// <summary>
        /// Arms the double-click: the first double-click only sets this flag.
        /// </summary>
        bool checkDBClick;

        public Form1()
        {
            InitializeComponent();

            // Folder under the common application data directory; it is created if missing before
            // Options is given its path.
            string OpPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CIAS\Device Configurator\";

            if (!System.IO.Directory.Exists(OpPath))
            {
                System.IO.Directory.CreateDirectory(OpPath);
            }

            Options.InitOptions(OpPath);

            Global.Inizializza();

            Com = new Comunicazione();
            Com.Inizializza();

            Protocol = new Protocols();

            // Read after Com and Protocol exist. Form1_Load uses the loaded ComNum and Timeout,
            // and it runs after the constructor.
            Options.ReadOptionsFile();
        }

        /// <summary>
        /// Builds request 146 with 254 and collects every reply of code 147 into MAC and NumberDev
        /// until a Receive returns no bytes. It returns the count collected, or -1 if the port does
        /// not open. RxBytes first gets the frame length from BuildDataMLC and is then reused for
        /// each received length.
        /// </summary>
        int GetMultiNumberDevice(ref ulong[] MAC, ref byte[] NumberDev)
        {
            byte[] Buffer = new byte[1024];
            int RxBytes = 0;
            int Msg = 0;
            int cntSensori = 0;

            if (!Com.OpenCom())
            {
                MessageBox.Show("Impossible to open the Com port", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Com.CloseCom(true);
                return -1;
            }

            Buffer = Protocol.BuildDataMLC(146, 254, ref RxBytes);
            Com.Send(Buffer, RxBytes);

            // Replies with other codes are skipped but keep the loop going; only an empty Receive
            // ends it.
            do
            {
                Buffer = Com.Receive(ref RxBytes);
                if (RxBytes > 0)
                {
                    Msg = Protocol.UnpackRecivedMLCData(Buffer, RxBytes);
                    if (Msg == 147)
                    {
                        MAC[cntSensori] = Protocol.MAC;
                        NumberDev[cntSensori] = Protocol.DataMLC.NumberDevice;
                        cntSensori++;
                    }
                }
            } while (RxBytes > 0);

            return cntSensori;
        }

        /// <summary>
        /// Finds the reply whose MAC Global.ConfrontaTipoMAC matches against the given one. It
        /// returns that device's current number and replaces MAC with the value from the reply, or
        /// returns -1 if the port does not open or no reply comes.
        /// </summary>
        public int GetNumberDevice(ref ulong MAC)
        {
            byte[] Buffer = new byte[1024];
            int RxBytes = 0;
            int Msg = 0;
            int Id = -1;
            int cntError = 0;

            if (!Com.OpenCom())
            {
                MessageBox.Show("Impossible to open the Com port", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Com.CloseCom(true);
                return Id;
            }

            Buffer = Protocol.BuildDataMLC(146, 254, ref RxBytes);
            Com.Send(Buffer, RxBytes);

            // The loop runs while RxBytes <= 0. A non-matching 147 reply sets RxBytes to 0 to keep
            // listening. A reply with another code leaves RxBytes positive and ends the loop with
            // Id still -1. Empty receives are counted: after five, cntError is 5, so the sixth
            // returns -1.
            do
            {
                Buffer = Com.Receive(ref RxBytes);
                if (RxBytes > 0)
                {
                    Msg = Protocol.UnpackRecivedMLCData(Buffer, RxBytes);
                    if (Msg == 147)
                    {
                        if (Global.ConfrontaTipoMAC(MAC, Protocol.MAC))
                        {
                            Id = Protocol.DataMLC.NumberDevice;
                            MAC = Protocol.MAC;
                            break;
                        }
                        else
                        {
                            RxBytes = 0;
                            Thread.Sleep(50);
                        }
                    }
                }
                else
                {
                    if (cntError >= 5)
                        return -1;
                    cntError++;
                }
            } while (RxBytes <= 0);

            // Waits 500 ms and calls Com.ClearBuffer before returning, so other replies to the
            // same request are not read by the next exchange.
            Thread.Sleep(500);
            Com.ClearBuffer();
            return Id; //Restituisce il numDevice attuale del sensore e la sua mac
        }

        /// <summary>
        /// Sends request 148 for one MAC and reads a single reply. It returns true only when that
        /// reply unpacks to 6 (ack) or 249, and false on no reply or any other code.
        /// </summary>
        public bool ScriviNumberDevice(ushort NumberDevice, ulong MAC)
        {
            int RxBytes = 0;
            int Msg = 0;
            byte[] Buffer = new byte[1024];
            bool Done = false;

            if (!Com.OpenCom())
            {
                MessageBox.Show("Errore di apertura della comunicazione", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Com.CloseCom(true);
                return Done;
            }

            Protocol.MAC = MAC;
            // MAC and number are set on the shared Protocol instance, not passed to BuildDataMLC.
            // The ushort is cut to a byte, so 300 would become 44.
            Protocol.NumberDevice = (byte)NumberDevice;
            Buffer = Protocol.BuildDataMLC(148, 254, ref RxBytes);
            Com.Send(Buffer, RxBytes);
            Buffer=Com.Receive(ref RxBytes);

            if (RxBytes > 0)
            {
                Msg = Protocol.UnpackRecivedMLCData(Buffer, RxBytes);
                switch (Msg)
                {
                    case 249:
                    case 6://ack
                        Done = true;
                        break;
                    default:
                        Done = false;
                        break;
                }
            }
            else
                return false;
            
            return Done; //ritorna true se la scrittura è andata a buon fine
        }

        /// <summary>
        /// Adds COM0 to COM30 (31 items), so a list index equals the port number and Options.ComNum
        /// is stored as that index. A saved value outside 0..30 makes the SelectedIndex assignment
        /// throw.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            cbCOMNum.Items.Clear();
            for (int i = 0; i <= 30; i++)
                cbCOMNum.Items.Add("COM" + i);

            cbCOMNum.SelectedIndex = Options.ComNum;
            txtTimeout.Text = Options.Timeout.ToString();
            // Settings stay disabled until Read Settings succeeds.
            gbDeviceSettings.Enabled = false;
        }

        /// <summary>
        /// An empty or non-numeric timeout is rejected before anything is stored; the designer's
        /// MaxLength of 4 caps typed values at 9999. ComNum and Timeout are then written to the
        /// options file together.
        /// </summary>
        private void btnSaveParameters_Click(object sender, EventArgs e)
        {
            int Timeout;
            if (!int.TryParse(txtTimeout.Text, out Timeout))
            {
                MessageBox.Show("Invalid Timeout", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Options.ComNum = cbCOMNum.SelectedIndex;
            Options.Timeout = Timeout;
            Options.WriteOptionsFile();

            MessageBox.Show("Communication Parameters Saved", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnDeviceManager_Click(object sender, EventArgs e)
        {
            // Opens the Windows Device Manager console.
            System.Diagnostics.Process.Start("devmgmt.msc");
        }

        /// <summary>
        /// Clears the previous read's count, lists, ranges and arrays before polling, so a failed
        /// read leaves none of them behind.
        /// </summary>
        private void btnReadNumDev_Click(object sender, EventArgs e)
        {
            int NumSens = 0;
            NumeroSens=0; //cancello il numero attuale dei sensori
            cbNumDev.Items.Clear(); //cancello il menù degli NumDev
            cbNumDevOut.Items.Clear();
            StartNumDev = 0; //azzero anche il range associdato all'oggetto inserito
            StartNumDevOut = 0;
            StopNumDev = 0;
            StopNumDevOut = 0;

            Array.Clear(MACS, 0, MACS.Length);
            Array.Clear(NumberDev, 0, NumberDev.Length);

            NumSens = GetMultiNumberDevice(ref MACS, ref NumberDev);
            if (NumSens <= 0)
            {
                MessageBox.Show("No Device Found!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); //il sensore non è stato trovato
                return;
            }

            NumeroSens = Global.RiordinaSensori(ref MACS);
            if (NumeroSens <= 0)
            {
                MessageBox.Show("Invalid Device", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); //il sensore non corrisponde
                return;
            }

            // The range comes from the first MAC only and is used for all read devices.
            Global.GetNumDevRangeByMac(MACS[0], ref StartNumDev, ref StopNumDev);
            if ((StartNumDev == 0) && (StopNumDev == 0)) //Se il range iniziale non è aggiornato si obbliga la procedura a rileggerlo
            {
                // Polls a second time and redoes the count and range. Whether or not the range is
                // found, the handler returns here, so the controls are filled on a later click of
                // Read Settings.
                NumSens = GetMultiNumberDevice(ref MACS, ref NumberDev);

                NumeroSens = Global.RiordinaSensori(ref MACS);
                if (NumeroSens <= 0)
                {
                    MessageBox.Show("Invalid Device", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); //il sensore non corrisponde
                    return;
                }

                Global.GetNumDevRangeByMac(MACS[0], ref StartNumDev, ref StopNumDev);
                if ((StartNumDev == 0) && (StopNumDev == 0))
                    MessageBox.Show("Error, Try Again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }           
            
            rbBilanc.Checked = false;
            rbTypeOnOff.Checked = false;
            // {0,1:X} prints uppercase hex with no padding: 0x1A2B shows as 1A2B.
            txtMAC.Text = string.Format("{0,1:X}", MACS[0]);
            // GetTipoSensoriIndex maps the first MAC to an entry of Global.TipoSensori, whose
            // Etichetta is shown.
            txtDeviceType.Text = Global.TipoSensori[Global.GetTipoSensoriIndex(MACS[0])].Etichetta;//stampo il tipo di oggetto
            
            if (ViewDateTime)
            {
                // The (uint) cast passes only the lower 32 bits of the first MAC.
                lblDataOraCollaudo.Text = Protocols.ConvertDateTime4byte((uint)MACS[0]).ToString();
            }            

            for (int i = StartNumDev; i <= StopNumDev; i++)
                cbNumDev.Items.Add(i.ToString());

            // The list index is the number minus the range start. Example: StartNumDev 10 and
            // StopNumDev 20 give 11 items, and a current number of 13 selects index 13 - 10 = 3.
            cbNumDev.SelectedIndex = NumberDev[0] - StartNumDev;
            gbDeviceSettings.Enabled = true;

            // For this sensor type the second MAC is the output part, with its own number range.
            if (Global.GetSensorType(MACS[0]) == 12617)//ioltemp
            {
                // The output range comes from the second MAC, and NumberDev[1] picks its current
                // number the same way as above.
                Global.GetNumDevRangeByMac(MACS[1], ref StartNumDevOut, ref StopNumDevOut);
                for (int i = StartNumDevOut; i <= StopNumDevOut; i++)
                    cbNumDevOut.Items.Add(i.ToString());
                cbNumDevOut.SelectedIndex = NumberDev[1] - StartNumDevOut;
                gbParameters.Enabled = true;
                TypeInput = true;
            }
            else if (Global.GetSensorType(MACS[0]) == 12628)//iolqualiaria
            {
                // An input type choice is required, but this type has no output part, so the Out
                // range stays zero.
                gbParameters.Enabled = true;
                TypeInput = true;
            }
            else
            {
                gbParameters.Enabled = false;
                TypeInput = false;
            }
        }

        /// <summary>
        /// For each of the NumeroSens read devices, writes the number from cbNumDev and then sends
        /// request 2 with the input parameters to that number. A failed step clears Done, but the
        /// loop carries on, so one message covers all devices.
        /// </summary>
        private void btnWriteSettings_Click(object sender, EventArgs e)
        {
            if (TypeInput && !rbBilanc.Checked && !rbTypeOnOff.Checked) //se è un dispositivo di input richiede i parametri di configurazione
            {
                MessageBox.Show("Select Input Type", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }            

            int i;
            // Turns the list index back into a number: index 3 with StartNumDev 10 gives 13. The
            // first device gets 13, the next 14, and so on.
            byte NumDev = (byte)(cbNumDev.SelectedIndex + StartNumDev);
            Protocols.MLCData prot = default(Protocols.MLCData);
            
            byte[] Buffer = new byte[1024];
            int RxBytes = 0;
            int Msg = 0;
            bool Done = true;

            // Used only when StartNumDevOut is not zero; otherwise both parts are zero.
            byte NumDevOut = (byte)(cbNumDevOut.SelectedIndex + StartNumDevOut);

            for (i = 0; i < NumeroSens; i++)
            {
                if (!ScriviNumberDevice(NumDev, MACS[i])) //scrivo il numero del device in base a quello che è stato scelto
                {
                    Done = false;
                }

                // Only TipoBilanciamento depends on the user's choice: 3 for rbBilanc, 0
                // otherwise, including for types whose radio buttons are disabled.
                prot.ParametriIngressi.Integrazione = 40;
                prot.ParametriIngressi.Modulazione = 0;
                prot.ParametriIngressi.Ritardo = 0;
                prot.ParametriIngressi.Temporizzazione = 0;
                if (rbBilanc.Checked)
                {
                    prot.ParametriIngressi.TipoBilanciamento = 3;
                }
                else
                {
                    prot.ParametriIngressi.TipoBilanciamento = 0;
                }
                prot.ParametriIngressi.Energizzato = 0; // come da manuale del Modbar
                prot.ParametriIngressi.NumeroImpulsi = 0;

                // The parameters go to the shared Protocol object, not as an argument, and are set
                // before the build call.
                Protocol.ParametriIngressiUscite = prot.ParametriIngressi;

                Buffer = Protocol.BuildDataMLC(2, NumDev, ref RxBytes);
                Com.Send(Buffer, RxBytes);
                Buffer = Com.Receive(ref RxBytes);
                // The reply must unpack to 6 (ack). NumDev advances even when a step fails, so the
                // numbering stays consecutive.
                Msg = Protocol.UnpackRecivedMLCData(Buffer, RxBytes);
                NumDev++;
                if (Msg != 6) { Done = false; }

                // A StartNumDevOut of zero means no output part was read. This block runs again on
                // every pass of the loop and always targets MACS[1].
                if (StartNumDevOut != 0) //proseguo con gli out
                {                    
                    if (!ScriviNumberDevice(NumDevOut, MACS[1]))
                        Done = false;

                    // The output part gets every parameter set to zero.
                    prot.ParametriIngressi.Integrazione = 0;
                    prot.ParametriIngressi.Modulazione = 0;
                    prot.ParametriIngressi.Ritardo = 0;
                    prot.ParametriIngressi.Temporizzazione = 0;
                    prot.ParametriIngressi.TipoBilanciamento = 0;
                    prot.ParametriIngressi.Energizzato = 0;
                    prot.ParametriIngressi.NumeroImpulsi = 0;

                    Protocol.ParametriIngressiUscite = prot.ParametriIngressi;

                    Buffer = Protocol.BuildDataMLC(2, NumDevOut, ref RxBytes);
                    Com.Send(Buffer, RxBytes);
                    Buffer = Com.Receive(ref RxBytes);
                    Msg = Protocol.UnpackRecivedMLCData(Buffer, RxBytes);
                    NumDevOut++;
                    if (Msg != 6) { Done = false; }     
                }                
            }

            if (Done)
                MessageBox.Show("Write settings Done", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Write settings error", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Disabled after every write, whether it succeeded or not, so a new read is needed
            // before the next write.
            gbDeviceSettings.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process HelpFile = new System.Diagnostics.Process();
            try
            {
                HelpFile.StartInfo.UseShellExecute = true;
                // Help.chm is looked for in the startup folder. UseShellExecute opens it with its
                // associated viewer, and any failure to start is caught and reported.
                HelpFile.StartInfo.FileName = Application.StartupPath + "//Help.chm";
                HelpFile.Start();
            }
            catch
            {
                MessageBox.Show("Impossible to find the help file", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            // Modal, with this form as owner, so the main window waits until it closes.
            frmInfo Form = new frmInfo();
            Form.ShowDialog(this);
        }

        private void Form1_DoubleClick(object sender, EventArgs e)
        {
            // Only the second and later double-clicks show btnConvertMAC and set ViewDateTime; the
            // date then appears on the next Read Settings.
            if (!checkDBClick)
            {
                checkDBClick = true;
            }
            else
            {
                btnConvertMAC.Visible = true;
                ViewDateTime = true;
            }
        }

        private void btnConvertMAC_Click(object sender, EventArgs e)
        {
            frmMACConv Form = new frmMACConv();
            Form.ShowDialog(this);
        }
    }
}
