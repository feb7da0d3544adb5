using CM_USB;
using CM_USB.USB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using System.Threading;

namespace KWL_45_BEU
{
    /// <summary>
    /// Singleton Class - Cyclically polling of all relevant devices
    /// </summary>
    class DevicePolling
    {
        /// <summary>
        /// VID and PID are joined as "VID_04D8&amp;PID_F3F1" to look up the panel's COM device.
        /// </summary>
        private static string VID = "VID_04D8"; 
        private static string PID = "PID_F3F1";
        private static int Intervall = 300; // Intervall in ms
        private MainWindow HWND;
        private VirtualCOM virtualCOM;

        private static bool Running_Flag = false;
        private static bool Initialized_Flag = false;

        private static DevicePolling _Instance = null;
        private DispatcherTimer Polling_Timer;
        private int MaxTries = 10;

        private DevicePolling(MainWindow hwnd)
        {
            HWND = hwnd;
            virtualCOM = VirtualCOM.Instance();
        }

        /// <summary>
        /// Singleton Pattern - getting a instance of the class
        /// </summary>
        /// <returns>Instance of the DevicePolling class</returns>
        public static DevicePolling Instance(MainWindow hwnd)
        {
            // Not thread-safe; the first caller's window is kept, and hwnd passed on later calls
            // is ignored.
            if (_Instance == null) 
            {   // create new instance, if not existing
                _Instance = new DevicePolling(hwnd);
                
            }
            return _Instance;
        }

        /// <summary>
        /// Initialize class. Create polling timer.
        /// </summary>
        internal void Init()
        {
            // Create polling timer
            Polling_Timer = new DispatcherTimer();
            // Intervall is in milliseconds, so 300 gives a tick every 0.3 s.
            Polling_Timer.Interval = new TimeSpan(0, 0, 0, 0, Intervall);
            Polling_Timer.Tick += new EventHandler(Polling_Timer_Elapsed);
            Initialized_Flag = true;
        }

        /// <summary>
        /// Starting the polling
        /// </summary>
        internal void Start()
        {
            HWND.DebugOutput("USB-Geräte-Polling gestartet");
            // Init sets Initialized_Flag, so a later Start() restarts the same timer instead of
            // creating a second one.
            if (!Initialized_Flag)
            { // If class instance has not been initialized before, init class.
                Init();
            }
            Running_Flag = true;
            Polling_Timer.Start();
        }

        /// <summary>
        /// Stop polling.
        /// </summary>
        internal void Stop()
        {
            HWND.DebugOutput("USB-Geräte-Polling gestoppt");
            // Clearing the flag also stops a check already running on its worker thread from
            // restarting the timer at its end.
            Running_Flag = false;
            Polling_Timer.Stop();
        }

