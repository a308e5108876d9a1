/*
 * Lets the user pick up to three chart curves, one per slot, each slot being a check box, a clear
 * button and a drop-down in a panel. GraphSelectionManager holds the curve list and the three
 * slots, fills empty slots with curves no other slot shows, and forwards each slot's
 * SelectionChanged to its own subscribers. Setting a slot's Graph creates a new Series for that
 * curve and refills the slot's drop-down with the free curves plus its own. The slots must be
 * assigned, each built with this manager, before SetGraphs runs; UnsetGraphs drops them and
 * disposes the panel's controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SoundLevelMeter
{
    /// <summary>
    /// A curve counts as taken while any slot's Graph refers to that same GraphHandler object.
    /// </summary>
    public class GraphSelectionManager
    {
        /// <summary>
        /// While this is null, GetAvailableGraphs returns an empty list and SetGraphs leaves empty
        /// slots unset.
        /// </summary>
        public System.Collections.Generic.List<GraphHandler> Graphs = null;
        /// <summary>
        /// These properties replace the slot fields without rewiring events; SetGraphs subscribes
        /// to whichever slots are present when it runs.
        /// </summary>
        public GraphSelection Handler1 { get {return this.graphSelection1; } set {this.graphSelection1 = value; } }
        public GraphSelection Handler2 { get { return this.graphSelection2; } set { this.graphSelection2 = value; } }
        public GraphSelection Handler3 { get { return this.graphSelection3; } set { this.graphSelection3 = value; } }
        /// <summary>
        /// UnsetGraphs empties this panel, so it must be non-null by then.
        /// </summary>
        public System.Windows.Forms.Panel Container = null;
        private GraphSelection graphSelection1 = null;
        private GraphSelection graphSelection2 = null;
        private GraphSelection graphSelection3 = null;
        private bool updating = false;
        private bool init = false;
        /// <summary>
        /// A plain delegate field sits behind the custom accessors so that UnsetGraphs can drop
        /// every subscriber at once by nulling it.
        /// </summary>
        private System.EventHandler<System.EventArgs> onSelectionChanged = null;
        public event EventHandler<EventArgs> SelectionChanged
        {
            add
            {
                onSelectionChanged += value;
            }
            remove
            {
                onSelectionChanged -= value;
            }
        }
        /// <summary>
        /// The slot that changed becomes the sender that subscribers receive.
        /// </summary>
        private void OnSelectionChanged(GraphSelection sender, GraphSelection other)
        {
            if (onSelectionChanged != null)
            {
                onSelectionChanged(sender, new EventArgs());
            }
        }
        private void Graphs_Select(object sender, EventArgs e)
        {
            if (sender == Handler1)
            {
                Handler1 = null;
            }
            else
            {
                Handler2 = null;
            }
        }

        /// <summary>
        /// With bOnlyUpdate false, all three drop-downs are emptied and the slots let go of their
        /// curves, so all three slots must exist. Each empty slot then takes the first free curve,
        /// and each slot that shows a curve gets bIsVisibleInLegend. A slot's SelectionChanged is
        /// handed on to this manager's.
        /// </summary>
        public void SetGraphs(bool bIsVisibleInLegend, bool bOnlyUpdate = false)
        {
            // The chained assignment runs right to left, slot 3 first, so each cleared slot's list
            // leaves out curves still held by slots not yet cleared. Clearing also unchecks each
            // box, which can raise SelectionChanged through wiring from an earlier call.
            if (bOnlyUpdate == false)
            {
                graphSelection1.GraphSelectionCombo.Items.Clear();
                graphSelection2.GraphSelectionCombo.Items.Clear();
                graphSelection3.GraphSelectionCombo.Items.Clear();
                graphSelection1.Graph = graphSelection2.Graph = graphSelection3.Graph = null;
            }

            foreach (GraphSelection slot in new GraphSelection[] { graphSelection1, graphSelection2, graphSelection3 })
            {
                // Removing before adding keeps one subscription per slot across repeated calls;
                // removing a handler that isn't attached does nothing.
                slot.SelectionChanged -= Slot_SelectionChanged;
                slot.SelectionChanged += Slot_SelectionChanged;
                if (slot.Isset == false)
                {
                    // Each slot takes its curve before the next slot asks, so with Graphs A, B, C,
                    // D and all slots empty, slot 1 gets A, slot 2 B, slot 3 C, and D stays free.
                    List<GraphHandler> free = GetAvailableGraphs(slot);
                    if (free.Count > 0)
                        slot.Graph = free[0];
                }
                // An empty slot has no Series, so setting the legend flag on it would throw.
                if (slot.Isset)
                    slot.IsVisibleInLegend = bIsVisibleInLegend;
            }
        }

        private void Slot_SelectionChanged(object sender, EventArgs e)
        {
            // The cast holds because SetGraphs subscribes this handler only to GraphSelection
            // slots.
            OnSelectionChanged((GraphSelection)sender, null);
        }

        private void Graph1_SetHandler(bool g)
        {
        }
        /// <summary>
        /// A curve is free when no slot holds it; a null or empty slot excludes nothing. Both
        /// branches apply the same filter, so the argument doesn't change the result. The asking
        /// slot's own curve is left out too, which is why the Graph setter adds it back. Example:
        /// Graphs A, B, C with slots on A and C gives [B].
        /// </summary>
        public System.Collections.Generic.List<GraphHandler> GetAvailableGraphs(GraphSelection selectedHandler)
        {
            if (Graphs != null)
            {
                if (selectedHandler == null)
                {
                    return (from x in Graphs
                            where (Handler1 == null || x != Handler1.Graph) && (Handler2 == null || x != Handler2.Graph) && (Handler3 == null || x != Handler3.Graph)
                            select x)
                    .ToList();
                }
                else
                {
                    return (from x in Graphs
                            where (Handler1 == null || x != Handler1.Graph) && (Handler2 == null || x != Handler2.Graph) && (Handler3 == null || x != Handler3.Graph)
                            select x)
                    .ToList();
                }
            }

            return new List<GraphHandler>();
        }

        /// <summary>
        /// The slot references and the subscribers are dropped before the container's controls are
        /// removed and disposed, so no SelectionChanged reaches old listeners.
        /// </summary>
        public void UnsetGraphs()
        {
            // After this, SetGraphs would dereference null slots, so new slots must be assigned
            // through Handler1 to Handler3 before it runs again.
            graphSelection1 = null;
            graphSelection2 = null;
            graphSelection3 = null;

            onSelectionChanged = null;
            // The controls are copied out first because Clear empties the collection, and each is
            // disposed only after it has left the panel.
            Control[] removed = new Control[Container.Controls.Count];
            Container.Controls.CopyTo(removed, 0);
            Container.Controls.Clear();
            foreach (Control control in removed)
                control.Dispose();
        }
    }

    /// <summary>
    /// One selectable curve: Name becomes the Series name, and Legendtext is both the legend text
    /// and the drop-down text.
    /// </summary>
    public class GraphHandler
    {
        #region Members
        public string Name;
        public string Identifier;
        public string Legendtext;
        #endregion
        public GraphHandler()
        {
            // Legendtext stays null here, so ToString returns null for such a handler.
            this.Name = this.Identifier = string.Empty;
        }
        public GraphHandler(string identifier, string name, string legendtext = null)
        {
            this.Name = name;
            // Without a legend text the name is used, so ("x", "Level") gives Legendtext "Level";
            // a null identifier becomes empty, while a null name is kept.
            this.Legendtext = (legendtext  == null) ?  name: legendtext;
            this.Identifier = (identifier == null) ? string.Empty : identifier;
        }
        /// <summary>
        /// The text that a slot's drop-down shows for this curve.
        /// </summary>
        public override string ToString()
        {
            return this.Legendtext;
        }
    }

    /// <summary>
    /// One slot; it raises SelectionChanged on a check, a clear or a pick, but only while Manager
    /// is set and someone listens.
    /// </summary>
    public class GraphSelection
    {
        #region Events
        private System.EventHandler<System.EventArgs> onSelectionChanged = null;
        public event EventHandler<EventArgs> SelectionChanged
        {
            add
            {
                onSelectionChanged += value;
            }
            remove
            {
                onSelectionChanged -= value;
            }
        }
        #endregion
        /// <summary>
        /// Each curve assignment creates a new Series object and clearing sets it to null, so a
        /// reference held elsewhere keeps pointing at the old one.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Series Series;
        public System.Windows.Forms.DataVisualization.Charting.Series SeriesDots;
        public System.Windows.Forms.CheckBox CheckBox;
        public System.Windows.Forms.Button GraphSelectionBtn;
        public System.Windows.Forms.ComboBox GraphSelectionCombo;
        public System.Windows.Forms.Panel PanelOfCheckBox;
        /// <summary>
        /// Assigning _graph directly skips the Graph setter, so neither the Series nor the
        /// drop-down is rebuilt.
        /// </summary>
        public GraphHandler _graph;
        public GraphSelectionManager Manager = null;
        private bool isChecked = false;
        public bool Isset
        {
            get
            {
                return this._graph != null;
            }
        }

        /// <summary>
        /// The getter reads only the button, but the setter shows or hides all three controls
        /// together.
        /// </summary>
        public bool Visible
        {
            get
            {
                return this.GraphSelectionBtn.Visible;
            }
            set
            {
                this.GraphSelectionBtn.Visible = value;
                this.CheckBox.Visible = value;
                this.GraphSelectionCombo.Visible = value;
            }
        }
        public bool Checked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                // Changing CheckBox.Checked raises CheckedChanged, so this setter can raise
                // SelectionChanged; isChecked is then set again to the same value.
                this.CheckBox.Checked = value;
                this.isChecked = value;
            }
        }
        /// <summary>
        /// With _graph null the getter and setter throw, and the setter also needs Series. The text
        /// is stored on the shared GraphHandler, so every holder of that handler sees it.
        /// </summary>
        public string LegendText
        {
            get
            {
                return this._graph.Legendtext;
            }
            set
            {
                this._graph.Legendtext = value;
                Series.LegendText = this._graph.Legendtext;
            }
        }
        public bool IsVisibleInLegend
        {
            get
            {
                // This reads the Series directly, so it works only while a curve is set.
                return this.Series.IsVisibleInLegend;
            }
            set
            {
                this.Series.IsVisibleInLegend = value;
            }
        }
        public GraphHandler Graph
        {
            get
            {
                return this._graph;
            }
            set
            {
                // The handler is detached while the items change, because assigning SelectedItem
                // below would fire SelectedIndexChanged and re-enter this setter. A new delegate
                // with the same target and method removes the one added in AddControls.
                this.GraphSelectionCombo.SelectedIndexChanged -= new System.EventHandler(this.GraphSelectionCombo_SelectedIndexChanged);
                GraphSelectionCombo.Items.Clear();

                if (value == null)
                {
                    this._graph = null;
                    this.Series = null;
                    Checked = false;
                    this.Visible = false;

                    // Manager must be set. The hidden drop-down gets the free curves with nothing
                    // selected.
                    List<GraphHandler> list = Manager.GetAvailableGraphs((this == this.Manager.Handler1) ? Manager.Handler2 : Manager.Handler1);
                    GraphSelectionCombo.Items.AddRange(list.ToArray());
                    GraphSelectionCombo.SelectedIndex = -1;
                }
                else
                {
                    // _graph is set first so that the LegendText getter and GetAvailableGraphs
                    // below see the new curve.
                    this._graph = value;

                    Checked = false;
                    this.Visible = true;

                    // The new Series is bound to the legend named "Default" but is not added to a
                    // chart in this setter.
                    this.Series = new System.Windows.Forms.DataVisualization.Charting.Series(value.Name);
                    this.Series.Legend = "Default";
                    this.Series.LegendText = LegendText;

                    this.CheckBox.Checked = false;

                    // Free curves come first and the slot's own curve is appended last and
                    // selected. With Graphs A, B, C, this slot set to B and another slot on A, the
                    // items are C, B with B selected.
                    List<GraphHandler> list = Manager.GetAvailableGraphs((this == this.Manager.Handler1) ? Manager.Handler2 : Manager.Handler1);
                    if (list.Count > 0)
                        GraphSelectionCombo.Items.AddRange(list.ToArray());
                    GraphSelectionCombo.Items.Add(value);
                    GraphSelectionCombo.SelectedItem = value;
                    // The drop-down received a copy through ToArray, so clearing this list leaves
                    // its items intact.
                    list.Clear();
                }
                this.GraphSelectionCombo.SelectedIndexChanged += new System.EventHandler(this.GraphSelectionCombo_SelectedIndexChanged);
            }
        }
        public GraphSelection(GraphSelectionManager manager, System.Windows.Forms.Panel panelOfCheckBox)
        {
            this.Manager = manager;
            this.PanelOfCheckBox = panelOfCheckBox;
            // The controls go into the panel at once and stay hidden until a curve is set.
            AddControls();
        }
        private void Graph_Set(bool g)
        {
        
        }


        private void AddControls()
        {
            // 
            // CheckBox
            // 
            this.CheckBox = new System.Windows.Forms.CheckBox();
            this.CheckBox.AutoSize = true;
            this.CheckBox.Checked = false;
            // CheckedChanged is hooked only after these settings, so they raise nothing. The box
            // starts indeterminate while isChecked stays false, until the Graph setter unchecks
            // it.
            this.CheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.CheckBox.Location = new System.Drawing.Point(4, 4);
            this.CheckBox.Name = "CheckBox";
            this.CheckBox.Size = new System.Drawing.Size(48, 17);
            this.CheckBox.TabIndex = 0;
            this.CheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.CheckBox.Text = String.Empty;
            this.CheckBox.Visible = false;
            // 
            // GraphSelectionBtn
            // 
            this.GraphSelectionBtn = new System.Windows.Forms.Button();
            this.GraphSelectionBtn.BackColor = System.Drawing.Color.White;
            this.GraphSelectionBtn.FlatAppearance.BorderSize = 0;
            this.GraphSelectionBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GraphSelectionBtn.BackgroundImage = SoundLevelMeter.Properties.Resources.nodyps20;
            this.GraphSelectionBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.GraphSelectionBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.GraphSelectionBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.GraphSelectionBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.GraphSelectionBtn.Location = new System.Drawing.Point(58, 2);
            this.GraphSelectionBtn.Name = "GraphSelectionBtn";
            this.GraphSelectionBtn.Size = new System.Drawing.Size(20, 20);
            this.GraphSelectionBtn.TabIndex = 4;
            this.GraphSelectionBtn.UseVisualStyleBackColor = true;
            // A click clears the slot.
            this.GraphSelectionBtn.Click += new System.EventHandler(this.GraphSelectionBtn_Click);
            this.GraphSelectionBtn.Visible = false;
            // 
            // GraphSelectionCombo
            // 
            this.GraphSelectionCombo = new System.Windows.Forms.ComboBox();
            this.GraphSelectionCombo.FormattingEnabled = true;
            this.GraphSelectionCombo.Location = new System.Drawing.Point(81, 2);
            this.GraphSelectionCombo.Name = "GraphSelectionCombo";
            this.GraphSelectionCombo.Size = new System.Drawing.Size(97, 21);
            this.GraphSelectionCombo.TabIndex = 5;
            // This is the same handler that the Graph setter detaches and reattaches.
            this.GraphSelectionCombo.SelectedIndexChanged += new System.EventHandler(this.GraphSelectionCombo_SelectedIndexChanged);
            this.GraphSelectionCombo.Visible = false;

            this.PanelOfCheckBox.Controls.Add(this.CheckBox);
            this.PanelOfCheckBox.Controls.Add(this.GraphSelectionBtn);
            this.PanelOfCheckBox.Controls.Add(this.GraphSelectionCombo);
        }
        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // This keeps isChecked in step when the user clicks; the Series is not touched.
            isChecked = CheckBox.Checked;
            if ((onSelectionChanged  != null) && (Manager != null))
            {
                onSelectionChanged(this, new EventArgs());
            }
        }

        private void GraphSelectionBtn_Click(object sender, EventArgs e)
        {
            // Clearing hides the slot's controls and returns its curve to what GetAvailableGraphs
            // reports.
            Graph = null;

            if ((onSelectionChanged != null) && (Manager != null))
            {
                onSelectionChanged(this, new EventArgs());
            }
        }

        private void GraphSelectionCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared (index -1), SelectedItem is null and the slot is
            // cleared; otherwise the setter rebuilds this list around the pick.
            Graph = (GraphHandler)GraphSelectionCombo.SelectedItem;

            if ((onSelectionChanged != null) && (Manager != null))
            {
                onSelectionChanged(this, new EventArgs());
            }

        }
    }
}
