/*
 * Defines the tracing operation codes of the Bazi component, grouped by module in nested classes.
 * Each nested class has its own private Create helper. It combines the module domain, the
 * application value inherited from LugW32, the Bazi component value, that class's module value,
 * the given operation number and no tags into an OPCode. The same operation number can therefore
 * appear in several modules and still yield distinct codes. For example, Export in FacadeModule
 * and TryGet in DatabaseConnectionManagerModule both use 0x01 but differ in module value, 0x01
 * versus 0x02.
 */
using Torderel.Framework.Diagnostics.RealTimeTracing;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Component.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1034:NestedTypesShouldNotBeVisible")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Not all classes are overt duplicate; re-design refactoring has to be considered in special cases.")]
    internal abstract class BaziComponent : LugW32
    {
        /// <summary>
        /// Component name.
        /// </summary>
        protected const Component COMPONENT = Component.Bazi;

        /// <summary>
        /// Modules.
        /// </summary>
        protected enum Module
        {
            /// <summary>
            /// No module.
            /// </summary>
            None = 0x00,

            /// <summary>
            /// Facade.
            /// </summary>
            Facade = 0x01,

            /// <summary>
            /// Database connection manager.
            /// </summary>
            DatabaseConnectionManager = 0x02,

            /// <summary>
            /// Export business provider instance is used to converts data to the format that is transferred to the Communication Center.
            /// </summary>
            ExportBusinessProvider = 0x03
        }

        /// <summary>
        /// Facade Module.
        /// </summary>
        internal sealed class FacadeModule : BaziComponent
        {
            /// <summary>
            /// Module value that this class's Create stamps into every code it builds.
            /// </summary>
            private const Module MODULE = Module.Facade;

            /// <summary>
            /// Export operation.
            /// </summary>
            public static readonly OPCode Export = Create(0x01);

            /// <summary>
            /// Import operation.
            /// </summary>
            public static readonly OPCode Import = Create(0x02);

            /// <summary>
            /// Import from datastream operation.
            /// </summary>
            public static readonly OPCode Stream = Create(0x03);

            /// <summary>
            /// All three fields call this during static initialization. Since it reads only
            /// constants, the order of the field initializers does not matter.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(
                    OPDomain.Module,
                    (int)APPLICATION,
                    (int)COMPONENT,
                    (int)MODULE,
                    code,
                    OPCodeTags.None);
            }
        }

        /// <summary>
        /// Database connection manager.
        /// </summary>
        internal sealed class DatabaseConnectionManagerModule : BaziComponent
        {
            /// <summary>
            /// Module value stamped by this class's Create into TryGet and TryGetOnce.
            /// </summary>
            private const Module MODULE = Module.DatabaseConnectionManager;

            /// <summary>
            /// Tries to create a DbmCollection with standard configdb values.
            /// </summary>
            public static readonly OPCode TryGet = Create(0x01);

            /// <summary>
            /// Tries to create a DbmCollection with specified numbers. 
            /// If it fails, it instantiates a database connection dialog.
            /// </summary>
            public static readonly OPCode TryGetOnce = Create(0x02);

            /// <summary>
            /// Same layout as FacadeModule.Create except for the module value. A copy is needed per
            /// class because each one reads its own private MODULE constant.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(
                    OPDomain.Module,
                    (int)APPLICATION,
                    (int)COMPONENT,
                    (int)MODULE,
                    code,
                    OPCodeTags.None);
            }
        }

        /// <summary>
        /// Export business provider.
        /// </summary>
        internal sealed class ExportBusinessProviderModule : BaziComponent
        {
            /// <summary>
            /// Module value for the single export operation code of this class.
            /// </summary>
            private const Module MODULE = Module.ExportBusinessProvider;

            /// <summary>
            /// Reads data from a database and puts it into a data package with the specified export format.
            /// Afterwards, the data will be serialized and compressed into the specified stream.
            /// </summary>
            public static readonly OPCode ExportPackageToStream = Create(0x01);

            /// <summary>
            /// Builds ExportPackageToStream from the fixed application, component and module values
            /// plus operation number 0x01.
            /// </summary>
            private static OPCode Create(int code)
            {
                return new OPCode(
                    OPDomain.Module,
                    (int)APPLICATION,
                    (int)COMPONENT,
                    (int)MODULE,
                    code,
                    OPCodeTags.None);
            }
        }
    }
}
