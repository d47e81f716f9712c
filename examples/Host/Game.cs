// Boots the game: the scene list in build order, then scene 0 (the promotion singletons), Main_Scene
// (GameManager and the persistent AudioManager) and the named scene, which runs its first frame.
using UnityEngine;

namespace Host
{
    public static class Game
    {
        public static void Boot(string scene)
        {
            Engine.Reset();
            AIS.InputX.enabled = true;
            Engine.SceneNames = Scenes.BuildOrder;
            Engine.SceneBuilder = Scenes.Build;
            Engine.LoadScene(0);
            Engine.Step();
            Engine.LoadScene(1);
            Engine.Step();
            if (scene != "Main_Scene") Engine.LoadScene(scene);
            Engine.Step();
        }
    }
}
