// Stand-in for the Unity engine: the UI text, scene loading, navigation agent and rendering
// namespaces that the scripts import.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>
    /// There are no scene files: a loaded scene starts empty until the host builds its objects.
    /// </summary>
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            active.buildIndex = sceneBuildIndex;
            Engine.Objects = new List<GameObject>();
            Engine.Routines.Clear();
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
    }
}

// RuleScript imports this namespace and uses nothing from it; a namespace with no type in it
// does not reach another assembly, so it holds this one empty type.
namespace UnityEngine.Rendering
{
    internal static class Placeholder
    {
    }
}
