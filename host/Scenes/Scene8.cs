using UnityEngine;

static partial class SceneTable
{
    /// <summary>ClassPaint: back wall, both side walls in one brush stroke, then the board.</summary>
    static void Scene8()
    {
        Obj("ClassPaint").AddComponent<ClassPaint>();
        for (int a = 1; a <= 4; a++) Button("paint" + a, "ClassPaint", "", "PaintBrush").enabled = false;
        Button("NextBtn", "ClassPaint", "", "NextScene");
        // Drop targets, hidden until painted or placed: the back wall under the arrow, the side walls
        // on one line from the brush.
        Hidden("BackPaint", 0.09f, -1);
        Hidden("Side1Paint", -2, -1);
        Hidden("Side2Paint", -4, -0.24f);
        Hidden("BoardSet", 0.09f, 1.2f);
    }
}
