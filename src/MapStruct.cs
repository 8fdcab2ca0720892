/*
 * Holds the pools of candidate values for four corners, one subclass per pool tier. The base class
 * stores settable arrays, while the three subclasses override only the getters to return fixed
 * static arrays, so GameLogic reads whichever tier it is handed through the base type.
 */
using UnityEngine;

public class MapStruct
{
    private int[] nw;
    private int[] ne;
    private int[] se;
    private int[] sw;
    public virtual int[] NW
    {
        get { return nw; }
        set { nw = value; }
    }
    public virtual int[] NE
    {
        get { return ne; }
        set { ne = value; }
    }
    public virtual int[] SE
    {
        get { return se; }
        set { se = value; }
    }
    public virtual int[] SW
    {
        get { return sw; }
        set { sw = value; }
    }
}

public class MapStructEasy : MapStruct
{
    private static readonly int[] nw = { 72, 55, 52, 69, 68, 36, 35 };
    /// <summary>
    /// Overrides only get: the inherited setter still writes the base field, which this getter
    /// ignores, so assigning NW on a subclass has no visible effect.
    /// </summary>
    public override int[] NW
    {
        get { return nw; }
    }
    /// <summary>
    /// Each entry is equally likely to be drawn; with six entries here, each has a 1 in 6 chance.
    /// </summary>
    private static readonly int[] ne = { 77, 78, 79, 60, 64, 42 };
    public override int[] NE
    {
        get { return ne; }
    }
    private static readonly int[] se = { 130, 129, 142, 165, 183, 185 };
    public override int[] SE
    {
        get { return se; }
    }
    private static readonly int[] sw = { 123, 122, 117, 119, 121, 178, 139, 161, 176 };
    public override int[] SW
    {
        get { return sw; }
    }
}

public class MapStructHard : MapStruct
{
    /// <summary>
    /// Static, so all MapStructHard instances share the same arrays.
    /// </summary>
    private static readonly int[] nw = { 1, 8, 9, 2, 10, 11, 12, 14 };
    public override int[] NW
    {
        get { return nw; }
    }
    private static readonly int[] ne = { 7, 27, 25, 6, 26 };
    public override int[] NE
    {
        get { return ne; }
    }
    private static readonly int[] se = { 171, 172, 151, 150, 170, 148, 169, 149 };
    public override int[] SE
    {
        get { return se; }
    }
    private static readonly int[] sw = { 173, 189, 152, 175, 153 };
    public override int[] SW
    {
        get { return sw; }
    }
}

public class MapStructNormal : MapStruct
{
    private static readonly int[] nw = { 28, 29, 13, 16, 3, 17, 18, 15, 32, 33, 34, 54, 53, 31, 30, 48, 49, 51, 50 };
    public override int[] NW
    {
        get { return nw; }
    }
    private static readonly int[] ne = { 5, 23, 24, 44, 43, 45, 46, 62, 63, 61, 65, 67, 47 };
    public override int[] NE
    {
        get { return ne; }
    }
    private static readonly int[] se = { 132, 133, 147, 145, 146, 168, 186, 187, 188 };
    public override int[] SE
    {
        get { return se; }
    }
    private static readonly int[] sw = { 134, 120, 135, 155, 156, 136, 137, 159, 177 };
    public override int[] SW
    {
        get { return sw; }
    }
}
