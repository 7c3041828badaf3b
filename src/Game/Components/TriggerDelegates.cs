using UnityEngine;

namespace Assets.Source.Game.Components
{
    public delegate void onTrigger();

    public delegate void onEnableTrigger();

    /// <summary>
    /// Carries the traffic car that touched the trigger.
    /// </summary>
    public delegate void onDisableTrigger(GameObject trafficCar);
}
