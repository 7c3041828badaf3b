/*
 * On Start, makes the object's box collider a trigger. On each entry by a collider, it raises
 * onOvertakeTrigger with GamePrefsContainer's cutOvertakeScore boxed as object, or logs a warning
 * when nobody listens.
 */
using Assets.Source.DataControl.GamePreferences;
using UnityEngine;

namespace Assets.Source.Vehicles.Components
{
    public delegate void onOvertake(object score);

    /// <summary>
    /// A trigger on a traffic car that reports an overtake, passing the score from overtaking.
    /// </summary>
    [RequireComponent(typeof(BoxCollider))]
    public class OvertakeTrigger : MonoBehaviour
    {
        /// <summary>
        /// The event is static, so every overtake trigger reaches the same listeners.
        /// </summary>
        public static event onOvertake onOvertakeTrigger;

        public void Start()
        {
            GetComponent<BoxCollider>().isTrigger = true;
        }

        public void OnTriggerEnter(Collider player)
        {
            // Only a null collider is skipped. No tag is checked, so any entering object counts as
            // an overtake.
            if (player)
            {
                if (onOvertakeTrigger != null)
                {
                    onOvertakeTrigger(GamePrefsContainer.instance.cutOvertakeScore);
                }
                else
                {
                    Debug.LogWarning("No listeners found for event 'onOvertakeTrigger'");
                }
            }
        }
    }
}
