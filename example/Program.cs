// Does the editor's part: makes an ItemAsset for each argument and an Inventory, then takes the user's
// picks from standard input and prints what the inspector shows.
using System.Reflection;
using Scripts;
using Sirenix.OdinInspector.Editor;
using Sirenix.Utilities.Editor;
using UnityEditor;

var assets = new Dictionary<string, ItemAsset>();
foreach (var name in args)
{
    assets[name] = new ItemAsset();
    typeof(ItemAsset).GetField("name", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(assets[name], name);
}

var inventory = new Inventory();
var tree = new PropertyTree(inventory);
tree.Draw();
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words is ["add"])
    {
        inventory.ItemList.Add(new Item());
    }
    else if (words is [var property, "x"])
    {
        SirenixEditorGUI.ClickIn = property;
    }
    else if (words is [var picked, var assetName] && (assetName == "none" || assets.ContainsKey(assetName)))
    {
        SirenixEditorFields.PickIn = picked;
        SirenixEditorFields.Picked = assetName == "none" ? null : assets[assetName];
    }

    tree.Draw();
    tree.Draw();
    SirenixEditorGUI.ClickIn = SirenixEditorFields.PickIn = null;
    Show();
}

void Show()
{
    EditorGUI.Shown.ForEach(Console.WriteLine);
    Console.WriteLine();
}
