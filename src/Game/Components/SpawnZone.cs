/*
 * Marks itself busy each frame when any collider on layer 13 is within 10 units, and draws that
 * sphere as a red or green gizmo.
 */
using Assets.Source.Game.Race;
using Assets.Source.Utilities;
using UnityEngine;

namespace Assets.Source.Game.Components {


    public class SpawnZone : CustomMono
    {
        #region Editor
        [SerializeField]
        private bool _isBusy;


        #endregion

        /// <summary>
        /// Getter/setter for _isBusy.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            // Private setter: only Update writes the value, and other code can only read the
            // result.
            private set { _isBusy = value; }
        }

        public void Awake()
        {
            initializeCustomMono();
        }

        public void Start()
        {
            cGameObject.layer = 15;
        }

        public void Update()
        {
            // 8192 is 1 << 13, so the check sees only layer 13.
            IsBusy = Physics.CheckSphere(cTransform.position, 10f, 8192);
        }

        public void OnDrawGizmos()
        {
            // Skips drawing while cTransform is unset.
            if (cTransform != null)
            {
                Gizmos.color = IsBusy ? Color.red : Color.green;
                Gizmos.DrawWireSphere(cTransform.position, 10f);
            }
        }

    }
}
