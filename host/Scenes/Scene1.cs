/*
 * Builds the road scene: the Scene1 script with its three machine groups, three banners with a
 * CollisionScript, the truck with a wheel joint and a centre of mass, and the camera following the
 * truck.
 */
using UnityEngine;

static partial class SceneTable
{
    /// <summary>Scene1: the crane fills the truck, the truck dumps its mud, the roller flattens it; twice.</summary>
    static void Scene1()
    {
        Scene1 scene = Obj("Scene").AddComponent<Scene1>();
        scene.LoaderCrane = Obj("LoaderCrane");
        scene.Dumpers = Obj("Dumpers");
        scene.Rollers = Obj("Rollers");
        foreach (string banner in new[] { "StartBanner", "Ending", "StartUpperBanner" })
            Obj(banner).AddComponent<CollisionScript>();
        GameObject truck = Obj("Truck");
        truck.AddComponent<Rigidbody2D>();
        truck.AddComponent<WheelJoint2D>();
        truck.AddComponent<TruckDumper>().centerOfMass = Obj("CenterOfMass", 0, 0, "Truck").transform;
        Obj("RollerTyre1").AddComponent<RollerCollision>();
        // Named finds the camera that Build made, so the follow script goes on that camera.
        Named("tk2dCamera").AddComponent<SmoothFollow2D>().target = truck.transform;
        Button("OkBtn", "Scene", "", "Popupback");
        Button("CraneWorkBtn", "Scene", "", "CraneWorkBtn");
        // The truck buttons act while held: a press sends GasBtn or RevBtn to the truck, and
        // letting go sends BreakBtn.
        Button("TruckNext", "Truck", "GasBtn", "BreakBtn");
        Button("TruckBack", "Truck", "RevBtn", "BreakBtn");
        Button("RollerNext", "Scene", "Next", "Stops");
        Button("RollerBack", "Scene", "Back", "Stops");
        // Made before its Button call so the button lands on this placed object.
        Obj("NextBtn", 7.14f, -2.1f);
        Button("NextBtn", "Scene", "", "NextScene");
    }
}
