/*
 * Design-time editors for chart and skin properties. FloatArrayEditor gets frm_TechAnalysis from
 * the service provider and edits a float[] through it. It rebuilds the array from the chart
 * renderer's objects with SetItems, which keeps only entries that parse as numbers and converts
 * them to float. SkinCollectionEditor restyles the PropertyGrid inside its collection form and, on
 * each value change or non-null selection, calls NotifyFormulaSkin. That method walks up the
 * control tree to find an enclosing frm_Formula and re-render its skin, and it re-initializes and
 * repaints the chart when the edited instance is a frm_TechAnalysis.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using mts.bean;
using mts.constant;

using lib.common.data;
using lib.common.plugin;
using lib.common.intf;
using lib.common.util;

using bsmart.common.model;

namespace obmeno.ui.chart
{
  public class FloatArrayEditor : ArrayEditor
  {      
    public FloatArrayEditor(Type type)
      : base(type)
    {
    }

    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      frm_TechAnalysis fm_root = (frm_TechAnalysis)provider.GetService(typeof(frm_TechAnalysis));
      float[] float_value = (float[])fm_root.GetEditValue(provider, typeof(float[]), value);

      if (float_value != null)
      {
        // The first edit only decides whether to go on; its array is discarded. The renderer's
        // objects are then run through SetItems and edited a second time, and a null from either
        // edit returns the original value.
        object temp = SetItems(value, fm_root.stockchart_renderer.getObjects());

        if (temp != null)
        {
          float_value = (float[])fm_root.GetEditValue(provider, typeof(float[]), temp);

          if (float_value != null)
            return float_value;
        }
      }
      return value;
    }

    protected override object SetItems(object editValue, object[] value)
    {
      object[] tmp = base.SetItems(editValue, value) as object[];

      if (tmp != null)
      {
        double dblTemp;

        if (tmp.Length > 0)
        {
          // Array.Clear empties the passed-in array in place, and each numeric entry then resizes
          // value to idx + 1 and stores its float at idx. Example: with tmp ["1", "x", "3"] and
          // value of length 3 the result is [1f, null, 3f], and with tmp ["1", "x"] it is [1f]. If
          // no entry is numeric, value keeps its length with every slot null.
          Array.Clear(value, 0, value.Length);

          for (int idx = 0; idx < tmp.Length; idx++)
          {
            if (tmp[idx] != null && double.TryParse(tmp[idx].ToString(), out dblTemp))
            {
              Array.Resize<object>(ref value, idx + 1);
              value[idx] = Convert.ToSingle(tmp[idx]);
            }
          }
          tmp = value;
        }
      }
      return tmp;
    }
  }

  public partial class SkinCollectionEditor : CollectionEditor
  {
    protected override CollectionForm CreateCollectionForm()
    {
      CollectionForm tmp = base.CreateCollectionForm();

      PropertyGrid[] pgs = (PropertyGrid[])GetFieldValue(tmp, "propertyBrowser");
      if (pgs != null && pgs.Length > 0)
      {
        pgs[0].LineColor = Color.LightGray;
        pgs[0].ViewBackColor = Color.White;
        // Removing before adding keeps one subscription per handler when the collection form is
        // created again.
        pgs[0].SelectedObjectsChanged -= new EventHandler(pg_SelectedObjectsChanged);
        pgs[0].SelectedObjectsChanged += new EventHandler(pg_SelectedObjectsChanged);
        pgs[0].PropertyValueChanged -= new PropertyValueChangedEventHandler(this.SkinCollectionEditor_PropertyValueChanged);
        pgs[0].PropertyValueChanged += new PropertyValueChangedEventHandler(this.SkinCollectionEditor_PropertyValueChanged);
      }
      
      return tmp;
    }
    
    private void NotifyFormulaSkin()
    {
      try
      {
        Control tmp;
        PropertyGrid pg;
        object gridView;        
        frm_Formula frm = null;

        // Reads private fields by name: the grid from the editor Context, then its gridView, whose
        // parent window handle gives the starting Control.
        pg = (PropertyGrid)GetFieldValue(Context, "_propertyGrid");        
        gridView = pg.GetType().GetField("gridView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(pg);
        // Runs at most once because of the break at its end; the search is skipped only when
        // gridView is null.
        while (gridView != null)
        {
          tmp = Control.FromHandle((IntPtr)((int)gridView.GetType().InvokeMember("GetParentWindowHandle",
            System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, gridView, new object[] { })));
          
          while (tmp != null)
          {
            if (tmp is frm_Formula)
            {
              frm = (frm_Formula)tmp;
              tmp = null;
              break;
            }

            // Each pass takes Parent and, when that is null, substitutes the first UIForm ancestor
            // of the edited instance. It then takes Parent once more before the next frm_Formula
            // test.
            tmp = tmp.Parent;
            if (tmp == null)
              tmp = asl.util.forms_funcs.FindFirstOfControlParentType(Context.Instance as Control, typeof(lib.ui.form.UIForm));

            if (tmp != null)
              tmp = tmp.Parent;
          }
          break;
        }

        if (frm != null)
        {
          frm.rendereSkinProp();          
        }

        if (Context.Instance is frm_TechAnalysis)
        {
          frm_TechAnalysis form_base = (frm_TechAnalysis)Context.Instance;
          form_base.stockchart_renderer.InitChart();
          form_base.stockchart_renderer.Paint();
        }
      }
      catch (Exception ex)
      {
        // Any failure in the reflection walk or the re-render is written to debug output, and a
        // frm_TechAnalysis chart is still re-initialized and repainted.
        Debug.WriteLine(ex.Message + " " + ex.StackTrace);
        if (Context.Instance is frm_TechAnalysis)
        {
          frm_TechAnalysis form_base = (frm_TechAnalysis)Context.Instance;
          form_base.stockchart_renderer.InitChart();
          form_base.stockchart_renderer.Paint();
        }
      }
    }

    private void pg_SelectedObjectsChanged(object sender, EventArgs e)
    {
      PropertyGrid pg = (PropertyGrid)sender;
      object selectedObject = pg.SelectedObject;
      
      if (selectedObject != null)      
        NotifyFormulaSkin();
    }   

    private void SkinCollectionEditor_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {      
      NotifyFormulaSkin();      
    }
  }
}
