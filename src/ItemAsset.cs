/*
 * Defines a creatable asset that carries a display name and produces Item instances that point
 * back to it.
 */
namespace Scripts {
    using Sirenix.Serialization;
    using UnityEngine;
    using Sirenix.OdinInspector;
    [CreateAssetMenu(fileName = "New Item", menuName = "Game/Inventory/Item", order = 0)]
    public class ItemAsset : SerializedScriptableObject
    {
        [SerializeField] private string name;
        public string Name => this.name;

        /// <summary>
        /// Builds a new Item on every call, so repeated picks of the same asset never share an
        /// instance.
        /// </summary>
        public Item GetItem()
        {
            return new Item(this);
        }
    }
}
