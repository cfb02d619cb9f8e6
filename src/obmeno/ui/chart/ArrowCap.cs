/*
 * Holds an arrow head's width, height and fill flag as an expandable, XML-serialisable property
 * for designer grids. ArrowCapConverter turns the "width,height,filled" text that ToString writes
 * back into a new ArrowCap and offers a fixed list of preset texts, so the two must keep the same
 * comma order.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace obmeno.ui.chart
{
    [Serializable]
    [TypeConverter(typeof(ArrowCapConverter))]
    [RefreshProperties(RefreshProperties.Repaint)]
    public class ArrowCap
    {
        private bool filled;      // 箭头是否填充
        private int height;      // 箭头高度
        private int width;      // 箭头宽度

        public ArrowCap()
        {
        }

        public ArrowCap(int Width, int Height, bool Filled)
        {
            width = Width;
            height = Height;
            filled = Filled;
        }

        /// <summary>
        /// Width 8, height 8 and filled give "8,8,True", which is one of the preset texts the
        /// converter offers.
        /// </summary>
        public override string ToString()
        {
            return Width + "," + Height + "," + Filled;
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Filled
        {
            get { return filled; }
            set
            {
                filled = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(10)]
        public int Height
        {
            get { return height; }
            set
            {
                height = value;
            }
        }

        [DefaultValue(10)]
        [XmlAttribute]
        public int Width
        {
            get { return width; }
            set
            {
                width = value;
            }
        }

    }

    public class ArrowCapConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string[] props;

            // Expects at least three comma-separated parts in width, height, filled order:
            // "10,10,True" yields width 10, height 10 and Filled true. Fewer parts or non-numeric
            // text make the conversion throw.
            props = value.ToString().Split(',');
            return new ArrowCap(
                Convert.ToInt32(props[0]),
                Convert.ToInt32(props[1]),
                Convert.ToBoolean(props[2]));
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] PresetValues = new string[] { "8,8,True", "8,8,False", "10,10,True" };
            return new
            StandardValuesCollection(PresetValues);
        }

        /// <summary>
        /// True makes the preset list exclusive, so a property grid offers only these three values
        /// rather than free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

    }
}
