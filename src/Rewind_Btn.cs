/*
 * Drives a hold-to-rewind button. Pressing restores normal time, sets TimeBody's static rewind
 * flag and shows an effect image. Releasing clears the flag, almost stops time and shows a
 * set-position button.
 */
using UnityEngine;
using UnityEngine.EventSystems;



public class Rewind_Btn : MonoBehaviour , IPointerDownHandler , IPointerUpHandler
{
    public GameObject Rewind_Effect_Image;
    public GameObject SetPositionButton;
    int rewind_Press = 1;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
   
    public void OnPointerDown(PointerEventData eventdata)
    {
        // Restores full speed in case an earlier release left time nearly stopped.
        Time.timeScale = 1;
        TimeBody.isRewinding = true;
        TimeBody.instance.CheckPlayerPosition();
        {
            // rewind_Press is never changed in this class, so this test passes on every press.
            if (rewind_Press <= 50)
            {
                Rewind_Effect_Image.SetActive(true);
            }
        }

    }
    public void OnPointerUp(PointerEventData eventdata)
    {
        TimeBody.isRewinding = false;
        Rewind_Effect_Image.SetActive(false);
        if (transform.localPosition.x > 0)
        {
            Debug.Log("Right");
        }
        // A tiny nonzero scale keeps time almost stopped until the next press sets it back to 1.
        Time.timeScale = 0.000001f;
        SetPositionButton.SetActive(true);
    }
    public void Jumpback()
    {
        // Relies on TimeBody.instance having been set before the button is used.
        TimeBody.instance.jumpBack();
    }
}
