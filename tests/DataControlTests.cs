using System.IO;
using System.Linq;
using Assets.Source.DataControl.Base;
using Assets.Source.DataControl.Components;
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.GamePreferences;
using Assets.Source.DataControl.Master;
using Assets.Source.DataControl.Profile;
using Assets.Source.DataControl.SettingsData;
using Assets.Source.DataControl.Traffic;
using Assets.Source.DataControl.UI;
using Assets.Source.TileControl.Base;
using Assets.Source.Vehicles.TrafficCars;
using TrafficRacerUtility;
using UnityEngine;
using Xunit;
using static Assets.Source.Tests.Scene;

namespace Assets.Source.Tests
{
    public class DataControlTests
    {
        [Fact]
        public void DataMasterInitializesEveryContainerAndLoadsAndSavesInPlayMode()
        {
            // file is the profile file's path in a temporary folder, with play mode on.
            string file = playInTempFolder();
            var profile = add<ProfileDataContainer>();
            var settings = add<SettingsDataContainer>();
            var traffic = add<TrafficResourcesContainer>();
            var ui = add<UiDataContainer>();
            // startData puts GameData at index 0 and GamePrefs at 1, ahead of the containers
            // passed in.
            var dataMaster = startData(GameDataContainer.GAME_TYPE.ONE_WAY, profile, settings, traffic, ui);

            Assert.Same(dataMaster.dataContainers[0], GameDataContainer.instance);
            Assert.Same(dataMaster.dataContainers[1], GamePrefsContainer.instance);
            Assert.Same(profile, ProfileDataContainer.instance);
            Assert.Same(settings, SettingsDataContainer.instance);
            Assert.Same(traffic, TrafficResourcesContainer.instance);
            Assert.Same(ui, UiDataContainer.instance);

            // With no profile file yet, OnEnable creates one.
            dataMaster.OnEnable();
            Assert.True(File.Exists(file));
            profile.addUserCash(50);
            dataMaster.OnDisable();
            // 300 starting cash plus 50, written back by OnDisable.
            Assert.Equal(350, DataSerializer.ReadFromBinaryFile<ProfileDataObject>(file).cash);
        }

        [Fact]
        public void ProfileSavedThroughDataMasterComesBackOnLoad()
        {
            playInTempFolder();
            var saved = add<ProfileDataContainer>();
            saved.userCash = 1234;
            saved.highestScoreOneWay = 5000;
            saved.highestScoreTwoWays = 7000;
            // OnDisable saves these values; the fresh container below gets them on OnEnable.
            startData(GameDataContainer.GAME_TYPE.ONE_WAY, saved).OnDisable();

            var loaded = add<ProfileDataContainer>();
            // An existing file gives a load report rather than a create report.
            string report = log(() => startData(GameDataContainer.GAME_TYPE.ONE_WAY, loaded).OnEnable());

            Assert.Contains("[Load report]", report);
            Assert.Equal(1234, loaded.getUserCash());
            Assert.Equal(5000, loaded.highestScoreOneWay);
            Assert.Equal(7000, loaded.highestScoreTwoWays);
        }

        [Fact]
        public void ProfileLoadWithNoFileWritesAFreshFileFromTheCurrentValues()
        {
            string file = playInTempFolder();
            var profile = add<ProfileDataContainer>();
            profile.highestScoreOneWay = 900;
            string report = log(() => startData(GameDataContainer.GAME_TYPE.ONE_WAY, profile).OnEnable());

            Assert.Contains("[Create report]", report);
            var written = DataSerializer.ReadFromBinaryFile<ProfileDataObject>(file);
            // 300 is the default cash; the other values come from the container as it stands, so
            // 900 is kept.
            Assert.Equal(300, written.cash);
            Assert.Equal(900, written.highestScoreOneWay);
        }

        [Fact]
        public void UnreadableProfileFileIsLoggedAndNeverOverwritten()
        {
            string file = playInTempFolder();
            // Text that BinaryFormatter cannot read as a profile.
            File.WriteAllText(file, "not a profile");
            var dataMaster = startData(GameDataContainer.GAME_TYPE.ONE_WAY, add<ProfileDataContainer>());

            string report = log(() =>
            {
                dataMaster.OnEnable();
                dataMaster.OnDisable();
            });

            Assert.Contains("Error: [Load report] could not read profile data", report);
            // After a failed load OnDisable does not save, so the file keeps its text.
            Assert.Equal("not a profile", File.ReadAllText(file));
        }

        [Fact]
        public void DataMasterOutsidePlayModeReadsAndWritesNoFile()
        {
            string file = playInTempFolder();
            // Turned off after playInTempFolder, so OnEnable, Update and OnDisable must not touch
            // the file.
            Application.isPlaying = false;
            var dataMaster = startData(GameDataContainer.GAME_TYPE.ONE_WAY, add<ProfileDataContainer>());

            dataMaster.OnEnable();
            dataMaster.Update();
            dataMaster.OnDisable();

            Assert.False(File.Exists(file));
        }

