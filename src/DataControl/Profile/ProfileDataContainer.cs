using System;
using System.IO;
using Assets.Source.DataControl.Base;
using TrafficRacerUtility;
using UnityEngine;
using Assets.Source.DataControl.Components;

#pragma warning disable 414

namespace Assets.Source.DataControl.Profile
{
    /// <summary>
    /// Player cash and best scores, written to a binary file under persistentDataPath.
    /// </summary>
    public class ProfileDataContainer : BaseDataContainer
    {
        public static ProfileDataContainer instance;

        [Header("Highest score")]
        public int highestScoreOneWay;

        public int highestScoreTwoWays;

        /// <summary>
        /// 300 is the starting cash when there is no save file, because createContainerData
        /// writes the current field values.
        /// </summary>
        public int userCash = 300;

        private bool _isLoadFailed;

        public int getUserCash()
        {
            return userCash;
        }

        /// <summary>
        /// No upper bound; a large amount can overflow int.
        /// </summary>
        public void addUserCash(int amount)
        {
            userCash += amount;
        }

        public void subtractCash(ushort amount)
        {
            // A ushort amount widens to int, and the result is floored at 0, so cash never ends
            // negative.
            userCash -= amount;
            if (userCash < 0)
            {
                userCash = 0;
            }
        }

        /// <summary>
        /// Keeps only the maximum; an equal or lower score is ignored.
        /// </summary>
        public void setHighestScoreOneWay(int amount)
        {
            if (amount > highestScoreOneWay)
            {
                highestScoreOneWay = amount;
            }
        }

        public void setHighestScoreTwoWays(int amount)
        {
            if (amount > highestScoreTwoWays)
            {
                highestScoreTwoWays = amount;
            }
        }

        /// <summary>
        ///     Sets singleton and does additional setup's.
        /// </summary>
        public override void initializeContainer()
        {
            instance = this;
        }

        /// <summary>
        ///     Saves game profile data to ProfileData.dat (custom format)
        /// </summary>
        public override void saveContainer()
        {
            // A save file that could not be read is kept as it is.
            if (_isLoadFailed)
            {
                return;
            }

            // Field order is cash, one-way best, two-way best. It must match the loader's reads.
            var profileDataObject = new ProfileDataObject(userCash, highestScoreOneWay, highestScoreTwoWays);


            // Profile settings are stored inside of ProfileData.dat file
            string fileName = "ProfileData.dat";
            string filePath = Application.persistentDataPath;
            string completePath = string.Format("{0}/{1}", filePath, fileName);


            // The false flag is passed to the serializer as its append setting.
            TrafficRacerUtility.DataSerializer.WriteToBinaryFile(completePath, profileDataObject, false);
            Debug.Log("<color=green>" + "[Save report] saved " + "<b>" + "profile" + "</b>" + " data</color>" + "\n" + "path: " + completePath);
        }

        /// <summary>
        ///     Loads game profile data from ProfileData.dat (custom format)
        /// </summary>
        public override void loadContainer()
        {
            _isLoadFailed = false;
            // A missing file falls back to writing a fresh file from the current values; an
            // unreadable one is logged and kept, and nothing is saved over it.
            try
            {
                ProfileDataObject profileDataObject;


                // Profile settings are stored inside of ProfileData.dat file
                string fileName = "ProfileData.dat";
                string filePath = Application.persistentDataPath;
                string completePath = string.Format("{0}/{1}", filePath, fileName);

                profileDataObject =
                    TrafficRacerUtility.DataSerializer.ReadFromBinaryFile<ProfileDataObject>(completePath);
              
                // Fields are assigned only after a full read succeeds, so a failed load leaves the
                // inspector defaults in place.
                userCash = profileDataObject.cash;
                highestScoreOneWay = profileDataObject.highestScoreOneWay;
                highestScoreTwoWays = profileDataObject.highestScoreTwoWays;

                Debug.Log("<color=orange>" + "[Load report] loaded " + "<b>" + "profile" + "</b>" + " data</color>" + "\n" + "path: " + completePath);
            }
            catch (FileNotFoundException)
            {
                createContainerData();
            }
            catch (Exception e)
            {
                _isLoadFailed = true;
                Debug.LogError("[Load report] could not read profile data: " + e.Message);
            }
        }

        /// <summary>
        ///     Creates game profile data and saves it to ProfileData.dat (custom format) in case if file do not exist
        /// </summary>
        public override void createContainerData()
        {
            // Writes the current in-memory values, which are the defaults on first run.
            var profileDataObject = new ProfileDataObject(userCash, highestScoreOneWay, highestScoreTwoWays);


            // Profile settings are stored inside of ProfileData.dat file
            string fileName = "ProfileData.dat";
            string filePath = Application.persistentDataPath;
            string completePath = string.Format("{0}/{1}", filePath, fileName);


            TrafficRacerUtility.DataSerializer.WriteToBinaryFile(completePath, profileDataObject, false);
            Debug.Log("<color=red>" + "[Create report] created " + "<b>" + "profile" + "</b>" + " data</color>" + "\n" + "path: " + completePath );
        }
    }
}
