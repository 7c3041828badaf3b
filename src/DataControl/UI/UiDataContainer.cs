/*
 * Holds the UI prefabs, sprites and garage panels assigned in the inspector and exposes them
 * through a static instance. When initialized, it checks four of these references and logs an
 * error for each one left unassigned.
 */
using Assets.Source.DataControl.Base;
using UnityEngine;
#pragma warning disable 414

namespace Assets.Source.DataControl.UI
{
    public class UiDataContainer : BaseDataContainer
    {
        #region Editor
        public static UiDataContainer instance;

        [Header("UI buttons prefabs")]
        public GameObject paintSlotButton;

        public GameObject wheelSlotButton;
        public GameObject upgradeButton;

        [Header("UI sprites resources")]
        public Sprite slotButtonSprite;
        public Sprite speedUpgradeSprite;
        public Sprite handlingUpgradeSprite;
        public Sprite brakingUpgradeSprite;
        public Sprite addSmallCashSprite;
        public Sprite addMediumCashSprite;
        public Sprite addBigCashSprite;

        [Header("UI garage panels resources")]
        public GameObject popUpPanel;

        public GameObject popUpAddCashPanel;

        [Header("Other UI elements")]
        public GameObject scoreTextObject;
        #endregion

        /// <summary>
        ///     Sets singleton and does additional setup's.
        /// </summary>
        public override void initializeContainer()
        {
            // Set before the checks, so the instance is available even when some references are
            // missing.
            instance = this;

            // Check up to prevent bugs in inspector
            if (paintSlotButton == null)
            {
                Debug.LogError("Paint slot button prefab is null");
            }

            if (wheelSlotButton == null)
            {
                Debug.LogError("Wheel slot button prefab is null");
            }

            if (upgradeButton == null)
            {
                Debug.LogError("Upgrade slot button prefab is null");
            }

            if (slotButtonSprite == null)
            {
                Debug.LogError("Slot Button sprite is null");
            }
        }
    }
}
