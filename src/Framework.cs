/// <summary>
/// The game's own namespace, imported by several skill files.
/// </summary>
namespace Framework
{
}
