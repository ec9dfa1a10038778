// Stand-in for the Unity player's scenes: the root objects each scene of the build holds.
// Prefabs are not written: the engine stand-in fills each object's serialized references.
using UnityEngine;

namespace Player
{
    public static class Scenes
    {
        public static void Register()
        {
            EngineHost.RegisterScene("InitScene", () =>
            {
                new GameObject("UI Root").AddComponent<UIRoot11x11>();
                new GameObject("GameApp").AddComponent<GameApp>();
            });
            EngineHost.RegisterScene("ReinitScene", () => new GameObject("ReinitGame").AddComponent<ReinitGame>());
            EngineHost.RegisterScene(GameManager.MainScene, () =>
            {
                new GameObject("MainGUI").AddComponent<MainGUI>();
                new GameObject("TopMenu").AddComponent<TopMenu>();
                new GameObject("BottomLeftMenu").AddComponent<BottomLeftMenu>();
            });
        }
    }
}
