/*
 * Builds the construction scene: the Construction script with its MiniGame object, three roof
 * buttons under the crane, and rows of hidden wall and mini ghosts.
 */
using UnityEngine;

static partial class SceneTable
{
    /// <summary>Construction: walls slide in to (-0.53, -2.10), minis to (-3.78, -1.89); each drops on its hidden ghost.</summary>
    static void Scene5()
    {
        // Nothing in the scene has the name MiniGame yet, so Named makes it here.
        Obj("Construction").AddComponent<Construction>().MiniGame = Named("MiniGame");
        for (int i = 1; i <= 3; i++) Obj("Roof" + i + "Set", 0, -1, "Crane");
        Button("Roof1Set", "Construction", "", "RoofSet");
        Button("Roof2Set", "Construction", "", "Roof2Set");
        Button("Roof3Set", "Construction", "", "Roof3Set");
        Button("NextBtn", "Construction", "", "NextScene");
        Ghosts("BackWallSet", 4, -3, 0);
        Ghosts("SideWallSet", 2, 3, 1);
        Ghosts("FrontWallSet", 8, -5, -1);
        Ghosts("TopBackWallSet", 4, -3, 2);
        Ghosts("TopSideWallSet", 2, 3, 3);
        Ghosts("TopFrontWallSet", 4, -3, 4);
        Ghosts("MiniSet", 4, -1, -3);
    }

    /// <summary>Ghosts name1..nameN at (x + i, y), hidden.</summary>
    static void Ghosts(string name, int n, float x, float y)
    {
        // Example: Ghosts("BackWallSet", 4, -3, 0) makes BackWallSet1 to BackWallSet4 at x -2, -1,
        // 0 and 1, all at y 0, with alpha 0.
        for (int i = 1; i <= n; i++) Obj(name + i, x + i, y).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }
}
