/// <summary>
/// Bundles four int fields in a value type, so assigning it copies all four together.
/// </summary>
public struct ValueStruct
{
    public int nwValue;
    public int neValue;
    public int seValue;
    public int swValue;
}
