// A small working replacement of the NGUI widgets that the scripts use, not NGUI itself: widgets
// hold their colour, size and text; tweens move localPosition or localScale over the frames.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public struct AnchorPoint
    {
        public float relative;
    }

    public Color color = new Color(1f, 1f, 1f, 1f);
    public int width = 100;
    public int height = 100;
    public int depth;
    public AnchorPoint topAnchor;

    public float alpha { get => color.a; set => color.a = value; }
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UITexture : UIWidget { }

public class UIPanel : MonoBehaviour
{
    public float alpha = 1f;
}

public class UISlider : MonoBehaviour
{
    private float sliderValue = 1f;
    public float value { get => sliderValue; set => sliderValue = System.Math.Clamp(value, 0f, 1f); }
}

public class UIScrollView : MonoBehaviour
{
    // Nothing scrolls here, so the list is always at its start.
    public void ResetPosition() { }
}

// Runs from 0 to 1 over duration seconds while enabled (back to 0 after PlayReverse), then disables itself.
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    private float factor;
    private bool forward = true;

    public void Play()
    {
        forward = true;
        enabled = true;
    }

    public void PlayReverse()
    {
        forward = false;
        enabled = true;
    }

    void Update()
    {
        factor = System.Math.Clamp(factor + (forward ? 1 : -1) * Time.deltaTime / duration, 0f, 1f);
        Apply(factor);
        if (factor == (forward ? 1f : 0f))
            enabled = false;
    }

    protected abstract void Apply(float f);

    protected static Vector3 Lerp(Vector3 a, Vector3 b, float f) => new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    protected override void Apply(float f) => transform.localPosition = Lerp(from, to, f);
}

public class TweenScale : UITweener
{
    public Vector3 from = new Vector3(1f, 1f, 1f);
    public Vector3 to = new Vector3(1f, 1f, 1f);
    protected override void Apply(float f) => transform.localScale = Lerp(from, to, f);
}

public class UICamera : MonoBehaviour
{
    public static Camera mainCamera;

    void Awake()
    {
        mainCamera = GetComponent<Camera>();
    }
}

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3();
        go.transform.localScale = new Vector3(1f, 1f, 1f);
        return go;
    }
}
