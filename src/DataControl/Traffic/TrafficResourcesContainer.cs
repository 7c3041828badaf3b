/*
 * Keeps the list of traffic car prefabs set in the inspector and hands out a random one through
 * the static instance.
 */
using System.Collections.Generic;
using Assets.Source.DataControl.Base;
using Assets.Source.Vehicles.TrafficCars;
using UnityEngine;

namespace Assets.Source.DataControl.Traffic  {
    
    public class TrafficResourcesContainer : BaseDataContainer {
		
        public static TrafficResourcesContainer instance;
        public List<TrafficCar> trafficCars = new List<TrafficCar>();



        public TrafficCar getRandomTrafficCar()
        {
            byte carsCount = (byte) trafficCars.Count;
            // The upper bound is exclusive, so with 4 cars the index is 0 to 3; an empty list
            // gives 0 and the lookup throws.
            byte randomIndex = (byte) UnityEngine.Random.Range(0, carsCount);

            return trafficCars[randomIndex];
        }

        /// <summary>
        ///     Sets singleton and does additional setup's.
        /// </summary>
        public override void initializeContainer()
        {
            instance = this;
        }
    }
}
