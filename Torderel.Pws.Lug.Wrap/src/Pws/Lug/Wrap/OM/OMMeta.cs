/*
 * The other half of OMMeta: a new object of a class given by its class id, as the engine's metadata describe
 * it. For a data type this is an undefined value of that type, which parses and checks text in its format.
 */
namespace Torderel.Pws.Lug.Wrap.OM
{
    public partial class OMMeta
    {
        public static OMObject CreateInstance(ushort classId)
        {
            global::LugEngine.DataTypeDef dataType = global::LugEngine.Schema.Current.DataType(classId);
            string[] types = global::LugEngine.CielService.TypesOf(dataType == null ? null : new global::LugEngine.AttributeDef { Type = dataType.Name });
            return WrapperBase.Own<OMObject>(new global::LugEngine.Value(types));
        }
    }
}
