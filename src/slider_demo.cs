/*
 * Wires demo controls in Start: img becomes a clockwise radial fill and the slider sets
 * source.volume. Two toggles are registered in a group that cannot be switched all off, and each
 * change prints which toggles are on.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class slider_demo : MonoBehaviour
{
    public Image img;
    public Slider mainSlider;
    public AudioSource source;

    public Toggle t1, t2;
    public ToggleGroup g1;
    // Start is called before the first frame update
    public void Start()
    {
        img.type = Image.Type.Filled;
        img.fillMethod = Image.FillMethod.Radial360;
        img.fillClockwise = true;

        // The lambdas drop the event argument and read the controls directly.
        mainSlider.onValueChanged.AddListener((float a) =>
        {
            ValueChangeCheck();
        });

        t1.onValueChanged.AddListener((bool a) =>
        {
            toggle_watch();
        });
        t2.onValueChanged.AddListener((bool a) =>
        {
            toggle_watch();
        });

        g1.allowSwitchOff = false;

        g1.RegisterToggle(t1);
        g1.RegisterToggle(t2);
    }

    // Update is called once per frame
    void Update()
    {
        if (AIS.InputX.GetKeyUp(KeyCode.A))
        {
            // Each release of A adds one frame's time, about 0.017 at 60 fps; Unity clamps
            // fillAmount to 0-1.
            img.fillAmount += Time.deltaTime;    //0.0f to 1.0f
        }
    }

    void toggle_watch()
    {
        if (t1.isOn)
        {
            print("toggle 1 true :" + t1.isOn);
        }
        if (t2.isOn)
        {
            print("toggle 2 true :" + t2.isOn);
        }
    }

    public void ValueChangeCheck()
    {
        source.volume = mainSlider.value;
    }

    public void method()
    {
        print("hello");
    }
}
