/*
 * Bundles the three loaded configurations for the rest of the module. Export settings are
 * required, runtime settings fall back to defaults, and import settings are passed through
 * unchanged.
 */
using Torderel.Framework.Diagnostics;

namespace Torderel.Pws.Lug.Bazi.Config
{
    internal class DbmConfigurationService
    {
        public DbmConfigurationService(RuntimeConfiguration runtimeConfiguration, ExportConfiguration exportConfiguration,
            ImportConfiguration importConfiguration)
        {
            // Export configuration is mandatory and is checked before anything is assigned.
            Guard.ArgumentNotNull(exportConfiguration, "exportConfiguration");
            // A null runtime configuration becomes one built from a null bulk setting, which
            // resolves to 100 rows and 3600 seconds.
            this.RuntimeConfiguration = runtimeConfiguration ?? CreateDefaultRuntimeConfiguration();
            this.ExportConfiguration = exportConfiguration;
            // No null check is made here, so ImportConfiguration may be null if the caller passes
            // null.
            this.ImportConfiguration = importConfiguration;
        }

        public RuntimeConfiguration RuntimeConfiguration { get; }
        public ExportConfiguration ExportConfiguration { get;}
        public ImportConfiguration ImportConfiguration { get; }

        private static RuntimeConfiguration CreateDefaultRuntimeConfiguration()
        {
            return new RuntimeConfiguration(null);
        }
    }
}
