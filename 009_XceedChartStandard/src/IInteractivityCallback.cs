/*
 * A callback contract that maps an integer ID to an event description and to mouse event
 * arguments.
 */
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
    //
    // IInteractivityCallback
    //
    public interface IInteractivityCallback
    {
        string GetEventDescription(int nID);
        ParamMapMouseEventArgs GetEventArgsObject(MouseEventArgs e,int nID);
    }
}
