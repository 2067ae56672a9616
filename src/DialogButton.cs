using UnityEngine;

public class DialogButton : MonoBehaviour
{
    /// <summary>
    /// Raised with this button's GameObject when the button is touched down.
    /// </summary>
    public event System.Action<GameObject> TouchDown_Click_Event;

    void OnMouseDown()
    {
        if (TouchDown_Click_Event != null)
            TouchDown_Click_Event(gameObject);
    }
}
