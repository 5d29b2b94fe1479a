// Stand-in for the NGUI kit: widgets that hold their text, value or state, tweeners that do
// nothing when restarted, the UI camera and the scroll view's clipping panel. Nothing is drawn.
using UnityEngine;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go) go.SetActive(state);
    }
}

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget { }

public class UITexture : UIWidget { }

public class UISlider : UIWidget
{
    public float value;
}

public class UITweener : MonoBehaviour
{
    public void ResetToBeginning() { }
}

/// <summary>The camera that handles the UI's taps; it is the current one once it has woken.</summary>
public class UICamera : MonoBehaviour
{
    public static Camera currentCamera;

    void Awake() { currentCamera = GetComponent<Camera>(); }
}

public class UIPanel : MonoBehaviour
{
    public Vector2 clipOffset;
}

public class UIScrollView : MonoBehaviour
{
    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}
