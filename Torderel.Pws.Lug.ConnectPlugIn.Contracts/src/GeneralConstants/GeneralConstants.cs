/*
 * Collects string constants that name component ids and business subjects. Because they are const,
 * their values are copied into every assembly that uses them, so a change takes effect only after
 * those callers are rebuilt.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants
{
    public static class ComponentIds
    {
        public const string Lug = "P0000000";
        public const string LugCompact = "P0000041";
    }

    public static class BusinessSubjectNames
    {
        /// <summary>
        /// Each subject name is spelled as a fully qualified name in the Business.BusinessSubjects
        /// namespace.
        /// </summary>
        public const string GenericRead = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";

        public const string GenericWrite = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";

        public const string GenericBatchWrite = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericBatchWrite";

        public const string GenericWriteAllowCreate = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";

        public const string GenericDelete = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";

        public const string NewEmployeeAction = "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.NewEmployeeAction";
    }
}
