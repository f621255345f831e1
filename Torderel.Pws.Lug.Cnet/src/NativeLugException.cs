/*
 * Carries the details of an error reported by native code: source file, class, method, reason,
 * three numeric codes, the error text and when it happened. The constructors taking text pass it
 * to the base as Message and also keep it in ErrorText. When no date is given, the current local
 * time is stored. GetObjectData and the protected constructor write and read the same nine keys,
 * so all fields survive serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Torderel.Pws.Lug.Cnet
{
    [Serializable]
    public class NativeLugException : Exception
    {
        #region public

        public NativeLugException()
        {
            // Only the date is set; the strings stay null and the numeric codes stay 0.
            ErrorDate = DateTime.Now;
        }

        public NativeLugException(string source, string sourceClass, string method, string reason, long errorNo,
            long errorTextNo, long captionNo, string errorText, DateTime errorDate) : base(errorText)
        {
            SourceFile = source;
            SourceClass = sourceClass;
            Method = method;
            Reason = reason;
            ErrorNo = errorNo;
            ErrorTextNo = errorTextNo;
            CaptionNo = captionNo;
            ErrorText = errorText;
            // The caller's date is kept as is, so it can differ from the moment the exception was
            // created.
            ErrorDate = errorDate;
        }

        public NativeLugException(string source, string sourceClass, string method, string reason, long errorNo,
            long errorTextNo, long captionNo, string errorText) : base(errorText)
        {
            SourceFile = source;
            SourceClass = sourceClass;
            Method = method;
            Reason = reason;
            ErrorNo = errorNo;
            ErrorTextNo = errorTextNo;
            CaptionNo = captionNo;
            ErrorText = errorText;
            ErrorDate = DateTime.Now;
        }

        public NativeLugException(string message) : base(message)
        {
            // The message-only constructors leave SourceFile, SourceClass, Method and Reason null
            // and all three codes 0.
            ErrorText = message;
            ErrorDate = DateTime.Now;
        }

        public NativeLugException(string message, Exception innerException) : base(message, innerException)
        {
            ErrorText = message;
            ErrorDate = DateTime.Now;
        }

        protected NativeLugException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Each key must match the name written in GetObjectData; a key missing from the stream
            // makes the SerializationInfo getter throw.
            SourceFile = info.GetString("SourceFile");
            SourceClass = info.GetString("SourceClass");
            Method = info.GetString("Method");
            Reason = info.GetString("Reason");
            ErrorNo = info.GetInt64("ErrorNo");
            ErrorTextNo = info.GetInt64("ErrorTextNo");
            CaptionNo = info.GetInt64("CaptionNo");
            ErrorText = info.GetString("ErrorText");
            ErrorDate = info.GetDateTime("ErrorDate");
        }

        /// <summary>
        /// The demand limits serialization to callers that hold the serialization formatter
        /// permission.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // Writes the same nine keys the protected constructor reads, then lets the base add
            // message, stack trace and inner exception.
            info.AddValue("SourceFile", SourceFile);
            info.AddValue("SourceClass", SourceClass);
            info.AddValue("Method", Method);
            info.AddValue("Reason", Reason);
            info.AddValue("ErrorNo", ErrorNo);
            info.AddValue("ErrorTextNo", ErrorTextNo);
            info.AddValue("CaptionNo", CaptionNo);
            info.AddValue("ErrorText", ErrorText);
            info.AddValue("ErrorDate", ErrorDate);

            // Let the base class do the rest
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// All properties are get-only and set only in the constructors, so an instance does not
        /// change after it is built.
        /// </summary>
        public string SourceFile { get; }

        public string SourceClass { get; }

        public string Method { get; }

        public string Reason { get; }

        public long ErrorNo { get; }

        public long ErrorTextNo { get; }

        public long CaptionNo { get; }

        public string ErrorText { get; }

        public DateTime ErrorDate { get; }

        #endregion
    }
}