        [Fact]
        public void EmptyDataContainersArrayLogsItsError()
        {
            var dataMaster = add<DataMaster>();
            // An empty array logs the same message as a null one.
            dataMaster.dataContainers = new BaseDataContainer[0];

            Assert.Contains("Data containers array is null", log(dataMaster.Awake));
        }

        [Fact]
        public void ProfileCashAndBestScoresChange()
        {
            var profile = add<ProfileDataContainer>();

            profile.addUserCash(200);
            profile.subtractCash(100);
            profile.setHighestScoreOneWay(900);
            profile.setHighestScoreTwoWays(700);

            // 300 + 200 − 100 = 400.
            Assert.Equal(400, profile.getUserCash());
            Assert.Equal(900, profile.highestScoreOneWay);
            Assert.Equal(700, profile.highestScoreTwoWays);
        }

        [Fact]
        public void CashFloorsAtZeroAndBestScoresChangeOnlyWhenHigher()
        {
            var profile = add<ProfileDataContainer>();
            profile.highestScoreOneWay = 900;
            profile.highestScoreTwoWays = 700;

            // 300 − 301 would be −1; cash stops at 0 instead.
            profile.subtractCash(301);
            // Lower scores leave the best scores as they are.
            profile.setHighestScoreOneWay(899);
            profile.setHighestScoreTwoWays(699);

            Assert.Equal(0, profile.getUserCash());
            Assert.Equal(900, profile.highestScoreOneWay);
            Assert.Equal(700, profile.highestScoreTwoWays);
        }

        [Fact]
        public void GetTileReturnsEveryTileOfTheChosenWorld()
        {
            startData(GameDataContainer.GAME_TYPE.ONE_WAY);
            var gameData = GameDataContainer.instance;
            gameData.tilesWorldA_Prefabs = new[] { add<BaseTile>(), add<BaseTile>(), add<BaseTile>() };
            gameData.tilesWorldB_Prefabs = new[] { add<BaseTile>(), add<BaseTile>() };

            foreach (var world in new[] { GameDataContainer.WORLD_TYPE.WORLD_A, GameDataContainer.WORLD_TYPE.WORLD_B })
            {
                gameData.worldType = world;
                var expected = world == GameDataContainer.WORLD_TYPE.WORLD_A ? gameData.tilesWorldA_Prefabs : gameData.tilesWorldB_Prefabs;
                // With 200 picks, a given one of three tiles is missed with chance (2/3)^200,
                // below 10^-35.
                var picked = Enumerable.Range(0, 200).Select(i => gameData.getTile()).ToHashSet();

                Assert.True(picked.SetEquals(expected));
            }
        }

        [Fact]
        public void QualityLevelAppliesItsQualitySetting()
        {
            var settings = add<SettingsDataContainer>();

            settings.QualityLevel = SettingsDataContainer.QUALITY_LEVEL.MID;
            // MID is level 2, HIGH 5 and LOW 0.
            Assert.Equal(2, QualitySettings.GetQualityLevel());
            settings.QualityLevel = SettingsDataContainer.QUALITY_LEVEL.HIGH;
            Assert.Equal(5, QualitySettings.GetQualityLevel());
            settings.QualityLevel = SettingsDataContainer.QUALITY_LEVEL.LOW;
            Assert.Equal(0, QualitySettings.GetQualityLevel());
        }

        [Fact]
        public void QualityLevelAppliesOnlyOnAChange()
        {
            var settings = add<SettingsDataContainer>();
            QualitySettings.SetQualityLevel(3, true);

            // The container already holds LOW, so this is no change and level 3 stays.
            settings.QualityLevel = SettingsDataContainer.QUALITY_LEVEL.LOW;

            Assert.Equal(3, QualitySettings.GetQualityLevel());
        }

        [Fact]
        public void GetRandomTrafficCarReturnsEveryCarOfTheList()
        {
            var traffic = add<TrafficResourcesContainer>();
            traffic.trafficCars.AddRange(new[] { add<TrafficCar>(), add<TrafficCar>(), add<TrafficCar>() });

            // Three cars and 200 picks: each is missed with chance (2/3)^200.
            var picked = Enumerable.Range(0, 200).Select(i => traffic.getRandomTrafficCar()).ToHashSet();

            Assert.True(picked.SetEquals(traffic.trafficCars));
        }

        [Fact]
        public void UiDataContainerLogsEachMissingReference()
        {
            // One missing reference does not stop the checks of the others; each logs its own
            // line.
            string report = log(() => startData(GameDataContainer.GAME_TYPE.ONE_WAY, add<UiDataContainer>()));

            Assert.Contains("Paint slot button prefab is null", report);
            Assert.Contains("Wheel slot button prefab is null", report);
            Assert.Contains("Upgrade slot button prefab is null", report);
            Assert.Contains("Slot Button sprite is null", report);
        }
    }
}
