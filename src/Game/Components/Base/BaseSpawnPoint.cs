/*
 * Common base for spawn points, holding the travel direction and a childObject reference that
 * subclasses set to themselves.
 */
using Assets.Source.Utilities;
using UnityEngine;

namespace Assets.Source.Game.Components.Base
{
    public class BaseSpawnPoint : CustomMono
    {
        public enum DIRECTION
        {
            FORWARD,
            BACK
        }

        public DIRECTION direction;
        public BaseSpawnPoint childObject;
    }
}
