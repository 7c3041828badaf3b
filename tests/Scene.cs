using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.Source.DataControl.Base;
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.GamePreferences;
using Assets.Source.DataControl.Master;
using Assets.Source.Game.Race;
using Assets.Source.Vehicles.PlayerCars;
using UnityEngine;
using Xunit;

// The code keeps its state in statics (each instance, Time.deltaTime, the triggers' events).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Assets.Source.Tests
{
    /// <summary>
    /// Builds a scene's objects and plays the engine's callbacks, as the example does.
    /// </summary>
    internal static class Scene
    {
        public static T add<T>(string tag = "Untagged") where T : Component, new()
        {
            var gameObject = new GameObject(typeof(T).Name);
            gameObject.tag = tag;
            gameObject.AddComponent<BoxCollider>();
            return gameObject.AddComponent<T>();
        }

        /// <summary>
        /// A DataMaster holding a GameDataContainer of the given type, a GamePrefsContainer and the
        /// given containers, after its Awake.
        /// </summary>
        public static DataMaster startData(GameDataContainer.GAME_TYPE gameType, params BaseDataContainer[] containers)
        {
            var gameData = add<GameDataContainer>();
            gameData.gameType = gameType;
            var dataMaster = add<DataMaster>();
            dataMaster.dataContainers = new BaseDataContainer[] { gameData, add<GamePrefsContainer>() }.Concat(containers).ToArray();
            dataMaster.Awake();
            return dataMaster;
        }

        public static RaceMaster startRace(GameDataContainer.GAME_TYPE gameType, float speed)
        {
            startData(gameType);
            var raceMaster = add<RaceMaster>();
            raceMaster.playerCarReference = add<PlayerCar>();
            raceMaster.playerCarReference.RealDrivingSpeed = speed;
            raceMaster.Awake();
            raceMaster.Start();
            return raceMaster;
        }

        /// <summary>
        /// Updates the race for that many frames at 60 frames a second.
        /// </summary>
        public static void frames(RaceMaster raceMaster, int count)
        {
            Time.deltaTime = 1f / 60f;
            for (int i = 0; i < count; i++)
            {
                raceMaster.Update();
            }
        }

        /// <summary>
        /// What the code logs while the action runs.
        /// </summary>
        public static string log(Action action)
        {
            var console = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }

            return writer.ToString();
        }

        /// <summary>
        /// Drops every listener of a static event, as at the start of a new game.
        /// </summary>
        public static void noListeners(Type type, string eventName)
        {
            type.GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>
        /// A new empty persistentDataPath, with isPlaying set.
        /// </summary>
        public static string playInTempFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(path);
            Application.persistentDataPath = path;
            Application.isPlaying = true;
            return Path.Combine(path, "ProfileData.dat");
        }
    }
}
