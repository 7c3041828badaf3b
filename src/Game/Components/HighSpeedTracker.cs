/*
 * Plain class that, when its update is called each frame, adds bonus score at a fixed rate per
 * second. It also counts the time spent while the race is on and the player car is at or above the
 * bonus speed.
 */
using Assets.Source.DataControl.GamePreferences;
using Assets.Source.Game.Race;
using Assets.Source.Utilities;
using UnityEngine;
using System;

namespace Assets.Source.Game.Components {

    public class HighSpeedTracker {

        #region Private properties
        private float _highSpeedScore;
        private int _targetSpeedValue;
        private float _scoreIncrementValue;
        private float _highSpeedTime;
        #endregion
        public HighSpeedTracker()
        {
            resetTracker();
            // Read once here, so GamePrefsContainer must be initialized before the tracker is
            // built, and later changes to the prefs are not picked up.
            _targetSpeedValue = GamePrefsContainer.instance.requiredSpeedForBonus;
            _scoreIncrementValue = GamePrefsContainer.instance.highSpeedScoreIncrement;
        }


        public void updateHighSpeedTracker()
        {
            if(RaceMaster.instance.IsGameOn && RaceMaster.instance.playerCarReference != null && RaceMaster.instance.playerCarReference.RealDrivingSpeed >= _targetSpeedValue)
            {
                // With an increment of 50 per second, two seconds above the threshold add 100.
                _highSpeedScore += _scoreIncrementValue * Time.deltaTime;
                _highSpeedTime += Time.deltaTime;
            }
        }


        public int getHighSpeedScore()
        {
            return Mathf.RoundToInt(_highSpeedScore);
        }


        public float getHighSpeedTime()
        {
            return (float)System.Math.Round(_highSpeedTime, 1);
        }

        public void resetTracker()
        {
            _highSpeedScore = 0;
        }
    }
}
