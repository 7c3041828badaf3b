/*
 * Counts score and time for driving at or above the required speed while the player is inside an
 * opposite-direction zone. The zone state arrives through OppositeDirectionTrigger's static
 * onEnter and onExit events, which the constructor subscribes to. The owner calls
 * updateOppositeDirTracker each frame to accumulate while the zone flag is set.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.GamePreferences;
using Assets.Source.Game.Race;
using Assets.Source.Utilities;
using UnityEngine;
using System;

namespace Assets.Source.Game.Components {

    public class OppositeDirectionTracker : IMessaging{

        #region Private properties
        private float _oppositeDirScore;
        private float _oppositeDirTime;
        private int _targetSpeedValue;
        private float _scoreIncrementValue;
        /// <summary>
        /// Starts false, so nothing accumulates until an onEnter event arrives; onExit sets it back
        /// to false.
        /// </summary>
        private bool _isEnabled;
        #endregion

        public bool IsEnabled
        {
            get { return _isEnabled; }
            private set { _isEnabled = value; }
        }

        public OppositeDirectionTracker()
        {
            subscribe();
            resetTracker();
            // Both values are read once from GamePrefsContainer, which must be initialized first.
            // The rate is the same highSpeedScoreIncrement used by the high-speed tracker; only
            // the speed threshold differs.
            _targetSpeedValue = GamePrefsContainer.instance.requiredSpeedOtherDirection;
            _scoreIncrementValue = GamePrefsContainer.instance.highSpeedScoreIncrement;
        }

        ~OppositeDirectionTracker()
        {
            unsubscribe();
        }


        public void updateOppositeDirTracker()
        {
            if (RaceMaster.instance.IsGameOn && RaceMaster.instance.playerCarReference != null && RaceMaster.instance.playerCarReference.RealDrivingSpeed >= _targetSpeedValue && _isEnabled)
            {
                // The rate is per second: at 50 per second, 0.5 s in the zone adds 25.
                _oppositeDirScore += _scoreIncrementValue * Time.deltaTime;
                _oppositeDirTime += Time.deltaTime;
            }
        }


        public int getOppDirScore()
        {
            return Mathf.RoundToInt(_oppositeDirScore);
        }


        public float getOppDirTime()
        {
            return (float) System.Math.Round(_oppositeDirTime, 1);
        }

        public void resetTracker()
        {
            _oppositeDirScore = 0;
        }

        public void subscribe()
        {
            OppositeDirectionTrigger.onEnter += enableTracker;
            OppositeDirectionTrigger.onExit += disableTracker;
        }

        public void unsubscribe()
        {
            OppositeDirectionTrigger.onEnter -= enableTracker;
            OppositeDirectionTrigger.onExit -= disableTracker;
        }

        private void enableTracker()
        {
            IsEnabled = true;
        }

        private void disableTracker()
        {
            IsEnabled = false;
        }
    }
}
