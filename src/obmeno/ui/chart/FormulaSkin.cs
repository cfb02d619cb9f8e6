/*
 * Design-time editors for chart formula skins. FloatArrayEditor lets the property grid edit a
 * float[] property and returns either a new float array or null when the list is empty.
 * SkinCollectionEditor attaches to the property grids in the standard collection dialog. After
 * each property edit or selection change, it asks the FormulaSkin being edited to refresh its
 * collection value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using STOCKCHARTXLib;
using System.Drawing.Imaging;
using lib.util;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.CompilerServices;


namespace obmeno.ui.chart {
    /// <summary>
    /// Formula skin editor for float[] type property
    /// </summary>
    public class FloatArrayEditor : ArrayEditor {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloatArrayEditor(Type type)
            : base(type) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object EditValue(ITypeDescriptorContext context,
            IServiceProvider provider,
            object value) {

            // Because SetItems returns the object array unchanged, the base editor yields an
            // object[] here instead of a float[].
            object itemValues = base.EditValue(context, provider, value);

            // if input is null, set the value to unspecified = take default in control
            if (itemValues == null || (itemValues as Array).Length == 0) {
                // A null or empty result is turned into null instead of an empty array.
                return null;
            }

            float[] floats = new float[(itemValues as Array).Length];
            for (int i = 0; i < floats.Length; i++)
                floats[i] = (float)(itemValues as Array).GetValue(i);
            return floats;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Object SetItems(object editValue, Object[] value) {
            return value;
        }

    }

    /// <summary>
    /// Formula skin editor for skin values
    /// </summary>
    public class SkinCollectionEditor : CollectionEditor {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkinCollectionEditor(Type type)
            : base(type) {
            // Nothing to do here.
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override CollectionForm CreateCollectionForm() {
            CollectionForm tos = base.CreateCollectionForm();
            // Only the dialog's direct child controls are searched, so a PropertyGrid nested
            // inside a panel would not be hooked.
            foreach (Control c in tos.Controls) {
                if (c is PropertyGrid) {
                    PropertyGrid pg = (PropertyGrid)c;
                    pg.PropertyValueChanged +=
                        new PropertyValueChangedEventHandler(SkinCollectionEditor_PropertyValueChanged);
                    pg.SelectedObjectsChanged += new EventHandler(pg_SelectedObjectsChanged);
                }
            }

            return tos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void pg_SelectedObjectsChanged(Object sender, EventArgs e) {
            // A change of selected item in the dialog refreshes the skin as well, not only a value
            // edit.
            NotifyFormulaSkin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SkinCollectionEditor_PropertyValueChanged(Object s, PropertyValueChangedEventArgs e) {
            NotifyFormulaSkin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void NotifyFormulaSkin() {
            // Nothing happens when no context is set or when the edited instance is not a
            // FormulaSkin.
            if (this.Context != null && this.Context.Instance is FormulaSkin) {
                ((FormulaSkin)this.Context.Instance).RefreshCollectionValue();
            }
        }

      
    }

}
