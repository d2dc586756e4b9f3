/*
 * Checks Item's identity rules and the Inventory drawers by driving the stub PropertyTree like an
 * editor frame loop. Each test sets the simulated user input in the static
 * SirenixEditorGUI.ClickIn or SirenixEditorFields.PickIn and Picked, draws the inventory twice,
 * then inspects its fields and the lines the last frame left in EditorGUI.Shown. The second draw
 * is needed because the stub runs delayed actions at the end of a Draw, after that frame's labels
 * were recorded. The stub clears each input when the matching property reads it, so a pick or
 * click acts once.
 */
namespace Scripts.Tests {
    using Sirenix.OdinInspector.Editor;
    using Sirenix.Utilities.Editor;
    using UnityEditor;
    using Xunit;

    public class InventoryTests
    {
        private readonly ItemAsset sword = new ItemAsset();
        private readonly ItemAsset shield = new ItemAsset();
        private readonly Inventory inventory = new Inventory();

        /// <summary>
        /// A null asset stands for choosing None in the object picker.
        /// </summary>
        private void Pick(string property, ItemAsset asset)
        {
            SirenixEditorFields.PickIn = property;
            SirenixEditorFields.Picked = asset;
            this.DrawTwice();
        }

        private void DrawTwice()
        {
            // A fresh tree per call is harmless because Draw runs and empties its delayed list
            // before returning.
            var tree = new PropertyTree(this.inventory);
            tree.Draw();
            tree.Draw();
        }

        [Fact]
        public void ItemsFromOneAssetAreSeparateAndClearKeepsTheGuid()
        {
            var item = this.sword.GetItem();
            var other = this.sword.GetItem();
            Assert.NotSame(item, other);
            Assert.NotEqual(item.Guid, other.Guid);

            var guid = item.Guid;
            item.Clear();
            Assert.True(item.IsEmpty);
            Assert.Equal(guid, item.Guid);

            // Setting another asset into an item gives it a new Guid, while Clear keeps the old
            // one.
            item.Set(this.shield);
            Assert.Same(this.shield, item.Asset);
            Assert.NotEqual(guid, item.Guid);
        }

        [Fact]
        public void PickingIntoANullSlotFillsThatSlotAlone()
        {
            this.Pick("Item2", this.sword);

            Assert.Same(this.sword, this.inventory.Item2.Asset);
            // Each Draw clears Shown first, so these indexes are the last frame's lines: empty
            // slots print null as blue rich text, and the filled one ends with its Guid.
            Assert.Equal("Item1: <color=blue>null</color>", EditorGUI.Shown[1]);
            Assert.EndsWith(this.inventory.Item2.Guid, EditorGUI.Shown[2]);
            Assert.Equal("item3: <color=blue>null</color>", EditorGUI.Shown[3]);
        }

        [Fact]
        public void PickingIntoAnEmptyListItemFillsIt()
        {
            this.inventory.ItemList.Add(new Item());
            this.Pick("ItemList[0]", this.sword);

            Assert.Same(this.sword, this.inventory.ItemList[0].Asset);
        }

        [Fact]
        public void PickingAnotherAssetReplacesTheItemAndTheSameAssetKeepsIt()
        {
            var item = this.inventory.Item1 = this.sword.GetItem();
            this.Pick("Item1", this.shield);
            var replaced = this.inventory.Item1;
            Assert.Same(this.shield, replaced.Asset);
            Assert.NotEqual(item.Guid, replaced.Guid);

            // Picking the asset an item already holds leaves the same instance in the slot.
            this.Pick("Item1", this.shield);
            Assert.Same(replaced, this.inventory.Item1);
        }

        [Fact]
        public void PickingNoneClearsTheSameItemAtRepaint()
        {
            var item = this.inventory.Item1 = this.sword.GetItem();
            var guid = item.Guid;
            // None empties the existing item in place through a delayed action instead of nulling
            // the slot, so the instance and its Guid survive.
            this.Pick("Item1", null);

            Assert.Same(item, this.inventory.Item1);
            Assert.True(item.IsEmpty);
            Assert.Equal(guid, item.Guid);
            Assert.Contains("(Empty)", EditorGUI.Shown[1]);
        }

        [Fact]
        public void ClickingXSetsTheSlotToNull()
        {
            this.inventory.Item1 = this.sword.GetItem();
            // The X button sets the slot itself to null, unlike picking None.
            SirenixEditorGUI.ClickIn = "Item1";
            this.DrawTwice();

            Assert.Null(this.inventory.Item1);
        }
    }
}
