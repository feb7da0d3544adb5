using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace KWL_45_BEU
{
    /// <summary>
    /// Singleton Class - serial connection to the control panel over its USB virtual COM port.
    /// Every frame is: byte 0 the length of the whole frame, byte 1 the command, the last byte the
    /// sum of all bytes before it modulo 256.
    /// </summary>
    class VirtualCOM
    {
        /// <summary>
        /// The six code bytes of the customer login, the same that the Ctrl+Shift+V debug tool
        /// sends.
        /// </summary>
        private static readonly byte[] CustomerCode = { 72, 69, 76, 73, 79, 83 };
        /// <summary>
        /// The six code bytes of the service login.
        /// </summary>
        private static readonly byte[] ServiceCode = { 83, 69, 82, 86, 73, 67 };
        /// <summary>
        /// Six bytes 255 log the software out, as the Ctrl+Shift+B debug tool does.
        /// </summary>
        private static readonly byte[] LogoutCode = { 255, 255, 255, 255, 255, 255 };
        /// <summary>
        /// Status byte of an answer that confirms the command.
        /// </summary>
        internal const byte StatusOK = 244;

        private MainWindow HWND;
        private SerialPort Port = null;
        private List<byte> RX_Buffer = new List<byte>();
        private readonly object SendLock = new object();
        private bool Busy = false;

        /// <summary>
        /// Selects the service parameter list and the service login instead of the customer ones.
        /// </summary>
        internal bool ServiceAccess = false;
        /// <summary>
        /// Set by Parameter while a sequence runs; Buttons_Toggle disables the actions meanwhile.
        /// </summary>
        internal bool Transmitting = false;

        private static VirtualCOM _Instance = null;

        private VirtualCOM(MainWindow hwnd)
        {
            HWND = hwnd;
        }

        /// <summary>
        /// Singleton Pattern - the first call keeps the window, later calls ignore hwnd.
        /// </summary>
        public static VirtualCOM Instance(MainWindow hwnd)
        {
            if (_Instance == null)
            {
                _Instance = new VirtualCOM(hwnd);
            }
            return _Instance;
        }

        /// <summary>
        /// The instance made by Instance(hwnd), so only call it after that.
        /// </summary>
        public static VirtualCOM Instance()
        {
            return _Instance;
        }

      #region port
        internal bool IsBusy()
        {
            return Busy;
        }

        internal bool IsExistant()
        {
            return Port != null;
        }

        internal bool IsOpen()
        {
            return Port != null && Port.IsOpen;
        }

        internal void CreatePort(string comPort)
        {
            try
            {
                Port = new SerialPort(comPort, 115200, Parity.None, 8, StopBits.One);
                Port.DataReceived += Port_DataReceived;
            }
            catch (Exception ex)
            {
                Port = null;
                HWND.DebugOutput(ex.Message);
            }
        }

        internal void OpenPort()
        {
            try
            {
                RX_Buffer.Clear();
                Port.Open();
            }
            catch (Exception ex)
            {
                HWND.DebugOutput(ex.Message);
            }
        }

        internal void ClosePort()
        {
            try
            {
                Port.Close();
            }
            catch (Exception ex)
            {
                HWND.DebugOutput(ex.Message);
            }
        }

        internal void DeletePort()
        {
            try
            {
                Port.DataReceived -= Port_DataReceived;
                Port.Dispose();
            }
            catch (Exception ex)
            {
                HWND.DebugOutput(ex.Message);
            }
            finally
            {
                Port = null;
            }
        }
      #endregion port

      #region send
        /// <summary>
        /// Writes the frame as given.
        /// </summary>
        internal void Send(byte[] frame)
        {
            if (!IsOpen())
            {
                HWND.DebugOutput("KWL_Port nicht verbunden, nicht gesendet: " + BitConverter.ToString(frame));
                return;
            }
            HWND.DebugOutput("Gesendet: " + BitConverter.ToString(frame));
            lock (SendLock)
            {
                Busy = true;
                try
                {
                    Port.Write(frame, 0, frame.Length);
                }
                catch (Exception ex)
                {
                    HWND.DebugOutput("Fehler beim Senden");
                    HWND.DebugOutput(ex.Message);
                }
                finally
                {
                    Busy = false;
                }
            }
        }

        /// <summary>
        /// Builds the frame around command and payload, with its length and checksum, and sends it.
        /// </summary>
        private void Send(byte command, params byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 3];
            frame[0] = (byte)frame.Length;
            frame[1] = command;
            payload.CopyTo(frame, 2);
            frame[frame.Length - 1] = Checksumme(frame);
            Send(frame);
        }

        /// <summary>
        /// Sum of all bytes but the last, modulo 256.
        /// </summary>
        private static byte Checksumme(byte[] frame)
        {
            return (byte)frame.Take(frame.Length - 1).Sum(b => b);
        }

        internal void AnmeldenCustomer()
        {
            HWND.AnmeldungCustomer = true;
            HWND.AnmeldungService = false;
            Send(4, CustomerCode);
        }

        internal void AnmeldenService()
        {
            HWND.AnmeldungService = true;
            HWND.AnmeldungCustomer = false;
            Send(4, ServiceCode);
        }

        internal void Abmelden()
        {
            Send(4, LogoutCode);
        }

        /// <summary>
        /// Answer: {9, 1, address, paramId, value, factory, min, max, checksum}.
        /// </summary>
        internal void Parameter_Lesen(byte paramId, byte address)
        {
            Send(1, address, paramId);
        }

        /// <summary>
        /// The answer repeats the six bytes of the request.
        /// </summary>
        internal void Parameter_Schreiben(byte paramId, byte address, byte value)
        {
            Send(2, address, paramId, value);
        }

        /// <summary>
        /// Answer: {5, 3, 0, id, checksum}.
        /// </summary>
        internal void Parameter_GetID()
        {
            Send(3, 0, 0);
        }

        /// <summary>
        /// Answer: {10, 5, 0, 0, three hour bytes, two minute bytes, checksum}.
        /// </summary>
        internal void BetriebsstundenErfassen()
        {
            Send(5, 0, 0);
        }

        /// <summary>
        /// Answer: {10, 5, 0, 1, three hour bytes, two minute bytes, checksum}.
        /// </summary>
        internal void Betriebsstunden2Erfassen()
        {
            Send(5, 0, 1);
        }

        /// <summary>
        /// Answer: {5, 6, 0, status, checksum}, status 244 when operating hours 2 are deleted.
        /// </summary>
        internal void Betriebsstunden2Loeschen()
        {
            Send(6, 0, 0);
        }

        /// <summary>
        /// Answer: {length, 7, 0, 0, 0, version text in ASCII, checksum}.
        /// </summary>
        internal void SoftwareVersionErfassen()
        {
            Send(7, 0, 0);
        }

        /// <summary>
        /// Sends the four PIN digits as ASCII; answer {5, 8, 0, status, checksum}.
        /// </summary>
        internal void BEU_Sperren(string pin)
        {
            Send(8, Encoding.ASCII.GetBytes(pin));
        }

        /// <summary>
        /// Sends the four PIN digits as ASCII; answer {5, 9, 0, status, checksum}.
        /// </summary>
        internal void BEU_Entsperren(string pin)
        {
            Send(9, Encoding.ASCII.GetBytes(pin));
        }
      #endregion send

      #region receive
        /// <summary>
        /// Gathers the received bytes; a frame is complete when as many bytes as its byte 0 says
        /// have come.
        /// </summary>
        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                byte[] data = new byte[Port.BytesToRead];
                RX_Buffer.AddRange(data.Take(Port.Read(data, 0, data.Length)));
            }
            catch (Exception ex)
            {
                HWND.DebugOutput(ex.Message);
                return;
            }

            while (RX_Buffer.Count > 0 && RX_Buffer.Count >= RX_Buffer[0])
            {
                // The shortest frame has 5 bytes; a smaller length byte can't start a frame and is
                // dropped, so the next byte is tried as the start.
                if (RX_Buffer[0] < 5)
                {
                    HWND.DebugOutput("Empfangen, verworfen: " + RX_Buffer[0].ToString("X2"));
                    RX_Buffer.RemoveAt(0);
                    continue;
                }
                byte[] frame = RX_Buffer.Take(RX_Buffer[0]).ToArray();
                RX_Buffer.RemoveRange(0, frame.Length);
                HWND.DebugOutput("Empfangen: " + BitConverter.ToString(frame));
                // Evaluated on the window's thread: a changed parameter ID builds a new Parameter
                // there, whose time-out timers need that thread's dispatcher.
                HWND.Dispatcher.BeginInvoke(new Action(() => Auswerten(frame)));
            }
        }

        /// <summary>
        /// Hands the frame by its command byte to its evaluation.
        /// </summary>
        private void Auswerten(byte[] frame)
        {
            try
            {
                switch (frame[1])
                {
                    case 1:
                        Parameter.Instance().AuswertungLesen(frame);
                        break;
                    case 2:
                        Parameter.Instance().AuswertungSchreiben(frame);
                        break;
                    case 3:
                        Parameter.Instance().AuswertungParamId(frame);
                        break;
                    case 4:
                        HWND.DebugOutput("Antwort auf An-/Abmeldung, Status: " + frame[3]);
                        break;
                    case 5:
                        Parameter.Instance().AuswertungBetriebsstunden(frame);
                        break;
                    case 6:
                        Parameter.Instance().AuswertungBetriebsstundenLoeschen(frame);
                        break;
                    case 7:
                        Parameter.Instance().AuswertungSoftwareVersion(frame);
                        break;
                    case 8:
                    case 9:
                        AuswertungPin(frame);
                        break;
                    default:
                        HWND.DebugOutput("Unbekannter Befehl: " + frame[1]);
                        break;
                }
            }
            catch (Exception ex)
            {
                HWND.DebugOutput("Fehler bei der Auswertung");
                HWND.DebugOutput(ex.Message);
            }
        }

        /// <summary>
        /// Answer to lock (8) or unlock (9): status 244 locks or unlocks, any other status leaves
        /// the PIN lock as it is.
        /// </summary>
        private void AuswertungPin(byte[] data)
        {
            if (data.Length != 5 || data[4] != Checksumme(data))
            {
                HWND.DebugOutput("PIN-Antwort unvollständig oder Checksumme falsch");
                return;
            }
            if (data[3] == StatusOK)
            {
                HWND.PINLocked = data[1] == 8;
                HWND.DebugOutput(HWND.PINLocked ? "BEU gesperrt" : "BEU entsperrt");
            }
            else
            {
                HWND.DebugOutput("PIN-Befehl abgelehnt, Status: " + data[3]);
            }
            HWND.PIN_Toggle();
            HWND.Buttons_Toggle();
        }
      #endregion receive
    }
}
