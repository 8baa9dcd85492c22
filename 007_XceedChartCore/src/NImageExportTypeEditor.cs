using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Xceed.Chart.Core
{
	/// <summary>
	/// Property grid editor of an ImageExport: it opens the image export dialog, which exports
	/// the chart; the ImageExport object itself is returned unchanged.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	internal class NImageExportTypeEditor : UITypeEditor
	{
		public NImageExportTypeEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			ImageExport imageExport = value as ImageExport;
			if( imageExport != null )
				imageExport.ShowDialog();
			return value;
		}
	}
}
