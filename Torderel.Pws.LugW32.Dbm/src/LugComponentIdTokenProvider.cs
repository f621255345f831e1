/*
 * Registers a single token, LugComponentId, whose resolver returns the component id from Facade;
 * the token name, parameter and context passed to the resolver are ignored.
 */
using Torderel.Framework.Utility;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Dbm component id token provider.
    /// </summary>
    internal class LugComponentIdTokenProvider : TokenProviderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LugComponentIdTokenProvider"/> class.
        /// </summary>
        public LugComponentIdTokenProvider()
            : base("Torderel.Pws.LugW32.Dbm.LugComponentIdTokenInfos")
        {
            // The resolver is registered once in the constructor, so each provider instance serves
            // the token from creation on.
            this.AddToken("LugComponentId", this.Resolve, true);
        }

        /// <summary>
        /// Resolves the specified token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="context">The context.</param>
        /// <returns>The resolved value.</returns>
        private string Resolve(string token, string parameter, object context)
        {
            // Every resolution calls Facade.GetComponentId anew; nothing is cached here.
            return (Facade.GetComponentId());
        }
    }
}
