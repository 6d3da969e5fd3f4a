// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Builds views from the app's layout files (Resources/layout/NAME.xml): a view per element,
    /// by tag name (LinearLayout, TextView, ...), children added in order. Reads android:id, text,
    /// visibility, orientation, checked, layout_width, layout_height and layout_weight.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Context context;

        protected LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            XElement xml = context.Resources.GetXml("layout", resource);
            return Inflate(xml, root, attachToRoot);
        }

        private View Inflate(XElement element, ViewGroup root, bool attachToRoot)
        {
            View view = CreateView(element);
            ViewGroup.LayoutParams p = null;
            if (root != null)
            {
                p = LayoutParamsFor(element, root);
                if (!attachToRoot)
                    view.LayoutParameters = p;
            }
            else
                view.inflatedParams = LayoutParamsFor(element, null);
            if (view is ViewGroup group)
            {
                foreach (XElement child in element.Elements())
                    Inflate(child, group, true);
            }
            if (root != null && attachToRoot)
            {
                root.AddView(view, p);
                return root;
            }
            return view;
        }

        private View CreateView(XElement element)
        {
            string name = element.Name.LocalName;
            // Only types in the View assembly under Android.Widget or Android.Views are found, so
            // a fully qualified custom view tag throws here, where Android would load that class.
            Type type = typeof(View).Assembly.GetType("Android.Widget." + name) ?? typeof(View).Assembly.GetType("Android.Views." + name);
            // This calls the one-argument Context constructor, whereas Android's inflater calls
            // the (Context, IAttributeSet) constructor.
            ConstructorInfo constructor = type == null || !typeof(View).IsAssignableFrom(type) || type.IsAbstract ? null : type.GetConstructor(new[] { typeof(Context) });
            if (constructor == null)
                throw new InflateException(Where(element) + "Error inflating class " + name);
            View view;
            try
            {
                view = (View)constructor.Invoke(new object[] { context });
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException(Where(element) + "Error inflating class " + name + ": " + e.InnerException?.Message);
            }

            string id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
                view.Id = IdOf(id);
            string visibility = (string)element.Attribute(AndroidNs + "visibility");
            if (visibility == "invisible")
                view.Visibility = ViewStates.Invisible;
            else if (visibility == "gone")
                view.Visibility = ViewStates.Gone;
            string text = (string)element.Attribute(AndroidNs + "text");
            if (text != null && view is TextView textView)
                textView.Text = text.StartsWith("@string/") ? context.Resources.GetString(Resources.IdOf("String", text.Substring(8))) : text;
            string orientation = (string)element.Attribute(AndroidNs + "orientation");
            if (orientation != null && view is LinearLayout linear)
                linear.Orientation = orientation == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            string isChecked = (string)element.Attribute(AndroidNs + "checked");
            if (isChecked != null && view is CompoundButton compound)
                compound.Checked = isChecked == "true";
            return view;
        }

        private ViewGroup.LayoutParams LayoutParamsFor(XElement element, ViewGroup parent)
        {
            int width = Dimension(element, "layout_width");
            int height = Dimension(element, "layout_height");
            // Margin attributes such as layout_margin are never read here, whereas Android applies
            // them to margin layout params.
            ViewGroup.LayoutParams p = parent != null ? parent.NewLayoutParams(width, height) : new ViewGroup.MarginLayoutParams(width, height);
            string weight = (string)element.Attribute(AndroidNs + "layout_weight");
            if (weight != null && p is LinearLayout.LayoutParams linearParams)
                linearParams.Weight = float.Parse(weight, CultureInfo.InvariantCulture);
            return p;
        }

        /// <summary>A layout size in pixels: match_parent, wrap_content (also when absent) or a number with px, dp, sp, pt, in or mm.</summary>
        private int Dimension(XElement element, string attribute)
        {
            string value = (string)element.Attribute(AndroidNs + attribute);
            if (value == null || value == "wrap_content")
                return ViewGroup.LayoutParams.WrapContent;
            if (value == "match_parent" || value == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            foreach (var unit in new[] { ("dip", ComplexUnitType.Dip), ("dp", ComplexUnitType.Dip), ("px", ComplexUnitType.Px), ("sp", ComplexUnitType.Sp), ("pt", ComplexUnitType.Pt), ("in", ComplexUnitType.In), ("mm", ComplexUnitType.Mm) })
            {
                if (value.EndsWith(unit.Item1) && float.TryParse(value.Substring(0, value.Length - unit.Item1.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
                {
                    float f = TypedValue.ApplyDimension(unit.Item2, number, context.Resources.DisplayMetrics);
                    int res = (int)(f >= 0 ? f + 0.5f : f - 0.5f);
                    return res != 0 || number == 0 ? res : (number > 0 ? 1 : -1);
                }
            }
            // A resource reference such as @dimen/name throws here, where Android resolves it to a
            // size.
            throw new InflateException(Where(element) + "Unsupported " + attribute + ": " + value);
        }

        private static int IdOf(string reference)
        {
            // Framework ids such as @android:id/name throw here, where Android resolves them.
            string name = reference.StartsWith("@+id/") ? reference.Substring(5) : reference.StartsWith("@id/") ? reference.Substring(4) : null;
            if (name == null)
                throw new InflateException("Invalid id: " + reference);
            return Resources.IdOf("Id", name);
        }

        private static string Where(XElement element)
        {
            IXmlLineInfo info = element;
            return info.HasLineInfo() ? "Binary XML file line #" + info.LineNumber + ": " : string.Empty;
        }
    }
}
