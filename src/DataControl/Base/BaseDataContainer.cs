using UnityEngine;

namespace Assets.Source.DataControl.Base
{
    /// <summary>
    /// A data container that DataMaster initializes, updates, loads and saves.
    /// </summary>
    public abstract class BaseDataContainer : MonoBehaviour
    {
        /// <summary>
        ///     Sets singleton and does additional setup's.
        /// </summary>
        public abstract void initializeContainer();

        public virtual void updateEditor()
        {
        }

        public virtual void saveContainer()
        {
        }

        public virtual void loadContainer()
        {
        }

        public virtual void createContainerData()
        {
        }
    }
}
