// Stand-in for the FairyGUI UI library: GRoot, the root component under the Stage, and its text screen for the engine stand-in.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine.StandIn;

namespace FairyGUI
{
    public class GRoot : GComponent
    {
        static GRoot _inst;

        /// <summary>The first use also registers the FairyGUI screen with the engine stand-in.</summary>
        public static GRoot inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new GRoot();
                    Engine.Screens.Add(new FairyScreen());
                }
                return _inst;
            }
        }

        GRoot()
        {
            name = "GRoot";
            displayObject.parent = Stage.inst;
            ApplyScreenSize(0, 0, UIContentScaler.ScreenMatchMode.MatchWidthOrHeight);
        }

        /// <summary>GRoot's size becomes the screen size divided by the scale that fits the design size.</summary>
        public void SetContentScaleFactor(int designResolutionX, int designResolutionY, UIContentScaler.ScreenMatchMode screenMatchMode)
        {
            ApplyScreenSize(designResolutionX, designResolutionY, screenMatchMode);
        }

        void ApplyScreenSize(int designX, int designY, UIContentScaler.ScreenMatchMode mode)
        {
            float sw = UnityEngine.Screen.width, sh = UnityEngine.Screen.height;
            if (sw <= 0 || sh <= 0)
            {
                sw = designX > 0 ? designX : 750;
                sh = designY > 0 ? designY : 1334;
            }
            float scale = 1;
            if (designX > 0 && designY > 0)
            {
                float sx = sw / designX, sy = sh / designY;
                if (mode == UIContentScaler.ScreenMatchMode.MatchWidth) scale = sx;
                else if (mode == UIContentScaler.ScreenMatchMode.MatchHeight) scale = sy;
                else scale = System.Math.Min(sx, sy);
            }
            UIContentScaler.scaleFactor = scale;
            SetSize((float)System.Math.Round(sw / scale), (float)System.Math.Round(sh / scale));
        }
    }

    /// <summary>
    /// The text device of the FairyGUI screen (UnityEngine.StandIn.IScreen).
    /// Print: one line per visible object under GRoot, indented two spaces per level:
    ///   "&lt;name&gt; &lt;Type&gt; "text" [selected] c1=page value=v/max url=..."; an object without a
    ///   name shows its item name, else "#&lt;index&gt;"; list items show as "&lt;index&gt;:&lt;name&gt;".
    ///   Images, and graphs, groups or empty plain components without click or touch listeners, are left out.
    /// Paths: '/'-separated names. Each segment is looked for among the visible descendants of the
    ///   object found so far (nearest first), so layers and unnamed levels may be left out; a number
    ///   segment is the child at that index (list items, combo box items).
    /// Click: touch begin, touch end and click on the object (bubbling up to the Stage); buttons
    ///   toggle per mode and set their controller page, lists select the item and fire onClickItem.
    ///   "combo/2" or "combo/&lt;item text&gt;" picks a combo box item. Objects under an untouchable
    ///   parent cannot be clicked.
    /// Type: on a GTextInput (or a label whose title is one) fires onFocusIn, sets the text and fires
    ///   onChanged. On a combo box it picks the item with that
    ///   text, on a slider it sets the value (onChanged fires).
    /// </summary>
    public class FairyScreen : IScreen
    {
        public void Print(StringBuilder sb)
        {
            foreach (var c in GRoot.inst._children)
                PrintObject(sb, c, 0, null, 0);
        }

        static string DisplayName(GObject obj, int index)
        {
            if (!string.IsNullOrEmpty(obj.name)) return obj.name;
            if (!string.IsNullOrEmpty(obj.gameObjectName)) return obj.gameObjectName;
            return "#" + index;
        }

        /// <summary>
        /// Images, and graphs, groups or empty plain components nobody listens to, show nothing to
        /// read or click.
        /// </summary>
        static bool Decoration(GObject obj)
        {
            if (obj is GImage) return true;
            bool empty = obj is GGraph || obj is GGroup || obj.GetType() == typeof(GComponent) && ((GComponent)obj).numChildren == 0;
            return empty && !obj.hasEventListeners("onClick") && !obj.hasEventListeners("onTouchBegin");
        }

        static void PrintObject(StringBuilder sb, GObject obj, int depth, GComponent parent, int index)
        {
            if (!obj.internalVisible || Decoration(obj)) return;
            sb.Append(' ', depth * 2);
            if (parent is GList) sb.Append(index).Append(':');
            sb.Append(DisplayName(obj, index)).Append(' ').Append(obj.GetType().Name);
            Describe(sb, obj);
            sb.Append('\n');
            var com = obj as GComponent;
            if (com != null)
                for (int i = 0; i < com._children.Count; i++)
                    PrintObject(sb, com._children[i], depth + 1, com, i);
            var loader = obj as GLoader;
            if (loader != null && loader.component != null)
                PrintObject(sb, loader.component, depth + 1, null, 0);
        }

        static void Describe(StringBuilder sb, GObject obj)
        {
            string text = null;
            if (obj is GTextField) text = ((GTextField)obj).parsedText;
            else if (obj is GButton || obj is GLabel || obj is GComboBox) text = obj.text;
            if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
            if (obj is GButton && ((GButton)obj).selected) sb.Append(" [selected]");
            if (!obj.touchable) sb.Append(" [untouchable]");
            if (obj.grayed) sb.Append(" [grayed]");
            var com = obj as GComponent;
            if (com != null)
                foreach (var c in com._controllers)
                    if (c.name != "button") sb.Append(' ').Append(c.name).Append('=').Append(c.selectedPage);
            if (obj is GProgressBar) sb.Append(" value=").Append(Num(((GProgressBar)obj).shownValue)).Append('/').Append(Num(((GProgressBar)obj).max));
            if (obj is GSlider) sb.Append(" value=").Append(Num(((GSlider)obj).value)).Append('/').Append(Num(((GSlider)obj).max));
            if (obj is GComboBox)
            {
                var cb = (GComboBox)obj;
                sb.Append(" items=[").Append(string.Join("|", cb.items)).Append("] index=").Append(cb.selectedIndex);
            }
            if (obj is GList) sb.Append(" items=").Append(((GList)obj).numItems);
            if (obj is GLoader && !string.IsNullOrEmpty(((GLoader)obj).url)) sb.Append(" url=").Append(((GLoader)obj).url);
            if (obj is GMovieClip && !((GMovieClip)obj).playing) sb.Append(" [stopped]");
        }

        static string Num(double v) { return v.ToString(CultureInfo.InvariantCulture); }

        static IEnumerable<GObject> Children(GObject obj)
        {
            var com = obj as GComponent;
            if (com != null)
                foreach (var c in com._children.ToArray()) yield return c;
            var loader = obj as GLoader;
            if (loader != null && loader.component != null) yield return loader.component;
        }

        static bool Matches(GObject obj, string seg)
        {
            return obj.name == seg || obj.gameObjectName == seg || obj.GetType().Name == seg;
        }

        static GObject FindBelow(GObject from, string seg)
        {
            int index;
            var com = from as GComponent;
            if (com != null && int.TryParse(seg, out index))
                return index >= 0 && index < com.numChildren && com._children[index].internalVisible ? com._children[index] : null;
            var queue = new Queue<GObject>();
            queue.Enqueue(from);
            while (queue.Count > 0)
            {
                var o = queue.Dequeue();
                foreach (var c in Children(o))
                {
                    if (!c.internalVisible) continue;
                    if (Matches(c, seg)) return c;
                    queue.Enqueue(c);
                }
            }
            return null;
        }

        /// <summary>Follows the path; a combo box with a segment left returns itself and that segment.</summary>
        static GObject Find(string path, out string comboItem)
        {
            comboItem = null;
            GObject cur = GRoot.inst;
            var segs = path.Trim().Trim('/').Split('/');
            for (int i = 0; i < segs.Length; i++)
            {
                if (cur is GComboBox && i == segs.Length - 1)
                {
                    comboItem = segs[i];
                    return cur;
                }
                cur = FindBelow(cur, segs[i]);
                if (cur == null) return null;
            }
            return cur == GRoot.inst ? null : cur;
        }

        static bool Reachable(GObject obj)
        {
            for (var o = obj; o != null; o = o.parent)
                if (!o.touchable || !o.internalVisible) return false;
            return true;
        }

        static int ComboIndex(GComboBox cb, string item)
        {
            int index = System.Array.IndexOf(cb.items, item);
            if (index < 0 && !int.TryParse(item, out index)) index = -1;
            return index;
        }

        public bool Click(string path)
        {
            string comboItem;
            var obj = Find(path, out comboItem);
            if (obj == null || !Reachable(obj)) return false;
            if (comboItem != null)
            {
                var cb = (GComboBox)obj;
                int index = ComboIndex(cb, comboItem);
                if (index < 0 || index >= cb.items.Length) return false;
                cb.SimulateSelect(index);
                return true;
            }
            obj.SimulateClick();
            return true;
        }

        public bool Type(string path, string text)
        {
            string comboItem;
            var obj = Find(path, out comboItem);
            if (obj == null || !Reachable(obj)) return false;
            if (obj is GLabel && ((GLabel)obj).input != null) obj = ((GLabel)obj).input;
            if (obj is GTextInput)
            {
                ((GTextInput)obj).SimulateType(text);
                return true;
            }
            if (obj is GComboBox)
            {
                var cb = (GComboBox)obj;
                int index = ComboIndex(cb, text);
                if (index < 0 || index >= cb.items.Length) return false;
                cb.SimulateSelect(index);
                return true;
            }
            double v;
            if (obj is GSlider && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
            {
                ((GSlider)obj).SimulateDrag(v);
                return true;
            }
            return false;
        }
    }
}
