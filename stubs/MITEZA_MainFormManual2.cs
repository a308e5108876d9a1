// Stand-in for the maker's main-form library (MITEZA_MAINFORM_MANUAL_002, pmfrm2m), which no
// registry serves: the base main form with only the members that fmMain uses.
using System;
using System.Windows.Forms;
using pmfrm2m.MITEZA_FORM_SETTINGS;

namespace MITEZA_MAINFORM_MANUAL_002
{
    public class MITEZA_MainFormManual2 : Form
    {
        // The command texts of the SLM-428 that the stand-in meter understands.
        public const string SLM428_STOP = "STOP";
        public const string SLM428_END = "END";
        public const string SLM428_CMD_ROOT_PATH = "CD /";
        public const string SLM428_GET_PATH = "PWD";
        public const string SLM428_SET_SPEEDDEPENDENT_IF_OFF = "SET SPEEDDEPENDENT OFF";
        public const string SLM428_READMYO = "READ MYO";

        public MITEZA_FormSettings prjsett = new MITEZA_FormSettings();

        /// <summary>
        /// Lets the derived form register its events and colours once, when it loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.setEventsAndColors(this);
        }

        public virtual void setEventsAndColors(object obj)
        {
        }

        public void resizeManual()
        {
            this.PerformLayout();
        }
    }
}

namespace pmfrm2m.MITEZA_FORM_SETTINGS
{
    public class MITEZA_FormSettings
    {
        public string devModel = "SLM-428";
    }
}
