/// <summary>
/// Bone of a unit that an effect is placed on: the head, body or foot transform of ControlBase.
/// </summary>
public enum ControlSkeletonEnum
{
    Head,
    Body,
    Foot
}
