static partial class SceneTable
{
    /// <summary>ClassRoomFinal: the finished classroom.</summary>
    static void Scene12()
    {
        Obj("ClassRoomFinal").AddComponent<ClassRoomFinal>();
        // Made first so Button, finding it by name, puts the button on this object at x 10.
        Obj("NextBtn", 10, -1.97f);
        Button("NextBtn", "ClassRoomFinal", "", "NextScene");
    }
}
