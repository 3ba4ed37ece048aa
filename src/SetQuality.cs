/*
 * Sets the quality level by its index in the project's Quality Settings list: 0, 3 or 5.
 */
using UnityEngine;

public class SetQuality : MonoBehaviour {
    public void SetLow() {
        QualitySettings.SetQualityLevel(0);
    }

    public void SetMedium() {
        QualitySettings.SetQualityLevel(3);
    }

    public void SetHigh() {
        QualitySettings.SetQualityLevel(5);
    }
}
