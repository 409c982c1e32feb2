/*
 * Checks the game's small effect components in two ways. First, a host process on scene 0 adds
 * each component to a named object, lets time run and prints its state, and the asserts match
 * parts of that text. Then the engine runs inside this process, with console output muted, to
 * check texture scrolling and the sound controller directly. The collection attribute keeps this
 * class from running in parallel with FinalScenesTests, which also drives the in-process engine
 * and swaps Console.Out.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("in-process engine")]
public class ComponentsTests
{
    /// <summary>
    /// Takes the first print line for the named object, and throws if the output has none.
    /// </summary>
    static string Line(string o, string name) { return HostRun.Lines(o, name + " pos")[0]; }

    [Fact]
    public void MotionScrollingAndSoundComponentsWorkWhereAdded()
    {
        string o = HostRun.Run(0, "add A1 ArrowEffect", "add B1 ButtonEffect", "add D1 DownArrowEffect", "add L1 LeftArrowEffect",
            "add R1 LoopRotate", "add R2 Rotation", "add S1 ScaleBtnEffect", "add K1 BlinkEffect", "add K2 ReadyEffect",
            "add M1 ScrollScript", "add M2 Done_BGScroller scrollSpeed=3 tileSizeZ=5", "add Ball BoxCollider",
            "add tk2dCamera SmoothFollow2D target=Ball", "add Knob RotateAxix", "add Knob BoxCollider", "add Music BgSoundController",
            "wait 0.25", "print A1", "print B1", "print D1", "print L1", "print S1", "print K2", "print M1", "print tk2dCamera", "print Music",
            "wait 2", "print R1", "print R2", "print M2", "drag Knob 1 1", "print Knob", "print K1");
        Assert.Contains("scale (0.98, 1.00, 1.00)", Line(o, "A1"));   // scaled down 0.02 in 0.2 s, on its way back
        Assert.Contains("rot 355.", Line(o, "B1"));                     // swung from +5 to -5
        Assert.Contains("pos (0.00, -0.1", Line(o, "D1"));              // bobbing down
        Assert.Contains("pos (0.1", Line(o, "L1"));                     // nudging right
        Assert.DoesNotContain("scale (1.00, 1.00", Line(o, "S1"));      // pulsing
        Assert.Contains("color (1.00, 1.00, 1.00, 1.00)", Line(o, "K2"));
        Assert.Contains("pos (-0.75", Line(o, "M1"));                   // 3 units a second to the left
        Assert.StartsWith("tk2dCamera pos (0.00, 2.00, -10.00)", Line(o, "tk2dCamera")); // Ball 30% up the 10-unit view
        Assert.Contains("Music: none", o);                              // a second BgSoundController destroys itself
        Assert.Contains("rot 259.", HostRun.Lines(o, "R1 pos")[0]);     // about -100 degrees at 45 a second
        Assert.Contains("rot 320.", HostRun.Lines(o, "R2 pos")[0]);     // from +5 to about -40 at 20 degrees a second
        Assert.Contains("pos (-1.8", Line(o, "M2"));                    // 6.8 units at Time.time 2.27, wrapped at the 5-unit tile
        Assert.Contains("rot 45.00", Line(o, "Knob"));
        // The blink may be at either end when it is printed, so alpha 0 and alpha 1 both pass.
        Assert.Matches("color \\(1.00, 1.00, 1.00, [01].00\\)", Line(o, "K1"));

        // Console.Out belongs to the whole process, so it is restored in finally even when an
        // assert fails.
        TextWriter console = Console.Out;
        Console.SetOut(TextWriter.Null);
        try
        {
            GameObject bg = new GameObject("Bg");
            bg.AddComponent<bgScrollling>().speed = 0.25f;
            Engine.Wait(1);
            Material m = bg.GetComponent<Renderer>().sharedMaterial;
            // The expected offset is worked from Time.time after the wait, wrapped to 0..1 and
            // compared to three decimals; for example, Time.time 3.2 gives 0.8.
            Assert.Equal(Mathf.Repeat(Time.time * 0.25f, 1), m.GetTextureOffset("_MainTex").x, 3);
            bg.SetActive(false);
            Assert.Equal(0f, m.GetTextureOffset("_MainTex").x);

            SoundController.Inst.SoundPlaying("Saw");
            Assert.True(GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying);
            SoundController.Inst.SoundStop("Saw");
            Assert.False(GameObject.Find("Saw").GetComponent<AudioSource>().isPlaying);
        }
        finally { Console.SetOut(console); }
    }
}
