using UnityEngine;

public class ControlSwitcher : MonoBehaviour
{
    public GameObject[] controls;
    int controlIndex = 0;
    public int currentControl = 1;

    void OnEnable()
    {
        controlIndex = currentControl - 1;
        setDefault();
    }
    // Use this for initialization
    void Start()
    {
        controlIndex = currentControl - 1;
        setDefault();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows only the control set by currentControl. Because this runs on every enable, the choice
    /// resets to it whenever the object is re-enabled.
    /// </summary>
    void setDefault()
    {
        DisableAllControls();
        activateCurrentControl();
    }

    void toggleControl()
    {
        // Cycles through the controls and wraps to 0 after the last one; controls must not be
        // empty.
        controlIndex++;
        if (controlIndex == controls.Length)
        {
            controlIndex = 0;
        }
    }

    public void SwitchControl()
    {
        toggleControl();
        DisableAllControls();
        activateCurrentControl();
    }

    void activateCurrentControl()
    {
        controls[controlIndex].SetActive(true);
    }

    void DisableAllControls()
    {
        foreach (GameObject c in controls)
        {
            c.SetActive(false);
        }
    }
}
