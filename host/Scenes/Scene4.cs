/*
 * Builds the ground-rod scene: the crane with its hook holding Rod1, a second rod, the truck and
 * water tank with their buttons and parts as children, two flat layers, and the hand sander with
 * two hidden drop spots.
 */
using UnityEngine;

static partial class SceneTable
{
    /// <summary>GroundRod: the crane brings two rods, the mixer pours, the sander sands two spots, the tank waters.</summary>
    static void Scene4()
    {
        Obj("GroundRod").AddComponent<GroundRod>();
        Obj("Crane", 15.69f, .28f);
        // Crane, Hook and Rod1 form a chain, so Rod1 moves with the hook and the hook with the
        // crane.
        Obj("Hook", -2.94f, -2.67f, "Crane");
        Obj("Rod1", 0, 0, "Hook");
        Obj("Rod2", 12.75f, -2.39f);
        Obj("Truck", -13.25f, -3.71f);
        Obj("WheelBtn", 2.34f, 1.3f, "Truck");
        Obj("WaterTank", -13.25f, -4.12f);
        Obj("WaterBtn", 1.39f, .94f, "WaterTank");
        for (int i = 1; i <= 4; i++) Obj("Tyre" + i, 0, 0, "Truck");
        Obj("T1", 0, 0, "WaterTank");
        Obj("T2", 0, 0, "WaterTank");
        Obj("Roller").AddComponent<Animator>();
        // A y scale of 0 gives this layer no height at the start.
        Obj("RoughLayer").transform.localScale = new Vector3(1, 0, 1);
        Obj("WaterL").transform.localScale = new Vector3(1, 0, 1);
        Obj("HandSander", 11.07f, -.18f);
        Obj("HandSanderSet1", 7.58f, -2.03f).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Obj("HandSanderSet2", -7.83f, -2.02f).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        // The next button is a child of the camera, 6 below it.
        Obj("NextBtn", 3.17f, -6, "tk2dCamera");
        // Rod1 already exists under Hook, so its button goes on that child.
        Button("Rod1", "GroundRod", "", "RodSet");
        Button("Rod2", "GroundRod", "", "RodSet2B");
        Button("WheelBtn", "GroundRod", "", "WheelB");
        Button("WaterBtn", "GroundRod", "", "WaterWheelB");
        Button("NextBtn", "GroundRod", "", "NextScene");
    }
}
