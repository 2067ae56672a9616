/*
 * Interfaces for a water surface: water height queries at a point, a fluid volume with size,
 * density, collider and splash creation, mesh output options, and full simulation settings that
 * add grid size, node size, solver and obstruction options. MeshStruct bundles the triangle
 * indices and per-vertex arrays of one generated mesh.
 */
using UnityEngine;

namespace LostPolygon.DynamicWaterSystem
{
    public interface IDynamicWaterFieldState
    {
        float GetWaterLevel(Vector3 position);
        float GetWaterLevel(float x, float y, float z);
        float GetWaterLevel(float x, float z);
    }

    public interface IDynamicWaterFluidVolume : IDynamicWaterFieldState
    {
        Transform transform { get; }
        Vector2 Size { get; }
        float Density { get; }
        BoxCollider Collider { get; }
        void CreateSplash(Vector3 center, float radius, float force);
    }

    public interface IDynamicWaterMeshSettings
    {
        bool CalculateNormals { get; }
        bool UseFastNormals { get; }
        bool SetTangents { get; }
    }

    /// <summary>
    /// Declares CalculateNormals, UseFastNormals and SetTangents itself rather than inheriting
    /// IDynamicWaterMeshSettings, and inherits IDynamicWaterFieldState both directly and through
    /// IDynamicWaterFluidVolume.
    /// </summary>
    public interface IDynamicWaterSettings : IDynamicWaterFieldState, IDynamicWaterFluidVolume
    {
        Vector2Int GridSize { get; }
        float NodeSize { get; }
        DynamicWaterSolver Solver { get; }
        bool CalculateNormals { get; }
        bool UseFastNormals { get; }
        bool SetTangents { get; }
        bool UseObstructions { get; }
        int ObstructionDataErosion { get; }
        bool MeshBakeObstructionData { get; }
        int MaxResolution();
        float MaxSpeed();
        BoxCollider PlaneCollider { get; }
    }

    public interface IDynamicWaterSolverFieldState
    {
        float GetFieldValue(float x, float z);
    }

    internal struct MeshStruct
    {
        public int[] Triangles;
        public Vector3[] Vertices;
        public Vector3[] Normals;
        public Vector4[] Tangents;
        public Vector2[] UV;
        public Color32[] Colors32;
    }
}
