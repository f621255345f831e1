/*
 * Ranks messages from Error, valued 0, through Warning to Information.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
    public enum MessageSeverity
    {
        Error = 0,

        Warning = 1,

        Information = 2
    }
}
