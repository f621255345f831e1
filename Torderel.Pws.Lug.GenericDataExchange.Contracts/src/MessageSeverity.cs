/*
 * Ranks messages from Error, valued 0, through Warning to Information.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
    public enum MessageSeverity
    {
        Error = 0,

        Warning = 1,

        Information = 2,

        Info = Information,

        /// <summary>
        /// An error that stops the request, as Error does.
        /// </summary>
        BlockingError = Error,

        /// <summary>
        /// A message of the request's result that reports an error.
        /// </summary>
        Message = Error
    }
}
