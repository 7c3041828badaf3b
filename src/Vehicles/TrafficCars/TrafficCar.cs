using UnityEngine;

namespace Assets.Source.Vehicles.TrafficCars
{
    /// <summary>
    /// A traffic car that TrafficResourcesContainer hands out.
    /// </summary>
    public class TrafficCar : MonoBehaviour
    {
    }
}
