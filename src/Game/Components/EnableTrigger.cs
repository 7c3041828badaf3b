/*
 * Forces its box collider to be a trigger and raises the parameterless static onTouchEnable event
 * whenever a collider tagged TrafficCarTag enters; with no subscribers it only logs a warning.
 */
using UnityEngine;

namespace Assets.Source.Game.Components {
    [RequireComponent(typeof(BoxCollider))]
    public class EnableTrigger : MonoBehaviour {

        public static event onEnableTrigger onTouchEnable;

        public void Start()
        {
            GetComponent<BoxCollider>().isTrigger = true;
        }

        public void OnTriggerEnter(Collider other)
        {
            if (other.tag == "TrafficCarTag")
            {
                if (onTouchEnable != null)
                {
                    onTouchEnable();
                }
                else
                {
                    Debug.LogWarning("No listeners found for event 'onTouchEnable'");
                }
            }
        }
    }
}
