// Stand-in for UnityEngine.Rendering's SortingGroup: keeps the sorting order it is given.
namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
        public int sortingOrder { get; set; }
    }
}
