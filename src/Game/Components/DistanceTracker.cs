/*
 * Plain class whose owner calls updateDistanceTracker each frame to accumulate distance while the
 * race is on. Distance comes from the tile scroll speed, not the car's own speed. The distance
 * score grows by the same amount, but only on frames when the player car's real speed is at least
 * 60.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.GamePreferences;
using Assets.Source.Game.Race;
using Assets.Source.Utilities;
using UnityEngine;

namespace Assets.Source.Game.Components {
    public class DistanceTracker {

        #region Private properties
        private float _distanceTravelled;
        private float _distanceScore;
        private float _deltaTime;
        private float _distancePerSecond;
        #endregion


        public DistanceTracker()
        {
            resetDistance();
        }


        /// <summary>
        /// Track distance
        /// </summary>
        public void updateDistanceTracker()
        {
            if (RaceMaster.instance.IsGameOn)
            {
                _deltaTime = Time.deltaTime;
                _distancePerSecond = GameDataContainer.instance.tilesMoveSpeed;
                // For a tilesMoveSpeed of 10 and a 0.02 s frame, this adds 0.2.
                _distanceTravelled += _distancePerSecond * _deltaTime;
                if (RaceMaster.instance.playerCarReference != null && RaceMaster.instance.playerCarReference.RealDrivingSpeed >= 60.0f )
                {
                    _distanceScore += _distancePerSecond * _deltaTime;
                }
            }
        }

        public void resetDistance()
        {
            _distanceTravelled = 0f;
        }

        public int getDistanceScore()
        {
            // Mathf.RoundToInt rounds halves to the even number, so 2.5 gives 2.
            return Mathf.RoundToInt(_distanceScore);
        } 

        public int getDistanceTravelled()
        {
            return Mathf.RoundToInt(_distanceTravelled);
        }
    }
}
