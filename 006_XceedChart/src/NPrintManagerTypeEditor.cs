/*
 * Property-grid editor for a PrintManager value: the modal style gives the property an ellipsis
 * button, and EditValue opens NPrintManagerDialog on the manager and its chart, then returns the
 * same object, so changes are made on that instance.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
  [EditorBrowsable( EditorBrowsableState.Never ) ]
  internal class NPrintManagerTypeEditor : UITypeEditor
  {
    public NPrintManagerTypeEditor()
    {
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object inObj)
    {
      PrintManager printMgr = (PrintManager) inObj;
      NPrintManagerDialog dlg = new NPrintManagerDialog( printMgr, printMgr.m_Chart );

      dlg.ShowDialog();

      return inObj;
    }

  }
}
