/*
 * Design-time designer for ChartControl that adds context-menu verbs for the wizard, the editor,
 * clearing, printing and image export, and steers code serialization of some of the control's
 * collection properties. Initialize registers the designer as a serialization provider with the
 * host's serialization manager, and Dispose removes it, so GetSerializer is consulted only while
 * the designer is alive. Verbs that may change the chart report a change of the State property
 * through RaiseComponentChanged, so the designer host sees the control as modified.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;


namespace Xceed.Chart
{
  internal class NChartControlDesigner : ControlDesigner, IDesignerSerializationProvider
  {
    /// <summary>
    /// Builds a new collection of five verbs and their handler delegates on every read.
    /// </summary>
    public override DesignerVerbCollection Verbs
    {
      get
      {
        DesignerVerbCollection verbCol = new DesignerVerbCollection();
        
        DesignerVerb verb;
        EventHandler vHandler;

        vHandler = new EventHandler(OnShowWizardVerb);
        verb = new DesignerVerb("Show Chart Wizard...", vHandler);
        verbCol.Add(verb);

        vHandler = new EventHandler(OnShowChartEditor);
        verb = new DesignerVerb("Show Chart Editor...", vHandler);
        verbCol.Add(verb);

        vHandler = new EventHandler(OnClearVerb);
        verb = new DesignerVerb("Clear Chart Control", vHandler);
        verbCol.Add(verb);

        vHandler = new EventHandler(OnPrintPreviewVerb);
        verb = new DesignerVerb("Print...", vHandler);
        verbCol.Add(verb);

        vHandler = new EventHandler(OnShowExportDialog);
        verb = new DesignerVerb("Show Image Export Dialog...", vHandler);
        verbCol.Add(verb);

        return verbCol;
      }
    }

    // ComponentChanged occurs when we have changed a property that needs can cause an update of the chart control...
    public void OnComponentChanged(Object sender, ComponentChangedEventArgs ce)
    {
      ChartControl ctrl = (ChartControl)Control;

      ctrl.Refresh();
    }

    /// <summary>
	  /// Invokes the Clear Method of the CharControl invoked from the Design-Time verb
    /// </summary>
    public void OnClearVerb(Object sender, EventArgs e)
    {
      ChartControl ctrl = (ChartControl)Control;
      ctrl.Clear();
      ctrl.Refresh();

      // Manifest as a changed property
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.Component);
      // State is looked up by name, ignoring case, to get the descriptor to report; the old value
      // is passed as null because it was not captured before Clear ran.
      PropertyDescriptor prop = properties.Find("State", true);
      this.RaiseComponentChanged(prop, null, ctrl.State);
    }

    public void OnShowWizardVerb(Object sender, EventArgs e)
    {
      ChartControl ctrl = (ChartControl)Control;
      ctrl.Wizard.ShowDialog();

      // Manifest as a changed property
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.Component);
      PropertyDescriptor prop = properties.Find("State", true);
      this.RaiseComponentChanged(prop, null, ctrl.State);
    }

    public void OnShowChartEditor(Object sender, EventArgs e)
    {
      ChartControl ctrl = (ChartControl)Control;
      ctrl.ShowEditor();
      
      // Manifest as a changed property
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.Component);
      PropertyDescriptor prop = properties.Find("State", true);
      this.RaiseComponentChanged(prop, null, ctrl.State);
    }

    public void OnPrintPreviewVerb(Object sender, EventArgs e)
    {
      // Printing leaves the chart unchanged, so unlike the other verbs this one raises no
      // component change.
      PrintManager mgr = new PrintManager((ChartControl)Control);
      mgr.ShowDialog();
    }

    public void OnShowExportDialog(Object sender, EventArgs e)
    {
      ChartControl ctrl = (ChartControl)Control;
      ctrl.ImageExport.ShowDialog();

      // Manifest as a changed property
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this.Component);
      PropertyDescriptor prop = properties.Find("State", true);
      this.RaiseComponentChanged(prop, null, ctrl.State);
    }

    protected override void Dispose( bool disposing )
    {
      // Mirrors Initialize by removing this provider from the manager; if the service is missing,
      // nothing is done.
      IDesignerSerializationManager serMgr = (IDesignerSerializationManager)this.GetService(typeof(IDesignerSerializationManager));

      if (serMgr != null)
      {
        serMgr.RemoveSerializationProvider(this);
      }

      base.Dispose(disposing);
    }

    public override void Initialize(IComponent component)
    {
      // base.Initialize runs first so that Component is set, because GetService looks up services
      // through the component.
      base.Initialize(component);

      IDesignerSerializationManager serMgr = (IDesignerSerializationManager)this.GetService(typeof(IDesignerSerializationManager));

      if (serMgr != null)
      {
        serMgr.AddSerializationProvider(this);
      }
    }

    /// <summary>
    /// Empty serializable type; GetSerializer asks the manager for this type's serializer in place
    /// of the real one for the listed collections.
    /// </summary>
    [ System.Serializable ]
    public class DummySerializableType
    {
      public DummySerializableType()
      {
      }
    }

    public object GetSerializer(IDesignerSerializationManager manager, object currentSerializer, Type objectType, Type serializerType)
    {
      // Only these five collection types are redirected; any other type keeps the serializer the
      // manager already chose.
      if ((objectType == typeof(ChartCollection)) ||
          (objectType == typeof(LegendCollection)) ||
          (objectType == typeof(ChartLabelCollection)) ||
          (objectType == typeof(WatermarkCollection)) ||
          (objectType == typeof(InteractivityOperationsCollection)))
      {
        PropertyDescriptor currentPropertyDescriptor = manager.Context[typeof(PropertyDescriptor)] as PropertyDescriptor;

        // The redirect applies only when the property being serialized is declared on a type this
        // component is, so collections of these types held by other objects keep their normal
        // serializer.
        if ((currentPropertyDescriptor != null) &&
            (currentPropertyDescriptor.ComponentType.IsAssignableFrom(this.Component.GetType())))
        {
          return (manager.GetSerializer(typeof(DummySerializableType), serializerType));
        }
      }

      return currentSerializer;
    }

  }
}
