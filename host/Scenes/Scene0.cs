/*
 * Builds the main menu, the logo and the background sound; the play and rate buttons sit on
 * children of MainMenu.
 */
using UnityEngine;

static partial class SceneTable
{
    /// <summary>MainMenu: the menu waits off screen until the logo has played.</summary>
    static void Scene0()
    {
        Obj("MainMenu", 0, 10).AddComponent<MainMenu>();
        Obj("Title", 0, 5, "MainMenu");
        Obj("PlayBtn", -0.4f, -6, "MainMenu");
        Obj("RateBtn", 1.68f, -6, "MainMenu");
        Obj("LogoObject").AddComponent<Logo>();
        GameObject sound = Obj("BgSound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<BgSoundController>();
        // PlayBtn and RateBtn were made just above, so Button adds to those placed children
        // instead of making new objects at the origin.
        Button("PlayBtn", "MainMenu", "", "Play");
        Button("RateBtn", "MainMenu", "", "Rate");
    }
}
