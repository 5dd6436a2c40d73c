// Stand-in for the AutoFade scene-change plug-in: no fade, the frame loop loads the scene.
using UnityEngine;

public class AutoFade
{
    public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
    {
        FrameLoop.LoadLevel(level);
    }
}
