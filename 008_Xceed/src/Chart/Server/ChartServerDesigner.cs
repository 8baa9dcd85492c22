/*
 * Provides design-time support for ChartServerControl: a rendered preview, three designer verbs
 * and rewritten change notifications. GetDesignTimeHtml renders the chart scene into a bitmap,
 * saves it under a temporary file name and returns an img tag that points at that file. Only the
 * newest file is kept in m_sLastFile, and DeleteLastFile removes it on the next render, on Dispose
 * or in the finalizer. Changes to properties marked with BinarySerializationPropertyAttribute, and
 * edits made through the Clear and editor verbs, are all reported to the host as a change to
 * StringHolderCollection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.Design;
using System.Xml.Serialization;
using Xceed.Chart.GLCore;
using Xceed.Chart.Standard;

namespace Xceed.Chart.Server
{
  [EditorBrowsableAttribute( EditorBrowsableState.Never )]
  public class ChartServerDesigner : ControlDesigner, IDisposable
  {
        /// <summary>
        /// Disposes the control's chart scene; nothing happens when the designer has no component.
        /// </summary>
        protected void DisposeRenderSurface()
        {
            ChartServerControl Chart = ( ChartServerControl )this.Component;

            if( Chart != null )
              Chart.ChartControlScene.Dispose();
        }

        /// <summary>
        /// Reports a change to StringHolderCollection with a null old value and the current
        /// collection as the new value. OnClearVerb and OnShowChartEditor call it after edits that
        /// bypass property descriptors, so the host still sees the control as modified.
        /// </summary>
        protected void InternalOnComponentChanged()
        {
          PropertyDescriptorCollection PropertyCollection	= TypeDescriptor.GetProperties( this.Component );
	        // Find with ignoreCase false needs an exact name match and returns null when there is
	        // none.
	        PropertyDescriptor ComponentProperty			= PropertyCollection.Find( "StringHolderCollection", false );

          ComponentChangedEventArgs ComponentChangedArgs   = new ComponentChangedEventArgs( this.Component, 
                                                                                          ComponentProperty, 
                                                                                          null, 
                                                                                          ((ChartServerControl)this.Component).StringHolderCollection );

          base.OnComponentChanged( this, ComponentChangedArgs );
        }


    public ChartServerDesigner() :
      base()
    {
        m_sLastFile = null;
    }

        /// <summary>
        /// Repeats Dispose's cleanup so the scene and the last preview file are released even when
        /// Dispose is never called. After Dispose, m_sLastFile is already null, so the file is not
        /// deleted twice.
        /// </summary>
        ~ChartServerDesigner()
        {
            DisposeRenderSurface();
            DeleteLastFile();
        }

        public void Dispose()
        {
            DisposeRenderSurface();
            DeleteLastFile();
            base.Dispose();
        }

        /// <summary>
        /// Deletes the file saved by the previous GetDesignTimeHtml call and clears m_sLastFile, so
        /// a second call does nothing. File.Delete does not throw when the file is already gone.
        /// </summary>
        protected void DeleteLastFile()
        {
            if( m_sLastFile != null )
            {
                File.Delete( m_sLastFile );
                FileInfo LastFileInfo = new FileInfo( m_sLastFile );

                m_sLastFile = null;
            }
        }

        /// <summary>
        /// A new collection is built on every read, and the add order sets the order in which the
        /// host lists the verbs: editor, clear, image export.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection Verbs = new DesignerVerbCollection();

                EventHandler VerbHandler = new EventHandler( this.OnShowChartEditor );
                DesignerVerb ChartEditor = new DesignerVerb( "Show Chart Editor...", VerbHandler );
                Verbs.Add( ChartEditor );

                VerbHandler            = new EventHandler( this.OnClearVerb );
                DesignerVerb ClearView = new DesignerVerb( "Clear Chart Control", VerbHandler );
                Verbs.Add( ClearView );

                VerbHandler				= new EventHandler( this.OnShowImageExportDialog );
                DesignerVerb ImageExport = new DesignerVerb( "Show Image Export Dialog...", VerbHandler );
                Verbs.Add( ImageExport );

                return Verbs;
            }
        }

        public void OnShowImageExportDialog(object sender, EventArgs e)
        {
            ChartServerControl Chart = ( ChartServerControl )this.Component;
            Chart.ImageExport.ShowDialog();
        }

        public void OnClearVerb(object sender, EventArgs e)
        {
            ChartServerControl Chart = (ChartServerControl)this.Component;

            // Clearing always reports a change, unlike the editor verb, which reports one only
            // after ShowEditor returns true.
            Chart.Clear();

            InternalOnComponentChanged();
        }

        public void OnShowChartEditor(object sender, EventArgs e)
        {
            ChartServerControl Chart = (ChartServerControl)this.Component;

            // Only a true result from ShowEditor triggers the change notification; any other
            // result leaves the host unaware of a change.
            if( Chart.ShowEditor() == true )
            {
              InternalOnComponentChanged();
            }
        }

        public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
        {
            // Events with no member, or with a member that is not a property descriptor, go
            // straight to the base.
            if( !( ce.Member is PropertyDescriptor ) )
            {
              base.OnComponentChanged(sender, ce);
              return;
            }


      BindingFlags Binding=BindingFlags.Instance 
                          | BindingFlags.Public;

    Type type = typeof( ChartServerControl );

    PropertyInfo[] PropertyInformation = type.GetProperties( Binding );

    bool PersistContents = false;


    int  nLooperIndex   = 0;

    // Scans every public instance property of ChartServerControl and stops at the first one whose
    // name equals the changed member and that declares BinarySerializationPropertyAttribute itself
    // (inherit is false). A property with the same name but without the attribute does not end the
    // scan.
    while( PersistContents == false && nLooperIndex < PropertyInformation.Length )
    {
      if( PropertyInformation[ nLooperIndex ].Name == ce.Member.Name )
      {
        Object[] vAttributes = PropertyInformation[ nLooperIndex ].GetCustomAttributes( typeof( BinarySerializationPropertyAttribute ), false );

        if( vAttributes.Length > 0 )
        {
          PersistContents = true;
        }
      }

      ++nLooperIndex;
    }


            // A match is reported as a change to StringHolderCollection instead, keeping the
            // original component but passing null as the old value and the current collection as
            // the new one; every other change passes through unchanged.
            if( PersistContents )
            {
              PropertyDescriptorCollection PropertyCollection	= TypeDescriptor.GetProperties( this.Component );
	            PropertyDescriptor ComponentProperty			= PropertyCollection.Find( "StringHolderCollection", false );

              ComponentChangedEventArgs ComponentChangedArgs   = new ComponentChangedEventArgs( ce.Component, 
                                                                                              ComponentProperty, 
                                                                                              null, 
                                                                                              ((ChartServerControl)this.Component).StringHolderCollection );

              base.OnComponentChanged( sender, ComponentChangedArgs );
            }
            else
            {
              base.OnComponentChanged( sender, ce );
            }
        }

        /// <summary>
        /// The WIDTH and HEIGHT styles are set even when nothing is rendered; for example, 400 by
        /// 300 gives "400px" and "300px". If either dimension is zero or less, the returned string
        /// is empty.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
        ChartServerControl ccs = (ChartServerControl)this.Component;

        StringWriter sw = new StringWriter();
        HtmlTextWriter output = new HtmlTextWriter( sw );

        Size Dimensions = ccs.GetControlDimensions();

    ccs.Style.Add("WIDTH", Dimensions.Width.ToString() + "px");
    ccs.Style.Add("HEIGHT", Dimensions.Height.ToString() + "px");

        if( Dimensions.Width > 0 && Dimensions.Height > 0 )
        {
            System.Web.UI.WebControls.Image HandMadeImage = new System.Web.UI.WebControls.Image();

            // GetTempFileName creates an empty file with a unique name and returns its full path,
            // and the bitmap is then saved over that file.
            string TemporaryFileName                    = Path.GetTempFileName();

            Bitmap dataBitmap          = new Bitmap( Dimensions.Width, 
                                                     Dimensions.Height, 
                                                     PixelFormat.Format32bppRgb );



            ccs.ChartControlScene.RenderToBitmapAndLeaveSurface(dataBitmap);

            dataBitmap.Save(TemporaryFileName);

            dataBitmap.Dispose();

            // The image URL is the local file path, so the preview comes straight from that file
            // on disk.
            HandMadeImage.ImageUrl = TemporaryFileName;

            HandMadeImage.RenderControl( output );


            // The old preview is deleted only after the new one has been written and its path
            // stored, so each designer leaves at most one preview file on disk.
            this.DeleteLastFile();
            m_sLastFile = TemporaryFileName;
        }

        return sw.ToString();
    }

        /// <summary>
        /// Path of the newest preview file, or null when no file is waiting to be deleted.
        /// </summary>
        private string     m_sLastFile;
  }
}
