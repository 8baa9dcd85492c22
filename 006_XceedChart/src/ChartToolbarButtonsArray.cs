/*
 * An ArrayList of toolbar button entries bound to one ChartToolbarControl, which the constructor
 * requires to be non-null; that toolbar reference is NonSerialized and so is left out of binary
 * serialization.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace Xceed.Chart
{
  [ System.ComponentModel.Editor( typeof( NChartToolbarConfigEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
  [ Serializable ]    
  public sealed class ChartToolbarButtonsArray : System.Collections.ArrayList, ICloneable
  {
    [ NonSerialized ]
    internal ChartToolbarControl m_Toolbar;

    public ChartToolbarButtonsArray( ChartToolbarControl toolbar ) : base()
    {
      if ( toolbar == null )
        throw new Exception( "toolbar cannot be null" );

      m_Toolbar = toolbar;
    }

    /// <summary>
    /// Shallow copy: the new list shares the same toolbar and the same ChartToolbarButtons objects.
    /// </summary>
    public override object Clone()
    {
      ChartToolbarButtonsArray newArray = new ChartToolbarButtonsArray( m_Toolbar );

      foreach ( ChartToolbarButtons obj in this )
      {
        newArray.Add( obj );
      }

      return newArray;
    }

  }
}
