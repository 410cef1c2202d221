// Stand-in for the 2D Toolkit classes that the scripts call: 2D Toolkit is a paid Unity add-on and
// a sprite renderer that no registry serves. Nothing is drawn: a sprite keeps its colour and the
// name of the sprite shown, an animator its clip's time, and a text mesh prints its text.
using System;
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);

    /// <summary>The name of the sprite shown, for the player's show command.</summary>
    public string spriteName = "-";

    public void SetSprite(string name) => spriteName = name;
}

public class tk2dSpriteAnimationClip
{
    public enum WrapMode { Loop, Once }

    public string name;
    public float length;
    public WrapMode wrapMode;
}

/// <summary>Plays its default clip; a clip that plays once stops at its length and then calls
/// AnimationCompleted, a looping one plays until stopped.</summary>
[RequireComponent(typeof(Renderer))]
public class tk2dSpriteAnimator : MonoBehaviour
{
    public tk2dSpriteAnimationClip DefaultClip;
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    float clipTime;
    bool playing;

    public bool Paused { get; private set; }

    public void Play()
    {
        clipTime = 0;
        playing = true;
        Paused = false;
    }

    public void Stop() => playing = Paused = false;
    public void Pause() => Paused = true;
    public void Resume() => Paused = false;

    /// <summary>True while the clip plays, paused or not.</summary>
    public bool IsPlaying(string clipName) => playing && DefaultClip.name == clipName;

    void Update()
    {
        if (!playing || Paused) return;
        clipTime += Time.deltaTime;
        if (DefaultClip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Once && clipTime >= DefaultClip.length)
        {
            playing = false;
            AnimationCompleted?.Invoke(this, DefaultClip);
        }
    }
}

/// <summary>A press and release on its collider while it is enabled sends ActionUp, with number
/// when the method takes one, to the target's behaviours.</summary>
[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string ActionUp;
    public int number;

    void OnMouseUp()
    {
        if (enabled) targetObject.SendMessage(ActionUp, number);
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    string shown = "";

    /// <summary>Each change is printed as `text NAME TEXT`.</summary>
    public string text
    {
        get => shown;
        set
        {
            if (value != shown) Console.WriteLine("text " + name + " " + value);
            shown = value;
        }
    }
}
