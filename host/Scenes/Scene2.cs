/*
 * Builds the drilling scene: the Drilling script, the drill and belt with tk2d sprites and
 * animators, two masks under Digging, and the crane.
 */
using UnityEngine;

static partial class SceneTable
{
    /// <summary>Drilling: six holes, then the crane carries Mask1 and Mask2 off.</summary>
    static void Scene2()
    {
        Obj("Digging").AddComponent<Drilling>();
        GameObject drill = Obj("Drill");
        drill.AddComponent<tk2dSprite>();
        drill.AddComponent<tk2dSpriteAnimator>().frames = new[] { "drilli-2", "drilli-3" };
        GameObject belt = Obj("Belt");
        belt.AddComponent<tk2dSprite>();
        belt.AddComponent<tk2dSpriteAnimator>();
        // As children of Digging, both masks move with it.
        Obj("Mask1", 0, 0, "Digging");
        Obj("Mask2", 0, 0, "Digging");
        Obj("Crane");
        Button("OkBtn", "Digging", "", "Popupback");
        Button("DrillingBtn", "Digging", "", "DrillBtn");
        // Holding RollerNext sends RollerM to Digging; letting go sends Stops.
        Button("RollerNext", "Digging", "RollerM", "Stops");
        Button("NextBtn", "Digging", "", "NextScene");
    }
}
