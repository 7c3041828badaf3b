using UnityEngine;

namespace Assets.Source.Vehicles.PlayerCars
{
    /// <summary>
    /// The player's car, as far as the race's scoring reads it.
    /// </summary>
    public class PlayerCar : MonoBehaviour
    {
        public float realDrivingSpeed;

        /// <summary>
        ///     Getters/setters.
        /// </summary>
        public float RealDrivingSpeed
        {
            get { return realDrivingSpeed; }
            set { realDrivingSpeed = value; }
        }
    }
}
