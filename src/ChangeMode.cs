/*
 * Sets the scene's directional light, skybox, ambient color and rain object to one of four looks,
 * starting from a day look in Start. Two entry points run the same branch on the shared step field
 * and then advance it: a trigger collision with a collider tagged "ChangeMode", and the public
 * Mode method. Because both use the one field, a trigger pass followed by a Mode call applies two
 * consecutive steps. Start publishes the component through the static instance field so other code
 * can reach it.
 */
using UnityEngine;

/// <summary>
/// Cycles through four looks: night without rain, day with rain, night with rain, then day again.
/// Field step is the next one to apply, from 0 to 3, and it wraps to 0.
/// </summary>
public class ChangeMode : MonoBehaviour
{
    public Light direction_Light;
    public GameObject Rain;
    public Color LightDayColor;
    public Color LightNightColor;
    public Material Day_Sky_Snow;
    public Material Night_Sky;
    /// <summary>
    /// Set only in Start, so it is null until the first Start runs, and it points at the last
    /// ChangeMode to start if several exist.
    /// </summary>
    public static ChangeMode instance;

    private int step;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        // GetComponent<Light> fetches the Light on the same GameObject as direction_Light. The
        // values match the step 1 and step 3 branches. Rain is not touched, so its starting state
        // is whatever the scene has.
        direction_Light.GetComponent<Light>().intensity = 1;
        direction_Light.GetComponent<Light>().color = LightDayColor;
        RenderSettings.skybox = Day_Sky_Snow;
        RenderSettings.ambientLight = new Color(1, 0.93f, 0.75f);
    }
    /// <summary>
    /// Shares step with Mode(), so trigger passes and button presses advance one common cycle.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // Colliders without this tag leave step and the scene unchanged.
        if (other.CompareTag("ChangeMode"))
        {
            print("Environment : " + step);
            print("Environment : " + step);
            // Step 0 is the night look: night color at intensity 2, the night skybox, an orange
            // ambient, and rain turned off.
            if (step == 0)
            {

                direction_Light.GetComponent<Light>().color = LightNightColor;
                direction_Light.GetComponent<Light>().intensity = 2;
                Rain.SetActive(false);
                RenderSettings.skybox = Night_Sky;
                RenderSettings.ambientLight = new Color(0.9632353f, 0.6576572f, 0f);
                step++;
            }

            else if (step == 1)
            {
                // Step 1 switches rain on and restores the day light, skybox and ambient used in
                // Start.
                Rain.SetActive(true);
                direction_Light.GetComponent<Light>().intensity = 1;
                direction_Light.GetComponent<Light>().color = LightDayColor;
                RenderSettings.skybox = Day_Sky_Snow;
                RenderSettings.ambientLight = new Color(1f, 0.93f, 0.75f);

                step++;
            }
            else if (step == 2)
            {
                // Step 2 keeps rain on and repeats the night lighting of step 0.
                Rain.SetActive(true);

                direction_Light.GetComponent<Light>().color = LightNightColor;
                direction_Light.GetComponent<Light>().intensity = 2;
                RenderSettings.skybox = Night_Sky;
                RenderSettings.ambientLight = new Color(0.9632353f, 0.6576572f, 0f);
                step++;
            }
            else if (step == 3)
            {

                // This branch never calls Rain.SetActive, so the rain switched on in step 2 stays
                // active in this day look. It resets step to 0 instead of incrementing it.
                direction_Light.GetComponent<Light>().intensity = 1;

                direction_Light.GetComponent<Light>().color = LightDayColor;
                RenderSettings.skybox = Day_Sky_Snow;
                RenderSettings.ambientLight = new Color(1f, 0.93f, 0.75f);
                step = 0;
            }


        }

    }
    /// <summary>
    /// Applies the same branch and step change as OnTriggerEnter, without the tag check. Example:
    /// with step 0, Mode applies night without rain and sets step to 1; a later tagged trigger then
    /// applies day with rain and sets step to 2.
    /// </summary>
    public void Mode()
    {
        print("Environment : " + step);
        if (step == 0)
        {

            direction_Light.GetComponent<Light>().color = LightNightColor;
            direction_Light.GetComponent<Light>().intensity = 2;
            Rain.SetActive(false);
            RenderSettings.skybox = Night_Sky;
            RenderSettings.ambientLight = new Color(0.9632353f, 0.6576572f, 0f);
            step++;
        }

        else if (step == 1)
        {
            Rain.SetActive(true);
            direction_Light.GetComponent<Light>().intensity = 1;
            direction_Light.GetComponent<Light>().color = LightDayColor;
            RenderSettings.skybox = Day_Sky_Snow;
            RenderSettings.ambientLight = new Color(1f, 0.93f, 0.75f);

            step++;
        }
        else if (step == 2)
        {
            Rain.SetActive(true);

            direction_Light.GetComponent<Light>().color = LightNightColor;
            direction_Light.GetComponent<Light>().intensity = 2;
            RenderSettings.skybox = Night_Sky;
            RenderSettings.ambientLight = new Color(0.9632353f, 0.6576572f, 0f);
            step++;
        }
        else if (step == 3)
        {

            direction_Light.GetComponent<Light>().intensity = 1;

            direction_Light.GetComponent<Light>().color = LightDayColor;
            RenderSettings.skybox = Day_Sky_Snow;
            RenderSettings.ambientLight = new Color(1f, 0.93f, 0.75f);
            step = 0;
        }


    }
}
