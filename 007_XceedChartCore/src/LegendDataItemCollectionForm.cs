/*
 * Configures a collection editor form for legend data items. It sets the form title and the add
 * and delete tooltips, creates a new LegendDataItem for each add, supplies a
 * LegendDataItemCollection as the collection, and labels every entry by its position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Core
{
  [EditorBrowsable(EditorBrowsableState.Never)]
  public sealed class LegendDataItemCollectionForm : CollectionForm
  {
    public LegendDataItemCollectionForm(bool bTopLevel) : base("Legend Data Item Collection Editor",bTopLevel)
    {
      m_sAddButtonTooltip    = "Add legend item";
      m_sDeleteButtonTooltip = "Delete legend item";
    }

    protected override Object OnAddButtonClicked()
    {
      return new LegendDataItem();
    }

    protected override object CreateCollection()
    {
      return new LegendDataItemCollection();
    }

    protected override string GetObjectName( object obj, int index )
    {
      // Labels ignore the item itself, so the entry at index 2 reads "Legend item - 2".
      return "Legend item - " + index.ToString();
    }

    protected override int GetImageIndex( object obj, int index )
    {
      return 1;
    }

    protected override int GetCustomButtonCount()
    {
      return 0;
    }

  }
}
