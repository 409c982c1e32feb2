using UnityEngine;

static partial class SceneTable
{
    /// <summary>ChairCutting: six outlines, each drawn by the pencil from its first dot, then sawn.</summary>
    static void Scene9()
    {
        ChairCutting c = Obj("ChairCutting").AddComponent<ChairCutting>();
        c.Line = c.GetComponent<LineRenderer>();
        Button("NextBtn", "ChairCutting", "", "NextScene");
        // Drop targets: each outline's first dot. The table board waits off screen.
        Obj("Dot1", -1, 1);
        Obj("LegDot1", 0, 1);
        Obj("SmallDot1", 1, 1);
        Obj("SeatLine1", -1, -1);
        Obj("TLetDot1", 0, -1);
        Obj("TBLine1", 1, -1);
        Obj("TableC", -9.25f, 0);
    }
}
