/*
 * Picks one random value for each of four corners from difficulty-dependent pools and hands the
 * result to GameFiller for display. GenerateRandom maps the integer difficulty to a pool choice,
 * the Set helpers draw an index into that pool, and the stored choosenNumbers field is reused
 * across calls.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour
{
    /// <summary>
    /// Persists between calls; a difficulty that matches no case leaves the previous values in
    /// place and still refills the texts.
    /// </summary>
    ValueStruct choosenNumbers = new ValueStruct();

    [SerializeField]
    private GameFiller gf;

    private readonly MapStructEasy easy = new MapStructEasy();
    private readonly MapStructNormal normal = new MapStructNormal();
    private readonly MapStructHard hard = new MapStructHard();

    private void SetNE(int[] mapCord) {
        // Integer Range excludes the maximum, so the index runs from 0 to Length-1; an empty pool
        // would throw here.
        int rand = UnityEngine.Random.Range(0, mapCord.Length);
        choosenNumbers.neValue = mapCord[rand];
    }

    private void SetNW(int[] mapCord)
    {
        int rand = UnityEngine.Random.Range(0, mapCord.Length);
        choosenNumbers.nwValue = mapCord[rand];
    }

    private void SetSE(int[] mapCord)
    {
        int rand = UnityEngine.Random.Range(0, mapCord.Length);
        choosenNumbers.seValue = mapCord[rand];
    }

    private void SetSW(int[] mapCord)
    {
        int rand = UnityEngine.Random.Range(0, mapCord.Length);
        choosenNumbers.swValue = mapCord[rand];
    }

    public void GenerateRandom(int diff) {
        switch ((GameDificulty)diff)
        {
            case GameDificulty.EASY:
                SetNE(easy.NE);
                SetNW(easy.NW);
                SetSE(easy.SE);
                SetSW(easy.SW);
                break;
            case GameDificulty.NORMAL:
                // Each corner calls the helper again, so corners draw their pools independently
                // and one result may mix easy and normal values.
                SetNE(GetArrayForNormalDiff().NE);
                SetNW(GetArrayForNormalDiff().NW);
                SetSE(GetArrayForNormalDiff().SE);
                SetSW(GetArrayForNormalDiff().SW);
                break;
            case GameDificulty.CHELENGING:
                SetNE(normal.NE);
                SetNW(normal.NW);
                SetSE(normal.SE);
                SetSW(normal.SW);
                break;
            case GameDificulty.HARD:
                SetNE(GetArrayForHardDiff().NE);
                SetNW(GetArrayForHardDiff().NW);
                SetSE(GetArrayForHardDiff().SE);
                SetSW(GetArrayForHardDiff().SW);
                break;
            case GameDificulty.IMPOSSIBLE:
                SetNE(hard.NE);
                SetNW(hard.NW);
                SetSE(hard.SE);
                SetSW(hard.SW);
                break;
        }
        gf.FillTexts(choosenNumbers);
    }

    private MapStruct GetArrayForNormalDiff() {
        // Float Range includes both ends; below 0.6 picks easy, giving roughly 60% easy and 40%
        // normal per call, e.g. 0.42 gives easy and 0.75 gives normal.
        float rand = UnityEngine.Random.Range(0f, 1f);
        if (rand < 0.6f)
        {
            return easy;
        }
        return normal;
    }

    private MapStruct GetArrayForHardDiff() {
        // Same 60/40 split, here between the normal and hard pools.
        float rand = UnityEngine.Random.Range(0f, 1f);
        if (rand < 0.6f)
        {
            return normal;
        }
        return hard;
    }
}
