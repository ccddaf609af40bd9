// Stand-in for namespaces that src/ only imports (Spine runtime, UnityEngine.Playables,
// UnityEngine.SceneManagement). A namespace with no type in it does not exist for another
// assembly, so each one holds an empty marker class.

namespace Spine
{
    internal static class NamespaceMarker
    {
    }
}

namespace Spine.Unity
{
    internal static class NamespaceMarker
    {
    }
}

namespace Spine.Unity.Examples
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Playables
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.SceneManagement
{
    internal static class NamespaceMarker
    {
    }
}
