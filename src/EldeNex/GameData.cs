using System.Xml.Serialization;

namespace EldeNex
{
    /// <summary>
    /// セーブデータ構造体
    /// </summary>
    public struct GameData
    {
        //今どこまでゲームを進めたか
        public byte saveLevel;
    }
}
