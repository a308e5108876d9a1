/*
 * Drives a GraphSelectionManager that has three selection slots and four curves. The slots sit on
 * a panel of a shown form. Each step builds on the slot state that the previous call left, so the
 * assertions must run in this order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SoundLevelMeter.Tests
{
    public class GraphSelectionTests
    {
        [Fact]
        public void ThreeSlotsTakeFreeCurvesAndLetThemGo()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                form.Controls.Add(panel);
                form.Show();
                List<GraphHandler> curves = new List<GraphHandler>
                {
                    new GraphHandler("0", "LAF"), new GraphHandler("1", "LAeq"), new GraphHandler("2", "LCpeak"), new GraphHandler("3", "LAFmax"),
                };
                GraphSelectionManager manager = new GraphSelectionManager { Graphs = curves, Container = panel };
                manager.Handler1 = new GraphSelection(manager, panel);
                manager.Handler2 = new GraphSelection(manager, panel);
                manager.Handler3 = new GraphSelection(manager, panel);
                List<object> changed = new List<object>();
                manager.SelectionChanged += (sender, e) => changed.Add(sender);

                // With true, the slots take the first three curves in list order, which leaves
                // only LAFmax free.
                manager.SetGraphs(true);

                Assert.Same(curves[0], manager.Handler1.Graph);
                Assert.Same(curves[2], manager.Handler3.Graph);
                ComboBox combo = manager.Handler1.GraphSelectionCombo;
                Assert.Equal("LAF", combo.GetItemText(combo.SelectedItem));
                Assert.True(manager.Handler2.IsVisibleInLegend);
                Assert.Equal(new[] { curves[3] }, manager.GetAvailableGraphs(null));

                // Freeing the middle slot raises SelectionChanged with that slot as sender. LAeq
                // goes back to the free list, which keeps the curves' list order, not the order in
                // which they were freed.
                manager.Handler2.GraphSelectionBtn.PerformClick();
                Assert.False(manager.Handler2.Isset);
                Assert.Contains(manager.Handler2, changed);
                Assert.Equal(new[] { curves[1], curves[3] }, manager.GetAvailableGraphs(null));

                manager.Handler1.Graph = curves[3];
                // The test expects this call to keep slot one's chosen curve and to give the
                // emptied slot the first free curve, LAF, hidden from the legend.
                manager.SetGraphs(false, true);
                Assert.Same(curves[3], manager.Handler1.Graph);
                Assert.Same(curves[0], manager.Handler2.Graph);
                Assert.False(manager.Handler2.IsVisibleInLegend);

                // Plain false assigns again from the top, so slot one gets LAF back and slot two
                // gets LAeq.
                manager.SetGraphs(false);
                Assert.Same(curves[0], manager.Handler1.Graph);
                Assert.Same(curves[1], manager.Handler2.Graph);

                // The slots' controls live in the panel, so unsetting leaves it empty.
                manager.UnsetGraphs();
                Assert.Empty(panel.Controls);
            }
        }
    }
}
