namespace SoundLevelMeter
{
    partial class fmMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.uxTabControlManual6 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.uxNumVal_SLM_SMPBatt = new System.Windows.Forms.Label();
            this.uxNumVal_SLM_SMPMH = new System.Windows.Forms.Label();
            this.uxNumVal_SLM_SMPMeasurement = new System.Windows.Forms.Label();
            this.lblManCsvLogName = new System.Windows.Forms.Label();
            this.pbAboveChart = new System.Windows.Forms.ProgressBar();
            this.dataGridViewOverview = new System.Windows.Forms.DataGridView();
            this.lvManDrvCmdResult = new System.Windows.Forms.ListView();
            this.uxSessionTabSES = new System.Windows.Forms.TabPage();
            this.cbMeasurements = new System.Windows.Forms.ComboBox();
            this.uxTabControlManual6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOverview)).BeginInit();
            this.uxSessionTabSES.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTabControlManual6
            // 
            this.uxTabControlManual6.Controls.Add(this.tabPage1);
            this.uxTabControlManual6.Controls.Add(this.uxSessionTabSES);
            this.uxTabControlManual6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxTabControlManual6.Location = new System.Drawing.Point(0, 0);
            this.uxTabControlManual6.Name = "uxTabControlManual6";
            this.uxTabControlManual6.SelectedIndex = 0;
            this.uxTabControlManual6.Size = new System.Drawing.Size(800, 600);
            this.uxTabControlManual6.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnStart);
            this.tabPage1.Controls.Add(this.btnStop);
            this.tabPage1.Controls.Add(this.uxNumVal_SLM_SMPBatt);
            this.tabPage1.Controls.Add(this.uxNumVal_SLM_SMPMH);
            this.tabPage1.Controls.Add(this.uxNumVal_SLM_SMPMeasurement);
            this.tabPage1.Controls.Add(this.lblManCsvLogName);
            this.tabPage1.Controls.Add(this.pbAboveChart);
            this.tabPage1.Controls.Add(this.dataGridViewOverview);
            this.tabPage1.Controls.Add(this.lvManDrvCmdResult);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(792, 574);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Messung";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(12, 12);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(90, 28);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(108, 12);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 28);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            // 
            // uxNumVal_SLM_SMPBatt
            // 
            this.uxNumVal_SLM_SMPBatt.Location = new System.Drawing.Point(220, 18);
            this.uxNumVal_SLM_SMPBatt.Name = "uxNumVal_SLM_SMPBatt";
            this.uxNumVal_SLM_SMPBatt.Size = new System.Drawing.Size(80, 20);
            this.uxNumVal_SLM_SMPBatt.Text = "-";
            // 
            // uxNumVal_SLM_SMPMH
            // 
            this.uxNumVal_SLM_SMPMH.Location = new System.Drawing.Point(310, 18);
            this.uxNumVal_SLM_SMPMH.Name = "uxNumVal_SLM_SMPMH";
            this.uxNumVal_SLM_SMPMH.Size = new System.Drawing.Size(80, 20);
            this.uxNumVal_SLM_SMPMH.Text = "-";
            // 
            // uxNumVal_SLM_SMPMeasurement
            // 
            this.uxNumVal_SLM_SMPMeasurement.Location = new System.Drawing.Point(400, 18);
            this.uxNumVal_SLM_SMPMeasurement.Name = "uxNumVal_SLM_SMPMeasurement";
            this.uxNumVal_SLM_SMPMeasurement.Size = new System.Drawing.Size(80, 20);
            this.uxNumVal_SLM_SMPMeasurement.Text = "-";
            // 
            // lblManCsvLogName
            // 
            this.lblManCsvLogName.Location = new System.Drawing.Point(490, 18);
            this.lblManCsvLogName.Name = "lblManCsvLogName";
            this.lblManCsvLogName.Size = new System.Drawing.Size(280, 20);
            this.lblManCsvLogName.Text = "N/A";
            // 
            // pbAboveChart
            // 
            this.pbAboveChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbAboveChart.Location = new System.Drawing.Point(12, 52);
            this.pbAboveChart.Name = "pbAboveChart";
            this.pbAboveChart.Size = new System.Drawing.Size(768, 16);
            this.pbAboveChart.TabIndex = 2;
            // 
            // dataGridViewOverview
            // 
            this.dataGridViewOverview.AllowUserToAddRows = false;
            this.dataGridViewOverview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewOverview.Location = new System.Drawing.Point(12, 76);
            this.dataGridViewOverview.Name = "dataGridViewOverview";
            this.dataGridViewOverview.ReadOnly = true;
            this.dataGridViewOverview.Size = new System.Drawing.Size(768, 150);
            this.dataGridViewOverview.TabIndex = 3;
            // 
            // lvManDrvCmdResult
            // 
            this.lvManDrvCmdResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvManDrvCmdResult.Location = new System.Drawing.Point(12, 236);
            this.lvManDrvCmdResult.Name = "lvManDrvCmdResult";
            this.lvManDrvCmdResult.Size = new System.Drawing.Size(768, 326);
            this.lvManDrvCmdResult.TabIndex = 4;
            this.lvManDrvCmdResult.View = System.Windows.Forms.View.List;
            // 
            // uxSessionTabSES
            // 
            this.uxSessionTabSES.Controls.Add(this.cbMeasurements);
            this.uxSessionTabSES.Location = new System.Drawing.Point(4, 22);
            this.uxSessionTabSES.Name = "uxSessionTabSES";
            this.uxSessionTabSES.Size = new System.Drawing.Size(792, 574);
            this.uxSessionTabSES.TabIndex = 1;
            this.uxSessionTabSES.Text = "Sitzung";
            // 
            // cbMeasurements
            // 
            this.cbMeasurements.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMeasurements.Location = new System.Drawing.Point(12, 12);
            this.cbMeasurements.Name = "cbMeasurements";
            this.cbMeasurements.Size = new System.Drawing.Size(360, 21);
            this.cbMeasurements.TabIndex = 0;
            // 
            // fmMain
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.uxTabControlManual6);
            this.Name = "fmMain";
            this.Text = "Sound Level Meter";
            this.uxTabControlManual6.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOverview)).EndInit();
            this.uxSessionTabSES.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl uxTabControlManual6;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label uxNumVal_SLM_SMPBatt;
        private System.Windows.Forms.Label uxNumVal_SLM_SMPMH;
        private System.Windows.Forms.Label uxNumVal_SLM_SMPMeasurement;
        private System.Windows.Forms.Label lblManCsvLogName;
        private System.Windows.Forms.ProgressBar pbAboveChart;
        private System.Windows.Forms.DataGridView dataGridViewOverview;
        private System.Windows.Forms.ListView lvManDrvCmdResult;
        private System.Windows.Forms.TabPage uxSessionTabSES;
        private System.Windows.Forms.ComboBox cbMeasurements;
    }
}
