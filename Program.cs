// Does the engine's part for src/challChange.cs: builds its scene and runs it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The script is built once, and the same scene stays in use for every input line that follows.
challChange script = BuildScene();
string line;
while ((line = Console.ReadLine()) != null)
{
    // A line that is a number runs that many frames. A line that is not a number runs one frame
    // after its action: "+" or "-" sets the timeplus or timeminus flag in PlayerPrefs, and any
    // other text is sent to the script as a method name.
    if (!int.TryParse(line, out int frames))
    {
        frames = 1;
        if (line == "+" || line == "-")
        {
            PlayerPrefs.SetInt(line == "+" ? "timeplus" : "timeminus", 1);
        }
        else
        {
            script.gameObject.SendMessage(line);
        }
    }
    for (int i = 0; i < frames; i++)
    {
        script.gameObject.SendMessage("Update");
    }
    // Each output line gives the timer text, then the names of the challChange GameObject fields
    // whose objects are active.
    Console.WriteLine(script.timer.text + " " + string.Join(" ", objectFields.Where(f => ((GameObject)f.GetValue(script)).activeSelf).Select(f => f.Name)));
}

public partial class Program
{
    /// <summary>
    /// These are the public GameObject fields of challChange, found once through reflection;
    /// BuildScene fills them and the output loop reads them.
    /// </summary>
    private static FieldInfo[] objectFields = typeof(challChange).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();

    public static challChange BuildScene()
    {
        challChange script = new GameObject("challenge").AddComponent<challChange>();
        script.timer = new GameObject("timer").AddComponent<Text>();
        foreach (FieldInfo field in objectFields)
        {
            GameObject obj = new GameObject(field.Name);
            // Panel, Panel2 and PanelTextFinish start hidden, and every other field starts active.
            obj.SetActive(field.Name != "Panel" && field.Name != "Panel2" && field.Name != "PanelTextFinish");
            field.SetValue(script, obj);
        }
        script.a.AddComponent<Animation>();
        script.b.AddComponent<Animation>();
        // Start is sent last, so the fields and animations already exist when it runs.
        script.gameObject.SendMessage("Start");
        return script;
    }
}
