/*
 * Holds input, sensitivity, volume and quality settings edited in the inspector and exposes them
 * through a static instance set by initializeContainer. Changing quality through the QualityLevel
 * property pushes the matching level to Unity's QualitySettings. The save, load and create
 * overrides are empty, so this container writes none of these values to disk and reads none back.
 */
using System.Security.AccessControl;
using Assets.Source.DataControl.Base;
using Assets.Source.InputControl.Base;
using TrafficRacerUtility;
using UnityEngine;
#pragma warning disable 414

namespace Assets.Source.DataControl.SettingsData
{
    public class SettingsDataContainer : BaseDataContainer
    {

        #region Editor

        public static SettingsDataContainer instance;

        public enum INPUT_TYPE
        {
            TILT,
            BUTTONS
        }

        public enum QUALITY_LEVEL
        {
            LOW,
            MID,
            HIGH
        }

        [Header("Input type")]
        public INPUT_TYPE inputType; 

        [Header("Input resources")]
        public BaseControlsContainer accelerometerControls;

        public BaseControlsContainer buttonsControls;


        /// <summary>
        /// Editing this field in the inspector changes the stored value without calling
        /// applyQuality; only the property setter applies it.
        /// </summary>
        [SerializeField]
        [Header("Quality settings")]
        private QUALITY_LEVEL _qualityLevel;
        

        [Header("Input sensitivity")]
        public float buttonsSensitivity = 3.3f;
        public float tiltDelay = 0.14f;

        public float soundEffectsVolume = 0.1f;
        public float musicVolume = 0.3f;
        #endregion

        public QUALITY_LEVEL QualityLevel
        {
            get { return _qualityLevel; }
            set
            {
                // Assigning the current level again does nothing, so QualitySettings is touched
                // only on a real change.
                if (_qualityLevel != value)
                {
                    _qualityLevel = value;
                    applyQuality(value);
                }
            }
        }

        /// <summary>
        /// Apply quality level to Unity rendering settings 
        /// </summary>
        public void applyQuality(QUALITY_LEVEL level)
        {
            // Each enum value maps to an index in the project's quality level list. The second
            // argument, true, also applies changes that Unity treats as expensive to switch.
            switch (level)
            {
                case QUALITY_LEVEL.LOW:
                    QualitySettings.SetQualityLevel(0, true);
                    break;

                case QUALITY_LEVEL.MID:
                    QualitySettings.SetQualityLevel(2, true);
                    break;

                case QUALITY_LEVEL.HIGH:
                    QualitySettings.SetQualityLevel(5, true);
                    break;
            }
        }

        /// <summary>
        ///     Sets singleton and does additional setup's.
        /// </summary>
        public override void initializeContainer()
        {
            instance = this;
        }

        public override void saveContainer()
        {
        }

        public override void loadContainer()
        {
        }

        public override void createContainerData()
        {
        }
    }
}
