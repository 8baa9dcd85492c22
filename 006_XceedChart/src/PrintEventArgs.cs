using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Xceed.Chart
{
  [ClassInterface( ClassInterfaceType.AutoDual )]
  public class PrintEventArgs : EventArgs
  {
    protected PrintDocument m_printDocument;

    public PrintEventArgs( PrintDocument printDocument )
    {
      m_printDocument = printDocument;
    }

    /// <summary>
    /// Private, so handlers outside this class cannot read the document through this property.
    /// </summary>
    private PrintDocument Document
    {
      get
      {
        return m_printDocument;
      }
    }
  }
}
