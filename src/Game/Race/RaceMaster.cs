using Assets.Source.Game.Components;
using Assets.Source.Vehicles.PlayerCars;
using UnityEngine;

namespace Assets.Source.Game.Race
{
    /// <summary>
    /// Runs the race's scoring: Start creates the four trackers, Update updates them every frame,
    /// OnDestroy stops the two that listen to static events.
    /// </summary>
    public class RaceMaster : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake and never cleared: the last RaceMaster to wake is the one all readers see.
        /// </summary>
        public static RaceMaster instance;

        public PlayerCar playerCarReference;

        #region Private properties
        private bool _isGameOn;
        private DistanceTracker _distanceTracker;
        private HighSpeedTracker _highSpeedTracker;
        private OppositeDirectionTracker _oppositeDirectionTracker;
        private OvertakesTracker _overtakesTracker;
        #endregion

        public bool IsGameOn
        {
            get { return _isGameOn; }
            private set { _isGameOn = value; }
        }

        public DistanceTracker DistanceTracker
        {
            get { return _distanceTracker; }
        }

        public HighSpeedTracker HighSpeedTracker
        {
            get { return _highSpeedTracker; }
        }

        public OppositeDirectionTracker OppositeDirectionTracker
        {
            get { return _oppositeDirectionTracker; }
        }

        public OvertakesTracker OvertakesTracker
        {
            get { return _overtakesTracker; }
        }

        public void Awake()
        {
            instance = this;
        }

        public void Start()
        {
            // Runs after every Awake, so GamePrefsContainer.instance is already set by DataMaster.
            _distanceTracker = new DistanceTracker();
            _highSpeedTracker = new HighSpeedTracker();
            _oppositeDirectionTracker = new OppositeDirectionTracker();
            _overtakesTracker = new OvertakesTracker();
            // Set only here, and only to true; the private setter keeps other classes from
            // changing it.
            IsGameOn = true;
        }

        public void Update()
        {
            // Update before Start throws, since the trackers are null until Start creates them.
            _distanceTracker.updateDistanceTracker();
            _highSpeedTracker.updateHighSpeedTracker();
            _oppositeDirectionTracker.updateOppositeDirTracker();
            _overtakesTracker.updateOvertakesTracker();
        }

        public void OnDestroy()
        {
            // The events are static and outlive this object, so without these calls the old
            // trackers keep receiving trigger events.
            _oppositeDirectionTracker.unsubscribe();
            _overtakesTracker.unsubscribe();
        }
    }
}
