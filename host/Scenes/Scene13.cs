static partial class SceneTable
{
    /// <summary>Final: the finished school; its three buttons wait off screen.</summary>
    static void Scene13()
    {
        Obj("Final").AddComponent<Final>();
        Obj("HomeBtn", 10, 1.25f);
        Obj("ReplayBtn", 10, -0.43f);
        Obj("RateBtn", 10, -2.09f);
        Button("HomeBtn", "Final", "", "Home");
        Button("ReplayBtn", "Final", "", "Replay");
        Button("RateBtn", "Final", "", "Rate");
    }
}
