using System;
using UnityEngine;

namespace Scripts
{
    public class Item
    {
        [SerializeField]
        private ItemAsset asset;
        public ItemAsset Asset => asset;
        
        [field: SerializeField] 
        public bool IsEmpty { get; protected set; }
        
        [field: SerializeField] 
        public Guid Guid { get; protected set; }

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
            this.asset = asset;
            this.IsEmpty = false;
            // Every Set issues a new Guid, even for the same asset, so a refilled slot counts as a
            // new entry.
            this.Guid = Guid.NewGuid();
        }

        public void Clear()
        {
            this.asset = null;
            this.IsEmpty = true;
            // All empty slots share Guid.Empty.
            this.Guid = Guid.Empty;
        }
    }
}
