/*
 * Turns each typed request for the target device, its memory, CPU and debug registers, the debug
 * interface and the RapidScope server into a flat array of 32-bit words, and hands that array to
 * the inherited _dataCom object through CallFunction. Every frame begins with the same three
 * words: ApiType.Single, a BuiltinSingleApiId value naming the operation, and
 * MtProxyConstants.BuiltinApiToken. The operation's own arguments follow in a fixed order that the
 * receiving side depends on. Requests that carry a file choose between two frame forms by
 * _dataCom.IsLocalAccess: local access sends only the path packed into words, remote access reads
 * the whole file and sends its bytes, and the method returns the id it actually put in the frame.
 * No method here waits for or returns a reply, and the token, key and plugin registration
 * overrides answer with constants or do nothing instead of contacting the server.
 */
namespace Branoria.MtProxy.Common
{
    using Branoria.RapidScope.Plugin;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Keeps no state of its own. Each call goes straight to _dataCom, so frames reach CallFunction
    /// in the same order the methods are called. The token in every frame is a constant that
    /// SetApiToken cannot change.
    /// </summary>
    public class BuiltinApiAccessor : ApiAccessorBase
    {
        /// <summary>
        /// API Key を取得します。
        /// </summary>
        /// <returns>API Key</returns>
        public override uint GetApiKey()
        {
            // Returns a fixed key of zero without reading any state or contacting the server.
            return 0;
        }
        #region Required Methods
        /// <summary>
        /// サーバが利用可能になった通知を行います。
        /// </summary>
        public void QueryInitCompleted()
        {
            // Forwards directly to _dataCom without building a frame, so no operation id or token
            // is involved in this notification.
            _dataCom.QueryInitCompleted();
        }
        /// <summary>  
        /// ターゲットデバイスをリセットします。
        /// </summary>
        public void Reset()
        {
            // Reset needs no arguments, so its frame is only the three header words:
            // ApiType.Single, BuiltinSingleApiId.Reset and the built-in token. Each word's
            // position is what the receiver reads, so the header order must stay the same in every
            // frame built here.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.Reset), // Reset
                MtProxyConstants.BuiltinApiToken, // トークン
            };
            // Any value CallFunction might return is not used. The method returns as soon as the
            // call does, and nothing here confirms that the reset happened.
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// メインループの動作有効状態を設定します。
        /// </summary>
        /// <param name="args"> メインループ有効状態 </param>
        public void SetMainLoopReceivingState(params uint[] args)
        {
            // The params array is forwarded unchanged. When the method is called with no
            // arguments, that is an empty array. No header words are added, unlike the methods
            // that build frames.
            _dataCom.SetMainLoopReceivingState(args);
        }
        /// <summary> 
        /// サンプリングデータの受信を開始します。
        /// </summary>
        public void StartReceivingSamplingData()
        {
            // Delegates to _dataCom without a frame or token. Received sampling data is not
            // returned through this method.
            _dataCom.StartReceivingSamplingData();
        }
        /// <summary>
        /// エラーレポートの受信を開始します。
        /// </summary>
        public void StartReceivingErrorReport()
        {
            // Like StartReceivingSamplingData, this takes no arguments and builds no frame; it
            // only forwards the start request to _dataCom.
            _dataCom.StartReceivingErrorReport();
        }
        /// <summary>
        /// NBDを停止します。
        /// </summary>
        public void StopNbdFreeRun()
        {
            // Uses the same header-only, three-word frame as Reset, with StopFreeRun as the
            // operation id.
            uint[] args = new uint[] {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.StopFreeRun), // StopFreeRun
                MtProxyConstants.BuiltinApiToken, // トークン
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// エンジンプラグインポートで送受信したデータの値をプロパティに通知する要求を発行します。
        /// </summary>
        /// <param name="sender">通知データを送信するプラグイン</param>
        /// <param name="receivers">通知データを受信するプラグイン</param>
        /// <param name="address">アドレス</param>
        /// <param name="value">値</param>
        public void NotifyValueToOtherNode(Node sender, Node receivers, uint address, uint value)
        {
            // After the header come sender, receivers, address and value, seven words in all. The
            // Node arguments go through Convert.ToUInt32 and are sent as their numeric values,
            // with receivers as one combined word rather than a list.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.NotifyToOtherNode), // NotifyToOtherNode
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                address,
                value,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスにデータを書き込みます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="i_f">データインターフェースタイプ</param>
        /// <param name="address">アドレス</param>
        /// <param name="value">データ</param>
        /// <param name="dataSize"> 転送サイズ</param>
        public void WriteData(Node sender, DataInterface i_f, uint address, uint value, ushort dataSize)
        {
            // The write frame order is sender, interface, address, value, size, and it has no
            // receivers word. dataSize is widened from ushort to uint. For example, WriteData(s,
            // DataInterface.TargetMemory, 0x100, 0xABCD, 2) gives eight words ending s,
            // TargetMemory, 0x100, 0xABCD, 2, which is the same frame WriteMemory2Byte(s, 0x100,
            // 0xABCD) builds.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteParameter), // WriteParameter
                MtProxyConstants.BuiltinApiToken,  // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(i_f),
                address,
                value,
                dataSize,
            };
            // The frame is handed over as one call; the method does not check the outcome of the
            // write.
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスからメモリを読み出します。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="i_f">データインターフェースタイプ</param>
        /// <param name="address">アドレス</param>
        /// <param name="dataSize"> 読み出しデータ長</param>
        public void ReadData(Node sender, Node receivers, DataInterface i_f, uint address, ushort dataSize)
        {
            // The read frame order is sender, receivers, interface, address, size, so receivers
            // sits before the interface word, whereas the write frame has no receivers word at
            // all. The data read is not returned by this method.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadParameter), // ReadParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                Convert.ToUInt32(i_f),
                address,
                dataSize
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// APIトークンを更新します
        /// </summary>
        /// <param name="apiToken">APIトークン</param>
        public override void SetApiToken(uint apiToken)
        {
            // 何もしない
        }
        /// <summary>
        /// APIトークンを取得します
        /// </summary>
        /// <returns>APIトークン</returns>
        public override uint GetApiToken()
        {
            // Always returns the built-in constant, which is the same token every frame in this
            // class embeds. Because SetApiToken ignores its argument, this value never changes.
            return MtProxyConstants.BuiltinApiToken;
        }
        /// <summary>
        ///  プラグイン登録状態をサーバに通知し、スペシャルAPI IDを取得します
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <returns>スペシャルAPI ID</returns>
        public override BuiltinSpecialApiId RegisterApiPlugin(Node sender, Node receivers)
        {
            // Returns the RegisterApiPlugin id without building a frame or calling _dataCom.
            // sender and receivers are not used.
            return BuiltinSpecialApiId.RegisterApiPlugin;
        }
        /// <summary>
        /// プラグインの登録解除を行います。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        public override void UnregisterApiPlugin(Node sender, Node receivers)
        {
            // 何もしない
        }
        /// <summary>
        /// IFバージョンを取得します
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="versionType">取得バージョンタイプ</param>
        public void GetInterfaceVersion(Node sender, Node receivers, uint versionType)
        {
            // After the header come sender, receivers and versionType. versionType is sent as
            // given, without any range check here.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.GetInterfaceVersion), // GetInterfaceVersion
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                versionType
            };
            _dataCom.CallFunction(args);
        }
        #endregion
        #region Other Methods
        /// <summary>
        /// ターゲットデバイスからメモリを1Byte読み出します。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="address">アドレス</param>
        public void ReadMemory1Byte(Node sender, Node receivers, uint address)
        {
            // ReadMemory1Byte to ReadMemory4Byte are ReadData with the interface fixed to
            // DataInterface.TargetMemory and the size word fixed. For ReadMemory1Byte(s, r,
            // 0x2000), the words after the token are s, r, TargetMemory, 0x2000, 1.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadParameter), // ReadParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                1
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスからメモリを2Byte読み出します。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="address">アドレス</param>
        public void ReadMemory2Byte(Node sender, Node receivers, uint address)
        {
            // Same layout as ReadMemory1Byte, with a size word of 2.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadParameter), // ReadParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                2
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスからメモリを3Byte読み出します。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="address">アドレス</param>
        public void ReadMemory3Byte(Node sender, Node receivers, uint address)
        {
            // Same layout, with a size word of 3. The address is passed unchanged, with no
            // alignment applied here.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadParameter), // ReadParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                3
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスからメモリを4Byte読み出します。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="address">アドレス</param>
        public void ReadMemory4Byte(Node sender, Node receivers, uint address)
        {
            // Same layout, with a size word of 4. The word count equals the five-argument ReadData
            // frame, so the two methods stay interchangeable.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadParameter), // ReadParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                4
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスにメモリを1Byte書き込みます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="address">アドレス</param>
        /// <param name="data">設定値</param>
        public void WriteMemory1Byte(Node sender, uint address, byte data)
        {
            // The byte is widened to a uint word, so 0xFF goes out as 0x000000FF, followed by a
            // size word of 1. The frame layout matches WriteData with the interface fixed to
            // TargetMemory.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteParameter), // WriteParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                data,
                1
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスにメモリを2Byte書き込みます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="address">アドレス</param>
        /// <param name="data">設定値</param>
        public void WriteMemory2Byte(Node sender, uint address, ushort data)
        {
            // The ushort is widened the same way, so 0xABCD becomes the word 0x0000ABCD, followed
            // by a size word of 2.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteParameter), // WriteParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                data,
                2
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスにメモリを3Byte書き込みます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="address">アドレス</param>
        /// <param name="data">設定値</param>
        public void WriteMemory3Byte(Node sender, uint address, uint data)
        {
            // data is a full uint and is sent as given; only the size word 3 states how many bytes
            // are meant. For 0x00123456 at address 0x40, the words after the token are sender,
            // TargetMemory, 0x40, 0x00123456, 3.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteParameter), // WriteParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                data,
                3
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスにメモリを4Byte書き込みます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="address">アドレス</param>
        /// <param name="data">設定値</param>
        public void WriteMemory4Byte(Node sender, uint address, uint data)
        {
            // With a size word of 4, the whole uint data word is meaningful. The frame is
            // otherwise the same as the other WriteMemory variants.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteParameter), // WriteParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(DataInterface.TargetMemory),
                address,
                data,
                4
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットのSRAMにプログラムを書き込むことを要求するAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="filePath">ロードするプログラムファイル</param>
        public BuiltinSingleApiId LoadProgramSram(Node sender, Node receivers, string filePath)
        {
            // Local access sends only the path, while remote access reads the file in this process
            // and sends its contents. So on a remote connection, filePath must name a file this
            // process can open. The returned id shows which frame was used: LoadProgramSram for
            // local, LoadProgramSram3 for remote.
            if (_dataCom.IsLocalAccess)
            {
                return LoadProgramSramLocal(sender, receivers, filePath);
            }
            else
            {
                return LoadProgramSramRemote(sender, receivers, filePath);
            }
        }
        /// <summary>
        /// ターゲットのSRAMにプログラムを書き込むことを要求するAPIを呼びます。（ローカルアクセス）
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="filePath">ロードするプログラムファイル</param>
        private BuiltinSingleApiId LoadProgramSramLocal(Node sender, Node receivers, string filePath)
        {
            // The prefix is the header plus sender and receivers, five words, with no address
            // words. The path words start at index 5.
            List<UInt32> args = new List<UInt32>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.LoadProgramSram), // LoadProgramSram
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers)
            };
            // NetworkByteOrderBitConverter.StringToUInt32 converts the path into uint words, which
            // are appended after the fixed words. Only the path is sent, not the file contents,
            // and the file is not opened here.
            args.AddRange(NetworkByteOrderBitConverter.StringToUInt32(filePath));
            // ToArray copies the list into the uint[] that CallFunction takes, so later changes to
            // the list would not affect the frame.
            _dataCom.CallFunction(args.ToArray());
            // Returns the same id that was placed in the frame, so the caller can tell this local
            // form apart from the remote one.
            return BuiltinSingleApiId.LoadProgramSram;
        }
        /// <summary>
        /// ターゲットのSRAMにプログラムを書き込むことを要求するAPIを呼びます。（リモートアクセス）
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="filePath">ロードするプログラムファイル</param>
        private BuiltinSingleApiId LoadProgramSramRemote(Node sender, Node receivers, string filePath)
        {
            // ファイル内容をすべてバイトデータに変換して渡す。
            List<UInt32> args = new List<UInt32>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.LoadProgramSram3), // LoadProgramSram3
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                0,
                0,
                0,
            };

            // FileMode.Open needs an existing file; if it is missing, the FileStream constructor
            // throws before anything is sent. The three zeros in the prefix fill the program, data
            // and external-program address slots of the LoadProgramSram3 layout, which the
            // six-argument overload fills with real addresses. The using block closes the stream
            // even if CallFunction throws.
            using (FileStream binaryFile = new FileStream(filePath, FileMode.Open))
            {
                // ファイル内容をbyteデータに変換
                byte[] datas = new byte[binaryFile.Length];
                // The buffer is sized from the stream's Length and filled with a single Read call.
                // An empty file gives a zero-length buffer, and the frame then carries a byte
                // count of 0.
                binaryFile.Read(datas, 0, datas.Length);
                // The byte count goes before the packed data. A 10-byte file adds the word 10 at
                // index 8, right after the three zero address words, followed by the words built
                // from those 10 bytes.
                args.Add((UInt32)datas.Length);
                // NetworkByteOrderBitConverter.ByteToUInt32 packs the bytes into uint words. The
                // preceding byte-count word is what records the exact file length, independent of
                // how the final word is packed.
                args.AddRange(NetworkByteOrderBitConverter.ByteToUInt32(datas, 0, datas.Length));
                // Sent inside the using block, so the file handle stays open until CallFunction
                // returns and is released afterwards.
                _dataCom.CallFunction(args.ToArray());
            }
            // Returns LoadProgramSram3 rather than LoadProgramSram, because that is the id this
            // frame carries.
            return BuiltinSingleApiId.LoadProgramSram3;
        }
        /// <summary>
        /// ターゲットのSRAMにプログラムを書き込むことを要求するAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="programAreaStartAddress">プログラム領域開始アドレス</param>
        /// <param name="dataAreaStartAddress">データ領域開始アドレス</param>
        /// <param name="exProgramAreaStartAddress">外部プログラム領域開始アドレス</param>
        /// <param name="filePath">ロードするプログラムファイル</param>
        public BuiltinSingleApiId LoadProgramSram(Node sender, Node receivers, uint programAreaStartAddress, uint dataAreaStartAddress, uint exProgramAreaStartAddress, string filePath)
        {
            // Uses the same split as the three-argument overload, but here local access sends
            // LoadProgramSram2 and remote access sends LoadProgramSram3. Both forms carry the
            // caller's three start addresses.
            if (_dataCom.IsLocalAccess)
            {
                return LoadProgramSram2(sender, receivers, programAreaStartAddress, dataAreaStartAddress, exProgramAreaStartAddress, filePath);
            }
            else
            {
                return LoadProgramSram3(sender, receivers, programAreaStartAddress, dataAreaStartAddress, exProgramAreaStartAddress, filePath);
            }
        }
        /// <summary>
        /// ターゲットのSRAMにプログラムを書き込むことを要求するAPIを呼びます。（ローカルアクセス）
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="programAreaStartAddress">プログラム領域開始アドレス</param>
        /// <param name="dataAreaStartAddress">データ領域開始アドレス</param>
        /// <param name="exProgramAreaStartAddress">外部プログラム領域開始アドレス</param>
        /// <param name="filePath">ロードするプログラムファイル</param>
        private BuiltinSingleApiId LoadProgramSram2(Node sender, Node receivers, uint programAreaStartAddress, uint dataAreaStartAddress, uint exProgramAreaStartAddress, string filePath)
        {
            // The prefix is the header, sender, receivers and the program, data and
            // external-program start addresses, eight words in all. The path words follow from
            // index 8.
            List<UInt32> args = new List<UInt32>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.LoadProgramSram2), // LoadProgramSram2
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                programAreaStartAddress,
                dataAreaStartAddress,
                exProgramAreaStartAddress,
            };
            // Only the path is appended here, so the file is neither opened nor checked in this
            // process.
            args.AddRange(NetworkByteOrderBitConverter.StringToUInt32(filePath));
            // Hands the eight prefix words plus the path words to _dataCom in a single call.
            _dataCom.CallFunction(args.ToArray());
            // Returns LoadProgramSram2, matching the id in the local frame.
            return BuiltinSingleApiId.LoadProgramSram2;
        }
        /// <summary>
        /// ターゲットのSRAMにプログラムを書き込むことを要求するAPIを呼びます。（リモートアクセス）
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="programAreaStartAddress">プログラム領域開始アドレス</param>
        /// <param name="dataAreaStartAddress">データ領域開始アドレス</param>
        /// <param name="exProgramAreaStartAddress">外部プログラム領域開始アドレス</param>
        /// <param name="filePath">ロードするプログラムファイル</param>
        private BuiltinSingleApiId LoadProgramSram3(Node sender, Node receivers, uint programAreaStartAddress, uint dataAreaStartAddress, uint exProgramAreaStartAddress, string filePath)
        {
            // ファイル内容をすべてバイトデータに変換して渡す。
            List<UInt32> args = new List<uint>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.LoadProgramSram3), // LoadProgramSram3
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                programAreaStartAddress,
                dataAreaStartAddress,
                exProgramAreaStartAddress,
            };

            // Builds the same frame as LoadProgramSramRemote except that the three address words
            // hold the caller's values instead of zeros. As there, FileMode.Open throws if the
            // file does not exist.
            using (FileStream binaryFile = new FileStream(filePath, FileMode.Open))
            {
                // ファイル内容をbyteデータに変換
                byte[] datas = new byte[binaryFile.Length];
                // Reads the whole file into a buffer of exactly Length bytes.
                binaryFile.Read(datas, 0, datas.Length);
                // The byte count sits at index 8, after the three address words. For example, a
                // 4096-byte image puts 4096 there, followed by its packed data words.
                args.Add((UInt32)datas.Length);
                // Packs the file bytes into uint words through
                // NetworkByteOrderBitConverter.ByteToUInt32, starting at offset 0.
                args.AddRange(NetworkByteOrderBitConverter.ByteToUInt32(datas, 0, datas.Length));
                // Called while the stream is still open; it is closed when the using block ends,
                // even on an exception.
                _dataCom.CallFunction(args.ToArray());
            }
            // Returns LoadProgramSram3, the same id used by the three-argument overload's remote
            // path.
            return BuiltinSingleApiId.LoadProgramSram3;
        }
        /// <summary>
        /// RestoreMemoryを呼び出します。
        /// 指定したすべてのデバイスに対して以下の動作を実行します。
        /// 設備接続中の場合、リーセット後(Matisse除く)メモリダンプ(バイナリファイル)の内容をSRAM・SDRAMへ書き込みます。
        /// 設備未接続中の場合、devファイルの情報を反映したバイナリファイルを作成し、指定したフォルダに保存します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        /// <param name="startAddress">開始アドレス</param>
        /// <param name="endAddress">終了アドレス</param>
        /// <param name="filePath">復帰データファイル(バイナリファイル)</param>
        public BuiltinSingleApiId RestoreMemory(Node sender, Node receivers, uint startAddress, uint endAddress, string filePath)
        {
            // Local access sends RestoreMemory with the file path, while remote access sends
            // RestoreMemory2 with the file's bytes read here. The returned id tells the caller
            // which of the two was used.
            if (_dataCom.IsLocalAccess)
            {
                return RestoreMemoryLocal(sender, receivers, startAddress, endAddress, filePath);
            }
            else
            {
                return RestoreMemoryRemote(sender, receivers, startAddress, endAddress, filePath);
            }
        }
        /// <summary>
        /// RestoreMemoryを呼び出します。（ローカルアクセス）
        /// 指定したすべてのデバイスに対して以下の動作を実行します。
        /// 設備接続中の場合、リーセット後(Matisse除く)メモリダンプ(バイナリファイル)の内容をSRAM・SDRAMへ書き込みます。
        /// 設備未接続中の場合、devファイルの情報を反映したバイナリファイルを作成し、指定したフォルダに保存します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        /// <param name="startAddress">開始アドレス</param>
        /// <param name="endAddress">終了アドレス</param>
        /// <param name="filePath">復帰データファイル(バイナリファイル)</param>
        private BuiltinSingleApiId RestoreMemoryLocal(Node sender, Node receivers, uint startAddress, uint endAddress, string filePath)
        {
            // The prefix is the header, sender, receivers, startAddress and endAddress, seven
            // words. The addresses are sent as given, with no check that start is not above end.
            List<UInt32> args = new List<uint>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.RestoreMemory), // RestoreMemory
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                startAddress,
                endAddress,
            };
            // Appends the path words after endAddress. The file itself is not read in this
            // process.
            args.AddRange(NetworkByteOrderBitConverter.StringToUInt32(filePath));
            // A single call carries the whole request, with the range and the path together.
            _dataCom.CallFunction(args.ToArray());
            // Returns RestoreMemory, the id placed in this frame.
            return BuiltinSingleApiId.RestoreMemory;
        }
        /// <summary>
        /// RestoreMemoryAPIををすべてバイトデータに変換して呼び出します。（リモートアクセス）
        /// 指定したすべてのデバイスに対して以下の動作を実行します。
        /// 設備接続中の場合、リーセット後(Matisse除く)メモリダンプ(バイナリファイル)の内容をSRAM・SDRAMへ書き込みます。
        /// 設備未接続中の場合、devファイルの情報を反映したバイナリファイルを作成し、指定したフォルダに保存します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        /// <param name="startAddress">開始アドレス</param>
        /// <param name="endAddress">終了アドレス</param>
        /// <param name="filePath">復帰データファイル(バイナリファイル)</param>
        private BuiltinSingleApiId RestoreMemoryRemote(Node sender, Node receivers, uint startAddress, uint endAddress, string filePath)
        {
            // ファイル内容をすべてバイトデータに変換して渡す。
            List<UInt32> args = new List<uint>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.RestoreMemory2), // RestoreMemory2
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                startAddress,
                endAddress,
            };

            // The prefix keeps the same seven words as the local form. The remote form differs
            // only in the id, RestoreMemory2, and in sending the byte count plus file contents
            // instead of the path. FileMode.Open throws if the file is missing.
            using (FileStream binaryFile = new FileStream(filePath, FileMode.Open))
            {
                // ファイル内容をbyteデータに変換
                byte[] datas = new byte[binaryFile.Length];
                // Fills a buffer sized from the stream's Length in one Read call.
                binaryFile.Read(datas, 0, datas.Length);
                // The byte count is at index 7, right after endAddress.
                args.Add((UInt32)datas.Length);
                // The packed data words follow the byte count and run to the end of the frame.
                args.AddRange(NetworkByteOrderBitConverter.ByteToUInt32(datas, 0, datas.Length));
                // Sent before the using block closes the file.
                _dataCom.CallFunction(args.ToArray());
            }
            // Returns RestoreMemory2 so the caller knows the contents-carrying form was used.
            return BuiltinSingleApiId.RestoreMemory2;
        }
        /// <summary>
        /// ターゲットのSRAMに書き込まれたプログラムをROMからベリファイすることを要求するAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="filePath">ベリファイするプログラムファイルパス</param>
        public BuiltinSingleApiId VerifyProgramSram(Node sender, Node receivers, string filePath)
        {
            // Local access sends VerifyProgramSram with the path, while remote access sends
            // VerifyProgramSram2 with the file's bytes. The returned id reflects that choice.
            if (_dataCom.IsLocalAccess)
            {
                return VerifyProgramSramLocal(sender, receivers, filePath);
            }
            else
            {
                return VerifyProgramSramRemote(sender, receivers, filePath);
            }
        }
        /// <summary>
        /// ターゲットのSRAMに書き込まれたプログラムをROMからベリファイすることを要求するAPIを呼びます。（ローカルアクセス）
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="filePath">ベリファイするプログラムファイルパス</param>
        private BuiltinSingleApiId VerifyProgramSramLocal(Node sender, Node receivers, string filePath)
        {
            // Five prefix words, the header plus sender and receivers, with no addresses. The path
            // words start at index 5.
            List<UInt32> args = new List<UInt32>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.VerifyProgramSram), // VerifyProgramSram
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers)
            };
            // Only the path is encoded and appended; the file is not opened here.
            args.AddRange(NetworkByteOrderBitConverter.StringToUInt32(filePath));
            // Hands the finished frame to _dataCom. The verification result is not returned by
            // this method.
            _dataCom.CallFunction(args.ToArray());
            // Returns VerifyProgramSram, matching the local frame.
            return BuiltinSingleApiId.VerifyProgramSram;
        }
        /// <summary>
        /// ターゲットのSRAMに書き込まれたプログラムをROMからベリファイすることを要求するAPIを呼びます。（リモートアクセス）
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="filePath">ベリファイするプログラムファイルパス</param>
        private BuiltinSingleApiId VerifyProgramSramRemote(Node sender, Node receivers, string filePath)
        {
            // ファイル内容をすべてバイトデータに変換して渡す。
            List<UInt32> args = new List<uint>{
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.VerifyProgramSram2), // VerifyProgramSram2
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
            };

            // The prefix is five words, so the byte count lands at index 5. FileMode.Open throws
            // if the file does not exist, and nothing is sent in that case.
            using (FileStream binaryFile = new FileStream(filePath, FileMode.Open))
            {
                // ファイル内容をbyteデータに変換
                byte[] datas = new byte[binaryFile.Length];
                // Reads the whole file into a buffer of exactly Length bytes.
                binaryFile.Read(datas, 0, datas.Length);
                // The byte count precedes the data words. A 256-byte file adds 256 at index 5.
                args.Add((UInt32)datas.Length);
                // Packs the bytes into uint words after the count.
                args.AddRange(NetworkByteOrderBitConverter.ByteToUInt32(datas, 0, datas.Length));
                // Sent while the stream is open; the using block then releases it.
                _dataCom.CallFunction(args.ToArray());
            }
            // Returns VerifyProgramSram2, the id placed in the remote frame.
            return BuiltinSingleApiId.VerifyProgramSram2;
        }
        /// <summary>
        /// ターゲットデバイスのRAMをダンプすることを要求するAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="startAddress">ダンプ開始アドレス</param>
        /// <param name="endAddress">ダンプ終了アドレス</param>
        /// <param name="filePath">ファイルパス</param>
        public void DumpMemory(Node sender, Node receivers, uint startAddress, uint endAddress, string filePath)
        {
            // Unlike load, restore and verify, DumpMemory always sends the path and never checks
            // IsLocalAccess. The frame is the header, sender, receivers, startAddress and
            // endAddress, followed by the path words.
            List<uint> args = new List<uint> {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.DumpMemory), // DumpMemory
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                Convert.ToUInt32(receivers),
                startAddress,
                endAddress
            };
            // The path names where the dump is to be written; no file is created or opened in this
            // process.
            args.AddRange(NetworkByteOrderBitConverter.StringToUInt32(filePath));
            // Returns nothing, so the caller gets no id back, unlike the file-carrying methods
            // above.
            _dataCom.CallFunction(args.ToArray());
        }
        /// <summary>
        /// モード読み出しMemoryアクセスモードを変更し、Memoryアクセスモードを8ch Matisse以外は16chに設定するAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="mode">設定モード</param>
        public void SetMemoryAccessMode(Node sender, uint mode)
        {
            // Sends the SetMemoryAccessMode8Ch id with sender and mode, five words with no
            // receivers. mode is passed through unchecked.
            uint[] args = new uint[] {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.SetMemoryAccessMode8Ch), // SetMemoryAccessMode8Ch
                MtProxyConstants.BuiltinApiToken, // トークン
                Convert.ToUInt32(sender),
                mode,
            };
            // The mode change is requested with a single frame; no read-back follows here.
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスを一度、設備のリセット・設定（デバイス指定分のみ）をしてから、
        /// アダプタをリセット→STOP状態にするAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        public void ResetMatisse(Node sender)
        {
            // ターゲットデバイスを一度、設備のリセット・設定（デバイス指定分のみ）をしてから、
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ResetInterfaces), // ResetInterfaces
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
            };
            // The ResetInterfaces frame is handed over before the control-command frame is built.
            // If this CallFunction throws, the reset command below is never sent, so the two steps
            // are not guaranteed to run together.
            _dataCom.CallFunction(args);

            // アダプタをリセット→STOP状態にする
            uint[] controlCommandArgs = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteControlCommand), // WriteControlCommand
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) MtControlCommand.Reset,
            };
            // This is the same frame that WriteControlCommand(sender, Reset) would send.
            _dataCom.CallFunction(controlCommandArgs);
        }
        /// <summary>
        /// ターゲットデバイスにBreakすることを要求するAPIを呼びます。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        public void BreakMatisse(Node sender)
        {
            // This is the same frame that WriteControlCommand(sender, Break) produces.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteControlCommand), // WriteControlCommand
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) MtControlCommand.Break,
            };
            // Break and Resume frames differ from ResetMatisse's second frame only in the command
            // word, so they share the five-word WriteControlCommand layout.
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスにContinueすることを要求するAPIを呼びます。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        public void ContinueMatisse(Node sender)
        {
            // This is the same frame that WriteControlCommand(sender, Resume) produces.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteControlCommand), // WriteControlCommand
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) MtControlCommand.Resume,
            };
            // Sends a single frame and does not wait for the target to report that it is running
            // again.
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// ターゲットデバイスのメモリよりデータを、基板情報領域分読み出します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        public void ReadBoardInformation(Node sender, Node receivers)
        {
            // The frame names no address or size; the operation id alone selects what is read. It
            // is five words: the header, sender and receivers.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadBoardInformation), // ReadBoardInformation
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            // The board information read back is not returned by this method.
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// CPUStatusを読み出す要求を送信します。
        /// </summary>
        /// <param name="sender">送信元のプラグイン</param>
        /// <param name="receivers">受け取りノード</param>
        public void ReadCpuStatus(Node sender, Node receivers)
        {
            // Uses the same five-word shape as ReadBoardInformation, with only the id changed to
            // ReadCpuStatus.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadCpuStatus), // ReadCpuStatus
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// CPU設定読み出し要求を行う
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="receivers">受信先</param>
        public void ReadCpuSetting(Node sender, Node receivers)
        {
            // The header words carry no trailing labels here, but their order is the same as
            // everywhere else: type, id, token.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.ReadCpuSetting),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// SP初期値設定読み出し要求を行う
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="receivers">受信先</param>
        public void ReadSpInitial(Node sender, Node receivers)
        {
            // Sends the ReadSpregInitial id; otherwise it is the plain five-word read request.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.ReadSpregInitial),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// HBP機能有効状態読み出し要求を行う
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="receivers">受信先</param>
        public void ReadHbpEnable(Node sender, Node receivers)
        {
            // Five-word read request with the ReadHbpEnable id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.ReadHbpEnable),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// HBP機能有効状態書き込み要求を行う
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="hbpEnable">HBP機能有効状態</param>
        public void WriteHbpEnalbe(Node sender, uint hbpEnable)
        {
            // Write frames like this one have no receivers word: the header, sender, then
            // hbpEnable as given. Any value is passed without validation here.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.WriteHbpEnable),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                hbpEnable,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// HBP読み出し要求を行う。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="receivers">受信先</param>
        public void ReadHbp(Node sender, Node receivers)
        {
            // Five-word read request with the ReadHbp id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.ReadHbp),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// HBP設定要求を行う。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="hbp">HBP</param>
        public void WriteHbp(Node sender, uint hbp)
        {
            // The hbp value follows sender directly, making a five-word frame.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.WriteHbp),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                hbp,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// デバッグ用レジスタを読み出します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        /// <param name="regNum">レジスタ番号</param>
        public void ReadDebugRegister(Node sender, Node receivers, uint regNum)
        {
            // Six words: the header, sender, receivers, then regNum. The register number is not
            // range-checked here.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadDebugRegister), // ReadDebugRegister
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
                regNum,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// デバッグ用レジスタに値を設定します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="regNum">レジスタ番号</param>
        /// <param name="data">設定値</param>
        public void WriteDebugRegister(Node sender, uint regNum, uint data)
        {
            // The write frame carries regNum and then data after sender, with no receivers word,
            // six words in all.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteDebugRegister), // WriteDebugRegister
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                regNum,
                data,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// 制御コマンドを書き込みます。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="command">コマンド値</param>
        public void WriteControlCommand(Node sender, uint command)
        {
            // command is sent as a raw uint. BreakMatisse, ContinueMatisse and ResetMatisse's
            // second step build this same layout with MtControlCommand values, so a change here
            // must be mirrored there.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteControlCommand), // WriteControlCommand
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                command,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// AcadrLOWを読み出す要求を送信します。
        /// </summary>
        /// <param name="sender">送信元のプラグイン</param>
        /// <param name="receivers">受け取りノード</param>
        public void ReadAcadrLow(Node sender, Node receivers)
        {
            // Five-word read request with the ReadAcadrLow id. The low and high halves are
            // requested by separate frames.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadAcadrLow), // ReadAcadrLow
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// AcadrHIGHを読み出す要求を送信します。
        /// </summary>
        /// <param name="sender">送信元のプラグイン</param>
        /// <param name="receivers">受け取りノード</param>
        public void ReadAcadrHigh(Node sender, Node receivers)
        {
            // Same as ReadAcadrLow with the ReadAcadrHigh id. Nothing here pairs the two requests.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadAcadrHigh), // ReadAcadrHigh
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// AcadrLOWを書き込みます。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="data">データ</param>
        public void WriteAcadrLow(Node sender, uint data)
        {
            // Five words: the header, sender, and the data word for the low half.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteAcadrLow), // WriteAcadrLow
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                data,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// AcadrHIGHを書き込みます。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="data">データ</param>
        public void WriteAcadrHigh(Node sender, uint data)
        {
            // Same layout as WriteAcadrLow with the WriteAcadrHigh id. Writing a full value takes
            // both calls, in whatever order the caller chooses.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteAcadrHigh), // WriteAcadrHigh
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                data,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// CPUレジスタを読み出します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        /// <param name="regNum">レジスタ番号</param>
        public void ReadCpuRegister(Node sender, Node receivers, uint regNum)
        {
            // Six words: the header, sender, receivers and regNum.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadCpuRegister), // ReadCpuRegister
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
                regNum,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// EXCPUレジスタを読み出します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        /// <param name="exRegNum">レジスタ番号</param>
        public void ReadExCpuRegister(Node sender, Node receivers, uint exRegNum)
        {
            // Same layout as ReadCpuRegister with the ReadExCpuRegister id; exRegNum takes the
            // place of regNum.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadExCpuRegister), // ReadExCpuRegister
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
                exRegNum,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// cpuレジスタをすべて読み出します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="receivers">受け取りノード</param>
        public void ReadCpuRegisters(Node sender, Node receivers)
        {
            // Carries no register number; the ReadCpuRegisters id alone asks for all of them, so
            // the frame is five words.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ReadCpuRegisters), // ReadCpuRegisters
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// CPUレジスタに値を設定します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="regNum">レジスタ番号</param>
        /// <param name="data">設定値</param>
        public void WriteCpuRegister(Node sender, uint regNum, uint data)
        {
            // Six words: the header, sender, regNum, data, with no receivers.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteCpuRegister), // WriteCpuRegister
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                regNum,
                data,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// EXCPUレジスタにに値を設定します。
        /// </summary>
        /// <param name="sender">送信元ノード</param>
        /// <param name="regNum">レジスタ番号</param>
        /// <param name="data">設定値</param>
        public void WriteExCpuRegister(Node sender, uint regNum, uint data)
        {
            // Same layout as WriteCpuRegister with the WriteExCpuRegister id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.WriteExCpuRegister), // WriteExCpuRegister
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                regNum,
                data,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// Matisse IDレジスタ読み出しを行う要求を送信します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="receivers">受信先</param>
        public void ReadMatisseId(Node sender, Node receivers)
        {
            // Five-word read request with the ReadMatisseId id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.ReadMatisseId),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// 命令を実行を要求するAPIを呼びます。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="instruction">命令</param>
        public void ExecuInstruction(Node sender, uint instruction)
        {
            // The instruction word is sent as given after sender, under the ExecInstruction id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.ExecInstruction),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                instruction,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// メモリ読み出し(RAW)を実行するAPIを呼びます。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="receivers">受信先</param>
        public void ReadMemoryRaw(Node sender, Node receivers)
        {
            // The frame has no address or size, only sender and receivers after the header.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.ReadMemoryRaw),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// メモリ書き込みを実行するAPIを呼びます。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="data">データ</param>
        public void WriteMemoryRaw(Node sender, uint data)
        {
            // Carries one data word after sender and no address.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.WriteMemoryRaw),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                data,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// Stepin処理の要求を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="receivers">受信先</param>
        public void StepIn(Node sender, Node receivers)
        {
            // Five-word request with the StepIn id. Each call asks for a single step; repeated
            // steps need repeated calls.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.StepIn),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// クロック分周比引き出しを実行するAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        public void GetClockDivisionRatio(Node sender, Node receivers)
        {
            // Five-word read request with the GetClockDivisionRatio id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single),
                Convert.ToUInt32(BuiltinSingleApiId.GetClockDivisionRatio),
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint)sender,
                (uint)receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// クロック分周比設定を実行するAPIを呼びます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="divisionRatio">クロック分周比</param>
        public void SetClockDivisionRatio(Node sender, uint divisionRatio)
        {
            // The set request goes out under the SetClockDivisionRatio8Ch id with divisionRatio as
            // given, five words with no receivers, whereas the get request above does include
            // receivers.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.SetClockDivisionRatio8Ch), // SetClockDivisionRatio8Ch
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                divisionRatio
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// DebugIFのWait時間取得を行います。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        public void GetDebugIfWaitParameter(Node sender, Node receivers)
        {
            // Five-word read request with the GetDebugIfWaitParameter id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.GetDebugIfWaitParameter), // GetDebugIfWaitParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// DebugIFのWait時間設定を行います。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="waitParameter">書込み時間(Stepin間ウェイト)</param>
        public void SetDebugIfWaitParameter(Node sender, Node receivers, uint waitParameter)
        {
            // Six words: the header, sender, receivers and waitParameter. This setter, unlike the
            // CPU-register writes, includes a receivers word.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.SetDebugIfWaitParameter), // SetDebugIfWaitParameter
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
                waitParameter
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// DebugIFのClock時間取得を行います。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        public void GetDebugIfClock(Node sender, Node receivers)
        {
            // Five-word read request with the GetDebugIfClock id.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.GetDebugIfClock), // GetDebugIfClock
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// DebugIFのClock時間設定を行います。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        /// <param name="clock">書込み時間(単位ns)(Stepin間クロック)</param>
        public void SetDebugIfClock(Node sender, Node receivers, uint clock)
        {
            // Six words: the header, sender, receivers and clock. The value is sent unchanged, so
            // any unit conversion must happen before the call.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.SetDebugIfClock), // SetDebugIfClock
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
                clock
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// RapidScopeを一時停止させます。
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        public void SuspendRapidScope(Node sender, Node receivers)
        {
            // Five-word request with the SuspendRapidScope id. The matching ResumeRapidScope call
            // is the caller's job.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.SuspendRapidScope), // SuspendRapidScope
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        /// <summary>
        /// RapidScopeを一時停止解除させます
        /// </summary>
        /// <param name="sender">データ送信プラグインのノード</param>
        /// <param name="receivers">要求を受け取るノードの集合(ビット毎)</param>
        public void ResumeRapidScope(Node sender, Node receivers)
        {
            // Mirrors SuspendRapidScope with the ResumeRapidScope id and the same sender and
            // receivers layout.
            uint[] args = new uint[]
            {
                Convert.ToUInt32(ApiType.Single), // ApiType
                Convert.ToUInt32(BuiltinSingleApiId.ResumeRapidScope), // ResumeRapidScope
                MtProxyConstants.BuiltinApiToken, // トークン
                (uint) sender,
                (uint) receivers,
            };
            _dataCom.CallFunction(args);
        }
        #endregion
    }
}
