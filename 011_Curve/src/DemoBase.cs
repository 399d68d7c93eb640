using System;
using ValmeDex;
using ZedGraph;

namespace Curve
{
    /// <summary>
    /// The base of a chart: one graph control whose pane is titled with the chart's caption. The
    /// charts (MultiYDemo ...) add their axes and curves to GraphPane and hand BTSGraphControl to
    /// the window that shows them.
    /// </summary>
    public class DemoBase : IDisposable
    {
        private readonly BTSGraphControl _btsGraphControl;
        private readonly string _description;
        private readonly DemoType _demoType;

        public DemoBase(string description, string title, DemoType type)
        {
            _description = description;
            _demoType = type;
            _btsGraphControl = new BTSGraphControl();
            _btsGraphControl.GraphPane.Title.Text = title;
        }

        public BTSGraphControl BTSGraphControl
        {
            get { return _btsGraphControl; }
        }

        public GraphPane GraphPane
        {
            get { return _btsGraphControl.GraphPane; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                _btsGraphControl.Dispose();
            }
        }
    }
}
