// Stand-in for the maker's driver library (pdrv.MITEZA_DRIVER_018), which no registry serves: the
// SLM-428 meter itself, a device that this machine does not have. It answers SLM428_READMYO with
// the text of the file that the environment variable SLM428_REPLY names; without such a file
// there is no reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MITEZA_MAINFORM_MANUAL_002;
using Newtonsoft.Json.Linq;

namespace pdrv.MITEZA_DRIVER_018
{
    public class MITEZA_Driver4Form
    {
        public const string ReplyFileVariable = "SLM428_REPLY";

        /// <summary>
        /// The form's result list: each reply of the meter becomes one item.
        /// </summary>
        public ListView ResultListView;

        /// <summary>
        /// The fields of the last reply's "MYODATA" object, by index; 13 is the battery.
        /// </summary>
        public string[] MYODATA = NewMyoData();

        public string DIRJOB;
        public string IOFILEIN;
        public string IOFILEOUT;
        public DriverProperties cProperties = new DriverProperties();

        /// <summary>
        /// Every command sent since clrLog, and every reply collected since clrStp.
        /// </summary>
        public List<string> Log = new List<string>();
        public List<string> Steps = new List<string>();

        private string path = "";

        public void clrLog()
        {
            this.Log.Clear();
        }

        public void clrStp()
        {
            this.Steps.Clear();
        }

        public void SENDCOMMAND_SLM428onlySENSOR(string command)
        {
            this.Log.Add(command);
        }

        public void SENDCOMMAND_SLM428(string command)
        {
            this.Log.Add(command);
            if (command.StartsWith("CD "))
                this.path = command.Substring(3);
        }

        public void SENDCOMMAND_SLM428COLLECT_OUT(string command)
        {
            this.Log.Add(command);
            if (command == MITEZA_MainFormManual2.SLM428_GET_PATH)
            {
                this.DIRJOB = this.path;
                this.IOFILEIN = this.path + "IN";
                this.IOFILEOUT = this.path + "OUT";
            }
        }

        /// <summary>
        /// Returns the meter's reply, or null when it gives none.
        /// </summary>
        public string SENDCOMMAND_SLM428COLLECT(string command)
        {
            this.Log.Add(command);
            string file = Environment.GetEnvironmentVariable(ReplyFileVariable);
            if (command != MITEZA_MainFormManual2.SLM428_READMYO || string.IsNullOrEmpty(file) || !File.Exists(file))
                return null;

            string reply = File.ReadAllText(file);
            this.Steps.Add(reply);
            this.ResultListView.Items.Add(reply);

            this.MYODATA = NewMyoData();
            JToken fields = JObject.Parse(reply)["MYODATA"];
            if (fields != null)
            {
                foreach (JProperty field in fields.Children<JProperty>())
                    this.MYODATA[int.Parse(field.Name)] = (string)field.Value;
            }
            return reply;
        }

        private static string[] NewMyoData()
        {
            string[] data = new string[16];
            for (int i = 0; i < data.Length; i++)
                data[i] = "";
            return data;
        }
    }

    public class DriverProperties
    {
        public string sDirJob;
        public string sDirDown;
        public string sIOFileOut;
    }

    public enum OPERATINGMODE
    {
        Immediate,
        Timer,
        Manual,
        Trigger,
    }

    public class SLMMEASUREMENTSETTINGS
    {
        public bool New = true;
        public OPERATINGMODE OPERATINGMODE;
        public double TRIGLEVEL;

        public void Reset()
        {
            this.OPERATINGMODE = OPERATINGMODE.Immediate;
            this.TRIGLEVEL = 0;
        }
    }
}
