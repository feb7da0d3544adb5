/*
 * Holds the parameter tables for the device on the other end of VirtualCOM and runs the exchanges
 * that read them from it or write them to it, one request at a time. The Bedienteil* methods send
 * a request, set PortPendingRead or PortPendingWrite, and sleep-poll until an Auswertung* handler
 * accepts the reply frame and clears the flag. Each parameter or ID request also starts a
 * DispatcherTimer whose Tick handler resends on silence and, after the third send, gives up; for
 * parameters it also sets CancelFlag, which the polling loops turn into an abort. Read answers
 * collect in RX_Temp and are merged by address into the table in use and into the window's
 * Factory, Min and Max arrays once every address has answered. PARAM_ID, fixed per instance,
 * selects the tables the constructor builds, and both Instance overloads hand out the one shared
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Threading;

namespace KWL_45_BEU
{
    /// <summary>
    /// Both constructors are private, so every caller reaches the object through one of the two
    /// Instance methods, which share the static _Instance field.
    /// </summary>
    class Parameter
    {
        /// <summary>
        /// One table entry. Adresse is the byte sent to select the entry and the key every lookup
        /// in this class matches on. Wert, Min, Max and Factory are replaced by what the device
        /// reports when a read pass is merged. In this class Groesse is only copied from the table
        /// into new entries.
        /// </summary>
        internal class Param
        {
            internal String Name = string.Empty;
            internal byte Adresse;
            internal byte Groesse;
            internal byte Wert;
            internal byte Min;
            internal byte Max;
            internal byte Factory;

            public Param(string name, byte adresse, byte groesse, byte wert, byte min, byte max, byte factory)
            {
                Name = name;
                Adresse = adresse;
                Groesse = groesse;
                Wert = wert;
                Min = min;
                Max = max;
                Factory = factory;
            }
        }

        /// <summary>
        /// Window used for logging, the progress bar, the lock flags and the FactoryValues,
        /// MinValues and MaxValues arrays that the read merge fills by address.
        /// </summary>
        private MainWindow HWND;

        /// <summary>
        /// Chooses the tables the constructor builds and is sent with every parameter read and
        /// write. It is also compared with byte 3 of each reply: a correct frame carrying another
        /// number there is rejected.
        /// </summary>
        private int PARAM_ID;

        /// <summary>
        /// Table used when ServiceAccess is not set; BedienteilLesen fills it and
        /// BedienteilSchreiben sends from it.
        /// </summary>
        internal List<Param> ParameterList;
        /// <summary>
        /// Table used when ServiceAccess is set. The constructor builds it only for IDs 2 and 4.
        /// </summary>
        internal List<Param> ParameterListService;
        /// <summary>
        /// Snapshot made by BackupParameterListService; null until that method has run once.
        /// </summary>
        internal List<Param> ParameterListServiceBackup;
        internal List<Param> FactoryDefault;
        /// <summary>
        /// Collects one entry per accepted read reply. BedienteilLesen creates it before the first
        /// request and sets it to null after the merge, so AuswertungLesen needs a read pass in
        /// progress.
        /// </summary>
        internal List<Param> RX_Temp;
        internal List<Param> TX_Temp;

        private List<String> ExcludeWriting;

        /// <summary>
        /// When set before BedienteilLesen, the merge copies each received Factory into Wert
        /// instead of the received Wert. BedienteilLesen clears it after one use.
        /// </summary>
        internal Boolean Default;
        /// <summary>
        /// Abort request shared by the polling loops: set when a parameter or write retry gives up
        /// and by the Betriebsstunden handlers on a rejected frame. Each loop that sees it resets
        /// it to false before returning, so the next pass starts clear.
        /// </summary>
        private Boolean CancelFlag;

        /// <summary>
        /// True from the moment a read-type request is sent until its handler accepts the reply or
        /// ParameterLesen gives up. BedienteilLesen and BedienteilBetriebsstundenLoeschen wait on
        /// it before each new request.
        /// </summary>
        private Boolean PortPendingRead = false;
        /// <summary>
        /// Address of the read in flight; the RX timeout resends exactly this address and the error
        /// log lines print it.
        /// </summary>
        private Int32 PendingReadNumber;
        /// <summary>
        /// Sends made so far for the current address; set to 1 together with the first request.
        /// </summary>
        private Int32 ReadCounter = 0;
        /// <summary>
        /// Total sends per address, the first included: with 3, an address is requested at most
        /// three times before the read pass is cancelled.
        /// </summary>
        private Int32 MaxAttempsRX = 3;
        /// <summary>
        /// Set to 1 by a rejected reply and back to 0 by an accepted one; only the handlers in this
        /// class touch it.
        /// </summary>
        private Int32 ReadError = 0;
        /// <summary>
        /// Measures a read pass from the first parameter request to the end of the merge, for the
        /// log.
        /// </summary>
        private System.Diagnostics.Stopwatch RX_Watch = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Started before each parameter request and stopped by an accepted reply or by its own
        /// Tick handler, so it ticks at most once per Start.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer RX_TimeOut;
        private int RX_TimeOut_ms = 500;

        /// <summary>
        /// Write counterpart of PortPendingRead: true from each Parameter_Schreiben until
        /// AuswertungSchreiben accepts the acknowledgement or ParameterSchreiben gives up.
        /// </summary>
        private Boolean PortPendingWrite = false;
        /// <summary>
        /// Address of the write in flight; the TX timeout resends this address with its current
        /// Wert.
        /// </summary>
        private Int32 PendingWriteNumber;
        private Int32 WriteCounter = 0;
        /// <summary>
        /// Same three-send limit as reads, counted in WriteCounter.
        /// </summary>
        private Int32 MaxAttempsTX = 3;
        private Int32 WriteError = 0;
        private System.Diagnostics.Stopwatch TX_Watch = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Started before each write and stopped by an accepted acknowledgement or by its Tick
        /// handler before a resend.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer TX_TimeOut;
        private int TX_TimeOut_ms = 500;

        /// <summary>
        /// Sends of the ID query made so far; ParameterIdLesen() sets it to 1 and each retry raises
        /// it.
        /// </summary>
        private Int32 IdCounter = 0;
        private Int32 MaxAttempsID = 3;
        private Int32 IdError = 0;
        private System.Diagnostics.Stopwatch ID_Watch = new System.Diagnostics.Stopwatch();
        private System.Windows.Threading.DispatcherTimer ID_TimeOut;
        /// <summary>
        /// The ID query waits 150 ms for an answer, shorter than the 500 ms read and write
        /// timeouts.
        /// </summary>
        private int ID_TimeOut_ms = 150;

        /// <summary>
        /// Shared object returned by both Instance overloads; replaced when the two-argument
        /// overload is asked for another ID.
        /// </summary>
        private static Parameter _Instance = null;

        /// <summary>
        /// Builds the three timers and the tables for the given ID. ID 1 gets only ParameterList,
        /// addresses 0 to 78, with Wert, bounds and Factory preset. IDs 2 and 4 get a ParameterList
        /// for addresses 16 to 31 and a ParameterListService, mostly zero until a read fills them.
        /// Any other ID leaves both lists null.
        /// </summary>
        private Parameter(MainWindow hwnd, int param_id)
        {
            HWND = hwnd;

            PARAM_ID = param_id;

            ExcludeWriting = new List<string>() {
                "",
                "uk"
            };

            // These are DispatcherTimers, so their Tick handlers run on the dispatcher of the
            // thread that creates this object.
            RX_TimeOut = new System.Windows.Threading.DispatcherTimer();
            TX_TimeOut = new System.Windows.Threading.DispatcherTimer();
            ID_TimeOut = new System.Windows.Threading.DispatcherTimer();

            // Each interval is built from the millisecond field above: 500 ms for reads and
            // writes, 150 ms for the ID query.
            RX_TimeOut.Interval = new TimeSpan(0, 0, 0, 0, RX_TimeOut_ms);
            TX_TimeOut.Interval = new TimeSpan(0, 0, 0, 0, TX_TimeOut_ms);
            ID_TimeOut.Interval = new TimeSpan(0, 0, 0, 0, ID_TimeOut_ms);

            // Each Tick handler stops its timer before resending, so a timer runs again only when
            // a resend starts it.
            RX_TimeOut.Tick += new EventHandler(RX_TimeOut_Procedure);
            TX_TimeOut.Tick += new EventHandler(TX_TimeOut_Procedure);
            ID_TimeOut.Tick += new EventHandler(ID_TimeOut_Procedure);

            // In the ID 1 table Wert equals Factory in every entry and each Adresse equals the
            // entry's position, 0 to 78, so the list order matters only for progress and send
            // order.
            if (PARAM_ID == 1)
            {
                ParameterList = new List<Param>();
                ParameterList.Add(new Param("P001", 0, 1, 2, 0, 5, 2));
                ParameterList.Add(new Param("P002", 1, 1, 10, 1, 20, 10));
                ParameterList.Add(new Param("P003", 2, 1, 10, 0, 40, 10));
                ParameterList.Add(new Param("P004", 3, 1, 1, 1, 3, 1));
                ParameterList.Add(new Param("P005", 4, 1, 15, 1, 30, 15));
                ParameterList.Add(new Param("P006", 5, 1, 10, 0, 40, 10));
                ParameterList.Add(new Param("P007", 6, 1, 0, 0, 1, 0));
                ParameterList.Add(new Param("P008", 7, 1, 3, 1, 4, 3));
                ParameterList.Add(new Param("P009", 8, 1, 0, 0, 1, 0));
                ParameterList.Add(new Param("P050", 9, 1, 1, 1, 5, 1));
                ParameterList.Add(new Param("P040", 10, 1, 6, 1, 12, 6));
                ParameterList.Add(new Param("P039", 11, 1, 0, 0, 1, 0));
                ParameterList.Add(new Param("P090", 12, 1, 0, 0, 255, 0));
                ParameterList.Add(new Param("P091", 13, 1, 0, 0, 255, 0));
                ParameterList.Add(new Param("P092", 14, 1, 0, 0, 255, 0));
                ParameterList.Add(new Param("P093", 15, 1, 0, 0, 255, 0));
                ParameterList.Add(new Param("P094", 16, 1, 0, 0, 255, 0));
                ParameterList.Add(new Param("P095", 17, 1, 0, 0, 255, 0));
                ParameterList.Add(new Param("P102", 18, 1, 0, 0, 3, 0));
                ParameterList.Add(new Param("P101", 19, 1, 10, 0, 10, 10));
                ParameterList.Add(new Param("P105", 20, 1, 15, 0, 60, 15));
                ParameterList.Add(new Param("P106", 21, 1, 2, 1, 5, 2));
                ParameterList.Add(new Param("P107", 22, 1, 1, 0, 1, 1));
                ParameterList.Add(new Param("P108", 23, 1, 0, 0, 1, 0));
                ParameterList.Add(new Param("V011", 24, 1, 40, 0, 200, 40));
                ParameterList.Add(new Param("V012", 25, 1, 80, 0, 200, 80));
                ParameterList.Add(new Param("V013", 26, 1, 120, 0, 200, 120));
                ParameterList.Add(new Param("V014", 27, 1, 160, 0, 200, 160));
                ParameterList.Add(new Param("V015", 28, 1, 200, 0, 200, 200));
                ParameterList.Add(new Param("V021", 29, 1, 40, 0, 200, 40));
                ParameterList.Add(new Param("V022", 30, 1, 80, 0, 200, 80));
                ParameterList.Add(new Param("V023", 31, 1, 120, 0, 200, 120));
                ParameterList.Add(new Param("V024", 32, 1, 160, 0, 200, 160));
                ParameterList.Add(new Param("V025", 33, 1, 200, 0, 200, 200));
                ParameterList.Add(new Param("V031", 34, 1, 60, 0, 250, 60));
                ParameterList.Add(new Param("V032", 35, 1, 55, 0, 250, 55));
                ParameterList.Add(new Param("V033", 36, 1, 50, 0, 250, 50));
                ParameterList.Add(new Param("V034", 37, 1, 45, 0, 250, 45));
                ParameterList.Add(new Param("V035", 38, 1, 40, 0, 250, 40));
                ParameterList.Add(new Param("V041", 39, 1, 20, 0, 200, 20));
                ParameterList.Add(new Param("V042", 40, 1, 40, 0, 200, 40));
                ParameterList.Add(new Param("V043", 41, 1, 60, 0, 200, 60));
                ParameterList.Add(new Param("V044", 42, 1, 80, 0, 200, 80));
                ParameterList.Add(new Param("V045", 43, 1, 100, 0, 200, 100));
                ParameterList.Add(new Param("V051", 44, 1, 20, 0, 200, 20));
                ParameterList.Add(new Param("V052", 45, 1, 40, 0, 200, 40));
                ParameterList.Add(new Param("V053", 46, 1, 60, 0, 200, 60));
                ParameterList.Add(new Param("V054", 47, 1, 80, 0, 200, 80));
                ParameterList.Add(new Param("V055", 48, 1, 100, 0, 200, 100));
                ParameterList.Add(new Param("V061", 49, 1, 25, 0, 200, 25));
                ParameterList.Add(new Param("V062", 50, 1, 50, 0, 200, 50));
                ParameterList.Add(new Param("V063", 51, 1, 75, 0, 200, 75));
                ParameterList.Add(new Param("V064", 52, 1, 100, 0, 200, 100));
                ParameterList.Add(new Param("V065", 53, 1, 125, 0, 200, 125));
                ParameterList.Add(new Param("V071", 54, 1, 25, 0, 200, 25));
                ParameterList.Add(new Param("V072", 55, 1, 50, 0, 200, 50));
                ParameterList.Add(new Param("V073", 56, 1, 75, 0, 200, 75));
                ParameterList.Add(new Param("V074", 57, 1, 100, 0, 200, 100));
                ParameterList.Add(new Param("V075", 58, 1, 125, 0, 200, 125));
                ParameterList.Add(new Param("V081", 59, 1, 24, 0, 200, 24));
                ParameterList.Add(new Param("V082", 60, 1, 48, 0, 200, 48));
                ParameterList.Add(new Param("V083", 61, 1, 72, 0, 200, 72));
                ParameterList.Add(new Param("V084", 62, 1, 96, 0, 200, 96));
                ParameterList.Add(new Param("V085", 63, 1, 120, 0, 200, 120));
                ParameterList.Add(new Param("V091", 64, 1, 24, 0, 200, 24));
                ParameterList.Add(new Param("V092", 65, 1, 48, 0, 200, 48));
                ParameterList.Add(new Param("V093", 66, 1, 72, 0, 200, 72));
                ParameterList.Add(new Param("V094", 67, 1, 96, 0, 200, 96));
                ParameterList.Add(new Param("V095", 68, 1, 120, 0, 200, 120));
                ParameterList.Add(new Param("V101", 69, 1, 32, 0, 200, 32));
                ParameterList.Add(new Param("V102", 70, 1, 64, 0, 200, 64));
                ParameterList.Add(new Param("V103", 71, 1, 96, 0, 200, 96));
                ParameterList.Add(new Param("V104", 72, 1, 128, 0, 200, 128));
                ParameterList.Add(new Param("V105", 73, 1, 160, 0, 200, 160));
                ParameterList.Add(new Param("V111", 74, 1, 32, 0, 200, 32));
                ParameterList.Add(new Param("V112", 75, 1, 64, 0, 200, 64));
                ParameterList.Add(new Param("V113", 76, 1, 96, 0, 200, 96));
                ParameterList.Add(new Param("V114", 77, 1, 128, 0, 200, 128));
                ParameterList.Add(new Param("V115", 78, 1, 160, 0, 200, 160));
            }
            else if (PARAM_ID == 2)
            {
                // The ID 2 customer table covers addresses 16 to 31, exactly the range
                // BedienteilSchreiben writes without ServiceAccess. Its Reserve entries start at
                // 255 with Min 0 and Max 1; a read replaces all four numbers.
                ParameterList = new List<Param>();
                ParameterList.Add(new Param("P040", 16, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P008", 17, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P007", 18, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P009", 19, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P050", 20, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P102", 21, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P106", 22, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P107", 23, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P105", 24, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P108", 25, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("Reserve20", 26, 1, 255, 0, 1, 255));
                ParameterList.Add(new Param("Reserve21", 27, 1, 255, 0, 1, 255));
                ParameterList.Add(new Param("Reserve22", 28, 1, 255, 0, 1, 255));
                ParameterList.Add(new Param("Reserve23", 29, 1, 255, 0, 1, 255));
                ParameterList.Add(new Param("Reserve24", 30, 1, 255, 0, 1, 255));
                ParameterList.Add(new Param("Reserve25", 31, 1, 255, 0, 1, 255));

                // The ID 2 service table repeats addresses 16 to 25 and adds 32 to 37 and 48 to
                // 102, 71 entries in all; its zeros are replaced by the Wert, Factory, Min and Max
                // the device reports.
                ParameterListService = new List<Param>();
                ParameterListService.Add(new Param("P040", 16, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P008", 17, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P007", 18, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P009", 19, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P050", 20, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P102", 21, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P106", 22, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P107", 23, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P105", 24, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P108", 25, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P002", 32, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P003", 33, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P006", 34, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P005", 35, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P039", 36, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P101", 37, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V011", 48, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V012", 49, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V013", 50, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V014", 51, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V015", 52, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V021", 53, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V022", 54, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V023", 55, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V024", 56, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V025", 57, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V031", 58, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V032", 59, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V033", 60, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V034", 61, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V035", 62, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V041", 63, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V042", 64, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V043", 65, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V044", 66, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V045", 67, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V051", 68, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V052", 69, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V053", 70, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V054", 71, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V055", 72, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V061", 73, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V062", 74, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V063", 75, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V064", 76, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V065", 77, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V071", 78, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V072", 79, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V073", 80, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V074", 81, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V075", 82, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V081", 83, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V082", 84, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V083", 85, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V084", 86, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V085", 87, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V091", 88, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V092", 89, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V093", 90, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V094", 91, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V095", 92, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V101", 93, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V102", 94, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V103", 95, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V104", 96, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V105", 97, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V111", 98, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V112", 99, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V113", 100, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V114", 101, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V115", 102, 1, 0, 0, 0, 0));
            }
            else if (PARAM_ID == 4)
            {
                // Same layout as the ID 2 customer table, except that addresses 26 to 29 carry
                // named entries with preset Wert, bounds and Factory.
                ParameterList = new List<Param>();
                ParameterList.Add(new Param("P040", 16, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P008", 17, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P007", 18, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P009", 19, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P050", 20, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P102", 21, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P106", 22, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P107", 23, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P105", 24, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("P108", 25, 1, 0, 0, 0, 0));
                ParameterList.Add(new Param("PAR_EXT_STUFE", 26, 1, 0, 0, 5, 0));
                ParameterList.Add(new Param("PAR_SCHLUMMER_PARTY_AKTIV", 27, 1, 3, 0, 3, 3));
                ParameterList.Add(new Param("PAR_SCHLUMMER_DAUER", 28, 1, 60, 0, 180, 60));
                ParameterList.Add(new Param("PAR_PARTY_DAUER", 29, 1, 60, 0, 180, 60));
                ParameterList.Add(new Param("Reserve24", 30, 1, 255, 0, 1, 255));
                ParameterList.Add(new Param("Reserve25", 31, 1, 255, 0, 1, 255));

                // The ID 4 service table also carries addresses 26 to 29, presets P102 to 15
                // within 1 to 15, and has no entries for 30 and 31, 75 entries in all.
                ParameterListService = new List<Param>();
                ParameterListService.Add(new Param("P040", 16, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P008", 17, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P007", 18, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P009", 19, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P050", 20, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P102", 21, 1, 15, 1, 15, 15));
                ParameterListService.Add(new Param("P106", 22, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P107", 23, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P105", 24, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P108", 25, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("PAR_EXT_STUFE", 26, 1, 0, 0, 5, 0));
                ParameterListService.Add(new Param("PAR_SCHLUMMER_PARTY_AKTIV", 27, 1, 3, 0, 3, 3));
                ParameterListService.Add(new Param("PAR_SCHLUMMER_DAUER", 28, 1, 60, 0, 180, 60));
                ParameterListService.Add(new Param("PAR_PARTY_DAUER", 29, 1, 60, 0, 180, 60));
                ParameterListService.Add(new Param("P002", 32, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P003", 33, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P006", 34, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P005", 35, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P039", 36, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("P101", 37, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V011", 48, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V012", 49, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V013", 50, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V014", 51, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V015", 52, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V021", 53, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V022", 54, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V023", 55, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V024", 56, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V025", 57, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V031", 58, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V032", 59, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V033", 60, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V034", 61, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V035", 62, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V041", 63, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V042", 64, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V043", 65, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V044", 66, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V045", 67, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V051", 68, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V052", 69, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V053", 70, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V054", 71, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V055", 72, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V061", 73, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V062", 74, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V063", 75, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V064", 76, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V065", 77, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V071", 78, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V072", 79, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V073", 80, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V074", 81, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V075", 82, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V081", 83, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V082", 84, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V083", 85, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V084", 86, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V085", 87, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V091", 88, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V092", 89, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V093", 90, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V094", 91, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V095", 92, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V101", 93, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V102", 94, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V103", 95, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V104", 96, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V105", 97, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V111", 98, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V112", 99, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V113", 100, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V114", 101, 1, 0, 0, 0, 0));
                ParameterListService.Add(new Param("V115", 102, 1, 0, 0, 0, 0));
            }

            HWND.DebugOutput("Parameter Wrapper erstellt");
        }

        /// <summary>
        /// Leaves every field the other constructor sets at its default, including HWND, the three
        /// timers and both tables.
        /// </summary>
        private Parameter() { }

        /// <summary>
        /// Returns the shared object, building it on first use. If the stored object was built for
        /// another ID, a fresh one replaces it, so tables, counters and flags start over. An
        /// existing object with the same ID is returned unchanged and the hwnd argument is then
        /// ignored.
        /// </summary>
        public static Parameter Instance(MainWindow hwnd, int param_id)
        {
            if (_Instance == null)
            {
                _Instance = new Parameter(hwnd, param_id);
            }
            else
            {
                if (param_id != _Instance.PARAM_ID)
                {
                    _Instance = null;
                    _Instance = new Parameter(hwnd, param_id);
                }
            }
            return _Instance;
        }

        /// <summary>
        /// Returns whichever object exists. Only when none does it falls back to the empty
        /// constructor, whose object has no window, timers or tables, so the working methods need
        /// the two-argument overload to have run first.
        /// </summary>
        public static Parameter Instance()
        {
            if (_Instance == null)
            {
                _Instance = new Parameter();
            }
            return _Instance;
        }

        /// <summary>
        /// Copies the entries of ParameterListService into a new list. The copy holds the same
        /// Param objects, so a later change to Wert, Min, Max or Factory on an entry shows in both
        /// lists; only the list's membership and order are saved.
        /// </summary>
        public void BackupParameterListService()
        {
            this.ParameterListServiceBackup = new List<Param>();

            foreach (Param P in this.ParameterListService)
            {
                this.ParameterListServiceBackup.Add(P);
            }
        }

        /// <summary>
        /// Without an earlier backup it does nothing. Otherwise it rebuilds ParameterListService
        /// from the saved entries, restoring which entries it holds and their order; values changed
        /// on those shared objects since the backup stay changed.
        /// </summary>
        public void RestoreParameterListService()
        {
            if (ParameterListServiceBackup != null)
            {
                this.ParameterListService = new List<Param>();

                foreach (Param P in ParameterListServiceBackup)
                {
                    this.ParameterListService.Add(P);
                }
            }
        }

        /// <summary>
        /// Handles one reply to Parameter_Lesen. An accepted reply is 9 bytes: byte 2 the address,
        /// byte 3 the ID, bytes 4 to 7 Wert, Factory, Min and Max, byte 8 the checksum. A rejected
        /// reply only logs and sets ReadError; PortPendingRead stays set and RX_TimeOut keeps
        /// running, so ParameterLesen resends the same address when it ticks.
        /// </summary>
        public void AuswertungLesen(byte[] data)
        {
            // A frame of another length is treated as an error frame whose byte 3 gives the
            // reason: 241 and 249 get their own log lines, any other value is logged as incomplete
            // data.
            if (data.Count() != 9)
            {
                ReadError = 1;
                if (data[3] == 241)
                {
                    HWND.DebugOutput("Fehler beim Einlesen des Parameters");
                    HWND.DebugOutput("Parameter " + PendingReadNumber + ": Nicht angemeldet");
                }
                else if (data[3] == 249)
                {
                    HWND.DebugOutput("Fehler beim Einlesen des Parameters");
                    HWND.DebugOutput("Parameter " + PendingReadNumber + ": PIN gesperrt");
                    // PINLocked also selects the message box BedienteilLesen shows if this address
                    // then runs out of attempts.
                    HWND.PINLocked = true;
                    HWND.PIN_Toggle();
                }
                else
                {
                    HWND.DebugOutput("Fehler beim Einlesen des Parameters");
                    HWND.DebugOutput("Parameter " + PendingReadNumber + ": Daten unvollständig");
                }
            }
            else if (data[8] != ((data[0] + data[1] + data[2] + data[3] + data[4] + data[5] + data[6] + data[7]) % 256))
            {
                // The checksum is the sum of bytes 0 to 7 taken modulo 256. Example: bytes 9, 0,
                // 20, 1, 200, 100, 0, 250 sum to 580, and 580 % 256 = 68, so byte 8 must be 68.
                ReadError = 1;
                HWND.DebugOutput("Fehler beim Einlesen des Parameters");
                HWND.DebugOutput("Parameter " + PendingReadNumber + ": Checksumme falsch");
            }
            else if (data[3] != PARAM_ID)
            {
                // A well-formed frame whose byte 3 differs from PARAM_ID is taken as a status code
                // and logged with its number.
                ReadError = 1;
                HWND.DebugOutput("Fehler beim Einlesen des Parameters");
                HWND.DebugOutput("Parameter " + PendingReadNumber + ": Fehlercode: " + data[3]);
            }
            else
            {
                // The reply is matched by address against the table in use. Each table holds an
                // address at most once, so one reply adds at most one entry, and an address not in
                // the table adds none while still counting as answered below.
                if (VirtualCOM.Instance().ServiceAccess)
                {
                    foreach (Param param_s in this.ParameterListService)
                    {
                        if (param_s.Adresse == data[2])
                        {
                            // Name and Groesse come from the table, the numbers from the frame.
                            // The constructor order is Wert, Min, Max, Factory, so byte 4 becomes
                            // Wert, byte 6 Min, byte 7 Max and byte 5, passed last, Factory.
                            RX_Temp.Add(new Param(param_s.Name, data[2], param_s.Groesse, data[4], data[6], data[7], data[5]));
                        }
                    }
                }
                else
                {
                    foreach (Param param in this.ParameterList)
                    {
                        if (param.Adresse == data[2])
                        {
                            RX_Temp.Add(new Param(param.Name, data[2], param.Groesse, data[4], data[6], data[7], data[5]));
                        }
                    }
                }

                // Stopping the timer keeps it from resending an address that has been answered;
                // clearing PortPendingRead afterwards lets BedienteilLesen send the next request.
                this.RX_TimeOut.Stop();
                if (ReadError != 0)
                {
                    ReadError = 0;
                }
                this.PortPendingRead = false;
            }
        }

        /// <summary>
        /// Handles the acknowledgement of Parameter_Schreiben: an accepted one is 6 bytes with the
        /// ID in byte 3 and the checksum in byte 5. It carries no value, so success only stops
        /// TX_TimeOut and clears PortPendingWrite; after a rejected frame both stay as they are and
        /// ParameterSchreiben resends.
        /// </summary>
        public void AuswertungSchreiben(byte[] data)
        {
            // As for reads, a frame of another length is an error frame; 241 and 249 get their own
            // log lines and 249 also sets the PIN lock state in the window.
            if (data.Count() != 6)
            {
                WriteError = 1;
                if (data[3] == 241)
                {
                    HWND.DebugOutput("Fehler beim Schreiben des Parameters");
                    HWND.DebugOutput("Parameter " + PendingWriteNumber + ": Nicht angemeldet");
                }
                else if (data[3] == 249)
                {
                    HWND.DebugOutput("Fehler beim Schreiben des Parameters");
                    HWND.DebugOutput("Parameter " + PendingWriteNumber + ": PIN gesperrt");
                    HWND.PINLocked = true;
                    HWND.PIN_Toggle();
                }
                else
                {
                    HWND.DebugOutput("Fehler beim Schreiben des Parameters");
                    HWND.DebugOutput("Parameter " + PendingWriteNumber + ": Daten unvollständig");
                }
            }
            else if (data[5] != (((data[0] + data[1] + data[2] + data[3] + data[4])) % 256))
            {
                // The checksum covers bytes 0 to 4 modulo 256. Example: bytes 6, 0, 20, 4, 255 sum
                // to 285, and 285 % 256 = 29, so byte 5 must be 29.
                WriteError = 1;
                HWND.DebugOutput("Fehler beim Schreiben des Parameters");
                HWND.DebugOutput("Parameter " + PendingWriteNumber + ": Checksumme falsch");
            }
            else if (data[3] != PARAM_ID)
            {
                // A well-formed acknowledgement for another ID is logged with byte 3 as its status
                // code and left to the timeout.
                WriteError = 1;
                HWND.DebugOutput("Fehler beim Schreiben des Parameters");
                HWND.DebugOutput("Parameter " + PendingWriteNumber + ": Fehlercode: " + data[3]);
            }
            else
            {
                // Stopping the timer first keeps it from resending an address already
                // acknowledged; clearing PortPendingWrite then releases BedienteilSchreiben.
                this.TX_TimeOut.Stop();
                if (WriteError != 0)
                {
                    WriteError = 0;
                }
                this.PortPendingWrite = false;
            }
        }

        /// <summary>
        /// Handles the reply to Parameter_GetID, which decides whether transfers are enabled. An
        /// accepted reply is 5 bytes with the device's ID in byte 3 and the checksum in byte 4.
        /// Every outcome sets BedienteilLocked, clears Transmitting and refreshes the buttons. Only
        /// an accepted frame stops ID_TimeOut, so after a rejected one the timer still ticks and
        /// ParameterIdLesen asks again.
        /// </summary>
        public void AuswertungParamId(byte[] data)
        {
            if (data.Count() != 5)
            {
                IdError = 1;
                // Here only 241 gets its own message; any other frame of the wrong length, 249
                // included, is logged as incomplete data.
                if (data[3] == 241)
                {
                    HWND.DebugOutput("Fehler beim Einlesen der ParameterID");
                    HWND.DebugOutput("Nicht angemeldet");
                    HWND.BedienteilLocked = true;
                    VirtualCOM.Instance().Transmitting = false;
                    HWND.Buttons_Toggle();
                }
                else
                {
                    HWND.DebugOutput("Fehler beim Einlesen der ParameterID");
                    HWND.DebugOutput("Daten unvollständig");
                    HWND.BedienteilLocked = true;
                    VirtualCOM.Instance().Transmitting = false;
                    HWND.Buttons_Toggle();
                }
            }
            else if (data[4] != (((data[0] + data[1] + data[2] + data[3])) % 256))
            {
                // The checksum covers bytes 0 to 3 modulo 256. Example: bytes 5, 0, 30, 2 sum to
                // 37, so byte 4 must be 37.
                IdError = 1;
                HWND.DebugOutput("Fehler beim Einlesen der ParameterID");
                HWND.DebugOutput("Checksumme falsch");
                HWND.BedienteilLocked = true;
                VirtualCOM.Instance().Transmitting = false;
                HWND.Buttons_Toggle();
            }
            else
            {
                // A differing ID of 2 to 4 is taken over through Change_ParamID and the panel is
                // unlocked. Any other differing ID keeps the panel locked and shows an error box.
                if (data[3] != PARAM_ID)
                {
                    if ((data[3] >= 2) && (data[3] <= 4))
                    {
                        // The window receives the device's ID; the log lines and unlocking that
                        // follow are the same as when the IDs already match.
                        HWND.Change_ParamID(data[3]);
                        HWND.DebugOutput("ParameterID gewechselt");
                        HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                        HWND.DebugOutput("Die Software ist bereit für Datenübertragungen");
                        HWND.BedienteilLocked = false;
                        VirtualCOM.Instance().Transmitting = false;
                        HWND.Buttons_Toggle();
                    }
                    else
                    {
                        HWND.DebugOutput("Die ParameterID des Bedienteils stimmt nicht");
                        HWND.DebugOutput("mit der ParameterID der Software überein");
                        HWND.BedienteilLocked = true;
                        // MessageBox.Show is modal, so Transmitting is cleared and the buttons
                        // refreshed only after the box is closed.
                        MessageBox.Show(HWND.language._LanguageSet.ParameterIDFalsch, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                        VirtualCOM.Instance().Transmitting = false;
                        HWND.Buttons_Toggle();
                    }
                }
                else
                {
                    HWND.DebugOutput("Korrekte ParameterID erkannt");
                    HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                    HWND.DebugOutput("Die Software ist bereit für Datenübertragungen");
                    HWND.BedienteilLocked = false;
                    VirtualCOM.Instance().Transmitting = false;
                    HWND.Buttons_Toggle();
                }

                // Only accepted frames get here, which is why a rejected frame leaves the timer
                // running for another try.
                ID_TimeOut.Stop();
                if (IdError != 0)
                {
                    IdError = 0;
                }
            }
        }

        /// <summary>
        /// Starts the ID query as its first send. IdCounter is set to 1 before the timer starts, so
        /// the timeout handler passes the number of sends made so far.
        /// </summary>
        public void ParameterIdLesen()
        {
            VirtualCOM VCOM_Port = VirtualCOM.Instance();
            IdCounter = 1;

            ID_TimeOut.Start();
            VCOM_Port.Parameter_GetID();
        }

        /// <summary>
        /// Called by the ID timeout with the sends made so far; the count is compared before it is
        /// raised. With MaxAttempsID 3, counter 1 leads to a second send, counter 2 to a third, and
        /// counter 3 ends the query with a log entry, so the ID is asked for three times, 150 ms
        /// apart. Giving up clears Transmitting but leaves BedienteilLocked as it was.
        /// </summary>
        public void ParameterIdLesen(int counter)
        {
            VirtualCOM VCOM_Port = VirtualCOM.Instance();

            if (counter < MaxAttempsID)
            {
                IdCounter++;

                ID_TimeOut.Start();
                VCOM_Port.Parameter_GetID();
            }
            else
            {
                HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                HWND.DebugOutput("\"ParameterID aus Bedienteil Auslesen\" nach");
                HWND.DebugOutput(MaxAttempsID + " fehlerhaften Versuchen abgebrochen");
                VCOM_Port.Transmitting = false;
                HWND.Buttons_Toggle();
            }
        }

        /// <summary>
        /// Runs a whole read pass: the two Betriebsstunden queries and the software version query,
        /// then one request per entry of the table in use, then the merge into the table and the
        /// window. Every request waits in a 3 ms sleep loop until the port is idle and nothing is
        /// pending. All cancel points but the last log, show a message box, clear Transmitting and
        /// hide the progress bar before returning. The method blocks for the whole pass.
        /// </summary>
        public void BedienteilLesen()
        {
            VirtualCOM VCOM_Port = VirtualCOM.Instance();

            // Clearing the flag first drops a pending state left by an aborted pass; otherwise the
            // first wait would last until a cancel.
            this.PortPendingRead = false;
            VCOM_Port.Transmitting = true;
            HWND.Buttons_Toggle();

            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
            if (VCOM_Port.ServiceAccess)
            {
                HWND.DebugOutput("Service-Parameter aus Bedienteil auslesen");
            }
            else
            {
                HWND.DebugOutput("Customer-Parameter aus Bedienteil auslesen");
            }
            HWND.DebugOutput("Lese-/Schreibsteuerung gesperrt");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            HWND.DebugOutput("Betriebsstunden erfassen...");

            // These three queries start no timer: each wait ends only when its handler clears
            // PortPendingRead or when CancelFlag or the window's ShutDownFlag is set, for instance
            // by AuswertungBetriebsstunden after rejecting a frame.
            while (VCOM_Port.IsBusy() || this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            // The flag is set before the request goes out, so a reply handled at once cannot clear
            // it before it is set and leave the next wait hanging.
            this.PortPendingRead = true;
            VCOM_Port.BetriebsstundenErfassen();

            while (this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }

            HWND.DebugOutput("Betriebsstunden erfolgreich erfasst");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            // Same wait, send and wait sequence for the second counter; AuswertungBetriebsstunden
            // tells the two replies apart by byte 3.
            HWND.DebugOutput("Betriebsstunden2 erfassen...");
            while (VCOM_Port.IsBusy() || this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            this.PortPendingRead = true;
            VCOM_Port.Betriebsstunden2Erfassen();

            while (this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden2 konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }

            HWND.DebugOutput("Betriebsstunden2 erfolgreich erfasst");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            // The reply goes to AuswertungSoftwareVersion, which clears PortPendingRead without a
            // length or checksum test and so never cancels this wait.
            HWND.DebugOutput("Softwareversion erfassen...");
            while (VCOM_Port.IsBusy() || this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Softwareversion konnte nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            this.PortPendingRead = true;
            VCOM_Port.SoftwareVersionErfassen();

            while (this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Softwareversion konnte nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }

            HWND.DebugOutput("Softwareversion erfolgreich erfasst");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            // The stopwatch covers the parameter requests and the merge only, not the three
            // queries above.
            RX_Watch.Reset();
            RX_Watch.Start();

            // RX_Temp must exist before the first Parameter_Lesen, because AuswertungLesen adds
            // every accepted answer to it.
            this.RX_Temp = new List<Param>();
            int p = 1;


            if (VCOM_Port.ServiceAccess)
            {
                // Progress is the 1-based position over the table length, set before each request.
                // With the 71 entries of the ID 2 service table the first update is 1/71, about
                // 0.014, and the last 71/71 = 1.
                double amax = this.ParameterListService.Count;
                HWND.Show_ProgressIndicator();

                foreach (Param param_s in this.ParameterListService)
                {
                    HWND.Update_Progress(p / amax);
                    p++;

                    // Waits until the previous address is answered. An address that never gets an
                    // accepted reply leads, through RX_TimeOut and ParameterLesen, to CancelFlag
                    // after three sends, and that ends this loop.
                    while (VCOM_Port.IsBusy() || this.PortPendingRead)
                    {
                        if (HWND.ShutDownFlag || CancelFlag)
                        {
                            CancelFlag = false;
                            RX_Watch.Stop();
                            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                            HWND.DebugOutput("Übertragungszeit bis zum Abbruch: " + RX_Watch.Elapsed);
                            HWND.ChangeProgressIndicator(1);
                            // PINLocked, set by AuswertungLesen on a 249 frame, chooses between
                            // the PIN message and the general failure message.
                            if (HWND.PINLocked)
                            {
                                MessageBox.Show(HWND.language._LanguageSet.PIN_gesperrt, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {
                                MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            Thread.Sleep(250);
                            VCOM_Port.Transmitting = false;
                            HWND.Buttons_Toggle();
                            HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                            HWND.Update_Progress(0);
                            HWND.Hide_ProgressIndicator();
                            return;
                        }
                        Thread.Sleep(3);
                    }
                    // Pending flag, attempt count and address are all set before the timer starts
                    // and the request goes out, because both the timeout handler and
                    // AuswertungLesen read them.
                    this.PortPendingRead = true;
                    ReadCounter = 1;
                    PendingReadNumber = param_s.Adresse;
                    RX_TimeOut.Start();
                    VCOM_Port.Parameter_Lesen((byte)this.PARAM_ID, param_s.Adresse);

                }
            }
            else
            {
                // Same loop over ParameterList; with the 79-entry ID 1 table the progress steps
                // are 1/79 up to 79/79.
                double amax = this.ParameterList.Count;
                HWND.Show_ProgressIndicator();

                foreach (Param param in this.ParameterList)
                {
                    HWND.Update_Progress(p / amax);
                    p++;

                    while (VCOM_Port.IsBusy() || this.PortPendingRead)
                    {
                        if (HWND.ShutDownFlag || CancelFlag)
                        {
                            CancelFlag = false;
                            RX_Watch.Stop();
                            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                            HWND.DebugOutput("Übertragungszeit bis zum Abbruch: " + RX_Watch.Elapsed);
                            HWND.ChangeProgressIndicator(1);
                            if (HWND.PINLocked)
                            {
                                MessageBox.Show(HWND.language._LanguageSet.PIN_gesperrt, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {
                                MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            Thread.Sleep(250);
                            VCOM_Port.Transmitting = false;
                            HWND.Buttons_Toggle();
                            HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                            HWND.Update_Progress(0);
                            HWND.Hide_ProgressIndicator();
                            return;
                        }
                        Thread.Sleep(3);
                    }
                    this.PortPendingRead = true;
                    ReadCounter = 1;
                    PendingReadNumber = param.Adresse;
                    RX_TimeOut.Start();
                    VCOM_Port.Parameter_Lesen((byte)this.PARAM_ID, param.Adresse);

                }
            }
            // Waits for the answer to the last request. A cancel here only clears Transmitting and
            // refreshes the buttons, with no message box and no change to the progress bar.
            while (this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    return;
                }
                Thread.Sleep(3);
            }

            // Merges the answers by address into the table that was read. Without Default the
            // received Wert is kept; with Default the received Factory is copied into Wert, so the
            // table returns to factory settings while the device stays unchanged until
            // BedienteilSchreiben sends it. Factory, Min and Max go both into the entry and into
            // the window's arrays at index Adresse.
            if (VCOM_Port.ServiceAccess && (!this.Default))
            {
                // The loops run in RX_Temp order, so if a retry produced two accepted answers for
                // one address, the later one wins.
                foreach (Param param_rx in this.RX_Temp)
                {
                    foreach (Param param_s in this.ParameterListService)
                    {
                        if (param_s.Adresse == param_rx.Adresse)
                        {
                            param_s.Wert = param_rx.Wert;
                            param_s.Factory = param_rx.Factory;
                            HWND.FactoryValues[param_s.Adresse] = param_rx.Factory;
                            param_s.Min = param_rx.Min;
                            HWND.MinValues[param_s.Adresse] = param_rx.Min;
                            param_s.Max = param_rx.Max;
                            HWND.MaxValues[param_s.Adresse] = param_rx.Max;
                        }
                    }
                }
                // ParameterArtIndex is set only by the two service branches: 1 after a plain read,
                // 2 after a read with Default.
                HWND.ParameterArtIndex = 1;
            }
            else if (VCOM_Port.ServiceAccess && this.Default)
            {
                foreach (Param param_rx in this.RX_Temp)
                {
                    foreach (Param param_s in this.ParameterListService)
                    {
                        if (param_s.Adresse == param_rx.Adresse)
                        {
                            param_s.Wert = param_rx.Factory;
                            param_s.Factory = param_rx.Factory;
                            HWND.FactoryValues[param_s.Adresse] = param_rx.Factory;
                            param_s.Min = param_rx.Min;
                            HWND.MinValues[param_s.Adresse] = param_rx.Min;
                            param_s.Max = param_rx.Max;
                            HWND.MaxValues[param_s.Adresse] = param_rx.Max;
                        }
                    }
                }
                HWND.ParameterArtIndex = 2;
                // Default is cleared after one use, so the next read keeps the device's own Wert
                // again.
                this.Default = false;
            }
            else if ((!VCOM_Port.ServiceAccess) && (!this.Default))
            {
                foreach (Param param_rx in this.RX_Temp)
                {
                    foreach (Param param in this.ParameterList)
                    {
                        if (param.Adresse == param_rx.Adresse)
                        {
                            param.Wert = param_rx.Wert;
                            param.Factory = param_rx.Factory;
                            HWND.FactoryValues[param.Adresse] = param_rx.Factory;
                            param.Min = param_rx.Min;
                            HWND.MinValues[param.Adresse] = param_rx.Min;
                            param.Max = param_rx.Max;
                            HWND.MaxValues[param.Adresse] = param_rx.Max;
                        }
                    }
                }
            }
            else if ((!VCOM_Port.ServiceAccess) && this.Default)
            {
                foreach (Param param_rx in this.RX_Temp)
                {
                    foreach (Param param in this.ParameterList)
                    {
                        if (param.Adresse == param_rx.Adresse)
                        {
                            param.Wert = param_rx.Factory;
                            param.Factory = param_rx.Factory;
                            HWND.FactoryValues[param.Adresse] = param_rx.Factory;
                            param.Min = param_rx.Min;
                            HWND.MinValues[param.Adresse] = param_rx.Min;
                            param.Max = param_rx.Max;
                            HWND.MaxValues[param.Adresse] = param_rx.Max;
                        }
                    }
                }
                this.Default = false;
            }
            // RX_Temp is released once merged; the next pass creates a new list.
            RX_Temp = null;
            RX_Watch.Stop();
            // Only the loaded flag of the table that was read is set.
            if (VCOM_Port.ServiceAccess)
            {
                HWND.ConfigLoadedService = true;
            }
            else
            {
                HWND.ConfigLoaded = true;
            }
            // The window refreshes run after the merge, so they see the new Wert and the bounds
            // just stored in MinValues and MaxValues.
            HWND.UpdateLanguageDynamics();
            HWND.GUI_Update(false);
            HWND.Toggle_Edit_Enabled();
            HWND.Update_Boundries();
            HWND.GUI_Update(false);
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
            HWND.DebugOutput("Parameter vollständig eingelesen und übernommen");
            HWND.DebugOutput("Übertragungszeit: " + RX_Watch.Elapsed);
            VCOM_Port.Transmitting = false;
            HWND.Buttons_Toggle();
            HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
            // The 15 ms pause comes after Transmitting is released and before the progress bar is
            // hidden.
            Thread.Sleep(15);
            HWND.Hide_ProgressIndicator();
        }

        /// <summary>
        /// Called by RX_TimeOut with the unanswered address; ReadCounter is compared before it is
        /// raised. Starting from 1, the first timeout resends (1 &lt; 3, counter 2), the second
        /// resends (2 &lt; 3, counter 3), and the third gives up (3 &lt; 3 fails), so each address
        /// is requested three times at most.
        /// </summary>
        private void ParameterLesen(int n)
        {
            VirtualCOM VCOM_Port;

            if (ReadCounter++ < this.MaxAttempsRX)
            {
                VCOM_Port = VirtualCOM.Instance();

                // A pending cancel or shutdown is taken here: CancelFlag is reset and nothing is
                // resent.
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    return;
                }

                // Looks the address up in the table in use and resends only that entry; if the
                // address is not there, nothing is sent and the timer is not restarted.
                foreach (Param param in VCOM_Port.ServiceAccess ? this.ParameterListService : this.ParameterList)
                {
                    if (param.Adresse == n)
                    {
                        // Waits in 1 ms steps for the port before setting the pending flag and
                        // restarting the timer for the resend.
                        while (VCOM_Port.IsBusy())
                        {
                            Thread.Sleep(1);
                        }
                        PortPendingRead = true;
                        RX_TimeOut.Start();
                        VCOM_Port.Parameter_Lesen((byte)this.PARAM_ID, param.Adresse);
                    }
                }
            }
            else
            {
                HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                HWND.DebugOutput("\"Bedienteil Auslesen\" bei Parameter " + n + " nach");
                HWND.DebugOutput(this.MaxAttempsRX + " fehlerhaften Versuchen abgebrochen");
                // CancelFlag is raised and PortPendingRead cleared only 150 ms later, so the
                // polling loop, which checks every 3 ms, sees the cancel while the flag is still
                // set instead of sending the next address.
                this.CancelFlag = true;
                Thread.Sleep(150);
                PortPendingRead = false;
            }
        }

        /// <summary>
        /// Sends Wert of every eligible entry of the table in use, one request at a time: each send
        /// waits until the port is idle and the previous write is acknowledged, starts TX_TimeOut,
        /// and relies on AuswertungSchreiben to clear PortPendingWrite. Nothing is read back and
        /// the table is not changed.
        /// </summary>
        public void BedienteilSchreiben()
        {
            VirtualCOM VCOM_Port = VirtualCOM.Instance();

            // Resetting the flag drops the state of an aborted pass so the first wait can finish.
            this.PortPendingWrite = false;

            VCOM_Port.Transmitting = true;
            HWND.Buttons_Toggle();

            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
            if (VCOM_Port.ServiceAccess)
            {
                HWND.DebugOutput("Service-Parameter in Bedienteil schreiben");
            }
            else
            {
                HWND.DebugOutput("Customer-Parameter in Bedienteil schreiben");
            }
            HWND.DebugOutput("Lese-/Schreibsteuerung gesperrt");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            TX_Watch.Reset();
            TX_Watch.Start();

            int p = 1;

            HWND.Show_ProgressIndicator();
            if (VCOM_Port.ServiceAccess)
            {
                // Progress counts every entry of the table, including ones the address test below
                // skips.
                double amax = this.ParameterListService.Count;

                foreach (Param param_s in this.ParameterListService)
                {
                    HWND.Update_Progress(p / amax);
                    p++;
                    // Only addresses from 16 up are sent. While ServiceAccess stays set the upper
                    // bound does not apply, and every entry of the ID 2 and 4 service tables is at
                    // 16 or above, so all of them go out.
                    if ((param_s.Adresse >= 16) && (VCOM_Port.ServiceAccess || param_s.Adresse <= 31))
                    {
                        while (VCOM_Port.IsBusy() || this.PortPendingWrite)
                        {
                            if (HWND.ShutDownFlag || CancelFlag)
                            {
                                CancelFlag = false;
                                TX_Watch.Stop();
                                HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                                HWND.DebugOutput("Übertragungszeit bis zum Abbruch: " + TX_Watch.Elapsed);
                                HWND.ChangeProgressIndicator(1);
                                MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                                Thread.Sleep(250);
                                VCOM_Port.Transmitting = false;
                                HWND.Buttons_Toggle();
                                HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                                HWND.Update_Progress(0);
                                HWND.Hide_ProgressIndicator();
                                return;
                            }
                            Thread.Sleep(3);
                        }
                        // Pending flag, attempt count and address are set before the timer starts,
                        // because the timeout handler and AuswertungSchreiben read them.
                        this.PortPendingWrite = true;
                        this.WriteCounter = 1;
                        this.PendingWriteNumber = param_s.Adresse;
                        this.TX_TimeOut.Start();
                        // The value sent is whatever Wert the table holds now; Min and Max are not
                        // compared with it here.
                        VCOM_Port.Parameter_Schreiben((byte)this.PARAM_ID, param_s.Adresse, param_s.Wert);
                    }
                }
            }
            else
            {
                double amax = this.ParameterList.Count;

                foreach (Param param in this.ParameterList)
                {
                    HWND.Update_Progress(p / amax);
                    p++;
                    // Without ServiceAccess only addresses 16 to 31 are sent. Example: the ID 1
                    // table holds addresses 0 to 78, so 16 entries, 16 to 31, are written, while
                    // all 79 advance the progress bar.
                    if ((param.Adresse >= 16) && (VCOM_Port.ServiceAccess || param.Adresse <= 31))
                    {
                        while (VCOM_Port.IsBusy() || this.PortPendingWrite)
                        {
                            if (HWND.ShutDownFlag || CancelFlag)
                            {
                                CancelFlag = false;
                                TX_Watch.Stop();
                                HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                                HWND.DebugOutput("Übertragungszeit bis zum Abbruch: " + TX_Watch.Elapsed);
                                HWND.ChangeProgressIndicator(1);
                                MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                                Thread.Sleep(250);
                                VCOM_Port.Transmitting = false;
                                HWND.Buttons_Toggle();
                                HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                                HWND.Update_Progress(0);
                                HWND.Hide_ProgressIndicator();
                                return;
                            }
                            Thread.Sleep(3);
                        }
                        this.PortPendingWrite = true;
                        this.WriteCounter = 1;
                        this.PendingWriteNumber = param.Adresse;
                        this.TX_TimeOut.Start();
                        VCOM_Port.Parameter_Schreiben((byte)this.PARAM_ID, param.Adresse, param.Wert);
                    }
                }
            }
            // After the last send it waits for the last acknowledgement, polling every 2 ms.
            Thread.Sleep(5);
            while (this.PortPendingWrite)
            {
                // A cancel at this point clears Transmitting and the buttons but leaves the
                // progress bar shown.
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    TX_Watch.Stop();
                    HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                    HWND.DebugOutput("Übertragungszeit bis zum Abbruch: " + TX_Watch.Elapsed);
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    return;
                }
                Thread.Sleep(2);
            }
            TX_Watch.Stop();
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
            HWND.DebugOutput("Parameter vollständig an das Bedienteil übertragen");
            HWND.DebugOutput("Übertragungszeit: " + TX_Watch.Elapsed + " s");
            VCOM_Port.Transmitting = false;
            HWND.Buttons_Toggle();
            HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
            Thread.Sleep(20);
            HWND.Hide_ProgressIndicator();
        }

        /// <summary>
        /// Called by TX_TimeOut with the unacknowledged address. WriteCounter follows the same
        /// count as ParameterLesen: starting from 1 the first two timeouts resend and the third
        /// gives up, so each address is written three times at most.
        /// </summary>
        private void ParameterSchreiben(int n)
        {
            VirtualCOM VCOM_Port;

            if (this.WriteCounter++ < this.MaxAttempsTX)
            {
                VCOM_Port = VirtualCOM.Instance();

                // A pending cancel or shutdown is taken here: CancelFlag is reset and nothing is
                // resent.
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    return;
                }

                // The entry is looked up again, so a Wert changed since the first send is what the
                // resend carries; an address missing from the table sends nothing and leaves the
                // timer stopped.
                foreach (Param param in VCOM_Port.ServiceAccess ? this.ParameterListService : this.ParameterList)
                {
                    if (param.Adresse == n)
                    {
                        while (VCOM_Port.IsBusy())
                        {
                            Thread.Sleep(1);
                        }
                        this.PortPendingWrite = true;
                        this.TX_TimeOut.Start();
                        VCOM_Port.Parameter_Schreiben((byte)this.PARAM_ID, param.Adresse, param.Wert);
                    }
                }
            }
            else
            {
                HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                HWND.DebugOutput("\"Bedienteil Beschreiben\" bei Parameter " + n + " nach");
                HWND.DebugOutput(this.MaxAttempsTX + " fehlerhaften Versuchen abgebrochen");
                // As with reads, CancelFlag is raised 150 ms before PortPendingWrite is cleared,
                // so the write loop sees the cancel before it could send the next address.
                this.CancelFlag = true;
                Thread.Sleep(150);
                this.PortPendingWrite = false;
            }
        }

        /// <summary>
        /// Sends Betriebsstunden2Loeschen and then reads both Betriebsstunden counters back through
        /// the same handlers BedienteilLesen uses. It follows the same PortPendingRead handshake
        /// and moves the progress bar in fixed steps of about one sixth, sleeping Tmeasure after
        /// each step.
        /// </summary>
        public void BedienteilBetriebsstundenLoeschen()
        {
            VirtualCOM VCOM_Port = VirtualCOM.Instance();
            // Pause in milliseconds after each progress step.
            int Tmeasure = 15;

            this.PortPendingRead = false;

            VCOM_Port.Transmitting = true;
            HWND.Buttons_Toggle();
            HWND.Update_Progress(0);
            HWND.Show_ProgressIndicator();

            HWND.DebugOutput("Betriebsstunden2 löschen...");

            // As in BedienteilLesen these waits start no timer. AuswertungBetriebsstundenLoeschen
            // sets CancelFlag for any reply other than StatusOK, which ends the next wait with the
            // PIN or failure message.
            while (VCOM_Port.IsBusy() || this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden2 konnten nicht gelöscht werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            // Set before the request so a reply handled at once cannot clear the flag first.
            this.PortPendingRead = true;
            VCOM_Port.Betriebsstunden2Loeschen();
            HWND.Update_Progress(0.17);
            Thread.Sleep(Tmeasure);

            while (this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden2 konnten nicht gelöscht werden");
                    HWND.ChangeProgressIndicator(1);
                    // PINLocked is set by AuswertungBetriebsstundenLoeschen when byte 3 of the
                    // reply is 249, so the PIN message is shown in that case.
                    if (HWND.PINLocked)
                    {
                        MessageBox.Show(HWND.language._LanguageSet.PIN_gesperrt, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            HWND.Update_Progress(0.33);
            Thread.Sleep(Tmeasure);
            HWND.DebugOutput("Betriebsstunden2 erfolgreich gelöscht");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            // After the delete, both counters are read again so the window receives their new
            // values through BerechneBetriebsstunden and BerechneBetriebsstunden2.
            HWND.DebugOutput("Betriebsstunden erfassen...");

            while (VCOM_Port.IsBusy() || this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            this.PortPendingRead = true;
            VCOM_Port.BetriebsstundenErfassen();
            HWND.Update_Progress(0.50);
            Thread.Sleep(Tmeasure);

            while (this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            HWND.Update_Progress(0.66);
            Thread.Sleep(Tmeasure);
            HWND.DebugOutput("Betriebsstunden erfolgreich erfasst");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            HWND.DebugOutput("Betriebsstunden2 erfassen...");
            while (VCOM_Port.IsBusy() || this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            this.PortPendingRead = true;
            VCOM_Port.Betriebsstunden2Erfassen();
            HWND.Update_Progress(0.83);
            Thread.Sleep(Tmeasure);

            while (this.PortPendingRead)
            {
                if (HWND.ShutDownFlag || CancelFlag)
                {
                    CancelFlag = false;
                    HWND.DebugOutput("Betriebsstunden2 konnten nicht erfasst werden");
                    HWND.ChangeProgressIndicator(1);
                    MessageBox.Show(HWND.language._LanguageSet.UebertragungFehlgeschlagen, HWND.language._LanguageSet.FehlgeschlagenTitel, MessageBoxButton.OK, MessageBoxImage.Error);
                    Thread.Sleep(250);
                    VCOM_Port.Transmitting = false;
                    HWND.Buttons_Toggle();
                    HWND.DebugOutput("Lese-/Schreibsteuerung freigegeben");
                    HWND.Update_Progress(0);
                    HWND.Hide_ProgressIndicator();
                    return;
                }
                Thread.Sleep(3);
            }
            HWND.Update_Progress(0.99);
            Thread.Sleep(Tmeasure);
            HWND.DebugOutput("Betriebsstunden2 erfolgreich erfasst");
            HWND.DebugOutput("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");

            // The final step sets the bar to 1 before Transmitting is released and the bar is
            // hidden 15 ms later.
            HWND.Update_Progress(1);
            VCOM_Port.Transmitting = false;
            HWND.Buttons_Toggle();
            Thread.Sleep(15);
            HWND.Hide_ProgressIndicator();
        }

        /// <summary>
        /// Handles both Betriebsstunden replies. An accepted frame is 10 bytes with 10 in byte 0,
        /// the counter selector in byte 3, five data bytes in bytes 4 to 8 and the checksum in byte
        /// 9, the sum of bytes 0 to 8 modulo 256.
        /// </summary>
        internal void AuswertungBetriebsstunden(Byte[] Data)
        {
            // A frame that fails the length or checksum check is not used. CancelFlag makes the
            // waiting loop abort, as in AuswertungBetriebsstundenLoeschen.
            if ((Data.Count() != 10) || (Data[0] != 10))
            {
                HWND.DebugOutput("Daten unvollständig");
                CancelFlag = true;
                return;
            }
            else if (Data[9] != ((Data[0] + Data[1] + Data[2] + Data[3] + Data[4] + Data[5] + Data[6] + Data[7] + Data[8]) % 256))
            {
                HWND.DebugOutput("Checksumme falsch");
                CancelFlag = true;
                return;
            }

            // The five data bytes are passed on unchanged; turning them into a value is left to
            // the window's Berechne methods.
            Byte[] BSData = new Byte[] { Data[4], Data[5], Data[6], Data[7], Data[8] };

            // A selector of 1 goes to BerechneBetriebsstunden2; any other value goes to
            // BerechneBetriebsstunden.
            if (Data[3] == 1)
            {
                HWND.BerechneBetriebsstunden2(BSData);
            }
            else
            {
                HWND.BerechneBetriebsstunden(BSData);
            }
            // The flag is cleared last, so the waiting loop moves on only after the window has
            // received the data.
            this.PortPendingRead = false;
        }

        /// <summary>
        /// Handles the reply to Betriebsstunden2Loeschen, 5 bytes with the status in byte 3 and the
        /// checksum in byte 4. The length and checksum tests log and set CancelFlag but do not
        /// return, so the status byte is evaluated in every case; only StatusOK clears
        /// PortPendingRead, and any other status sets CancelFlag, which aborts the waiting loop.
        /// </summary>
        internal void AuswertungBetriebsstundenLoeschen(Byte[] Data)
        {
            if (Data.Count() != 5)
            {
                HWND.DebugOutput("Daten unvollständig");
                CancelFlag = true;
            }
            else if (Data[4] != ((Data[0] + Data[1] + Data[2] + Data[3]) % 256))
            {
                HWND.DebugOutput("Checksumme falsch");
                CancelFlag = true;
            }

            if (Data[3] == VirtualCOM.StatusOK)
            {
                HWND.DebugOutput("Betriebsstunden geloescht");
                this.PortPendingRead = false;
            }
            else if (Data[3] == 249)
            {
                HWND.DebugOutput("Betriebsstunden nicht geloescht, PIN gesperrt.");
                // Setting PINLocked makes BedienteilBetriebsstundenLoeschen show the PIN message
                // when it sees the cancel.
                HWND.PINLocked = true;
                HWND.PIN_Toggle();
                CancelFlag = true;
            }
            else
            {
                HWND.DebugOutput("Betriebsstunden nicht geloescht, unbekannnter Fehler.");
                CancelFlag = true;
            }
        }

        /// <summary>
        /// Reads the text stored in MainWindow.BedienteilVersion as ASCII, starting at byte 5 and
        /// Data[0] minus 6 bytes long. Example: with Data[0] = 14 the text is the 8 bytes at
        /// positions 5 to 12. No length or checksum test is made, and clearing PortPendingRead
        /// releases the wait in BedienteilLesen.
        /// </summary>
        internal void AuswertungSoftwareVersion(Byte[] Data)
        {
            int ArrayLength = Data[0] - 6;
            MainWindow.BedienteilVersion = Encoding.ASCII.GetString(Data, 5, ArrayLength);
            this.PortPendingRead = false;
        }

        /// <summary>
        /// The timer is stopped first; ParameterLesen starts it again only when it resends.
        /// </summary>
        private void RX_TimeOut_Procedure(object sender, EventArgs e)
        {
            this.RX_TimeOut.Stop();
            ParameterLesen(PendingReadNumber);
        }

        /// <summary>
        /// Stopped first as for reads; ParameterSchreiben restarts it only when it resends.
        /// </summary>
        private void TX_TimeOut_Procedure(object sender, EventArgs e)
        {
            this.TX_TimeOut.Stop();
            ParameterSchreiben(PendingWriteNumber);
        }

        /// <summary>
        /// Passes the number of ID sends made so far; ParameterIdLesen(int) decides from it whether
        /// to ask again or give up.
        /// </summary>
        private void ID_TimeOut_Procedure(object sender, EventArgs e)
        {
            this.ID_TimeOut.Stop();
            ParameterIdLesen(IdCounter);
        }
    }
}
