/*
 * Declares a control contract that takes an UpdateHint refresh request and a parameterless
 * alpha-pass call, with both hidden from editors.
 */
using Xceed.Chart.Utilities;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Chart.Standard
{
    //
    // IBaseControl
    public interface IBaseControl
    {
        [EditorBrowsable( EditorBrowsableState.Never )]
        void Update( UpdateHint nUpdateHint );

        [EditorBrowsable( EditorBrowsableState.Never )]
        void SetNeedAlphaPass();
    }
}
