using UnityEngine;

namespace Assets.Source.Utilities
{
    /// <summary>
    /// Keeps its own game object, transform and box collider at hand once initializeCustomMono has run.
    /// </summary>
    public class CustomMono : MonoBehaviour
    {
        public GameObject cGameObject;
        public Transform cTransform;
        public BoxCollider cBoxCollider;

        public void initializeCustomMono()
        {
            cGameObject = gameObject;
            cTransform = transform;
            cBoxCollider = GetComponent<BoxCollider>();
        }
    }
}
