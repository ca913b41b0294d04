using Branoria.RapidScope.Plugin;
using System;
using System.IO;

namespace Branoria.MtProxy.Common
{
    public class ArgStream : IArgStream, IDisposable
    {
        private MemoryStream _argStream;
        /// <summary>
        /// 引数ストリームサイズ
        /// </summary>
        private int _streamSize;

        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ArgStream()
        {
            _argStream = new MemoryStream();
            // -1 means no expected size, so ReadFinished skips the length check.
            _streamSize = -1;
        }
        /// <summary>
        /// The source stream's position is put back after the copy so the caller can keep reading
        /// it where it was. Only the bytes from that position are copied, and they are read from
        /// their start.
        /// </summary>
        public ArgStream(MemoryStream stream, int streamSize): this()
        {
            var pos = stream.Position;
            stream.CopyTo(_argStream);
            stream.Position = pos;
            _argStream.Position = 0;
            _streamSize = streamSize;
        }

        #region ユーザー定義メソッド
        /// <summary>
        /// 読み込み位置を先頭に戻す
        /// </summary>
        public void Rewind()
        {
            _argStream.Position = 0;
        }

        /// <summary>
        /// バイト読み込み
        /// </summary>
        /// <param name="byteSize">バイトサイズ</param>
        /// <returns></returns>
        /// <exception cref="System.IO.EndOfStreamException">ストリーム末尾検出</exception>
        public Byte[] ReadBytes(int byteSize)
        {
            return StreamDataReader.ReadBytes(_argStream,byteSize);
        }

        /// <summary>
        /// 符号無し32bit整数値取得
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.IO.EndOfStreamException">ストリーム末尾検出</exception>
        public uint ReadUInt()
        {
            return StreamDataReader.ReadUInt(_argStream);
        }

        /// <summary>
        /// 文字列取得(終端は0x00)
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.IO.EndOfStreamException">ストリーム末尾検出</exception>
        public string ReadString()
        {
            return StreamDataReader.ReadString(_argStream);
        }

        /// <summary>
        /// ノード情報 読み込み
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.IO.EndOfStreamException">ストリーム末尾検出</exception>
        public Node ReadNode()
        {
            return StreamDataReader.ReadNode(_argStream);
        }

        /// <summary>
        /// 読み取り終了
        /// </summary>
        /// <exception cref="InvalidApiParameterException">引数サイズ不足・過剰</exception>
        public void ReadFinished()
        {
            // The check runs only for a positive expected size; -1 and 0 both skip it.
            if (0 < _streamSize)
            {
                // 32bit未満のパディングを除去
                SkipPaddingData();
                // Reading past the expected size means the declared block was shorter than what
                // the call consumed. For example, an expected size of 12 with 13 bytes read is too
                // short.
                if (_streamSize < _argStream.Position)
                {// サイズ不足
                    throw new InvalidApiParameterException("Error: api parameter size insufficient");
                }
                else if(_argStream.Position < _streamSize)
                {// サイズ過剰
                    // Stopping before the expected size means bytes were left over. For example,
                    // an expected size of 12 with 9 bytes read and one nonzero byte following is
                    // too long. If three zero bytes follow instead, the read ends exactly at 12.
                    throw new InvalidApiParameterException("Error: api parameter size exceeded");
                }
                // なにもしない
            }
        }

        /// <summary>
        /// 32ビットアラインメント用のパディングデータを削除する
        /// </summary>
        void SkipPaddingData()
        {
            // 32ビットアラインメントなので、最大3バイト先までが有効な数値
            for (int i = 0; _argStream.Position < _streamSize && i < 4; i++)
            {
                // Each zero byte is taken as padding and consumed. The loop stops at the expected
                // size or after four bytes.
                var padding = ReadBytes(1);
                // 一つでも不正な値が見つかったら打ち切る
                if(padding[0] != 0)
                {
                    // Stepping back and writing the same byte leaves the content unchanged and the
                    // position just after that byte, so it still counts toward the size check.
                    _argStream.Position -= 1;
                    WriteArg(padding[0]);
                    break;
                }
            }
        }


        /// <summary>
        /// 1byteを書き込む
        /// </summary>
        /// <param name="arg"></param>
        public void WriteArg(byte arg)
        {
            byte[] bytes = { arg };
            _argStream.Write(bytes, 0, 1);
        }

        /// <summary>
        /// 32bit符号無し整数を書き込む
        /// </summary>
        /// <param name="arg"></param>
        public void WriteArg(uint arg)
        {
            var dataBytes = new byte[4];
            // Values are written big-endian, matching the order used by the reads.
            NetworkByteOrderBitConverter.UInt32ToByte(arg, dataBytes, 0);
            _argStream.Write(dataBytes,0,4);
        }

        /// <summary>
        /// Stringを書き込む
        /// </summary>
        /// <param name="arg"></param>
        public void WriteArg(string arg)
        {
            var dataBytes = NetworkByteOrderBitConverter.StringToByte(arg);
            _argStream.Write(dataBytes, 0, dataBytes.Length);
        }

        /// <summary>
        /// Nodeを書き込む
        /// </summary>
        /// <param name="arg"></param>
        public void WriteArg(Node arg)
        {
            // A negative node value is written as its two's-complement pattern. For example, -1
            // becomes 0xFFFFFFFF.
            WriteArg((uint)arg);
        }

        #endregion

        #region IDisposable Support

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _argStream.Dispose();
                }

                // The flag makes repeated Dispose calls do nothing.
                disposedValue = true;
            }
        }


        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
