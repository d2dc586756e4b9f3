/*
 * Holds five single Item fields and one Item list, which differ only in visibility and
 * serialization attributes, so that each can be edited in the inspector through the custom Item
 * drawer. The component has no logic of its own; every value is set from the editor.
 */
namespace Scripts {
    using Sirenix.OdinInspector;
    using System.Collections.Generic;
    using UnityEngine;
    
    public class Inventory : SerializedMonoBehaviour {

        [InfoBox("In the case of multiple separate fields, after setting one field, the following gets set to the same value (but a different object - basically, two calls)\n\nThis is the same behaviour as I've experienced with Lists in my original project.\n\nThe behaviour with separate items in the original project was even weirder - after setting a value for field <i>n</i>, it either worked as intended, or it set the field <i>n+2</i> to the same value.\n\nDragging and dropping an ItemAsset from the project works correctly, the issue only happens with the Unity object picker.")]
        public Item Item1;
        public Item Item2;
        /// <summary>
        /// Private, but the SerializeField attribute still makes it saved and shown.
        /// </summary>
        [SerializeField] private Item item3;
        public Item Item4;
        /// <summary>
        /// Has no serialization attribute, so the inspector shows it without it being marked for
        /// saving.
        /// </summary>
        [ShowInInspector] private Item item5;

        /// <summary>
        /// AlwaysAddDefaultValue makes each new list entry default(Item), which is null, so new
        /// entries open in the drawer's null branch.
        /// </summary>
        [SerializeField]
        [ListDrawerSettings(AlwaysAddDefaultValue = true)]
        [InfoBox("In the list the values are set correctly using the Unity's object picker.\n\nHowever, in my original project, whenever I tried to set a value, it got called one more time for the following value as well.\n\nNote that this is a List of type Item, but it is displayed using the custom drawer, which draws an ItemAsset field instead.")]
        public List<Item> ItemList = new List<Item>();
    }
}
