using System;
using Assets.Source.DataControl.Base;
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.GamePreferences;
using Assets.Source.DataControl.Master;
using Assets.Source.DataControl.Profile;
using Assets.Source.DataControl.SettingsData;
using Assets.Source.DataControl.Traffic;
using Assets.Source.DataControl.UI;
using Assets.Source.Game.Components;
using Assets.Source.Game.Race;
using Assets.Source.TileControl.Base;
using Assets.Source.Vehicles.Components;
using Assets.Source.Vehicles.PlayerCars;
using Assets.Source.Vehicles.TrafficCars;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays the Unity engine's part for one race scene: builds its objects with their inspector
    /// values and calls their callbacks in Unity's order.
    /// Arguments: [ONE_WAY|TWO_WAYS] [real driving speed].
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // An unknown game type name throws; Enum.Parse matches member names case-sensitively.
            var gameType = args.Length > 0 ? Enum.Parse<GameDataContainer.GAME_TYPE>(args[0]) : GameDataContainer.GAME_TYPE.ONE_WAY;
            // float.Parse follows the current culture, so the decimal separator of the speed
            // depends on the machine.
            float speed = args.Length > 1 ? float.Parse(args[1]) : 120f;
            // Set before any callback: DataMaster reads and writes the profile file only while
            // this is true.
            Application.isPlaying = true;

            // The scene's objects and their inspector values.
            var gameData = add<GameDataContainer>("GameData");
            gameData.gameType = gameType;
            gameData.tilesWorldA_Prefabs = new[] { add<BaseTile>("Tile A1"), add<BaseTile>("Tile A2") };
            gameData.tilesWorldB_Prefabs = new[] { add<BaseTile>("Tile B1"), add<BaseTile>("Tile B2") };
            var traffic = add<TrafficResourcesContainer>("TrafficResources");
            traffic.trafficCars.AddRange(new[] { add<TrafficCar>("Sedan"), add<TrafficCar>("Truck"), add<TrafficCar>("Van") });
            var ui = add<UiDataContainer>("UiData");
            ui.paintSlotButton = new GameObject("PaintSlotButton");
            ui.wheelSlotButton = new GameObject("WheelSlotButton");
            ui.upgradeButton = new GameObject("UpgradeButton");
            ui.slotButtonSprite = new Sprite();
            var dataMaster = add<DataMaster>("DataMaster");
            dataMaster.dataContainers = new BaseDataContainer[] { gameData, add<GamePrefsContainer>("GamePrefs"), add<ProfileDataContainer>("Profile"), add<SettingsDataContainer>("Settings"), traffic, ui };

            var player = add<PlayerCar>("PlayerCar");
            // Without this collider playerCollider is null, and the overtake trigger ignores a
            // null collider.
            player.gameObject.AddComponent<BoxCollider>();
            player.RealDrivingSpeed = speed;
            var raceMaster = add<RaceMaster>("RaceMaster");
            raceMaster.playerCarReference = player;
            var forwardSpawnPoint = add<ForwardSpawnPoint>("ForwardSpawnPoint");
            var backSpawnPoint = add<BackSpawnPoint>("BackSpawnPoint");
            var spawnZone = add<SpawnZone>("SpawnZone");
            var zoneCar = withCollider<TrafficCar>("ZoneCar");
            // Layer 13 at 5 units from the spawn zone at the origin keeps the zone busy while this
            // car is active.
            zoneCar.gameObject.tag = "TrafficCarTag";
            zoneCar.gameObject.layer = 13;
            zoneCar.transform.position = new Vector3(0f, 0f, 5f);
            var enableTrigger = withCollider<EnableTrigger>("EnableTrigger");
            var disableTrigger = withCollider<DisableTrigger>("DisableTrigger");
            var oppositeTrigger = withCollider<OppositeDirectionTrigger>("OppositeDirectionTrigger");
            var overtakeTriggers = new[] { withCollider<OvertakeTrigger>("Car 1"), withCollider<OvertakeTrigger>("Car 2"), withCollider<OvertakeTrigger>("Car 3") };

            // Awake, OnEnable, then Start, as Unity calls them.
            dataMaster.Awake();
            raceMaster.Awake();
            forwardSpawnPoint.Awake();
            backSpawnPoint.Awake();
            spawnZone.Awake();
            oppositeTrigger.Awake();
            dataMaster.OnEnable();
            // Start must come before the first Update, which uses the trackers Start creates.
            raceMaster.Start();
            forwardSpawnPoint.Start();
            backSpawnPoint.Start();
            spawnZone.Start();
            enableTrigger.Start();
            disableTrigger.Start();
            // In ONE_WAY this switches the trigger's object off, so the events at frames 120 and
            // 360 never reach it.
            oppositeTrigger.Start();
            foreach (var overtakeTrigger in overtakeTriggers)
            {
                overtakeTrigger.Start();
            }

            // Ten seconds at 60 frames a second; physics events come before each frame's Update.
            var playerCollider = player.GetComponent<BoxCollider>();
            var carCollider = zoneCar.GetComponent<BoxCollider>();
            // A fixed step: 600 frames of 1/60 s make 10 s of race time.
            Time.deltaTime = 1f / 60f;
            for (int frame = 0; frame < 600; frame++)
            {
                if (frame == 60) physics(enableTrigger, () => enableTrigger.OnTriggerEnter(carCollider));
                // From frame 120 to 360 the player is in the opposite lane: 240 frames, 4 s.
                if (frame == 120) physics(oppositeTrigger, () => oppositeTrigger.OnTriggerEnter(playerCollider));
                if (frame == 180) physics(overtakeTriggers[0], () => overtakeTriggers[0].OnTriggerEnter(playerCollider));
                if (frame == 240) physics(overtakeTriggers[1], () => overtakeTriggers[1].OnTriggerEnter(playerCollider));
                if (frame == 360) physics(oppositeTrigger, () => oppositeTrigger.OnTriggerExit(playerCollider));
                if (frame == 480) physics(overtakeTriggers[2], () => overtakeTriggers[2].OnTriggerEnter(playerCollider));
                if (frame == 540) physics(disableTrigger, () => disableTrigger.OnTriggerEnter(carCollider));

                dataMaster.Update();
                raceMaster.Update();
                spawnZone.Update();
            }

            // OnDisable saves the profile; OnDestroy takes the trackers off the static trigger
            // events, which would otherwise keep calling them.
            dataMaster.OnDisable();
            raceMaster.OnDestroy();

            Console.WriteLine("Game type: " + gameType + ", real driving speed: " + speed);
            Console.WriteLine("Forward spawn point: " + forwardSpawnPoint.direction);
            Console.WriteLine("Back spawn point: " + backSpawnPoint.direction);
            Console.WriteLine("Spawn zone busy: " + spawnZone.IsBusy);
            Console.WriteLine("Distance: " + raceMaster.DistanceTracker.getDistanceTravelled() + ", distance score: " + raceMaster.DistanceTracker.getDistanceScore());
            Console.WriteLine("High-speed score: " + raceMaster.HighSpeedTracker.getHighSpeedScore() + " over " + raceMaster.HighSpeedTracker.getHighSpeedTime() + " s");
            Console.WriteLine("Opposite-direction score: " + raceMaster.OppositeDirectionTracker.getOppDirScore() + " over " + raceMaster.OppositeDirectionTracker.getOppDirTime() + " s");
            Console.WriteLine("Overtakes: " + raceMaster.OvertakesTracker.getOvertakesCount() + " for " + raceMaster.OvertakesTracker.getOvertakesScore());
        }

        /// <summary>
        /// As in Unity, physics events reach only objects that are active.
        /// </summary>
        private static void physics(Component target, Action callback)
        {
            if (target.gameObject.activeSelf)
            {
                callback();
            }
        }

        private static T add<T>(string name) where T : Component, new()
        {
            return new GameObject(name).AddComponent<T>();
        }

        /// <summary>
        /// The stub's RequireComponent adds nothing, so triggers get their box collider here;
        /// otherwise their Start would read a null collider.
        /// </summary>
        private static T withCollider<T>(string name) where T : Component, new()
        {
            var component = add<T>(name);
            component.gameObject.AddComponent<BoxCollider>();
            return component;
        }
    }
}
