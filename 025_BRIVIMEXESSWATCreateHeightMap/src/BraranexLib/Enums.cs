namespace BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib
{
    /// <summary>
    /// 頂点の座標(Vertex.GetPoint)の添字
    /// </summary>
    internal enum enmVertexPoint
    {
        X = 0,
        Y,
        Z,
    }

    /// <summary>
    /// 面を囲む箱(Face2.GetBox)の添字
    /// </summary>
    internal enum enmBoundingBox
    {
        xMin = 0,
        yMin,
        zMin,
        xMax,
        yMax,
        zMax,
    }
}
