/*
 * Shows a splash only while a PlayerPrefs flag is unset; this Hide saves the flag, so later runs
 * hide it in Awake.
 */
using UnityEngine;

public class SplashController : CanvasController
{
    private const string SplashPlayerPrefs = "SplashWasShown";

    private void Awake()
    {
        if (GetPPS() == 0)
        {
            base.Show();
        }
        else
        {
            this.Hide();
        }
    }

    private void SetPPS() {
        PlayerPrefs.SetInt(SplashPlayerPrefs, 1);
    }

    private int GetPPS() {
        return PlayerPrefs.GetInt(SplashPlayerPrefs, 0);
    }

    /// <summary>
    /// Hides rather than overrides, so calls made through a CanvasController reference skip saving
    /// the flag.
    /// </summary>
    public new void Hide()
    {
        base.Hide();
        this.SetPPS();
    }
}
