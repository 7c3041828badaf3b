/*
 * Exercises spawn points, triggers and the spawn zone on objects built by Scene, calling Awake,
 * Start, Update and the trigger callbacks by hand. Tests that depend on the game type first call
 * startData, which wakes a DataMaster holding a GameDataContainer of that type. Handlers on static
 * events are removed again or cleared with noListeners, since those events outlive a single test.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.Game.Components;
using Assets.Source.Game.Components.Base;
using Assets.Source.Vehicles.Components;
using Assets.Source.Vehicles.TrafficCars;
using UnityEngine;
using Xunit;
using static Assets.Source.Tests.Scene;

namespace Assets.Source.Tests
{
    public class ComponentsTests
    {
        [Fact]
        public void SpawnPointsTakeTheirDirectionFromTheGameType()
        {
            // Each pass builds a new DataMaster and new spawn points, so the TWO_WAYS pass does
            // not reuse objects from the ONE_WAY pass.
            foreach (var gameType in new[] { GameDataContainer.GAME_TYPE.ONE_WAY, GameDataContainer.GAME_TYPE.TWO_WAYS })
            {
                startData(gameType);
                var forward = add<ForwardSpawnPoint>();
                var back = add<BackSpawnPoint>();
                // Both Awakes run before either Start, the order the engine keeps within a scene.
                forward.Awake();
                back.Awake();
                forward.Start();
                back.Start();

                Assert.Equal(BaseSpawnPoint.DIRECTION.FORWARD, forward.direction);
                // Only the back point depends on the game type: ONE_WAY gives FORWARD for both
                // points, and TWO_WAYS gives BACK for the back point.
                Assert.Equal(gameType == GameDataContainer.GAME_TYPE.ONE_WAY ? BaseSpawnPoint.DIRECTION.FORWARD : BaseSpawnPoint.DIRECTION.BACK, back.direction);
                Assert.Same(back, back.childObject);
            }
        }

        [Fact]
        public void EnableAndDisableTriggersReportATrafficCar()
        {
            // The TrafficCarTag tag is what the enable and disable triggers react to; a
            // Player-tagged car is ignored by them in the next test.
            var car = add<TrafficCar>("TrafficCarTag");
            int enabled = 0;
            GameObject disabled = null;
            onEnableTrigger onEnable = () => enabled++;
            onDisableTrigger onDisable = trafficCar => disabled = trafficCar;
            // The events are static, so the handlers are removed again before any assert can
            // throw.
            EnableTrigger.onTouchEnable += onEnable;
            DisableTrigger.onTouchDisable += onDisable;
            var enableTrigger = add<EnableTrigger>();
            var disableTrigger = add<DisableTrigger>();
            enableTrigger.Start();
            disableTrigger.Start();

            // The trigger receives the car's BoxCollider from Scene.add, and the disable event
            // hands back that collider's game object.
            enableTrigger.OnTriggerEnter(car.GetComponent<BoxCollider>());
            disableTrigger.OnTriggerEnter(car.GetComponent<BoxCollider>());
            EnableTrigger.onTouchEnable -= onEnable;
            DisableTrigger.onTouchDisable -= onDisable;

            Assert.True(enableTrigger.GetComponent<BoxCollider>().isTrigger);
            Assert.Equal(1, enabled);
            Assert.Same(car.gameObject, disabled);
        }

        [Fact]
        public void TriggersIgnoreOtherTagsAndWarnWhenNobodyListens()
        {
            startData(GameDataContainer.GAME_TYPE.TWO_WAYS);
            // Listeners left by earlier tests are dropped, so each trigger takes its warning path.
            noListeners(typeof(OppositeDirectionTrigger), "onEnter");
            noListeners(typeof(OppositeDirectionTrigger), "onExit");
            noListeners(typeof(OvertakeTrigger), "onOvertakeTrigger");
            var other = add<TrafficCar>("Player").GetComponent<BoxCollider>();
            var car = add<TrafficCar>("TrafficCarTag").GetComponent<BoxCollider>();
            var oppositeTrigger = add<OppositeDirectionTrigger>();

            // A non-traffic tag makes the enable and disable triggers log nothing at all, not even
            // the warning.
            Assert.Equal("", log(() => add<EnableTrigger>().OnTriggerEnter(other)));
            Assert.Equal("", log(() => add<DisableTrigger>().OnTriggerEnter(other)));
            Assert.Contains("No listeners found for event 'onTouchEnable'", log(() => add<EnableTrigger>().OnTriggerEnter(car)));
            Assert.Contains("No listeners found for event 'onTouchDisable'", log(() => add<DisableTrigger>().OnTriggerEnter(car)));
            // The opposite-direction and overtake triggers warn for the Player-tagged collider
            // too.
            Assert.Contains("No listeners found for event 'onEnter'", log(() => oppositeTrigger.OnTriggerEnter(other)));
            Assert.Contains("No listeners found for event 'onExit'", log(() => oppositeTrigger.OnTriggerExit(other)));
            Assert.Contains("No listeners found for event 'onOvertakeTrigger'", log(() => add<OvertakeTrigger>().OnTriggerEnter(other)));
        }

        [Fact]
        public void OppositeDirectionTriggerInTwoWaysStaysActiveOnLayer16AndReportsEnterAndExit()
        {
            startData(GameDataContainer.GAME_TYPE.TWO_WAYS);
            var trigger = add<OppositeDirectionTrigger>();
            var player = add<TrafficCar>().GetComponent<BoxCollider>();
            string events = "";
            onTrigger onEnter = () => events += "enter ";
            onTrigger onExit = () => events += "exit";
            OppositeDirectionTrigger.onEnter += onEnter;
            OppositeDirectionTrigger.onExit += onExit;
            trigger.Awake();
            trigger.Start();

            trigger.OnTriggerEnter(player);
            trigger.OnTriggerExit(player);
            OppositeDirectionTrigger.onEnter -= onEnter;
            OppositeDirectionTrigger.onExit -= onExit;

            Assert.True(trigger.gameObject.activeSelf);
            // Awake or Start puts the trigger on layer 16 and makes its collider a trigger.
            Assert.Equal(16, trigger.gameObject.layer);
            Assert.True(trigger.cBoxCollider.isTrigger);
            Assert.Equal("enter exit", events);
        }

        [Fact]
        public void OppositeDirectionTriggerSwitchesItselfOffInOneWay()
        {
            startData(GameDataContainer.GAME_TYPE.ONE_WAY);
            var trigger = add<OppositeDirectionTrigger>();
            trigger.Awake();
            trigger.Start();

            Assert.False(trigger.gameObject.activeSelf);
        }

        [Fact]
        public void SpawnZoneIsBusyWhileATrafficCarIsWithinItsRadius()
        {
            var zone = add<SpawnZone>();
            // GameObject.all keeps every object from earlier tests, so each zone sits far from the
            // objects of the other tests.
            zone.transform.position = new Vector3(1000f, 0f, 0f);
            var car = add<TrafficCar>("TrafficCarTag");
            car.gameObject.layer = 13;
            // The car is 9 units from the zone along z on layer 13, which is within the zone's
            // radius; at 10.5 in the next test it is not.
            car.transform.position = new Vector3(1000f, 0f, 9f);
            zone.Awake();
            zone.Start();

            zone.Update();
            zone.OnDrawGizmos();
            Assert.True(zone.IsBusy);
            Assert.Equal(Color.red, Gizmos.color);

            // An inactive car no longer counts, so the next Update frees the zone and the gizmo
            // turns green.
            car.gameObject.SetActive(false);
            zone.Update();
            zone.OnDrawGizmos();
            Assert.False(zone.IsBusy);
            Assert.Equal(Color.green, Gizmos.color);
        }

        [Fact]
        public void SpawnZoneStaysFreeOfCarsFartherAwayOrOnAnotherLayer()
        {
            var zone = add<SpawnZone>();
            zone.transform.position = new Vector3(2000f, 0f, 0f);
            var far = add<TrafficCar>("TrafficCarTag");
            far.gameObject.layer = 13;
            far.transform.position = new Vector3(2000f, 0f, 10.5f);
            var otherLayer = add<TrafficCar>("TrafficCarTag");
            // On the default layer 0, a car even at the zone's own centre leaves the zone free.
            otherLayer.transform.position = zone.transform.position;
            zone.Awake();
            zone.Start();

            zone.Update();

            Assert.False(zone.IsBusy);
            // The zone moves itself to layer 15 during Awake or Start.
            Assert.Equal(15, zone.gameObject.layer);
        }
    }
}
