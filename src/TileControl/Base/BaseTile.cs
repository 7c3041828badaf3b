using UnityEngine;

namespace Assets.Source.TileControl.Base
{
    /// <summary>
    /// A tile of the road that GameDataContainer hands out.
    /// </summary>
    public class BaseTile : MonoBehaviour
    {
    }
}
