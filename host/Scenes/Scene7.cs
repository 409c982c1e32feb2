using UnityEngine;

static partial class SceneTable
{
    /// <summary>PaintScene: the four front walls, then the spelling board.</summary>
    static void Scene7()
    {
        PaintScene p = Obj("PaintScene").AddComponent<PaintScene>();
        p.MiniGame = Obj("MiniGame", 0, 1.89f);
        Obj("PaintBrush", -0.56f, -4.66f, "tk2dCamera");
        // The walls, hidden until painted; each under the spot that downArrow marks for it.
        Hidden("Paint1", -8.32f, -4.5f);
        Hidden("Paint2", 8.62f, -4.5f);
        Hidden("Paint3", 8.45f, -1.1f);
        Hidden("Paint4", -8.53f, -1);
        Obj("ABCBoard", 0, 0, "MiniGame");
        Obj("ABCBg", 0, 0, "ABCBoard");
        for (int i = 1; i <= 6; i++)
        {
            Obj("SpellSet" + i, i * 1.5f - 5, -3, "MiniGame");
            Obj("SpellSet" + i + "Place", i - 3.5f, 0, "ABCBoard");
        }
        Obj("Extra1", 5, -3, "MiniGame").tag = "ABC";
        Obj("Extra2", 6.5f, -3, "MiniGame").tag = "ABC";
        p.MiniGame.SetActive(false);
        for (int i = 1; i <= 4; i++) Button("PaintBtn" + i, "PaintScene", "", "PainBtns");
        Obj("NextBtn", 8, -2.1f);
        Button("NextBtn", "PaintScene", "", "NextScene");
    }
}
