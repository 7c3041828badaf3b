using Assets.Source.DataControl.GameData;
using Assets.Source.Game.Components;
using Assets.Source.Vehicles.Components;
using Assets.Source.Vehicles.TrafficCars;
using UnityEngine;
using Xunit;
using static Assets.Source.Tests.Scene;

namespace Assets.Source.Tests
{
    /// <summary>
    /// Each test drives frames at 1/60 s, so 60 frames are one second of race time.
    /// </summary>
    public class RaceTests
    {
        [Fact]
        public void DistanceIsCountedThroughRaceMaster()
        {
            var raceMaster = startRace(GameDataContainer.GAME_TYPE.ONE_WAY, 120f);

            // 300 frames are 5 seconds at 120.
            frames(raceMaster, 300);

            Assert.True(raceMaster.IsGameOn);
            Assert.Equal(50, raceMaster.DistanceTracker.getDistanceTravelled());
            Assert.Equal(50, raceMaster.DistanceTracker.getDistanceScore());
        }

        [Fact]
        public void HighSpeedScoresAboveRequiredSpeed()
        {
            var raceMaster = startRace(GameDataContainer.GAME_TYPE.ONE_WAY, 120f);

            frames(raceMaster, 300);

            // 250 over the 5 seconds comes to 50 points per second above the required speed.
            Assert.Equal(250, raceMaster.HighSpeedTracker.getHighSpeedScore());
            Assert.Equal(5f, raceMaster.HighSpeedTracker.getHighSpeedTime());
        }

        [Fact]
        public void OppositeDirectionScoresWhileThePlayerIsInsideTheTrigger()
        {
            var raceMaster = startRace(GameDataContainer.GAME_TYPE.TWO_WAYS, 80f);
            var trigger = add<OppositeDirectionTrigger>();
            var player = raceMaster.playerCarReference.GetComponent<BoxCollider>();
            trigger.Awake();
            trigger.Start();

            // The 60 frames before entry and after exit must add nothing: 240 frames inside are 4
            // seconds, and 200 is 50 per second.
            frames(raceMaster, 60);
            trigger.OnTriggerEnter(player);
            frames(raceMaster, 240);
            trigger.OnTriggerExit(player);
            frames(raceMaster, 60);

            Assert.Equal(200, raceMaster.OppositeDirectionTracker.getOppDirScore());
            Assert.Equal(4f, raceMaster.OppositeDirectionTracker.getOppDirTime());
        }

        [Fact]
        public void TrackersOfADestroyedRaceStopListening()
        {
            var raceMaster = startRace(GameDataContainer.GAME_TYPE.TWO_WAYS, 80f);
            var trigger = add<OppositeDirectionTrigger>();
            // The trigger gets no Awake or Start here, so only the destroyed race's listeners are
            // tested.
            raceMaster.OnDestroy();

            trigger.OnTriggerEnter(raceMaster.playerCarReference.GetComponent<BoxCollider>());

            Assert.False(raceMaster.OppositeDirectionTracker.IsEnabled);
        }

        [Fact]
        public void TrackersStopScoringBelowTheirSpeedThresholds()
        {
            var raceMaster = startRace(GameDataContainer.GAME_TYPE.TWO_WAYS, 59f);
            var trigger = add<OppositeDirectionTrigger>();
            trigger.Awake();
            trigger.Start();
            trigger.OnTriggerEnter(raceMaster.playerCarReference.GetComponent<BoxCollider>());

            frames(raceMaster, 300);

            // At 59 the distance still grows, but neither the distance nor the opposite-direction
            // score does.
            Assert.Equal(50, raceMaster.DistanceTracker.getDistanceTravelled());
            Assert.Equal(0, raceMaster.DistanceTracker.getDistanceScore());
            Assert.Equal(0, raceMaster.OppositeDirectionTracker.getOppDirScore());

            // 99 stays below the high-speed threshold, while 120 scores.
            raceMaster.playerCarReference.RealDrivingSpeed = 99f;
            frames(raceMaster, 60);
            Assert.Equal(0, raceMaster.HighSpeedTracker.getHighSpeedScore());
        }

        [Fact]
        public void OvertakesScoreAGrowingCombo()
        {
            var raceMaster = startRace(GameDataContainer.GAME_TYPE.ONE_WAY, 120f);
            var player = raceMaster.playerCarReference.GetComponent<BoxCollider>();

            // Totals 200, 600 and 1200 add 200, 400 and 600, so each overtake inside the combo
            // scores 200 more than the last.
            foreach (int total in new[] { 200, 600, 1200 })
            {
                var overtakeTrigger = add<OvertakeTrigger>();
                overtakeTrigger.Start();
                overtakeTrigger.OnTriggerEnter(player);
                // 170 frames keep the combo alive for the next overtake.
                frames(raceMaster, 170);

                Assert.Equal(total, raceMaster.OvertakesTracker.getOvertakesScore());
            }

            Assert.Equal(3, raceMaster.OvertakesTracker.getOvertakesCount());
        }

        [Fact]
        public void ComboResetsAfterOvertakeComboTimer()
        {
            var raceMaster = startRace(GameDataContainer.GAME_TYPE.ONE_WAY, 120f);
            var overtakeTrigger = add<OvertakeTrigger>();
            var player = raceMaster.playerCarReference.GetComponent<BoxCollider>();

            overtakeTrigger.OnTriggerEnter(player);
            // 181 frames, one past 3 seconds, end the combo, so the second overtake scores 200
            // again, giving 400 rather than 600.
            frames(raceMaster, 181);
            overtakeTrigger.OnTriggerEnter(player);

            Assert.Equal(400, raceMaster.OvertakesTracker.getOvertakesScore());
        }
    }
}
