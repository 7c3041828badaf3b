/*
 * Box trigger that reports entry and exit through the static onEnter and onExit events, which
 * OppositeDirectionTracker listens to. It exists only in two-way games, because Start deactivates
 * its GameObject otherwise. Start also forces the collider to be a trigger and moves the object
 * onto layer 16.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.Utilities;
using UnityEngine;

namespace Assets.Source.Game.Components {
    
    [RequireComponent(typeof(BoxCollider))]
    public class OppositeDirectionTrigger : CustomMono {

        public static event onTrigger onEnter;
        public static event onTrigger onExit;
		
        public OppositeDirectionTrigger()
        {
        }

        public void Awake()
        {
            // Runs before Start, which uses cGameObject and cBoxCollider.
            initializeCustomMono();
        }

        public void Start()
        {
            cGameObject.SetActive(GameDataContainer.instance.GameType == GameDataContainer.GAME_TYPE.TWO_WAYS);

            cBoxCollider.isTrigger = true;
            if (cGameObject.layer != 16)
            {
                cGameObject.layer = 16;
            }
        }

        public void OnTriggerEnter(Collider player)
        {
            // This only checks that the collider exists; no tag is tested, so any collider that
            // reaches the trigger raises the event.
            if (player)
            {
                sendEventEnter();
            }
        }

        public void OnTriggerExit(Collider player)
        {
            if (player)
            {
                sendEventExit();
            }
        }

        private void sendEventEnter()
        {
            if (onEnter != null)
            {
                onEnter();
            }
            else
            {
                Debug.LogWarning("No listeners found for event 'onEnter'");
            }
        }

        private void sendEventExit()
        {
            if (onExit != null)
            {
                onExit();
            }
            else
            {
                Debug.LogWarning("No listeners found for event 'onExit'");
            }
        }
    }
}
