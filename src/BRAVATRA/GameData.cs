namespace EldeNex {

    /// <summary>
    /// セーブデータのためのクラス
    /// </summary>
    public class GameData {
        /// <summary>
        /// レベル情報保存メンバ変数
        /// </summary>
        private byte level;

        public byte Level {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// 登場人物
        /// </summary>
        public byte[] Save;
    }
}
