/*
 * Defines the library's exception hierarchy: an abstract base that carries an ErrorCode plus a
 * StatusCode fixed by each subclass, with one branch for connection errors and one for API errors.
 * Each API-error subclass below fixes its ErrorCode in its constructor. Catch handlers can
 * therefore match on the type, on StatusCode for the broad class of error, or on ErrorCode for the
 * exact cause.
 */
using System;

namespace Branoria.MtProxy.Common
{
    /// <summary>
    /// ライブラリから送出される例外のベース
    /// </summary>
    public abstract class MtProxyException : ApplicationException
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public ErrorCode ErrorCode { get; private set; }

        public MtProxyException(string message, ErrorCode errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Each concrete subclass returns a constant, so the value depends only on the exception's
        /// type.
        /// </summary>
        public abstract StatusCode StatusCode { get; }
    }

    /// <summary>
    /// ライブラリ、MTProxy間での接続エラー
    /// </summary>
    public class MtProxyConnectionException : MtProxyException
    {
        /// <summary>
        /// Callers pass their own ErrorCode, since this class fixes only the status.
        /// </summary>
        public MtProxyConnectionException(string message, ErrorCode errorCode) : base(message, errorCode)
        {
        }

        public override StatusCode StatusCode => StatusCode.ConnectionError;
    }

    /// <summary>
    /// ライブラリ、MTProxy間でのAPIを介したエラー
    /// </summary>
    public class MtProxyApiException : MtProxyException
    {
        /// <summary>
        /// This class is not abstract, so it can carry any ErrorCode the caller passes; the
        /// subclasses below each pin one.
        /// </summary>
        public MtProxyApiException(string message, ErrorCode errorCode) : base(message, errorCode)
        {
        }

        public override StatusCode StatusCode => StatusCode.ApiError;
    }
    /// <summary>
    /// 指定のAPIトークンが未取得
    /// </summary>
    public class ApiTokenNotRegisterdException : MtProxyApiException
    {
        /// <summary>
        /// Takes only a message: ErrorCode is always ApiTokenNotRegistered, and StatusCode ApiError
        /// is inherited from the parent.
        /// </summary>
        public ApiTokenNotRegisterdException(string message) : base(message, ErrorCode.ApiTokenNotRegistered)
        {
        }
    }
    /// <summary>
    /// 指定のAPIIDが異常
    /// </summary>
    public class InvalidApiIdException : MtProxyApiException
    {
        public InvalidApiIdException(string message) : base(message, ErrorCode.InvalidApiId)
        {
        }
    }

    /// <summary>
    /// 指定のAPIタイプが異常
    /// </summary>
    public class InvalidApiTypeException : MtProxyApiException
    {
        public InvalidApiTypeException(string message) : base(message, ErrorCode.InvalidApiType)
        {
        }
    }

    /// <summary>
    /// APIに指定した引数がプラグインで対応していない値に設定されている
    /// </summary>
    public class InvalidApiParameterException : MtProxyApiException
    {
        public InvalidApiParameterException(string message) : base(message, ErrorCode.InvalidApiParameter)
        {
        }
    }

    /// <summary>
    /// サーバーがまだ再起動していないので指定のAPIを実行できない
    /// </summary>
    public class ServerNotRestartedYetException : MtProxyApiException
    {
        public ServerNotRestartedYetException(string message) : base(message, ErrorCode.ServerNotRestartedYet)
        {
        }
    }
    /// <summary>
    /// サーバーが対応予定のない機能のため、対応しない
    /// </summary>
    public class DebugAdabperNotSupportedException : MtProxyApiException
    {
        public DebugAdabperNotSupportedException(string message) : base(message, ErrorCode.DebugAdabperNotSupported)
        {
        }
    }
    /// <summary>
    /// サーバーからの応答が不正
    /// </summary>
    public class InvalidApiResponseException : MtProxyApiException
    {
        public InvalidApiResponseException(string message) : base(message, ErrorCode.InvalidApiResponse)
        {
        }
    }
}
