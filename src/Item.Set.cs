/*
 * Constructs items empty or from an asset; every Set call assigns the asset and a new GUID string.
 */
using System;
using UnityEngine;

namespace Scripts
{
    public partial class Item
    {
        public Item()
        {
            this.Clear();
        }

        public Item(ItemAsset asset)
        {
            this.Set(asset);
        }

        public void Set(ItemAsset asset)
        {
            this.itemAsset = asset;
            // Calling Set again on an existing item replaces its identifier too.
            this.guid = System.Guid.NewGuid().ToString();
        }
    }
}
