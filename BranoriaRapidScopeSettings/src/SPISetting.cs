using System;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
    /// <summary>
    /// CPOL and CPHA are the SPI clock polarity and phase. Clear sets both to 0, which is SPI mode
    /// 0.
    /// </summary>
    public class SPISetting
    {
        /// <summary>
        /// クロック極性
        /// </summary>
        public int CPOL;

        /// <summary>
        /// クロック位相
        /// </summary>
        public int CPHA;

        public void Clear()
        {
            CPOL = 0;
            CPHA = 0;
            return;
        }
    }

    /// <summary>
    /// Plain data with no validation. SensorValueSettings stays null until assigned, and nothing
    /// here keeps NumValues equal to its count.
    /// </summary>
    public class SPISensorSetting
    {
        /// <summary>
        /// SPIセンサ名
        /// </summary>
        public string SensorName;

        /// <summary>
        /// SPIセンサの使用する CS 番号
        /// </summary>
        public int CS;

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
        /// SPIセンサから読み出す値のサイズ等の情報リスト
        /// </summary>
        public List<SPISensorValueSetting> SensorValueSettings;
    }

    /// <summary>
    /// Describes one value read from the sensor. Nothing here checks TypeSize against Type.
    /// </summary>
    public class SPISensorValueSetting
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
