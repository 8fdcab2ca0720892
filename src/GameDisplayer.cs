/*
 * Chooses between two game layouts: SetOrderGame or SetNormalGame records the mode, and ShowGame
 * then activates exactly one of the two objects.
 */
using UnityEngine;

public class GameDisplayer : MonoBehaviour
{
    [SerializeField]
    private GameObject normalGame;

    [SerializeField]
    private GameObject orderGame;

    private bool isOrderGame;

    public void SetOrderGame()
    {
        isOrderGame = true;
    }

    public void SetNormalGame()
    {
        isOrderGame = false;
    }

    public void ShowGame()
    {
        normalGame.SetActive(!isOrderGame);
        orderGame.SetActive(isOrderGame);
    }
}
