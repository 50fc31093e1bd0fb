using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[CollectionDefinition("engine", DisableParallelization = true)]
public class EngineCollection { }

/// <summary>
/// Each test starts from a fresh engine, empty PlayerPrefs and Controller's starting values, with
/// the host example's levels registered; helpers give input as the example does.
/// </summary>
[Collection("engine")]
public abstract class GameTest
{
    static readonly FieldInfo[] shared = typeof(Controller).GetFields(BindingFlags.Public | BindingFlags.Static);
    static readonly object[] starting = shared.Select(field => field.GetValue(null)).ToArray();

    protected GameTest()
    {
        Engine.Reset();
        for (int i = 0; i < shared.Length; i++) shared[i].SetValue(null, starting[i]);
        DisplayIO_Show.ad = 1;
        ChartboostAd.Instance().loaded = false;
        ChartboostAd.Instance().shows = 0;
        Levels.Register();
    }

    protected static void Load(string level)
    {
        Application.LoadLevel(level);
        Engine.Frame();
        Engine.Frame();
    }

    protected static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

    protected static int Count(string name) => Engine.objects.Count(go => go.name == name);

    protected static void Press(Vector3 point)
    {
        Input.mousePosition = point;
        Input.mousePressed = true;
        Engine.Frame();
    }

    protected static void Release()
    {
        Input.mouseReleased = true;
        Engine.Frame();
    }

    protected static Vector3 Centre(Rect rect) => new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);

    /// <summary>Clicks a GUITexture of the scene, found by its object's name.</summary>
    protected static void Click(string name)
    {
        Press(Centre(Get<GUITexture>(name).screenRect));
        Release();
    }

    /// <summary>Clicks a GUI.Button drawn in the last frame by that script (the index-th it drew).</summary>
    protected static void ClickButton(string script, int index = 0)
    {
        Press(Centre(GUI.drawn.Where(b => b.owner == script).ElementAt(index).rect));
        Release();
    }
}
