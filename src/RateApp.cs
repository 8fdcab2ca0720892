/*
 * Opens this app's store page through the Android market URL scheme.
 */
using UnityEngine;
 
public class RateApp : MonoBehaviour {
 
    public void Rate()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }
}
