using System.Collections.Generic;
using UnityEngine;

static partial class SceneTable
{
    /// <summary>MakingMaterials: the pump fills the bucket, the shovel takes sand, the bags pour cement.</summary>
    static void Scene3()
    {
        Obj("MakingMaterials").AddComponent<MakingMaterials>();
        // A pump stroke is one second long; the clip sends WaterNum as each stroke ends.
        Obj("handle").AddComponent<Anims>().GetComponent<Animator>().SetClip(1f, new KeyValuePair<float, string>(1f, "WaterNum"));
        Obj("water-pot", -4.469353f, -2.467f);
        Obj("PotWater", 0, 0, "water-pot");
        Obj("PotRim", 0, 0, "water-pot");
        Obj("Shovel", -11.08f, -1.18f);
        Obj("SandLayer", 0.028f, 0.042f, "Shovel");
        Obj("Cement1", -2.09f, -2.1f);
        Obj("Cement2", -1.36f, -2.1f);
        Obj("WaterLayer", 0, -0.3f);
        Obj("Truck", 9f, -0.13f);
        // The drop targets, hidden until a drag shows them as a ghost.
        Set("water-potSet", -3.3f, 0.8f);
        Set("ShovelSet", -7.5f, -2.2f);
        Set("CementSet1", -3f, 1.1f);
        Set("CementSet2", -3f, 1.1f);
        Set("HandSanderSet", 6.4f, -1.6f);
        Button("handle", "MakingMaterials", "", "WaterFilling");
        Button("Roller", "MakingMaterials", "", "MixerOn");
        Button("WheelBtn", "MakingMaterials", "", "WheelB");
        Button("NextBtn", "MakingMaterials", "", "NextScene");
        void Set(string name, float x, float y) { Obj(name, x, y).AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0); }
    }
}
