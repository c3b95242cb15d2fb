// Stand-in for DevExpress (not served by any registry here): the shared option types, the SVG
// image that .resx files hold, and the export options that the forms use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture as it is stored in a .resx entry; it is kept, not drawn.</summary>
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        readonly byte[] data;

        public SvgImage(byte[] data)
        {
            this.data = data;
        }
    }

    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is byte[] bytes ? new SvgImage(bytes) : base.ConvertFrom(context, culture, value);
        }
    }
}

namespace DevExpress.Utils.Animation
{
    public enum WaitingAnimatorType { Default, Ring, Line }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    static class FieldPath
    {
        /// <summary>Reads a dotted property path such as MAINSTOCK.CODE; a null link gives null.</summary>
        internal static object Get(object row, string path)
        {
            foreach (var name in path.Split('.'))
            {
                if (row == null)
                    return null;
                row = TypeDescriptor.GetProperties(row)[name]?.GetValue(row);
            }
            return row;
        }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }

    public class XlsxExportOptions
    {
        public TextExportMode TextExportMode { get; set; }
    }
}
