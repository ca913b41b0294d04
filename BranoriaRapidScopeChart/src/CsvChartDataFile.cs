/*
 * Saves chart points to a CSV text file and reads them back. Each file starts with a five-field
 * header line written by CsvChartDataHeader.ToString and checked by CheckHeader on load, and
 * time,value rows follow. Saving writes one series or several side by side, turning float samples
 * from their stored bit pattern into a float. Loading parses each row into the list that
 * GetChartData returns and inserts empty points where the time count jumps by more than the
 * header's Delta. That list is cleared only after the header check passes, so a rejected file
 * leaves the earlier data in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Branoria.RapidScope.Chart
{
    public class CsvChartDataHeader
    {
        /// <summary>
        /// Number of fields that a header line must split into for CheckHeader to accept it.
        /// </summary>
        private static readonly int NumHeaderField = 5;

        public string Name { get; private set; }
        public string Version { get; private set; }
        public string Target { get; private set; }
        public uint Cycle { get; private set; }
        /// <summary>
        /// Expected time count step between consecutive rows; OpenCsvFile uses it to fill gaps, and
        /// zero turns gap filling off.
        /// </summary>
        public uint Delta { get; private set; }
        public CsvChartDataHeader( string name, string version, string target, uint cycle, uint delta )
        {
            Name = name;
            Version = version;
            Target = target;
            Cycle = cycle;
            Delta = delta;
        }

        /// <summary>
        /// Expects at least five fields, which CheckHeader ensures before OpenCsvFile calls this; a
        /// field that does not parse as uint leaves Cycle or Delta at zero.
        /// </summary>
        public CsvChartDataHeader( string[] header )
        {
            Name = header[0];
            Version = header[1];
            Target = header[2];
            uint cycle = 0;
            if( uint.TryParse( header[3], out cycle ) )
            {
                Cycle = cycle;
            }
            uint delta = int.MaxValue;
            if( uint.TryParse( header[4], out delta ) )
            {
                Delta = delta;
            }
        }

        public override string ToString()
        {
            // The field order matches the indexes read by the string[] constructor and by
            // CheckHeader.
            return String.Format( "{0},{1},{2},{3},{4}", Name, Version, Target, Cycle, Delta );
        }

        /// <summary>
        /// ヘッダーの整合性をチェックする
        /// MonitorツールのバージョンアップによってCSVヘッダーが古くなった時の利便性のためTargetとVersionは判定に含めない
        /// </summary>
        /// <param name="header"></param>
        /// <param name="product"></param>
        /// <param name="samplingCycle"></param>
        /// <returns></returns>
        public static bool CheckHeader( string[] header, string product, uint samplingCycle )
        {
            if( header.Count() != NumHeaderField )
            {
                return false;
            }

            string headerName = header[0];
            string headerVersion = header[1];
            string headerTarget = header[2];
            uint headerCycle = 0;
            // A header whose cycle field is not an unsigned number is rejected.
            if( uint.TryParse( header[3], out headerCycle ) )
            {
                if( ( product != headerName ) && ( samplingCycle != headerCycle ) )
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }
    }

    public class CsvChartDataFile
    {
        private readonly List<ChartPoint> _chartData;

        public CsvChartDataFile()
        {
            _chartData = new List<ChartPoint>();
        }

        /// <summary>
        /// Returns the live list, so a later OpenCsvFile call changes what the caller holds.
        /// </summary>
        public List<ChartPoint> GetChartData()
        {
            return _chartData;
        }

        /// <summary>
        /// CSVにグラフデータを保存
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="points"></param>
        /// <param name="isFloat"></param>
        /// <returns></returns>
        public bool SaveCsvFile( string filePath, IList<ChartPoint> points, CsvChartDataHeader header, bool isFloat = false )
        {
            // 書き込みするファイルを開く
            using( StreamWriter sw = new StreamWriter( filePath ) )
            {
                sw.WriteLine( header.ToString() );

                for( int i = 0; i < points.Count; i++ )
                {
                    // Points with a null raw sample write no row; OpenCsvFile later refills such
                    // gaps from the header's Delta.
                    ChartPoint point = points.ElementAt( i );
                    // X軸、Y軸を1行に書いてその行をファイルに書き込む
                    if( point.RawData != null )
                    {
                        if( isFloat )
                        {
                            // The low 32 bits of TypedData are read as an IEEE single, so
                            // 0x3F800000 is written as 1.
                            float fdata = System.BitConverter.ToSingle( System.BitConverter.GetBytes( (uint)point.TypedData ), 0 );
                            sw.WriteLine( string.Format( "{0},{1}", point.TimeCount, fdata ) );
                        }
                        else
                        {
                            // Integer types write TypedData, not RawData.
                            sw.WriteLine( string.Format( "{0},{1}", point.TimeCount, point.TypedData ) );
                        }
                    }
                }
            }

            // I/O errors come out as exceptions from StreamWriter; this method has no path that
            // returns false.
            return true;
        }

        /// <summary>
        /// 複数のグラフを同一ファイルに保存．X軸の列はそれぞれのグラフごとの物を使う．
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="points"></param>
        /// <param name="isFloat"></param>
        /// <returns></returns>
        public bool SaveCsvFile( string filePath, IList<ChartPoint>[] pointsArray, CsvChartDataHeader header, uint floatFlag )
        {
            // 各行ごとのStringBuilder
            List<StringBuilder> lines = new List<StringBuilder>();

            // Each series fills its own column pair, and row l holds the l-th point of every
            // series; a shorter series leaves its columns empty in the rows that a longer series
            // after it fills.
            int series = 0;
            foreach( IList<ChartPoint> points in pointsArray )
            {
                int l = 0;
                foreach( ChartPoint point in points )
                {
                    // Example: series 0 has 2 points and series 1 has 3; series 1 creates row 2,
                    // which gets one empty ",," pair before its own values.
                    if( lines.Count <= l )
                    {
                        lines.Add( new StringBuilder() );
                    }
                    // Each written pair holds two commas; the pairs of earlier series that ended
                    // before this row are written empty first.
                    lines[l].Insert( lines[l].Length, ",,", series - lines[l].ToString().Count( c => c == ',' ) / 2 );

                    if( point.RawData != null )
                    {
                        // Bit 0 of floatFlag marks the current series as float; the flag is
                        // shifted right after each series, so bit n applies to series n.
                        if( ( floatFlag & 0x01 ) == 0x01 )
                        {
                            float fdata = System.BitConverter.ToSingle( System.BitConverter.GetBytes( (uint)point.TypedData ), 0 );
                            // Every pair ends in a comma, so each series adds exactly two commas
                            // to a row, which the empty-pair count above relies on, and each row
                            // ends with a trailing comma.
                            lines[l].AppendFormat( "{0},{1},", point.TimeCount, fdata );
                        }
                        else
                        {
                            lines[l].AppendFormat( "{0},{1},", point.TimeCount, point.TypedData );
                        }
                    }
                    else
                    {
                        // A point with no sample keeps its time and leaves the value column empty,
                        // unlike the single-series save, which skips it.
                        lines[l].AppendFormat( "{0},,", point.TimeCount );
                    }
                    l++;
                }

                floatFlag >>= 1;
                series++;
            }

            // 書き込みするファイルを開く
            using( StreamWriter sw = new StreamWriter( filePath ) )
            {
                sw.WriteLine( header.ToString() );
                foreach( StringBuilder lineBuilder in lines )
                {
                    sw.WriteLine( lineBuilder.ToString() );
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when the file is missing, empty or has a rejected header; a row whose
        /// first field is not a uint, or that has no comma, throws instead.
        /// </summary>
        public bool OpenCsvFile( string filePath, string product, uint samplingCycle )
        {
            if( File.Exists( filePath ) )
            {
                using( StreamReader sr = new StreamReader( filePath ) )
                {
                    string headerLine = sr.ReadLine();
                    if( headerLine == null )
                    {
                        return false;
                    }
                    string[] headerStr = headerLine.Split( ',' );
                    if( !CsvChartDataHeader.CheckHeader( headerStr, product, samplingCycle ) )
                    {
                        return false;
                    }

                    _chartData.Clear();
                    // uint.MaxValue stands for no row seen yet; no time count is greater, so the
                    // first row never triggers gap filling.
                    uint lastTimeCount = uint.MaxValue;
                    CsvChartDataHeader curFileHeader = new CsvChartDataHeader( headerStr );
                    while( !sr.EndOfStream )
                    {
                        string line = sr.ReadLine();
                        string[] values = line.Split( ',' );
                        uint timecount = uint.Parse( values[0] );

                        if( lastTimeCount < timecount && 0 < curFileHeader.Delta )
                        {
                            // The gap is rounded to the nearest multiple of Delta; for example
                            // last 100, next 130 and Delta 10 give (30 + 5) / 10 = 3, so points at
                            // 110 and 120 are inserted with no sample.
                            uint ndelta = ( timecount - lastTimeCount + ( curFileHeader.Delta / 2 ) ) / curFileHeader.Delta;
                            for( uint ntime = 1; ntime < ndelta; ntime++ )
                            {
                                _chartData.Add( new ChartPoint( lastTimeCount + ( ntime * curFileHeader.Delta ) ) );
                            }
                        }
                        // A time count that does not increase adds no gap points, but its row is
                        // still stored in file order.
                        lastTimeCount = timecount;

                        int value;
                        float fvalue;
                        // A value that parses neither as an int nor as a float, including an
                        // empty field, is stored as a point with no sample.
                        if( int.TryParse( values[1], out value ) )
                        {
                            // The value read is both the raw and the typed data, since the chart
                            // draws the typed data.
                            _chartData.Add( new ChartPoint( timecount, value ) { TypedData = value } );
                        }
                        else if( float.TryParse( values[1], out fvalue ) )
                        {
                            // A float, as written for float types, is kept as the bit pattern that
                            // the chart converts back for those types.
                            uint bits = BitConverter.ToUInt32( BitConverter.GetBytes( fvalue ), 0 );
                            _chartData.Add( new ChartPoint( timecount, (int)bits ) { TypedData = bits } );
                        }
                        else
                        {
                            _chartData.Add( new ChartPoint( timecount ) );
                        }
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

    }
}
