using UnityEngine;

static partial class SceneTable
{
    /// <summary>Table: five parts onto their places, then four screws hammered in.</summary>
    static void Scene11()
    {
        Obj("Table").AddComponent<Table>();
        for (int i = 1; i <= 5; i++)
            Obj("PartPlace" + i, i - 3, 1.5f).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        for (int i = 1; i <= 4; i++) Obj("Screw" + i, i - 2, -2);
        Button("ScrewBtn", "Table", "", "ScrewBtns");
        Button("NextBtn", "Table", "", "NextScene");
    }
}
