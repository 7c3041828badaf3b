/*
 * Keeps overtake score and count with a combo multiplier. Each OvertakeTrigger.onOvertakeTrigger
 * event calls receiveScore, which adds the base score times the current multiplier, restarts the
 * combo timer and then raises the multiplier by one. The owner must call updateOvertakesTracker
 * each frame so the timer counts down. When the timer reaches zero, the combo resets to a
 * multiplier of 1.
 */
using Assets.Source.DataControl.GamePreferences;
using Assets.Source.Utilities;
using Assets.Source.Vehicles.Components;
using UnityEngine;

namespace Assets.Source.Game.Components {

    public class OvertakesTracker : IMessaging {

        #region Private properties
        private int _overtakesScore;
        private int _overtakesCount;

        /// <summary>
        /// Starts at 1, so the first overtake of a combo counts at face value.
        /// </summary>
        private ushort _comboMultiplier = 1;
        private ushort _comboStepNum;

        private float _comboTimer;
        private float _comboTimerMax;

        private bool _isCounterRunning;
        private bool _wasScoreSpawned;
        #endregion

        public OvertakesTracker()
        {
            // Must be read before resetComboModule, which copies it into the running timer.
            _comboTimerMax = GamePrefsContainer.instance.overtakeComboTimer;
            subscribe();
            resetTracker();
            resetComboModule();
        }

        ~OvertakesTracker()
        {
            unsubscribe();
        }

        public void updateOvertakesTracker()
        {
            comboCounter();
        }

        #region Public setters/getters
        public int getOvertakesScore()
        {
            return _overtakesScore;
        }

        public int getOvertakesCount()
        {
            return _overtakesCount;
        }

        public void resetTracker()
        {
            _overtakesScore = 0;
            _overtakesCount = 0;
        }
        #endregion
        #region Private methods


        private void spawnTextMesh(int scoreVal)
        {
            if (!_wasScoreSpawned)
            {
                _wasScoreSpawned = true;
            }
        }

        private void comboCounter()
        {
            // The timer counts down only after the first overtake of a combo has started it.
            if (_isCounterRunning)
            {
                _comboTimer -= Time.deltaTime;
                if (_comboTimer <= 0.0f)
                {
                    resetComboModule();
                }
            }
        }

        /// <summary>
        ///     Completely reset combo module.
        ///     Timer and combo multiplier with combo step counter are completely reset.
        ///     Targeted data for Overtake score counter and text mesh.
        /// </summary>
        private void resetComboModule()
        {
            _comboTimer = _comboTimerMax;
            _comboMultiplier = 1;
            _isCounterRunning = false;
            _comboStepNum = 0;
        }

        /// <summary>
        ///     Continue combo counting: refresh timer and score data.
        ///     No score data spawning and spending in this method.
        /// </summary>
        private void refreshCounter()
        {
            _isCounterRunning = true;
            _comboTimer = _comboTimerMax;
        }
        #endregion

        /// <summary>
        ///     Receive score points data from overtake trigger
        /// </summary>
        /// <param name="score">Score points (as int casted variable)</param>
        private void receiveScore(object score)
        {
            _wasScoreSpawned = false;
            // Unboxes the event payload, which must be a boxed int or the cast throws. With a base
            // of 200, overtakes inside the timer window score 200, 400, 600; after the timer runs
            // out, the next one scores 200 again.
            int value = (int) score * _comboMultiplier;

            _overtakesScore += value;
            _overtakesCount++;
            spawnTextMesh(value);
            refreshCounter();

            // Raised after the score is computed, so the next overtake, not this one, gets the
            // higher multiplier.
            _comboMultiplier++;
            _comboStepNum++;
        }

        public void subscribe()
        {
            OvertakeTrigger.onOvertakeTrigger += receiveScore;
        }

        public void unsubscribe()
        {
            OvertakeTrigger.onOvertakeTrigger -= receiveScore;
        }
    }
}
