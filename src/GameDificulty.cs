/// <summary>
/// Five difficulty levels backed by explicit int values, rising from EASY at 0 to IMPOSSIBLE at 4.
/// </summary>
public enum GameDificulty : int
{
    EASY = 0,
    NORMAL = 1,
    CHELENGING = 2,
    HARD = 3,
    IMPOSSIBLE = 4
}
