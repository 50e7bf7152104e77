using System.Drawing;
using System.Windows.Forms;

namespace lab3;

class MyListView : ListView
{
    protected override void WndProc(ref Message m)
    {
        // Ignore mouse clicks outside the items.
        if ((m.Msg >= 0x201) && (m.Msg <= 0x209))
        {
            //grab the mouse coordinates
            Point pt = new Point((int)m.LParam & 0xFFFF, (int)m.LParam >> 16);

            //get the hit test info at the x,y that was clicked
            ListViewHitTestInfo hit = this.HitTest(pt);

            //where did they click?
            switch (hit.Location)
            {
                case ListViewHitTestLocations.None:
                case ListViewHitTestLocations.BelowClientArea:
                case ListViewHitTestLocations.RightOfClientArea:
                case ListViewHitTestLocations.LeftOfClientArea:
                case ListViewHitTestLocations.AboveClientArea:
                    return;
            }
        }
        // Ignore loss of focus.
        if (!(m.Msg == 0x8))
        {
            base.WndProc(ref m);
        }
    }

}
