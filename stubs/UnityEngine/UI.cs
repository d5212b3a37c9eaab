// Stands in for the Unity engine's UnityEngine.UI library, which some scripts import and none use.
namespace UnityEngine.UI
{
    internal class Placeholder
    {
    }
}
