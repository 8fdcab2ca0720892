/*
 * Base controller that hides or shows a UI by toggling one assigned child object.
 */
using UnityEngine;

public class CanvasController : MonoBehaviour
{

    [SerializeField]
    private GameObject child;

    public void Hide()
    {
        child.SetActive(false);
    }

    public void Show()
    {
        child.SetActive(true);
    }
}
