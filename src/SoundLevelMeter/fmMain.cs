/*
 * Drives a sound level meter through a driver object and shows its last reading. The Start and
 * Stop buttons each run the same routine: clear the previous reading, send a fixed sequence of
 * commands, read the meter's reply and split it into level, 1/1-octave and 1/3-octave records.
 * Those records go into shared lists, which AddMeasurements turns into measures of the selected
 * session and SHOWCHART reduces to the single row of Table1 shown by the overview grid. GetSession
 * and GetMeasure return null when nothing is there instead of throwing. The routine runs on the UI
 * thread and pauses it between commands, and several lists are static, so every instance of the
 * form shares them.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using System.IO;
using System.IO.Ports;

using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Timers;

using MITEZA_MAINFORM_MANUAL_002; //for MITEZA MainForm
using pmfrm2m.MITEZA_FORM_SETTINGS; //for MITEZA MainForm
using pglb.MITEZA_GLOBAL_Z03; //for MITEZA GLOBAL

using pdrv.MITEZA_DRIVER_018; //for MITEZA Driver
using GALDEREX;
using RENVALIX;

namespace SoundLevelMeter
{
    //+V1.1.3.2
    public partial class fmMain : MITEZA_MainFormManual2
    {

        /// <summary>
        /// Created once in the static constructor and shared by every instance of the form.
        /// </summary>
        static MITEZADeviceData device;

        #region DATENAUFBEREITUNG
        /// <summary>
        /// Static and created in the static constructor, so all instances of the form share it;
        /// each acquisition clears it.
        /// </summary>
        public static List<string> logDataPluginTestProperties;
        /// <summary>
        /// Each acquisition replaces this static list with a newly parsed list instead of filling
        /// it, so a reference taken earlier keeps the older records.
        /// </summary>
        public static List<SLM428DataObject> logDataPluginTestData;

        /// <summary>
        /// Replaced by the parsed 1/1-octave list when the meter answers; otherwise it gets one
        /// empty object after being cleared.
        /// </summary>
        public List<Octave1DataObject> logDataPluginTestData1Oct = new List<Octave1DataObject>();
        public List<Octave3DataObject> logDataPluginTestData3Oct = new List<Octave3DataObject>();
        #endregion

        /// <summary>
        /// Returns the selected measure of the selected session, or null when there is no session
        /// or the session has no measures.
        /// </summary>
        private Measure GetMeasure()
        {
            if (this.GetSession() == null)
                return null;

            if (this.GetSession().measList.Count == 0)
                return null;

            // Only an index equal to Count is pulled back: with 3 measures, an index of 3 becomes
            // 2 and the third measure is returned.
            if (this.GetSession().measList.Count == this.GetSession().selMeasIndex)
                this.GetSession().selMeasIndex = this.GetSession().measList.Count - 1;

            return this.GetSession().measList[this.GetSession().selMeasIndex];
        }

        /// <summary>
        /// Link to the meter. The constructor points its ResultListView at lvManDrvCmdResult, and
        /// the acquisition routine reads that list's item count to decide whether a reply was
        /// received.
        /// </summary>
        MITEZA_Driver4Form driver = new MITEZA_Driver4Form();

        /// <summary>
        /// The sessions of this run; new measurements go to the one at iSelectedSession.
        /// </summary>
        private List<Session> sessionlist = new List<Session>();
        /// <summary>
        /// Index into sessionlist. GetSession turns a value past the end into null rather than an
        /// exception.
        /// </summary>
        private int iSelectedSession = 0;

        /// <summary>
        /// The parts of the meter's last reply: '3' the level records, '5' the 1/1-octave and '6'
        /// the 1/3-octave records.
        /// </summary>
        private Dictionary<char, MyoData> replyParts = new Dictionary<char, MyoData>();

        /// <summary>
        /// Table1 holds the summary of the last reading, which dataGridViewOverview shows.
        /// </summary>
        private DataSet ds = new DataSet();
        private const int CHARTAVGDATA = 0;

        /// <summary>
        /// Null here is the signal AddMeasurements uses to start a new session, for an empty list
        /// and for an index past the end alike.
        /// </summary>
        private Session GetSession()
        {
            if(this.sessionlist.Count == 0)
                return null;

            if(this.iSelectedSession >= this.sessionlist.Count)
                return null;

            return this.sessionlist[this.iSelectedSession];
        }

        #region DATENAUFBEREITUNG

        /// <summary>
        /// Static; set to an empty string in the static constructor and again at the start of every
        /// acquisition.
        /// </summary>
        static String unitGeneral;

        //MITEZA Display
        public MITEZAValue currMITEZAValue = new MITEZAValue();

        #region DATENAUFBEREITUNG
        public TRACEGROUPS activetracegroups = TRACEGROUPS.OCTAVE1;

        /// <summary>
        /// Static scratch objects, created in the static constructor before any instance exists.
        /// </summary>
        public static Octave3DataObject logDataPluginTestData3OctTemp;
        public static Octave1DataObject logDataPluginTestData1OctTemp;

        /// <summary>
        /// Static lock object, set in the static constructor. It is a different object from
        /// oInstanceLockLogDataAll, so locking one does not exclude code that locks the other.
        /// </summary>
        private static object oLockLogDataAll;

        //cumulative data storage if measurement is skipped or in same session more measurements are done
        public List<double> dataStorageCumulativeXPoint = new List<double>();

        /// <summary>
        /// Static lock object, created in the static constructor, separate from the cumulative list
        /// it is named after.
        /// </summary>
        private static object oDataStorageCumulativeXPoint;
   
        /// <summary>
        /// Created per form instance, so two forms never share this lock.
        /// </summary>
        private object oInstanceLockLogDataAll = new object() ;
        /// <summary>
        /// Set to null at the start of every acquisition.
        /// </summary>
        public List<SLM428DataObject> ListFilterResults;

        /// <summary>
        /// Static; cleared at the start of every acquisition, so its contents belong to the last
        /// run of any instance.
        /// </summary>
        static List<double> dataPointValues;
        #endregion

        #region TRIGGER
        /// <summary>
        /// Chooses the operating mode in the acquisition routine's settings switch; the static
        /// constructor sets it to immediate.
        /// </summary>
        public static RENVALIX.GlobalStartTrigger currStartTrigger;
        #endregion

       
        #region CHARTSIZING

        //temporal data of last measurement for view
        public List<string> logDataPluginTestPropertiesLastMeas = new List<string>();
        /// <summary>
        /// These per-view copies start empty and are not touched by the acquisition routine.
        /// </summary>
        public List<SLM428DataObject> logDataPluginTestDataLastMeas = new List<SLM428DataObject>();
        public List<Octave1DataObject> logDataPluginTestData1OctLastMeas = new List<Octave1DataObject>();
        public List<Octave3DataObject> logDataPluginTestData3OctLastMeas = new List<Octave3DataObject>();
        
        #endregion

        #region DATAGRIDVIEW
        List<List<string>> logDataPluginTestGridViewProperties = new List<List<string>>();
        #endregion

        #endregion



        /// <summary>
        /// On each tick, brings the measurement page back to the front.
        /// </summary>
        private void HandleStatusTimerTick(object sender, EventArgs e)
        {
            this.uxTabControlManual6.SelectedTab = this.tabPage1;
        }

        private void ClearDisplay()
        {
            this.resizeManual();
        }

        private bool IsSessionValid(Session session)
        {
            return true;
        }

        private bool CanAcceptMeasure(Measure measure)
        {
            return true;
        }

        private bool TryStoreMeasure(Measure measure, bool hideErrorHandler = false, bool noError = false)
        {
            return true;
        }

        #region DATENAUFBEREITUNG
        
        private void LoadSlmData(List<SLM428DataObject> data, DateTime start, DateTime end)
        {
        }

        private void FillSlmTable(DataTable table, DateTime start, DateTime end, bool append)
        {

        }

        private void ExportSlmData(List<SLM428DataObject> data, DateTime start, DateTime end)
        {
            
        }

        private void ExportOctave1Data(List<Octave1DataObject> data, DateTime start, DateTime end)
        {
        }

        private void ExportOctave3Data(List<Octave3DataObject> data, DateTime start, DateTime end)
        {
        }

        private void PrintSlmData(List<SLM428DataObject> data)
        {
        }

        private void PrintOctave1Data(List<Octave1DataObject> data)
        {
        }

        private void PrintOctave3Data(List<Octave3DataObject> data)
        {
        }

        private void PlotSlmData(List<SLM428DataObject> data)
        {
        }
        #endregion

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void HandleLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by both buttons and told apart by sender; clicks from any other control do
        /// nothing.
        /// </summary>
        private void HandleClick(object sender, EventArgs e)
        {
            if (sender == this.btnStart)
                StartAcquisition();
            else if (sender == this.btnStop)
                StopAcquisition();
        }

        private void HandleFormatNumber(object sender, FormatNumberEventArgs e)
        {
        }

        /// <summary>
        /// Each call adds another subscription, so calling it twice makes one click run the
        /// acquisition twice.
        /// </summary>
        public override void setEventsAndColors(object obj)
        {
            this.btnStart.Click += new System.EventHandler(this.HandleClick);
            this.btnStop.Click += new System.EventHandler(this.HandleClick);
        }

        private void HandleTimerTick(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// Is called after defining global variables
        /// </summary>
        static fmMain()
        {
            // Runs once, before the first instance or static member is used, so the shared lists
            // and lock objects below exist before any button can be clicked.
            dataPointValues = new List<double>();
            logDataPluginTestProperties = new List<string>();
            unitGeneral = "";

            // The trigger stays immediate until something assigns a different value.
            currStartTrigger = GlobalStartTrigger.TRIGGER_IMMEDIATE;
            device = new MITEZADeviceData();

            #region DATENAUFBEREITUNG
            /*SLM428 Measuring*/
            logDataPluginTestData1OctTemp = new Octave1DataObject();
            logDataPluginTestData3OctTemp = new Octave3DataObject();
            logDataPluginTestData = new List<SLM428DataObject>();
            #endregion

            // Both static lock objects are created here, after the lists they go with.
            oLockLogDataAll = new object();
            oDataStorageCumulativeXPoint = new object();
        }

        public fmMain()
        {
            // Controls must exist before the driver and the grid can be given references to them.
            InitializeComponent();
            // The driver writes its command results into this list view; the acquisition routine
            // counts its items to tell whether a reply arrived.
            this.driver.ResultListView = this.lvManDrvCmdResult;

            // The eight columns are added in the order SHOWCHART passes values to Rows.Add;
            // changing the order here means changing it there as well.
            DataTable table = this.ds.Tables.Add("Table1");
            table.Columns.Add("StartTime", typeof(DateTime));
            table.Columns.Add("StopTime", typeof(DateTime));
            table.Columns.Add("SampleCount", typeof(int));
            table.Columns.Add("ErrorCount", typeof(int));
            table.Columns.Add("AverageLevel", typeof(double));
            table.Columns.Add("MinLevel", typeof(double));
            table.Columns.Add("MaxLevel", typeof(double));
            table.Columns.Add("PeakLevel", typeof(double));
            // Bound here with the source first: Mono binds no table that DataMember names first.
            this.dataGridViewOverview.DataSource = this.ds;
            this.dataGridViewOverview.DataMember = "Table1";
        }

        #region SLM_SMP
        private void StartAcquisition()
        {

            #region DATENAUFBEREITUNG
            // Clearing the list first means the item count checked after the read reflects only
            // this run's commands.
            this.lvManDrvCmdResult.Clear();
            // This list is static, so clearing it empties the level records seen by every
            // instance.
            logDataPluginTestData.Clear();
            logDataPluginTestData1Oct.Clear();
            logDataPluginTestData3Oct.Clear();
            #endregion

            ListFilterResults = null;
            // A new list is assigned rather than the old one cleared, so code still holding the
            // old list keeps its values.
            dataStorageCumulativeXPoint = new List<double>();

            string JsonString = null;

            // The label and the chart row are reset before any command is sent, so a failed run
            // shows no values from the run before.
            this.lblManCsvLogName.Text = "N/A";
            //Datenpunkte löschen
            #region Plotten
            resetChart();
            #endregion
            #region DATENAUFBEREITUNG
            dataPointValues.Clear();
            logDataPluginTestProperties.Clear();
            #endregion
            unitGeneral = "";
            #region MESSGERÄTTYP
            /*Unterscheidung des Datenaufnahmezeitpunktes für verschiedene Messgerätemodelle (später erweiterbar)*/
            if (prjsett.devModel.Equals("SLM-428"))
            {
                #region SLMPLUGIN
                // The driver's log and step state are cleared only when the project's device model
                // is the SLM-428.
                this.driver.clrLog();
                //+V1.1.1.8
                this.driver.clrStp();
                #endregion
            }
            #endregion
            //2023-09-10 Bereinigung Trigger
            #region TRIGGERSTART
            /*MESSEINSTELLUNGEN FÜR SLM*/
            SLMMEASUREMENTSETTINGS SLMSETTINGS = new SLMMEASUREMENTSETTINGS();
            // Settings start from Reset with New set to false; the switch then sets only the
            // operating mode.
            SLMSETTINGS.New = false;
            SLMSETTINGS.Reset();
            // Maps the trigger to an operating mode. Timer mode also sets a trigger level of 0.1,
            // while EXT and any other value keep the mode left by Reset.
            switch (currStartTrigger)
            {
                case GlobalStartTrigger.TRIGGER_IMMEDIATE:
                    SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Immediate;
                    break;
                case GlobalStartTrigger.TRIGGER_TIME:
                    SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Timer;
                    SLMSETTINGS.TRIGLEVEL = 0.1;
                    break;

                case GlobalStartTrigger.TRIGGER_KEY:
                    SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Manual;
                    break;

                case GlobalStartTrigger.TRIGGER_INT:
                    SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Trigger;
                    break;
                case GlobalStartTrigger.TRIGGER_EXT:
                    break;
                default:
                    break;
            }
            #endregion
            /*MESSEINSTELLUNGEN FÜR AKKU, SUCHVORGANG, DISPLAY*/
            #region SLMPLUGIN
            this.driver.SENDCOMMAND_SLM428onlySENSOR(SLM428_STOP);
            #endregion
            // The UI thread is blocked for 50 ms between the stop command and the path commands.
            System.Threading.Thread.Sleep(50);

            // The session page and the measurement list are locked while the reading is appended
            // to the session, and unlocked again at the end of the routine.
            this.Cursor = Cursors.WaitCursor;
            this.uxSessionTabSES.Enabled = false;
            this.cbMeasurements.Enabled = false;

            #region SLMPLUGIN

            // The root path is set, then read back, and only after the read-back are the driver's
            // job, download and output paths copied into its properties.
            this.driver.SENDCOMMAND_SLM428(SLM428_CMD_ROOT_PATH);
            //Pfad wieder lesen
            this.driver.SENDCOMMAND_SLM428COLLECT_OUT(SLM428_GET_PATH);
            this.driver.cProperties.sDirJob = this.driver.DIRJOB;
            this.driver.cProperties.sDirDown = this.driver.IOFILEIN;
            this.driver.cProperties.sIOFileOut = this.driver.IOFILEOUT;

            this.driver.SENDCOMMAND_SLM428COLLECT(SLM428_SET_SPEEDDEPENDENT_IF_OFF + " ");
            #endregion






            #region DATENAUFBEREITUNG
            // The reply is handled only when it is not null and the driver has written at least
            // one result line.
            JsonString = this.driver.SENDCOMMAND_SLM428COLLECT(SLM428_READMYO);

            if ((JsonString != null) && (this.lvManDrvCmdResult.Items.Count > 0))
            {

                #region SLMPLUGIN
                // All three parts are parsed from the same reply string and stored by key: '3' for
                // level, '5' for 1/1-octave and '6' for 1/3-octave.
                replyParts['3'] = MyoJsonRW.readJsonMySSI(JsonString);
                replyParts['5'] = MyoJsonRW.readJsonMyOct1(JsonString);
                replyParts['6'] = MyoJsonRW.readJsonMyOct3(JsonString);
                #endregion

                // A part that could not be read becomes an empty object with empty strings passed
                // to SetBDS, so the parse calls below never receive null.
                if (replyParts['3'] == null)
                {
                    replyParts['3'] = new MyoDataSSI();
                    replyParts['3'].SetBDS("", "");
                }
                if (replyParts['5'] == null)
                {
                    replyParts['5'] = new MyoDataOct1();
                    replyParts['5'].SetBDS("", "");
                }
                if (replyParts['6'] == null)
                {
                    replyParts['6'] = new MyoDataOct3();
                    replyParts['6'].SetBDS("", "");
                }





                #region SLMPLUGIN
                // Field 13 of the driver's data is shown as is when it reads "FREE"; any other
                // value gets a volt suffix, so "3.7" is shown as "3.7V".
                switch (this.driver.MYODATA[13])
                {
                    case "FREE":
                        #region SLM_SMP
                        this.uxNumVal_SLM_SMPBatt.Text = "FREE";
                        break;
                    #endregion

                    default:

                        #region SLM_SMP
                        this.uxNumVal_SLM_SMPBatt.Text = this.driver.MYODATA[13] + "V";
                        break;
                    #endregion
                }



                #region SLM_SMP
                // Fields 14 and 15 are shown exactly as the driver holds them.
                this.uxNumVal_SLM_SMPMH.Text = this.driver.MYODATA[14];
                this.uxNumVal_SLM_SMPMeasurement.Text = this.driver.MYODATA[15];
                #endregion

                #endregion

                #region DATENAUFBEREITUNG

                // Each part becomes a list of records; these lists replace the ones cleared at the
                // start of the routine.
                List<SLM428DataObject> parsedDetails = MyoJsonRW.parseJsonStringToSLM428DataObject(replyParts['3']);
                List<Octave1DataObject> parsedDetailsOct1 = MyoJsonRW.parseJsonStringToOctave1DataObject(replyParts['5']);
                List<Octave3DataObject> parsedDetailsOct3 = MyoJsonRW.parseJsonStringToOctave3DataObject(replyParts['6']);




                logDataPluginTestData = parsedDetails;
                // The progress bar is updated with the number of level records just parsed.
                updatePBAboveChart(logDataPluginTestData);


                logDataPluginTestData1Oct = parsedDetailsOct1;
                logDataPluginTestData3Oct = parsedDetailsOct3;
                #endregion
                // Called only on this branch, so a run without a reply adds nothing to the
                // session.
                AddMeasurements();
            }
            else
            {
                #region DATENAUFBEREITUNG
                // Without a reply, the level list is left empty and each octave list holds exactly
                // one empty object, since both were cleared above.
                List<SLM428DataObject> parsedDetails = new List<SLM428DataObject>();
                Octave1DataObject parsedDetailsOct1 = new Octave1DataObject();
                Octave3DataObject parsedDetailsOct3 = new Octave3DataObject();
                #endregion

                logDataPluginTestData = parsedDetails;
                logDataPluginTestData1Oct.Add(parsedDetailsOct1);
                logDataPluginTestData3Oct.Add(parsedDetailsOct3);
            }
            #endregion
            //2022-11-18
            #region SLMPLUGIN
            this.driver.SENDCOMMAND_SLM428onlySENSOR(SLM428_END);
            #endregion
            // END is followed by STOP, with a 100 ms pause after each, before the grid is rebuilt.
            System.Threading.Thread.Sleep(100);
            #region SLMPLUGIN
            this.driver.SENDCOMMAND_SLM428onlySENSOR(SLM428_STOP);
            #endregion
            System.Threading.Thread.Sleep(100);

            #region DATENLAYOUT
            // The grid is bound again to Table1 before SHOWCHART refills that table's single row.
            dataGridViewOverview.DataMember = "Table1";
            dataGridViewOverview.DataSource = ds;

            // SHOWCHART returns 1 when the reading gives no average level; its row is still
            // written.
            if (SHOWCHART(CHARTAVGDATA) == 1)
                MessageBox.Show("Kein Datensatz für eine Mittelung vorhanden.");

            dataGridViewOverview.Refresh();
            #endregion

            // Restores what was locked before the read; this is reached only if no step above
            // threw.
            this.uxSessionTabSES.Enabled = true;
            this.cbMeasurements.Enabled = true;
            this.Cursor = Cursors.Default;

        }
        #endregion

        #region SLM_SMP
        //+V1.1.2.0
        //+V1.1.2.7

        private void StopAcquisition()
        {

            #region DATENAUFBEREITUNG
            // Runs the same sequence as StartAcquisition; the differences are the reply check and
            // the English message at the end.
            this.lvManDrvCmdResult.Clear();
            logDataPluginTestData.Clear();
            logDataPluginTestData1Oct.Clear();
            logDataPluginTestData3Oct.Clear();
            #endregion

            ListFilterResults = null;
            dataStorageCumulativeXPoint = new List<double>();
            string JsonString = null;
            this.lblManCsvLogName.Text = "N/A";
            /*Datenpunkte löschen*/
            #region Plotten
            resetChart();
            #endregion
            #region DATENAUFBEREITUNG
            dataPointValues.Clear();
            logDataPluginTestProperties.Clear();
            #endregion

            unitGeneral = "";

            #region MESSGERÄTTYP
            /*Unterscheidung des Datenaufnahmezeitpunktes für verschiedene Messgerätemodelle (später erweiterbar)*/
            if (prjsett.devModel.Equals("SLM-428"))
            {
                this.driver.clrLog();

                //+V1.1.1.8
                this.driver.clrStp();

            }
            #endregion

            #region TRIGGERSTART
            /*MESSEINSTELLUNGEN FÜR SLM*/
            SLMMEASUREMENTSETTINGS SLMSETTINGS = new SLMMEASUREMENTSETTINGS();
            SLMSETTINGS.New = false;
            SLMSETTINGS.Reset();

            switch (currStartTrigger)
            {
                case GlobalStartTrigger.TRIGGER_IMMEDIATE:
                    {
                        SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Immediate;

                        break;
                    }
                case GlobalStartTrigger.TRIGGER_TIME:
                    {
                        SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Timer;

                        SLMSETTINGS.TRIGLEVEL = 0.1;

                        break;
                    }
                case GlobalStartTrigger.TRIGGER_KEY:
                    {
                        SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Manual;

                        break;
                    }
                case GlobalStartTrigger.TRIGGER_INT:
                    {
                        SLMSETTINGS.OPERATINGMODE = OPERATINGMODE.Trigger;

                        break;
                    }
                case GlobalStartTrigger.TRIGGER_EXT:
                    {

                        break;
                    }
                default:
                    break;
            }
            #endregion
            /*MESSEINSTELLUNGEN FÜR AKKU, SUCHVORGANG, DISPLAY*/
            #region SLMPLUGIN

            this.driver.SENDCOMMAND_SLM428onlySENSOR(SLM428_STOP);
            #endregion

            System.Threading.Thread.Sleep(50);

            this.Cursor = Cursors.WaitCursor;

            this.uxSessionTabSES.Enabled = false;
            this.cbMeasurements.Enabled = false;


            #region SLMPLUGIN


            this.driver.SENDCOMMAND_SLM428(SLM428_CMD_ROOT_PATH);
            //Pfad wieder lesen
            this.driver.SENDCOMMAND_SLM428COLLECT_OUT(SLM428_GET_PATH);
            this.driver.cProperties.sDirJob = this.driver.DIRJOB;
            this.driver.cProperties.sDirDown = this.driver.IOFILEIN;
            this.driver.cProperties.sIOFileOut = this.driver.IOFILEOUT;

            this.driver.SENDCOMMAND_SLM428COLLECT(SLM428_SET_SPEEDDEPENDENT_IF_OFF + " ");

            #endregion








            #region DATENAUFBEREITUNG
            JsonString = this.driver.SENDCOMMAND_SLM428COLLECT(SLM428_READMYO);

            // Unlike StartAcquisition, only the result count is tested here, and JsonString is
            // passed to the readers even when it is null.
            if (this.lvManDrvCmdResult.Items.Count > 0)
            {

                #region SLMPLUGIN

                replyParts['3'] = MyoJsonRW.readJsonMySSI(JsonString);
                replyParts['5'] = MyoJsonRW.readJsonMyOct1(JsonString);
                replyParts['6'] = MyoJsonRW.readJsonMyOct3(JsonString);

                #endregion

                if (replyParts['3'] == null)
                {
                    replyParts['3'] = new MyoDataSSI();
                    replyParts['3'].SetBDS("", "");
                }
                if (replyParts['5'] == null)
                {
                    replyParts['5'] = new MyoDataOct1();
                    replyParts['5'].SetBDS("", "");
                }
                if (replyParts['6'] == null)
                {
                    replyParts['6'] = new MyoDataOct3();
                    replyParts['6'].SetBDS("", "");
                }



                #region SLMPLUGIN


                switch (this.driver.MYODATA[13])
                {
                    case "FREE":
                        #region SLM_SMP
                        this.uxNumVal_SLM_SMPBatt.Text = "FREE";
                        break;
                    #endregion

                    default:
                        #region SLM_SMP
                        this.uxNumVal_SLM_SMPBatt.Text = this.driver.MYODATA[13] + "V";
                        break;
                    #endregion
                }




                #region SLM_SMP
                this.uxNumVal_SLM_SMPMH.Text = this.driver.MYODATA[14];
                this.uxNumVal_SLM_SMPMeasurement.Text = this.driver.MYODATA[15];
                #endregion

                #endregion

                #region DATENAUFBEREITUNG
                List<SLM428DataObject> parsedDetails = MyoJsonRW.parseJsonStringToSLM428DataObject(replyParts['3']);
                List<Octave1DataObject> parsedDetailsOct1 = MyoJsonRW.parseJsonStringToOctave1DataObject(replyParts['5']);
                List<Octave3DataObject> parsedDetailsOct3 = MyoJsonRW.parseJsonStringToOctave3DataObject(replyParts['6']);


                logDataPluginTestData = parsedDetails;
                updatePBAboveChart(logDataPluginTestData);


                logDataPluginTestData1Oct = parsedDetailsOct1;
                logDataPluginTestData3Oct = parsedDetailsOct3;

                #endregion
                AddMeasurements();


            }
            else
            {
                #region DATENAUFBEREITUNG
                List<SLM428DataObject> parsedDetails = new List<SLM428DataObject>();
                Octave1DataObject parsedDetailsOct1 = new Octave1DataObject();
                Octave3DataObject parsedDetailsOct3 = new Octave3DataObject();
                #endregion

                logDataPluginTestData = parsedDetails;
                logDataPluginTestData1Oct.Add(parsedDetailsOct1);
                logDataPluginTestData3Oct.Add(parsedDetailsOct3);
            }
            #endregion






            //2022-11-18
            //+1
            #region SLMPLUGIN
            this.driver.SENDCOMMAND_SLM428onlySENSOR(SLM428_END);
            #endregion
            System.Threading.Thread.Sleep(100);
            //+2
            #region SLMPLUGIN
            this.driver.SENDCOMMAND_SLM428onlySENSOR(SLM428_STOP);
            #endregion
            System.Threading.Thread.Sleep(100);

            #region DATAGRIDVIEW
            dataGridViewOverview.DataMember = "Table1";
            dataGridViewOverview.DataSource = ds;


            // Shown when SHOWCHART finds no average level in the reading just taken.
            if (SHOWCHART(CHARTAVGDATA) == 1)
                MessageBox.Show("No Average Data.");

            dataGridViewOverview.Refresh();
            #endregion






            this.uxSessionTabSES.Enabled = true;
            this.cbMeasurements.Enabled = true;

            this.Cursor = Cursors.Default;

        }
        #endregion

        #region DATENAUFBEREITUNG
        /// <summary>
        /// Each non-empty list of the last reading becomes a measure of the selected session; when
        /// there is none, a new session is started.
        /// </summary>
        private void AddMeasurements()
        {
            // With no valid session selected, a new session is appended and selected, so the
            // measures below always have a target.
            if (this.GetSession() == null)
            {
                this.sessionlist.Add(new Session());
                this.iSelectedSession = this.sessionlist.Count - 1;
            }
            Session session = this.GetSession();

            List<Measure> measures = new List<Measure>();
            // Start and end are taken from the first and last record in list order, not from the
            // smallest and largest time.
            if (logDataPluginTestData.Count > 0)
                measures.Add(new Measure(logDataPluginTestData[0].Unit, null, logDataPluginTestData, logDataPluginTestData[0].dt, logDataPluginTestData[logDataPluginTestData.Count - 1].dt));
            // Octave lists use a different Measure constructor, one without a unit.
            if (logDataPluginTestData1Oct.Count > 0)
                measures.Add(new Measure(null, logDataPluginTestData1Oct, logDataPluginTestData1Oct[0].dt, logDataPluginTestData1Oct[logDataPluginTestData1Oct.Count - 1].dt));
            if (logDataPluginTestData3Oct.Count > 0)
                measures.Add(new Measure(null, logDataPluginTestData3Oct, logDataPluginTestData3Oct[0].dt, logDataPluginTestData3Oct[logDataPluginTestData3Oct.Count - 1].dt));

            foreach (Measure measure in measures)
            {
                // The name is the measure type followed by its start time, and it is set before
                // the measure is added to the session and the combo box.
                measure.MeasureName = measure.typeMeasure + " " + measure.dtStart.ToString();
                session.measList.Add(measure);
                this.cbMeasurements.Items.Add(measure);
            }
            // The newest measure is selected. A session with 2 measures that gains level and
            // 1/1-octave measures holds 4, with index 3; if nothing was added to a new session,
            // the index is -1.
            session.selMeasIndex = session.measList.Count - 1;
            this.cbMeasurements.SelectedIndex = this.cbMeasurements.Items.Count - 1;
        }

        /// <summary>
        /// Returns 1 when the last reading gives no average level, else 0. Its summary becomes the
        /// row of Table1, with the statistics that no record gives left empty.
        /// </summary>
        private int SHOWCHART(int chart)
        {
            // The summary is built from all three lists of the last reading, so an empty object
            // added on the no-reply branch still counts as input.
            MeasureSummaries.MeasureSummary summary = new MeasureSummaries.MeasureSummary();
            summary.AddMeasures(logDataPluginTestData);
            summary.AddOctave1Measures(logDataPluginTestData1Oct);
            summary.AddOctave3Measures(logDataPluginTestData3Oct);

            DataTable table = this.ds.Tables["Table1"];
            // After this call, Table1 holds exactly one row.
            table.Rows.Clear();
            // Values follow the column order set in the constructor; a statistic the summary lacks
            // is stored as DBNull and shows as an empty cell.
            table.Rows.Add(
                summary.HasStartTime ? (object)summary.StartTime : DBNull.Value,
                summary.HasStopTime ? (object)summary.StopTime : DBNull.Value,
                summary.HasSampleCount ? (object)summary.SampleCount : DBNull.Value,
                summary.HasErrorCount ? (object)summary.ErrorCount : DBNull.Value,
                summary.HasAverageLevel ? (object)summary.AverageLevel : DBNull.Value,
                summary.HasMinLevel ? (object)summary.MinLevel : DBNull.Value,
                summary.HasMaxLevel ? (object)summary.MaxLevel : DBNull.Value,
                summary.HasPeakLevel ? (object)summary.PeakLevel : DBNull.Value);

            // Only the average level decides the result; every other missing value still returns
            // 0.
            return summary.HasAverageLevel ? 0 : 1;
        }
        #endregion

        #region Plotten
        /// <summary>
        /// Shows on the progress bar the level records that the last reading brought.
        /// </summary>
        private void updatePBAboveChart(List<SLM428DataObject> list)
        {
            // Maximum is set before Value so that Value never exceeds it, since that would throw.
            // With 250 records the bar is full at 250/250; with none, Maximum becomes 1 and the
            // bar is empty.
            this.pbAboveChart.Maximum = Math.Max(list.Count, 1);
            this.pbAboveChart.Value = list.Count;
        }

        private void resetChart()
        {
            // Clears the summary row and empties the bar; 0 is always in range because Minimum is
            // never set.
            this.ds.Tables["Table1"].Rows.Clear();
            this.pbAboveChart.Value = 0;
        }
        #endregion

        private void SaveConfiguration()
        {
        }

        private void LoadConfiguration()
        {
        }

        /// <summary>
        /// Disposes the object asynchronously.
        /// </summary>
        /// <returns>Completion of the operation.</returns>
        private async Task<bool> ConnectAsync()
        {
            // The returned task completes with true once Dispose has returned on a thread-pool
            // thread.
            return await Task.Run(() => { this.Dispose(); return true; });
        }

        private async Task<bool> DisconnectAsync()
        {
            // The form is disposed on its own thread, which owns its controls.
            return await Task.Run(() => { this.Invoke(new Action(this.Dispose)); return true; });
        }

        #region CHECKBOXENABLE
        private void HandleCellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Liquidates all system-dependent variables like: Graphical Device Interface 
        /// </summary>
        /// <param name="disposing">Disposing on managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when called through Dispose(); the base form
            // then releases its own resources in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }






        private void InitializeControls2()
        {
        }














    }





}
