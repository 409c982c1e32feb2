using UnityEngine;

static partial class SceneTable
{
    /// <summary>Chair: ten parts onto their places, then four screws hammered in.</summary>
    static void Scene10()
    {
        Obj("Chair").AddComponent<Chair>();
        for (int i = 1; i <= 10; i++)
            Obj("ChairPartSetPlace" + i, 0.6f * i - 3, 1.5f).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        for (int i = 1; i <= 4; i++) Obj("Screw" + i, i - 2, -2);
        Button("ScrewBtn", "Chair", "", "ScrewBtns");
        Button("NextBtn", "Chair", "", "NextScene");
    }
}
