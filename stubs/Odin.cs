// A plain stand-in for the parts of the Odin inspector that the scripts call; PropertyTree draws one
// inspector frame, taking the user's input set in SirenixEditorGUI and SirenixEditorFields.
namespace Sirenix.OdinInspector {
    using System;
    using UnityEngine;

    public class SerializedMonoBehaviour : MonoBehaviour
    {
    }

    public class SerializedScriptableObject : ScriptableObject
    {
    }

    public class InfoBoxAttribute : Attribute
    {
        public InfoBoxAttribute(string message) => this.Message = message;

        public string Message { get; }
    }

    public class ShowInInspectorAttribute : Attribute
    {
    }

    public class ListDrawerSettingsAttribute : Attribute
    {
        public bool AlwaysAddDefaultValue;
    }

    public class DrawerPriorityAttribute : Attribute
    {
        public DrawerPriorityAttribute(double super, double wrapper, double value)
        {
        }
    }
}

namespace Sirenix.Serialization {
    public class OdinSerializeAttribute : System.Attribute
    {
    }
}

namespace Sirenix.Utilities {
    using UnityEngine;

    public static class RectExtensions
    {
        public static Rect AlignLeft(this Rect rect, float width) => new Rect(rect.x, rect.y, width, rect.height);

        public static Rect AlignTop(this Rect rect, float height) => new Rect(rect.x, rect.y, rect.width, height);

        public static Rect AlignBottom(this Rect rect, float height) => new Rect(rect.x, rect.y + rect.height - height, rect.width, height);

        public static Rect AlignCenterY(this Rect rect, float height) => new Rect(rect.x, rect.y + (rect.height - height) / 2f, rect.width, height);

        public static Rect HorizontalPadding(this Rect rect, float padding) => new Rect(rect.x + padding, rect.y, rect.width - 2f * padding, rect.height);
    }
}

namespace Sirenix.Utilities.Editor {
    using Sirenix.OdinInspector.Editor;
    using UnityEngine;

    public static class EditorIcons
    {
        public static readonly object X = new object();
    }

    public static class SirenixEditorGUI
    {
        // The property whose X button the user clicks in the next frame.
        public static string ClickIn;

        /// <summary>
        /// Unlike Odin, which reports a real click on the drawn icon, this returns true once when
        /// ClickIn names the property being drawn, then clears ClickIn.
        /// </summary>
        public static bool IconButton(Rect rect, object icon, string tooltip)
        {
            var clicked = ClickIn == PropertyTree.Drawing;
            ClickIn = clicked ? null : ClickIn;
            return clicked;
        }
    }

    public static class SirenixEditorFields
    {
        // The property in whose object picker the user picks Picked (null for None) in the next frame.
        public static string PickIn;
        public static Object Picked;

        public static T PreviewObjectField<T>(Rect rect, T value, bool dragOnly, bool allowSceneObjects, bool preview, bool tooltip) where T : Object
        {
            // Unlike Odin's picker, this returns value unchanged except in the property named by
            // PickIn, where Picked is returned once.
            if (PickIn != PropertyTree.Drawing)
            {
                return value;
            }

            PickIn = null;
            return (T)Picked;
        }
    }
}

namespace Sirenix.OdinInspector.Editor {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using UnityEditor;
    using UnityEngine;

    public interface IPropertyValueEntry
    {
        object WeakSmartValue { get; set; }
    }

    public interface IPropertyValueEntry<T> : IPropertyValueEntry
    {
        T SmartValue { get; set; }
    }

    public class PropertyValueEntry<T> : IPropertyValueEntry<T>
    {
        private readonly InspectorProperty property;

        public PropertyValueEntry(InspectorProperty property) => this.property = property;

        public object WeakSmartValue { get => this.property.Get(); set => this.property.Set(value); }

        public T SmartValue { get => (T)this.WeakSmartValue; set => this.WeakSmartValue = value; }
    }

    public class InspectorProperty
    {
        public PropertyTree Tree;
        public Func<object> Get;
        public Action<object> Set;
    }

    public abstract class OdinDrawer
    {
        public InspectorProperty Property;

        protected abstract void DrawPropertyLayout(GUIContent label);

        public void Draw(GUIContent label) => this.DrawPropertyLayout(label);
    }

    public abstract class OdinValueDrawer<T> : OdinDrawer
    {
        public IPropertyValueEntry<T> ValueEntry => new PropertyValueEntry<T>(this.Property);
    }

    public class PropertyTree
    {
        // The label of the property being drawn.
        public static string Drawing;

        private readonly object target;
        private readonly List<Action> delayed = new List<Action>();

        public PropertyTree(object target) => this.target = target;

        /// <summary>
        /// Odin runs this at the next repaint event; this stub runs it at the end of the Draw in
        /// progress or the next one, after that frame's fields are drawn.
        /// </summary>
        public void DelayActionUntilRepaint(Action action) => this.delayed.Add(action);

        public void Draw()
        {
            EditorGUI.Shown.Clear();
            foreach (var field in this.target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)) && !field.IsDefined(typeof(ShowInInspectorAttribute)))
                {
                    continue;
                }

                var infoBox = field.GetCustomAttribute<InfoBoxAttribute>();
                if (infoBox != null)
                {
                    EditorGUI.Shown.Add(infoBox.Message);
                }

                if (field.FieldType.IsGenericType && field.GetValue(this.target) is IList list)
                {
                    for (var i = 0; i < list.Count; i++)
                    {
                        var index = i;
                        this.DrawValue($"{field.Name}[{i}]", field.FieldType.GetGenericArguments()[0], () => list[index], value => list[index] = value);
                    }
                }
                else
                {
                    this.DrawValue(field.Name, field.FieldType, () => field.GetValue(this.target), value => field.SetValue(this.target, value));
                }
            }

            var actions = this.delayed.ToList();
            this.delayed.Clear();
            actions.ForEach(action => action());
        }

        private void DrawValue(string label, Type type, Func<object> get, Action<object> set)
        {
            var drawerType = typeof(OdinValueDrawer<>).MakeGenericType(type);
            var drawer = AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.GetReferencedAssemblies().Any(name => name.FullName == drawerType.Assembly.FullName))
                .SelectMany(assembly => assembly.GetTypes())
                .FirstOrDefault(candidate => candidate.BaseType == drawerType);
            // A field type with no drawer deriving directly from OdinValueDrawer<T> is skipped and
            // draws nothing, where Odin would use its default drawers.
            if (drawer == null)
            {
                return;
            }

            var odinDrawer = (OdinDrawer)Activator.CreateInstance(drawer);
            odinDrawer.Property = new InspectorProperty { Tree = this, Get = get, Set = set };
            Drawing = label;
            odinDrawer.Draw(new GUIContent { text = label });
        }
    }
}
