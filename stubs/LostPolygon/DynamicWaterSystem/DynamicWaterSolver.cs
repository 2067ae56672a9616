// Stand-in for the dynamic water asset's solver: only the type that IDynamicWaterSettings.Solver names.
namespace LostPolygon.DynamicWaterSystem
{
    public class DynamicWaterSolver
    {
    }
}
