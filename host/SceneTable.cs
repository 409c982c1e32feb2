// The scene table: the scenes' stand-in. For each build index, the objects that hold scripts, their
// inspector fields, each button's target and TouchDown/TouchUp messages, and the tags, parents,
// children and positions that a job needs; nothing else. Every other object comes into being when a
// script first looks it up (GameObject.Find). One file a scene, in Scenes/, as a method SceneN.
using System.Reflection;
using UnityEngine;

static partial class SceneTable
{
    public static void Build(int index)
    {
        GameObject camera = Obj("tk2dCamera", 0, 0);
        camera.transform.position = new Vector3(0, 0, -10);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<tk2dCamera>();
        // The ads manager is in every scene; its Start sets the ad ids once for the whole game.
        TsAdsManager ads = Obj("AdsManager").AddComponent<TsAdsManager>();
        ads.PSBannerID = "game-banner-id";
        ads.PSInterstitialID = "game-interstitial-id";
        ads.PSUnityID = "game-unity-id";
        ads.GooglePackage = "com.example.schoolbuilder";
        ads.BannerPosition = AMPosition.Bottom;
        ads.GameAccount = AccountName.SelvaLin;
        MethodInfo scene = typeof(SceneTable).GetMethod("Scene" + index, BindingFlags.Static | BindingFlags.NonPublic);
        if (scene != null) scene.Invoke(null, null);
    }

    /// <summary>A new object at local (x, y) under parent, if one is named.</summary>
    static GameObject Obj(string name, float x = 0, float y = 0, string parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = (Engine.Lookup(parent) ?? new GameObject(parent)).transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>The object of that name, made where there is none yet.</summary>
    static GameObject Named(string name) { return Engine.Lookup(name) ?? new GameObject(name); }

    /// <summary>A tk2dButton on the named object, aimed at target, with its collider.</summary>
    static tk2dButton Button(string name, string target, string touchDown = "", string touchUp = "")
    {
        GameObject go = Named(name);
        go.GetComponent<BoxCollider>();
        tk2dButton b = go.AddComponent<tk2dButton>();
        b.targetObject = Named(target);
        b.TouchDown = touchDown;
        b.TouchUp = touchUp;
        return b;
    }
}
