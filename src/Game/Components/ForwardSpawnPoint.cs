/*
 * Spawn point that reports FORWARD in both one-way and two-way games. The direction is set in
 * Start from GameDataContainer.instance, which must already exist by then.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.Game.Components.Base;
using Assets.Source.Utilities;
using UnityEngine;

namespace Assets.Source.Game.Components {
    public class ForwardSpawnPoint : BaseSpawnPoint
    {
        public void Awake()
        {
            initializeCustomMono();
            childObject = this;
        }

        public ForwardSpawnPoint()
        {
        }

        public void Start()
        {
            if (GameDataContainer.instance.GameType == GameDataContainer.GAME_TYPE.ONE_WAY || GameDataContainer.instance.GameType == GameDataContainer.GAME_TYPE.TWO_WAYS)
            {
                direction = DIRECTION.FORWARD;
            }
        }
    }
}
