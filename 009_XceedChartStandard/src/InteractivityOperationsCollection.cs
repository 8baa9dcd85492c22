/*
 * A serializable collection that adds nothing to its GLCore base except the design-time
 * NInteractivityOperationsCollectionEditor.
 */
using System;
using System.ComponentModel;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
  [EditorAttribute( typeof( NInteractivityOperationsCollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
  [Serializable]
  public sealed class InteractivityOperationsCollection : GLInteractivityOperationsCollection
  {
    public InteractivityOperationsCollection()
    {
    }
  }
}
