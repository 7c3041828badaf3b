/*
 * Holds the race tuning values set in the inspector and exposes them through a static instance.
 * These cover the game mode, player car physics, speed, handling and braking ranges, gear ratios,
 * and tile and traffic settings. The instance is set only when initializeContainer runs, which
 * DataMaster does from its Awake for every container in its array. Readers such as the spawn
 * points and the opposite-direction trigger must therefore run after that. getTile picks a random
 * tile prefab from the array that matches the current worldType.
 */
using Assets.Source.DataControl.Base;
using Assets.Source.TileControl.Base;
using Assets.Source.Utilities;
using UnityEngine;

#pragma warning disable 414


namespace Assets.Source.DataControl.GameData
{
    public class GameDataContainer : BaseDataContainer
    {
        #region Editor.
        /// <summary>
        /// Read through GameType by the spawn points in their Start to pick a direction, and by the
        /// opposite-direction trigger to stay active only for TWO_WAYS.
        /// </summary>
        public enum GAME_TYPE
        {
            ONE_WAY,
            TWO_WAYS
        }

        /// <summary>
        /// Null until initializeContainer runs; a later container of this type that initializes
        /// replaces it.
        /// </summary>
        public static GameDataContainer instance;

        [Header("Game type")]
        public GAME_TYPE gameType;

        [Header("Player car spawn data")]
        public float wheelTurnAngle = 20f;

        public float vehicleMass = 1000f;
        public float yAxisSpawnOffset = 0.075f;

        [Range(0.1f, 1.0f)]
        public float forwardTiltAmount = 0.4f;

        [Range(0.1f, 30f)]
        public float sideTiltAmount = 10f;

        [Header("Speed control")]
        [ShowOnly] public float minimalRawSpeed = 10f;

        [ShowOnly] public float maximalRawSpeed = 100f;
        public float tilesMoveSpeed = 10f;
        public float tilesRatio = 1.25f;
        public float rawToRealSpeedMultiplier = 3f;
        public float wheelRotationMultiplier = 150;
        public float minSpeedMappedApplyVal = 0.5f;
        public float maxSpeedMappedApplyVal = 1.5f;

        public float dropSpeedIntensity = 0.1f;

        [Header("Handling control")]
        [ShowOnly] public float minimalRawHandling = 10f;

        [ShowOnly] public float maximalRawHandling = 100f;
        public float translateSpeed = 0.4f;
        public float minHandlingMappedApplyVal = 1.0f;
        public float maxHandlingMappedApplyVal = 2.0f;

        public float steerBodyTurnAngle = 5f;

        [Header("Braking control")]
        [ShowOnly] public float minimalRawBraking = 10f;

        [ShowOnly] public float maximalRawBraking = 100f;
        public float minBrakingMappedApplyVal = 0.5f;
        public float maxBrakingMappedApplyVal = 1.5f;
        public float brakingAmplifierValue = 1f;

        [Header("Gearbox values")]
        public float[] gearsRatios;

        [Header("Tile control")]
        public byte tilesAmountToSpawn = 5;

        public WORLD_TYPE worldType;

        public BaseTile[] tilesWorldA_Prefabs;
        public BaseTile[] tilesWorldB_Prefabs;

        [Header("Traffic Cars settings")]
        public float spawnDelayTimer = 3f;

        public float startSpawnSpeed = 50f;

        public int trafficPoolSize = 50;

        [Header("Accident conditions")] public float allowedMaximumOfSpeedDifference = 10f;



        #endregion

        /// <summary>
        ///     Getters/setters.
        /// </summary>
        public GAME_TYPE GameType
        {
            get { return gameType; }
            set { gameType = value; }
        }

        /// <summary>
        ///     Sets singleton and does additional setup's.
        /// </summary>
        public override void initializeContainer()
        {
            instance = this;
        }

        public BaseTile getTile()
        {
            // Any worldType other than WORLD_A or WORLD_B, which only a cast value can give, falls
            // through to the null return.
            switch (worldType)
            {
                case GameDataContainer.WORLD_TYPE.WORLD_A:
                    // The int overload of Random.Range excludes its upper bound, so passing Length
                    // lets every prefab be picked; an empty array throws only when the index is used.
                    return tilesWorldA_Prefabs[Random.Range(0, tilesWorldA_Prefabs.Length)];
                case GameDataContainer.WORLD_TYPE.WORLD_B:
                    // Same pick from the second array: for three prefabs, Random.Range(0, 3)
                    // yields 0, 1 or 2.
                    return tilesWorldB_Prefabs[Random.Range(0, tilesWorldB_Prefabs.Length)];
                
            }

          
            return null;
        }

        public enum WORLD_TYPE
        {
            WORLD_A, WORLD_B
        }
    }
}
