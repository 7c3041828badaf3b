using Assets.Source.DataControl.Base;
using Assets.Source.Utilities;
using UnityEngine;
#pragma warning disable 414

namespace Assets.Source.DataControl.GamePreferences
{
    /// <summary>
    /// Tuning for upgrades, purchase prices and scoring, shared through the static instance.
    /// </summary>
    public class GamePrefsContainer : BaseDataContainer
    {
        #region Editor
        public static GamePrefsContainer instance;

        [Header("Upgrades data")]
        public ushort upgradePercentage = 5;

        public ushort startUpgradePrice = 500;
        public ushort upgradePriceStepIncrement = 2;

        [Header("IAP data")]
        public float addCashSmallPrice = 1.99f;

        public float addCashMediumPrice = 3.99f;
        public float addCashBigPrice = 9.99f;


        [Header("Score management")]
        public int cutOvertakeScore = 200; // Score from overtaking 

        public int comboOvertakeIncrement = 2; // Multiply score 
        public float comboOvertakeTimer = 3.5f; // Time to refresh multiplying counter

        /// <summary>
        /// Read once by HighSpeedTracker in its constructor, so later changes do not reach an
        /// existing tracker.
        /// </summary>
        public int requiredSpeedForBonus = 100; // Min required vehicle speed for bonus score earning

        /// <summary>
        /// Read once by OppositeDirectionTracker in its constructor. It is lower than the one-way
        /// threshold.
        /// </summary>
        public int requiredSpeedOtherDirection = 60; // Min required vehicle speed for bonus in 2-way game mode
        public int highSpeedScoreIncrement = 50; // Amount of bonus score per second

        /// <summary>
        /// Window in seconds that OvertakesTracker uses to keep a combo alive. comboOvertakeTimer
        /// is a separate field.
        /// </summary>
        public float overtakeComboTimer = 3f;

        public float distanceCashRatio = 0.12f;
        public float closeOvertakeCashRatio = 10f;
        public float keepAboveCashRatio = 5f;
        public float oppositeDirectionRatio = 8.4f;
        #endregion

        /// <summary>
        ///     Sets singleton and does additional setup's.
        /// </summary>
        public override void initializeContainer()
        {
            instance = this;
        }
    }
}
