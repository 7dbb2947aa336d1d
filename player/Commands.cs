// Stand-in for the Unity player: typed commands turned into frames, touches, clicks and contacts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Keeps the fingers of the last touch command between lines, so the next touch can derive phases
/// and deltas from them.
/// </summary>
public class Commands
{
    /// <summary>
    /// Seconds per simulated frame; "wait" divides by it to get a frame count.
    /// </summary>
    public const float FrameTime = 0.02f;
    Touch[] fingers = new Touch[0];

    /// <summary>
    /// Dispatches on the first word. A missing argument (IndexOutOfRangeException) or an unparsable
    /// number (FormatException) falls through to the same message as an unknown word.
    /// </summary>
    public void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            switch (words[0])
            {
                case "wait":
                    // The 0.001 absorbs float error: "wait 1" gives 50 frames, not 51, and "wait
                    // 0.03" gives ceil(1.499) = 2. "wait 0" gives 0, which Frames raises to one
                    // frame.
                    Frames((int)Math.Ceiling(Number(words[1]) / FrameTime - 0.001));
                    return;
                case "click":
                    Click(Target(words[1]));
                    return;
                case "drag":
                    Drag(Target(words[1]), Number(words[2]));
                    return;
                case "toggle":
                    Toggle(Target(words[1]), words[2] == "on");
                    return;
                case "slide":
                    Slide(Target(words[1]), Number(words[2]));
                    return;
                case "touch":
                    // Numbers are read in x y pairs; an odd trailing number is dropped by the
                    // halving in Touch.
                    Touch(words.Skip(1).Select(Number).ToArray());
                    return;
                case "lift":
                    Lift();
                    return;
                case "contact":
                    Contact(Target(words[1]), Target(words[2]));
                    return;
                case "show":
                    Show();
                    return;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
        }
        Console.WriteLine("unknown command: " + line);
    }

    static float Number(string word)
    {
        // Invariant culture makes "." the decimal point whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < Math.Max(1, count); i++)
        {
            PlayerLoop.RunFrame(FrameTime);
        }
    }

    /// <summary>
    /// Checks the object itself and every parent: any disabled Canvas on the way hides it.
    /// </summary>
    static bool Shown(GameObject target)
    {
        for (Transform part = target.transform; part != null; part = part.parent)
        {
            if (part.GetComponent<Canvas>() is Canvas canvas && !canvas.enabled)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Prints why and returns null for a missing or hidden object; Act then does nothing and runs
    /// no frames.
    /// </summary>
    static GameObject Target(string name)
    {
        GameObject target = GameObject.Find(name);
        if (target == null || !Shown(target))
        {
            Console.WriteLine(target == null ? "no object " + name : name + " is not shown");
            return null;
        }
        return target;
    }

    /// <summary>
    /// "done" is printed only if the action does not throw. A thrown exception is logged, and the
    /// frames run either way.
    /// </summary>
    static void Act(GameObject target, string done, Action action, int frames = 1)
    {
        if (target == null)
        {
            return;
        }
        try
        {
            action();
            Console.WriteLine(done);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        Frames(frames);
    }

    static void Click(GameObject target)
    {
        Act(target, "clicked " + target?.name, () => target.GetComponent<Button>().onClick.Invoke(), 2);
    }

    static void Toggle(GameObject target, bool on)
    {
        Act(target, target?.name + (on ? " on" : " off"), () => target.GetComponent<Toggle>().isOn = on);
    }

    static void Slide(GameObject target, float value)
    {
        Act(target, target?.name + " set to " + value, () => target.GetComponent<Slider>().value = value);
    }

    static void Contact(GameObject first, GameObject second)
    {
        // Passing null as the target when the second object is missing makes the contact need both
        // objects.
        Act(second != null ? first : null, first?.name + " touches " + second?.name, () => Physics2D.Contact(first, second));
    }

    /// <summary>
    /// Press and release are separate Acts, so one frame passes between them. The release point is
    /// the pressed screen point moved rise pixels up, since screen y grows upward.
    /// </summary>
    static void Drag(GameObject item, float rise)
    {
        Vector2 start = new Vector2();
        Act(item, "pressed " + item?.name, () =>
        {
            start = Camera.main.WorldToScreenPoint(item.transform.position);
            item.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData { position = start });
        });
        Act(item, "let go of " + item?.name + " " + rise + " px higher", () => item.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData { position = start + new Vector2(0, rise) }));
    }

    void Touch(float[] points)
    {
        Touch[] next = new Touch[points.Length / 2];
        for (int i = 0; i < next.Length; i++)
        {
            Vector2 position = new Vector2(points[2 * i], points[2 * i + 1]);
            Vector2 delta = i < fingers.Length ? position - fingers[i].position : new Vector2();
            // Fingers are matched by index with the previous touch. A new index is Began, a
            // changed position is Moved with its delta, and an unchanged one is Stationary. For
            // example, "touch 100 100" then "touch 100 150" gives Moved with delta (0, 50).
            TouchPhase phase = i >= fingers.Length ? TouchPhase.Began : delta.magnitude > 0 ? TouchPhase.Moved : TouchPhase.Stationary;
            next[i] = new Touch { position = position, deltaPosition = delta, phase = phase };
        }
        Console.WriteLine("fingers at " + string.Join(" ", next.Select(finger => finger.position)));
        Press(next);
    }

    void Lift()
    {
        Console.WriteLine("fingers up");
        // Lifted fingers report Ended for exactly one frame; afterwards no touches remain.
        Press(fingers.Select(finger => new Touch { position = finger.position, phase = TouchPhase.Ended }).ToArray());
        fingers = new Touch[0];
        Input.SetTouches(fingers);
    }

    void Press(Touch[] next)
    {
        Input.SetTouches(next);
        Frames(1);
        // After its one frame each finger turns Stationary with zero delta, so Began or Moved is
        // seen in a single frame only. This is why GameManager picks a machine once per press.
        fingers = next.Select(finger => new Touch { position = finger.position, phase = TouchPhase.Stationary }).ToArray();
        Input.SetTouches(fingers);
    }

    static void Show()
    {
        // Runs one frame first, so the printed state includes updates from the last command.
        Frames(1);
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>().Where(text => text.alpha > 0 && Shown(text.gameObject)))
        {
            Console.WriteLine(text.name + ": " + text.text.Replace("\r\n", " | "));
        }
        foreach (GameObject item in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            if (item.tag == "Machine" || item.tag == "AllowOptions" || item.GetComponent<BaseResouceClass>() != null)
            {
                Quaternion turn = item.transform.rotation;
                // For a rotation about z only, 2 * atan2(z, w) is the angle. A +90 degree turn has
                // z = w ≈ 0.707, giving 90; a -90 turn gives -90 + 360 = 270.
                double angle = (2 * Math.Atan2(turn.z, turn.w) * 180 / Math.PI + 360) % 360;
                Console.WriteLine(item.name + " at " + item.transform.position + " turned " + angle.ToString("F0"));
            }
        }
    }
}
