/*
 * Replaces the inspector view of every Item with a 75-pixel grey panel. The panel holds a null
 * button, a label and a 50-pixel asset picker, whose bottom edge meets the 25-pixel label row at
 * the top. Picking an asset for a null or empty item assigns a fresh Item from GetItem. Picking
 * nothing for a filled item clears it in place, and picking a different asset replaces it.
 */
namespace Scripts {
    using Sirenix.OdinInspector;
    using Sirenix.OdinInspector.Editor;
    using Sirenix.Utilities;
    using Sirenix.Utilities.Editor;
    using UnityEditor;
    using UnityEngine;

    [DrawerPriority(0, 0, 10000)]
    public class ItemBaseGenericDrawer : OdinValueDrawer<Item>
    {
        private readonly GUIStyle labelStyle = new GUIStyle { richText = true };

        protected override void DrawPropertyLayout(GUIContent label)
        {
            var item = this.ValueEntry.SmartValue;
            var rect = EditorGUILayout.GetControlRect(false, 75f);

            EditorGUI.DrawRect(rect, new Color(0.7f, 0.7f, 0.7f));

            // A 25×25 button is centred vertically in the left strip, and the padding below keeps
            // the later controls clear of it.
            var nullRect = rect.AlignLeft(25f).AlignCenterY(25f);

            if (SirenixEditorGUI.IconButton(nullRect, EditorIcons.X, "Set to null"))
            {
                this.ValueEntry.SmartValue = null;
            }

            rect = rect.HorizontalPadding(25f);

            // Null values show a "null" label and a picker with no current object.
            if (item == null || !item.IsEmpty && item.Asset == null)
            {
                EditorGUI.LabelField(rect.AlignLeft(200f).AlignTop(25f), $"{label.text}: <color=blue>null</color>", this.labelStyle);

                var asset = SirenixEditorFields.PreviewObjectField<ItemAsset>(rect.AlignLeft(50f).AlignBottom(50f), null, false, false, false, false);

                if (asset != null)
                {
                    this.ValueEntry.SmartValue = asset.GetItem();
                    Debug.Log($"Null item set");
                }
            }
            else
            {
                EditorGUI.LabelField(rect.AlignLeft(200f).AlignTop(25f), $"{label.text}: {(item.IsEmpty ? "<b><color=red>(Empty)</color></b>" : "")} {(item.Asset ? item.Asset.Name : "<i>(No Asset)</i>")} {item.Guid}", this.labelStyle);

                // An item that exists but has no asset shows the same blank picker, so picking an
                // asset replaces the whole object.
                if (item.IsEmpty)
                {
                    var asset = SirenixEditorFields.PreviewObjectField<ItemAsset>(rect.AlignLeft(50f).AlignBottom(50f), null, false, false, false, false);

                    if (asset != null)
                    {
                        this.ValueEntry.SmartValue = asset.GetItem();
                        Debug.Log($"Empty item set");
                    }
                }
                else
                {
                    // The picker is seeded with the current asset. Clearing it runs Clear on the
                    // existing object at repaint time instead of assigning a new value. Choosing
                    // another asset assigns a new Item through the weakly typed entry.
                    var asset = SirenixEditorFields.PreviewObjectField<ItemAsset>(rect.AlignLeft(50f).AlignBottom(50f), item.Asset, false, false, false, false);

                    if (asset == null)
                    {
                        this.Property.Tree.DelayActionUntilRepaint(() => item.Clear());
                    }
                    else if (asset != item.Asset)
                    {
                        ((IPropertyValueEntry)this.ValueEntry).WeakSmartValue = asset.GetItem();
                        Debug.Log($"Existing item set");
                    }
                }
            }
        }
    }
}
