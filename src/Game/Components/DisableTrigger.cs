/*
 * Turns its box collider into a trigger and raises the static onTouchDisable event with the
 * GameObject of each collider tagged TrafficCarTag that enters it.
 */
using UnityEngine;

namespace Assets.Source.Game.Components {

    [RequireComponent(typeof(BoxCollider))]
    public class DisableTrigger : MonoBehaviour {

        /// <summary>
        /// Static, so one subscription hears every DisableTrigger in the scene.
        /// </summary>
        public static event onDisableTrigger onTouchDisable;

        public void Start()
        {
            GetComponent<BoxCollider>().isTrigger = true;
        }

        public void OnTriggerEnter(Collider other)
        {
            if (other.tag == "TrafficCarTag")
            {
                if (onTouchDisable != null)
                {
                    onTouchDisable(other.gameObject);
                }
                else
                {
                    Debug.LogWarning("No listeners found for event 'onTouchDisable'");
                }
            }
        }

    }
}
