using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Property grid editor that edits a value in a modal ObjectForm.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ObjectEditor : UITypeEditor
	{
		public ObjectEditor()
		{
		}

		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Cancel, or a form that loaded nothing, returns the incoming value.
		/// </summary>
		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			using( ObjectForm form = new ObjectForm( true ) )
			{
				form.m_ObjectIn = value;
				if( form.ShowDialog() == DialogResult.Cancel || form.m_ObjectOut == null )
					return value;
				return form.m_ObjectOut;
			}
		}
	}
}
