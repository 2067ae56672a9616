/*
 * Enumerations that select road building options: divider, end cap and railing styles, which side
 * railings and signs go on, which part of a road to rebuild, and axes, collision and UV repeat
 * modes for spline-extruded objects.
 */
namespace GSD.Roads
{
    public enum AxisTypeEnum
    {
        X = 0,
        Y = 1,
        Z = 2
    }

    public enum CenterDividerTypeEnum
    {
        None = 0,
        K_Rail = 1,
        KRail_Blinds = 2,
        Wire = 3,
        Markers = 4
    }

    public enum EndCapTypeEnum
    {
        None = 0,
        WBeam = 1,
        Barrels3Static = 2,
        Barrels3Rigid = 3,
        Barrels7Static = 4,
        Barrels7Rigid = 5
    }

    public enum RailingSubTypeEnum
    {
        Both = 0,
        Left = 1,
        Right = 2
    }

    public enum RailingTypeEnum
    {
        None = 0,
        Generic1 = 1,
        Generic2 = 2,
        K_Rail = 3,
        WBeam = 4
    }

    public enum RoadUpdateTypeEnum
    {
        Full = 0,
        Intersection = 1,
        Railing = 2,
        CenterDivider = 3,
        Bridges = 4
    }

    public enum SignPlacementSubTypeEnum
    {
        Center = 0,
        Left = 1,
        Right = 2
    }
}

namespace GSD.Roads.Splination
{
    /// <summary>
    /// A separate AxisTypeEnum from the one in GSD.Roads, with only X and Z, so code using both
    /// namespaces must qualify the name.
    /// </summary>
    public enum AxisTypeEnum
    {
        X = 0,
        Z = 1
    }

    public enum CollisionTypeEnum
    {
        None = 0,
        SimpleMeshTriangle = 1,
        SimpleMeshTrapezoid = 2,
        MeshCollision = 3,
        BoxCollision = 4
    }

    public enum RepeatUVTypeEnum
    {
        None = 0,
        X = 1,
        Y = 2
    }
}
