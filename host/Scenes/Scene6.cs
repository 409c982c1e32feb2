/*
 * Builds the decoration scene: the Scene11 script with four grids, four dummies under the camera,
 * hidden slots, four category buttons and three choice buttons per grid.
 */
using UnityEngine;

static partial class SceneTable
{
    /// <summary>Scene11: windows, a door, a balcony and ornaments; the dummies drop in under the camera.</summary>
    static void Scene6()
    {
        Scene11 s = Obj("Scene11").AddComponent<Scene11>();
        s.Grid1 = Obj("Grid1");
        s.Grid2 = Obj("Grid2");
        s.Grid3 = Obj("Grid3");
        s.Grid4 = Obj("Grid4");
        foreach (string d in new[] { "DummyWindow", "DummyDoor", "DummyBalcony", "DummyDeco" }) Obj(d, 0, -6, "tk2dCamera");
        // The empty slots, hidden until a dummy is dragged over them: three windows in each camera view.
        float[] cx = { 0, 4.05f, 4.05f, -4.66f }, cy = { 0, -3.04f, 1.18f, 1.18f };
        // Slot i goes to group i / 3, three slots 2 apart centred on that point and 1.5 above it;
        // for i 4 that is group 1, so WindowSet5 sits at (4.05, -1.54).
        for (int i = 0; i < 12; i++) Hidden("WindowSet" + (i + 1), cx[i / 3] - 2 + i % 3 * 2, cy[i / 3] + 1.5f);
        Hidden("Door", -0.62f, -3.5f);
        Hidden("BalCony", -0.62f, 1.5f);
        // The first three use base (-4.58, 2.37), the rest (4.32, 2.78); TopSmallW1 lands at
        // (-6.58, 3.87).
        for (int i = 0; i < 6; i++) Hidden("TopSmallW" + (i + 1), (i < 3 ? -4.58f : 4.32f) - 2 + i % 3 * 2, (i < 3 ? 2.37f : 2.78f) + 1.5f);
        Button("WindowBtn", "Scene11", "", "WindowP");
        Button("DoorBtn", "Scene11", "", "DoorP");
        Button("BalconyBtn", "Scene11", "", "BalconyP");
        Button("FlowerBtn", "Scene11", "", "FlowerP");
        string[] kinds = { "Window", "Door", "Balcony", "Deco" };
        for (int k = 0; k < 4; k++)
            for (int i = 1; i <= 3; i++)
            {
                // For example, Door2Btn goes under Grid2 at local (2, -4) and sends DoorBtnChange.
                Obj(kinds[k] + i + "Btn", i, -4, "Grid" + (k + 1));
                Button(kinds[k] + i + "Btn", "Scene11", "", kinds[k] + "BtnChange");
            }
        Obj("NextBtn", 8, -2.1f);
        Button("NextBtn", "Scene11", "", "NextScene");
    }

    /// <summary>
    /// Also used by the PaintScene and ClassPaint builders: makes the object and sets its sprite
    /// alpha to 0.
    /// </summary>
    static void Hidden(string name, float x, float y)
    {
        Obj(name, x, y).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }
}
