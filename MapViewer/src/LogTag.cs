using System;
using System.Windows.Forms;

namespace MapViewer
{
    public class LogTag
    {
        public String id { get; set; }
        public String firstMarkerName { get; set; }
    }
}
