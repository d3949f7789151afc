/*
 * Keeps one AudioSource per menu or game sound and plays or stops them by MenueSounds value, with
 * a static instance set in Awake for global access. Awake also subscribes to scene loads, and
 * OnDestroy removes that subscription. On each load, the AudioSource on this object is turned off
 * for the "MiniGolf" scene and back on for any other scene.
 */
using UnityEngine;

public class SoundsManager : MonoBehaviour {
    public delegate void BackGroundMusics();

    public AudioSource wooshSound;
    public AudioSource star;
    public AudioSource buttonClick;
    public AudioSource equipButton;
    public AudioSource enemyKill;
    public AudioSource deadSound;
    public AudioSource digitalCounter;
    public BackGroundMusics StopBackGroundMusics;
    public static SoundsManager instance;

    void Awake()
    {
        // If several SoundsManager objects wake, the last one to wake wins.
        instance = this;
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void OnDestroy()
    {
        // sceneLoaded is a static event, so without this removal it would keep calling
        // OnSceneLoaded on a destroyed component.
        UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnSceneLoaded;
    }

    void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
    {
        // Only an exact, case-sensitive match on the scene name disables the source.
        if (scene.name == "MiniGolf")
        {
            // GetComponent returns the first AudioSource on this object, which is separate from
            // the per-sound sources assigned in the fields.
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
        }
     }

    public void PlaySound(MenueSounds soundType)
    {
        // Each value plays its matching source. Unlock plays the star source, and any value
        // without a case does nothing.
        switch (soundType)
        {
            case MenueSounds.WooshSound:
                {
                    wooshSound.Play();
                    break;
                }
            case MenueSounds.Unlock:
                {
                    star.Play();
                    break;
                }
            case MenueSounds.ButtonClick:
                {
                    buttonClick.Play();
                    break;
                }
            case MenueSounds.Equip:
                {
                    equipButton.Play();
                    break;
                }
            case MenueSounds.digitalCounter:
                {
                    digitalCounter.Play();
                    break;
                }
            case MenueSounds.EnemyKill:
                {
                    enemyKill.Play();
                    break;
                }
            case MenueSounds.deadSound:
                {
                    deadSound.Play();
                    break;
                }
        }
    }
    public void StopSound(MenueSounds soundType)
    {
        // Only digitalCounter can be stopped. Every other value passes through with no effect.
        switch (soundType)
        {
            case MenueSounds.digitalCounter:
                {
                    digitalCounter.Stop();
                    break;
                }
        }
    }
   
}
