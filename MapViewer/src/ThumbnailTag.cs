/*
 * Plain holder for a thumbnail's id, selected flag, width and height.
 */
using System;
using System.Windows.Forms;

namespace MapViewer
{
    public class ThumbnailTag
    {
        public String id { get; set; }
        public bool selected { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }
}
