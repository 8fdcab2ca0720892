/*
 * Credits UI that starts hidden, deactivating its child object during Awake.
 */
using UnityEngine;

public class CreditsController : CanvasController
{
    private void Awake()
    {
        this.Hide();
    }
}
