/*
 * Holds the three profile values as one object marked [Serializable], so the BinaryFormatter that
 * DataSerializer uses can write or read them all in one call.
 */
using System;

namespace Assets.Source.DataControl.Components
{
    /// <summary>
    /// Profile values as written to ProfileData.dat.
    /// </summary>
    [Serializable]
    public class ProfileDataObject
    {
        public int cash;
        public int highestScoreOneWay;
        public int highestScoreTwoWays;

        public ProfileDataObject(int cash, int highestScoreOneWay, int highestScoreTwoWays)
        {
            this.cash = cash;
            this.highestScoreOneWay = highestScoreOneWay;
            this.highestScoreTwoWays = highestScoreTwoWays;
        }
    }
}
