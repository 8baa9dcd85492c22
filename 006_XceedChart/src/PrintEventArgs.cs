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
    /// The document being printed, for the handlers that receive these args.
    /// </summary>
    public PrintDocument Document
    {
      get
      {
        return m_printDocument;
      }
    }
  }
}
