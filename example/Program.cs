// Plays Unity's part: builds the notebook's scene, fills its fields, calls Awake and Start, then
// presses its buttons and prints the shown page after each step.
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each database made here has one speaker with one status, whose icon is named after the id
    /// plus .png, and the four desc ids, each text being the id and the desc id. Hint texts end in
    /// a newline so that listed hints come out one per line.
    /// </summary>
    public static SpeakerDatabase Speaker(string id)
    {
        SpeakerDatabase o = new SpeakerDatabase();
        Sprite icon = new Sprite { name = id + ".png" };
        o.speakerDatas.Add(new SpeakerData { id = id, statuses = { new SpeakerStatus { icon = icon } } });
        foreach (string d in new[] { "DESC", "LITHINT", "DARKHINT", "SECRET" })
            o.descs.Add(new SpeakerDesc { id = d, text = id + " " + d + (d.EndsWith("HINT") ? "\n" : "") });
        return o;
    }

    /// <summary>
    /// Field names and values pair by position, so a new field must go into both arrays at the same
    /// index. Awake and then Start run, in Unity's order, only after every field is set.
    /// </summary>
    public static Notebook Build(int maxHintsPage1, params SpeakerDatabase[] objects)
    {
        // The hints panel and the object page are the root's only children, so Shown reads them in
        // that order.
        GameObject root = new GameObject(), hints = Child(root), page = Child(root);
        Notebook notebook = root.AddComponent<Notebook>();
        Text(hints);
        Text(hints);
        string[] names = ("_parentAllHints _maxHintsPage1 _parentObjectDesc _imgObject "
            + "_desc _litDesc _unlitDesc _secretDesc _objects").Split();
        // The page gets its image before its four texts, which is why Shown lists the icon name
        // first.
        object[] values = { hints, maxHintsPage1, page, Child(page).AddComponent<Image>(),
            Text(page), Text(page), Text(page), Text(page), objects.ToList() };
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        for (int i = 0; i < names.Length; i++)
            typeof(Notebook).GetField(names[i], flags).SetValue(notebook, values[i]);
        typeof(Notebook).GetMethod("Awake", flags).Invoke(notebook, null);
        typeof(Notebook).GetMethod("Start", flags).Invoke(notebook, null);
        return notebook;
    }

    static GameObject Child(GameObject parent)
    {
        GameObject child = new GameObject();
        parent.children.Add(child);
        return child;
    }

    static TextMeshProUGUI Text(GameObject parent) => Child(parent).AddComponent<TextMeshProUGUI>();

    // The active panels' icon names, then their texts.
    public static string[] Shown(Notebook notebook) =>
        notebook.gameObject.children.Where(p => p.activeSelf).SelectMany(p =>
            p.GetComponentsInChildren<Image>().Select(i => i.sprite?.name)
                .Concat(p.GetComponentsInChildren<TextMeshProUGUI>().Select(t => t.text))).ToArray();

    static void Main()
    {
        Notebook notebook = Build(2, Speaker("radio"), Speaker("lamp"));
        // A two-word step acquires that desc for that object; any other step names a public
        // Notebook method that is called with no arguments.
        foreach (string step in ("radio LITHINT,NotebookState,lamp DARKHINT,lamp SECRET,NextPage,NextPage,NextPage,"
            + "PrevPage,PrevPage,PrevPage,NotebookState").Split(','))
        {
            string[] ids = step.Split();
            if (ids.Length == 2)
                notebook.SetObjectDescAquired(ids[0], ids[1]);
            else
                typeof(Notebook).GetMethod(step).Invoke(notebook, null);
            // Trailing newlines are trimmed and inner ones become semicolons, so each step prints
            // on one line; a null sprite name prints as [].
            string shown = string.Join(" ", Shown(notebook).Select(s => $"[{s?.TrimEnd().Replace("\n", "; ")}]"));
            Console.WriteLine($"{step}: open {notebook.gameObject.activeSelf} {shown}");
        }
    }
}
