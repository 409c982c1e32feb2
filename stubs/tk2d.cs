// Replacement for 2D Toolkit (tk2dButton, tk2dSprite, tk2dSpriteAnimator, tk2dCamera): a small
// working version written from the game's calls, not the toolkit itself. A button sends its
// TouchDown and TouchUp messages to its target when the host presses and releases it; a message
// whose method takes an int gets the number in the button's name. A sprite has a name, a colour and
// a sorting order; an animator, while playing, steps its sprite through the frames the host gives it.
using System.Linq;
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public Camera viewCamera;
    public GameObject targetObject;
    public string TouchDown = string.Empty;
    public string TouchUp = string.Empty;

    public void Press() { Send(TouchDown); }
    public void Release() { Send(TouchUp); }

    void Send(string message)
    {
        if (string.IsNullOrEmpty(message) || !targetObject) return;
        string digits = new string(name.Where(char.IsDigit).ToArray());
        if (digits.Length > 0) targetObject.SendMessage(message, int.Parse(digits));
        else targetObject.SendMessage(message);
    }
}

public class tk2dSprite : MonoBehaviour
{
    public string spriteName = string.Empty;
    public Color color = Color.white;
    public int SortingOrder;

    public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    /// <summary>The default clip's sprite names, set by the host's scene table.</summary>
    public string[] frames = new string[0];
    public float fps = 10;
    public bool Playing { get; private set; }
    float clock;

    public void Play() { Playing = true; clock = 0; }
    public void Stop() { Playing = false; }

    void Update()
    {
        if (!Playing || frames.Length == 0) return;
        GetComponent<tk2dSprite>().SetSprite(frames[(int)(clock * fps) % frames.Length]);
        clock += Time.deltaTime;
    }
}

public class tk2dCamera : MonoBehaviour
{
    public static tk2dCamera Instance { get; private set; }
    void Awake() { Instance = this; }
}

namespace tk2dRuntime
{
    // Imported by MainMenu but unused: the namespace only has to exist.
    static class Unused { }
}
