using UnityEngine;

namespace Assets.Source.InputControl.Base
{
    /// <summary>
    /// Input controls that SettingsDataContainer holds.
    /// </summary>
    public class BaseControlsContainer : MonoBehaviour
    {
    }
}