      #region private functions
        /// <summary>
        /// Cyclic USB-watchdog
        /// Checking for devices
        /// </summary>
        private void StateCheckUSB()
        {
            // The timer is stopped first so no further ticks start overlapping checks while this
            // one runs; every exit path of the switch restarts it only while Running_Flag is set,
            // so Stop() during a check keeps polling off.
            Polling_Timer.Stop();

            // Check for KWL-Remote USB-HID
            List<USBDeviceInfo> infos = V_COM.Get_COM_Device_By_ID(VID + "&" + PID);

            // The count decides the action: exactly one matching device builds or reuses the port,
            // while zero or more than one tears down any existing port.
            switch (infos.Count)
            { 
                //device has been removed since last check:
                default: 
                // default shares this branch, so two or more connected panels are handled like a
                // removal; infos.Count then tells the log which case occurred.
                case 0:
                    if (virtualCOM.IsExistant())
                    {// Port deleted, if it existed in the last polling intervall.
                        if (infos.Count == 0)
                        {
                            HWND.DebugOutput("Bedienteil entfernt! KWL_Port wird zwangsweise getrennt!");
                        }
                        else
                        {
                            HWND.DebugOutput("Gerätekonflikt! KWL_Port wird zwangsweise getrennt!");
                            HWND.DebugOutput("Alle Bedienteile trennen und nur ein Bedienteil anschließen!");
                        }
                        // Close Port if open
                        if (virtualCOM.IsOpen())
                        {
                            virtualCOM.ClosePort();   
                        }
                        // Free USB device
                        virtualCOM.DeletePort();
                    }

                    // Buttons_Toggle is called on every path, including when nothing changed, so
                    // the UI state is refreshed once per poll.
                    HWND.Buttons_Toggle();

                    if (Running_Flag)
                    {// Start polling timer
                        Polling_Timer.Start();
                    }
                    break;
                //one device in the list, everything as expected
                case 1:
                    // Reaching this branch with a port that already exists means the same panel
                    // stayed connected since the last check or an earlier open attempt failed.
                    if (virtualCOM.IsExistant())
                    {// Port already existing
                        if (virtualCOM.IsOpen())
                        {// Port open - continue polling
                            HWND.Buttons_Toggle();
                            if (Running_Flag)
                            {// Start polling timer
                                Polling_Timer.Start();
                            }

                        }
                        else
                        {// Port is not open, try to open port
                            // Up to MaxTries (10) open attempts run back to back with no delay
                            // between them; the first success logs in and breaks out of the loop.
                            for (int i = 0; i < MaxTries; i++)
                            {
                                HWND.DebugOutput("KWL_Port verbinden... (Versuch "+ (i+1) +")");
                                virtualCOM.OpenPort();
                                if (virtualCOM.IsOpen())
                                {// Port opened successfully
                                    HWND.Buttons_Toggle();
                                    HWND.DebugOutput("KWL_Port verbunden.");
                                    HWND.DebugOutput(
                                        "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                                    HWND.DebugOutput("Software am Bedienteil anmelden");

                                    // ServiceAccess selects which login is sent; exactly one of
                                    // the two is sent per successful open.
                                    if (virtualCOM.ServiceAccess)
                                    {
                                        virtualCOM.AnmeldenService();
                                    }
                                    else
                                    {
                                        virtualCOM.AnmeldenCustomer();
                                    }
                                
                                    // Read the current ParameterID of the control unit
                                    System.Threading.Thread.Sleep(5);
                                    // The parameter ID is read only after the login, with short 5
                                    // ms pauses around the request.
                                    Parameter.Instance().ParameterIdLesen();
                                    System.Threading.Thread.Sleep(5);
                            
                                    if (Running_Flag)
                                    {// Start polling timer
                                        Polling_Timer.Start();
                                    }
                                    break;
                                }
                            }
                            // Checked after the loop because the loop ends either by break on
                            // success or by running out of tries.
                            if (!virtualCOM.IsOpen())
                            {// Could not open port - output exception handling and restart polling
                                PortConnectionErrorService();
                                HWND.DebugOutput("KWL_Port konnte nicht verbunden werden!");
                                HWND.Buttons_Toggle();
                                if (Running_Flag)
                                {// Start polling timer
                                    Polling_Timer.Start();
                                }
                            }
                        }
                    }
                    else
                    {// Create port instance
                        // Port creation is retried up to MaxTries times using the COM port of the
                        // single listed device; after it succeeds, opening gets its own MaxTries
                        // attempts, so at most 10 creations and 10 opens happen in one tick.
                        for (int i = 0; i < MaxTries; i++)
                        {
                            HWND.DebugOutput("KWL_Port Objekt erzeugen... (Versuch " + (i + 1) + ")");
                            virtualCOM.CreatePort(infos.First().ComPort);
                            if (virtualCOM.IsExistant())
                            {   // Connected COM-Port instance created
                                HWND.DebugOutput("KWL_Port Objekt erzeugt.");
                       

                                // Try to open the port
                                for (int j = 0; j < MaxTries; j++)
                                {
                                    HWND.DebugOutput("KWL_Port verbinden... (Versuch " + (j + 1) + ")");
                                    virtualCOM.OpenPort();
                                    if (virtualCOM.IsOpen())
                                    {
                                        HWND.DebugOutput("KWL_Port verbunden.");
                                        HWND.DebugOutput(
                                            "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                                        HWND.DebugOutput("Software am Bedienteil anmelden");

                                        if (virtualCOM.ServiceAccess)
                                        {
                                            virtualCOM.AnmeldenService();
                                        }
                                        else
                                        {
                                            virtualCOM.AnmeldenCustomer();
                                        }

                                        // Read the current ParameterID of the control unit
                                        System.Threading.Thread.Sleep(5);
                                        HWND.DebugOutput("ParameterID des Bedienteils abgleichen");
                                        Parameter.Instance().ParameterIdLesen();
                                        System.Threading.Thread.Sleep(5);
                                        HWND.Buttons_Toggle();
                                        if (Running_Flag)
                                        {// Start polling timer
                                            Polling_Timer.Start();
                                        }
                                        break;
                                    }
                                }
                                if (!virtualCOM.IsOpen())
                                {// Could not open port - output exception handling and restart polling
                                    PortConnectionErrorService();
                                    HWND.DebugOutput("KWL_Port konnte nicht verbunden werden!");
                                    HWND.Buttons_Toggle();
                                    if (Running_Flag)
                                    {// Start polling timer
                                        Polling_Timer.Start();
                                    }
                                }
                                // Leaves the creation loop once a port object exists, whether or
                                // not it could be opened; an unopened port is retried on later
                                // ticks by the existing-port branch.
                                break;
                            }
                        }
                        // If no attempt produced a port object, the error is reported and polling
                        // continues, so creation is retried on the next tick.
                        if (!virtualCOM.IsExistant())
                        {// Could not create port instance - output exception handling and restart polling.
                            PortObjectErrorService();
                            HWND.DebugOutput("KWL_Port Objekt konnte nicht erzeugt werden!");
                            HWND.Buttons_Toggle();
                            if (Running_Flag)
                            {// Start polling timer
                                Polling_Timer.Start();
                            }
                        }
                    }
                    break;
            }
            
        }

        private void PortObjectErrorService()
        {
            System.Console.WriteLine("Fehler beim Erzeugen des SerialPort Objekts");
        }

        private void PortConnectionErrorService()
        {
            System.Console.WriteLine("Fehler beim Verbinden des COM Ports");
        }

      #endregion private functions

      #region Event Handlers

        /// <summary>
        /// checker timer elapsed funtion
        /// start thread to run the function StateCheckUSB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Polling_Timer_Elapsed(object sender, EventArgs e)
        {
            // Thread to run function
            Thread new_thread = new Thread(StateCheckUSB);
            // StateCheckUSB runs on a new thread so the USB lookup, retries and sleeps don't block
            // the UI dispatcher; the timer itself is started and stopped from that thread.
            new_thread.Start();
            
        }
      #endregion Event Handlers
  }
}
