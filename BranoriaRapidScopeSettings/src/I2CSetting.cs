using System;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
    // I2Cセンサから取得する情報（センサ名称、取得する値の数、レジスタから値を読み出すサイズなど）を格納しておく構造体
    public class I2CSensorSetting
    {
        /// <summary>
        /// I2Cセンサ名
        /// </summary>
        public string SensorName;

        /// <summary>
        /// I2Cセンサ送受信データ先頭に付加するアドレス
        /// </summary>
        public uint TargetAddress;

        /// <summary>
        /// レジスタから読み出し取得する値の数
        /// </summary>
        public int NumValues;

        /// <summary>
        /// レジスタアドレス長
        /// </summary>
        public int RALen;

        /// <summary>
        /// レジスタ値のLSBがMSBがの判別フラグ
        /// </summary>
        public bool IsMSB;

        /// <summary>
        /// Kept separately from IsMSB. This class does not relate the two flags.
        /// </summary>
        public bool IsHighByteFirst;

        /// <summary>
        /// I2Cセンサから読み出す値のサイズ等の情報リスト
        /// </summary>
        public List<I2CSensorValueSetting> SensorValueSettings;
    }

    /// <summary>
    /// I2Cセンサから読み込む値のサイズなどの情報を格納しておくデータ構造
    /// </summary>
    public class I2CSensorValueSetting
    {
        /// <summary>
        /// レジスタから取得した値の意味
        /// </summary>
        public string Name;

        /// <summary>
        /// レジスタ値の単位
        /// </summary>
        public string Type;

        /// <summary>
        /// Typeのバイト数
        /// </summary>
        public int TypeSize;

        /// <summary>
        /// レジスタアドレス
        /// </summary>
        public uint RegisterAddress;

        /// <summary>
        /// 値インデックス
        /// </summary>
        public uint ValueIndex;

		/// <summary>
		/// 変数名
		/// </summary>
		public string VariableName;
    }
}
