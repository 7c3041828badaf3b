/*
 * Spawn point whose direction follows the game mode: FORWARD in one-way games and BACK in two-way
 * games.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.Game.Components.Base;
using Assets.Source.Utilities;
using UnityEngine;

namespace Assets.Source.Game.Components
{
    public class BackSpawnPoint : BaseSpawnPoint
    {
        public void Awake()
        {
            initializeCustomMono();
            childObject = this;
        }

        public BackSpawnPoint()
        {
        }

        public void Start()
        {
            // Runs in Start, after Awake, so GameDataContainer.instance must already have been set
            // by DataMaster or this line throws.
            if (GameDataContainer.instance.GameType == GameDataContainer.GAME_TYPE.ONE_WAY)
            {
                direction = DIRECTION.FORWARD;
            }

            if (GameDataContainer.instance.GameType == GameDataContainer.GAME_TYPE.TWO_WAYS)
            {
                direction = DIRECTION.BACK;
            }
        }
    }
}
