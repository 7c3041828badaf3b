/*
 * Drives every data container listed in the inspector through its lifecycle. Awake initializes
 * them, OnEnable loads and OnDisable saves while in play mode, and Update calls each one's
 * updateEditor every frame.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Assets.Source.DataControl.Base;
using UnityEngine;




namespace Assets.Source.DataControl.Master
{
    /// <summary>
    /// Because of this attribute, Awake and Update also run in the editor, which is why load and
    /// save are guarded by Application.isPlaying.
    /// </summary>
    [ExecuteInEditMode]
    public class DataMaster : MonoBehaviour
    {
        public static DataMaster instance;


        public BaseDataContainer[] dataContainers;


        public void Awake()
        {
            initializeContainers();
        }

        public void OnEnable()
        {
            if (Application.isPlaying)
            {
                loadData();
            }
        }

        public void OnDisable()
        {
            if (Application.isPlaying)
            {
                saveData();
            }
        }


        public void Update()
        {
            updateContainers();
        }


        private void initializeContainers()
        {
            if (dataContainers.Length == 0)
            {
                Debug.LogError("Data containers array is null");
            }

            // Set before any container initializes or loads, so Mono's binary serialization uses
            // its reflection-based serializer.
            System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");

            dataContainers.ToList().ForEach(c => c.initializeContainer());
        }

        private void updateContainers()
        {
            dataContainers.ToList().ForEach(c => c.updateEditor());
        }


        public void saveData()
        {
            dataContainers.ToList().ForEach(c => c.saveContainer());
        }

        public void loadData()
        {
            dataContainers.ToList().ForEach(c => c.loadContainer());
        }
    }
}
