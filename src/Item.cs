/*
 * Wraps a reference to an ItemAsset alongside a guid string. Emptiness depends on the asset alone,
 * so clearing an item keeps the object and its guid.
 */
namespace Scripts {
    using Sirenix.Serialization;
    using System;
    using UnityEngine;

    
    [Serializable]
    public partial class Item
    {
        /// <summary>
        /// Ignores the guid, so an item with a guid but no asset still counts as empty.
        /// </summary>
        public bool IsEmpty => this.Asset == null;

        [OdinSerialize] private string guid;

        public string Guid {
            get => this.guid;
        }

        [OdinSerialize] private ItemAsset itemAsset;

        public ItemAsset Asset {
            get => this.itemAsset;
        }

        /// <summary>
        /// Only the asset is nulled; the guid stays and still shows in the drawer label.
        /// </summary>
        public void Clear()
        {
            this.itemAsset = null;
        }
    }
}
