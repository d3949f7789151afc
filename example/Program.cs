// The start: does the engine's part. It builds the scene's objects from code, delivers the
// engine's calls and runs each job once, printing what it did.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

var mode = Build.ChangeMode();
var zone = Build.Object<Collider>("ChangeMode");
var player = Build.Object<TimeBody>();
var button = Build.RewindButton();
var sounds = Build.SoundsManager();
var components = new Component[] { mode, zone, player, button, sounds, Build.Object<FailPenalAds>(), Build.Object<PauseAds>() };
foreach (var component in components)
{
    // SendMessage reaches every component on the object; those without Start, such as the
    // Transform and the Collider, are skipped.
    component.gameObject.SendMessage("Start");
}

void Look(string after) => Debug.Log($"{after}: {RenderSettings.skybox.name}, light {mode.direction_Light.intensity}, rain {(mode.Rain.activeSelf ? "on" : "off")}");
Look("After Start");
// By the cycle the tests assert, the two passes give night without rain, then day with rain; the
// three presses then give night with rain, day with rain and night without rain.
for (int pass = 0; pass < 2; pass++)
{
    mode.gameObject.SendMessage("OnTriggerEnter", zone);
    Look("After a trigger pass");
}
for (int press = 0; press < 3; press++)
{
    mode.Mode();
    Look("After Mode()");
}

for (int step = 1; step <= 3; step++)
{
    player.gameObject.SendMessage("FixedUpdate");
    // Moving after FixedUpdate records x 0, 1 and 2 and leaves the player at 3; the held steps
    // below then show 3, 2, 1 and 0, as the rewind test asserts.
    player.transform.position = new Vector3(step, 0, 0);
}
button.OnPointerDown(new PointerEventData());
for (int step = 0; step < 4; step++)
{
    player.gameObject.SendMessage("FixedUpdate");
    Debug.Log($"Rewind held: player at {player.transform.position}");
}
button.OnPointerUp(new PointerEventData());
// Release leaves the static Time.timeScale at 0.000001 until Jumpback sets it back to 1.
Debug.Log($"Released: time scale {Time.timeScale}, Set Position button shown {button.SetPositionButton.activeSelf}");
button.Jumpback();
Debug.Log($"After Jumpback: time scale {Time.timeScale}");

sounds.PlaySound(MenueSounds.ButtonClick);
sounds.PlaySound(MenueSounds.Unlock);
sounds.PlaySound(MenueSounds.digitalCounter);
sounds.StopSound(MenueSounds.digitalCounter);
// StopSound stops only digitalCounter, and Unlock plays the source named star, so this lists
// buttonClick and star.
Debug.Log("Playing: " + string.Join(", ", Build.Playing(sounds)));

foreach (var scene in new[] { "MiniGolf", "Menu" })
{
    // The stub raises sceneLoaded at once, so the music flag already shows off in MiniGolf and on
    // in Menu.
    SceneManager.LoadScene(scene);
    Debug.Log($"Loaded {scene}: music on {sounds.GetComponent<AudioSource>().enabled}");
}

/// <summary>
/// Builds the scene's objects as the scene holds them; AddComponent delivers Awake.
/// </summary>
public static class Build
{
    /// <summary>
    /// Each call makes a new GameObject, so every component sits on its own object; the tag is set
    /// before AddComponent, so Awake already sees it.
    /// </summary>
    public static T Object<T>(string tag = "Untagged") where T : Component, new() =>
        new GameObject { tag = tag }.AddComponent<T>();

    /// <summary>
    /// The fields are set after AddComponent has run Awake, so only Start, sent later, can use
    /// them.
    /// </summary>
    public static ChangeMode ChangeMode()
    {
        var mode = Object<ChangeMode>();
        mode.direction_Light = Object<Light>();
        mode.Rain = new GameObject();
        mode.LightDayColor = new Color(1, 0.96f, 0.84f);
        mode.LightNightColor = new Color(0.35f, 0.45f, 0.8f);
        mode.Day_Sky_Snow = new Material { name = "Day_Sky_Snow" };
        mode.Night_Sky = new Material { name = "Night_Sky" };
        return mode;
    }

    public static Rewind_Btn RewindButton()
    {
        var button = Object<Rewind_Btn>();
        button.Rewind_Effect_Image = new GameObject();
        button.Rewind_Effect_Image.SetActive(false);
        button.SetPositionButton = new GameObject();
        button.SetPositionButton.SetActive(false);
        return button;
    }

    /// <summary>The SoundsManager's AudioSource fields, one source each.</summary>
    public static System.Reflection.FieldInfo[] Sources() =>
        typeof(SoundsManager).GetFields().Where(field => field.FieldType == typeof(AudioSource)).ToArray();

    /// <summary>The names of the SoundsManager's sources that play.</summary>
    public static string[] Playing(SoundsManager sounds) =>
        Sources().Where(field => ((AudioSource)field.GetValue(sounds)).isPlaying).Select(field => field.Name).ToArray();

    /// <summary>The object's own AudioSource is the menu music.</summary>
    public static SoundsManager SoundsManager()
    {
        // The music source goes first on the manager's own object, so GetComponent<AudioSource>
        // finds it; each sound source from Sources gets a separate object.
        var sounds = Object<AudioSource>().gameObject.AddComponent<SoundsManager>();
        foreach (var field in Sources())
        {
            field.SetValue(sounds, Object<AudioSource>());
        }
        return sounds;
    }
}
