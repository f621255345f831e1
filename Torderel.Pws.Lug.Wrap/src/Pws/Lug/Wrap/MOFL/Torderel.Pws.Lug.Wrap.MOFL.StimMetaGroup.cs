/*
 * Manages a meta group through a parameterless factory and the EMdtOrMa switch, whose integer
 * values are passed to the integer overload of CreateAllStimMeta.
 */
namespace Torderel.Pws.Lug.Wrap.MOFL
{
	using System;

	/// <summary>
	/// Gets the wrapper class for the &quot;StimMetaGroup&quot; from the MOFL.
	/// </summary>
	public partial class StimMetaGroup
		: Torderel.Pws.Lug.Wrap.StimMetaGroupHandle
	{
		#region common stuff

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected StimMetaGroup() { }

#endregion common stuff

#region Attribute specific code

		/// <summary>
		/// Create one pseudo stim meta group entry which contains the whole database.
		/// </summary>
		public static StimMetaGroup CreateAllStimMeta()
		{
			// Passes eKA, value 0, as the switch; the integer overload does the actual creation.
			return CreateAllStimMeta((int)StimMetaGroup.EMdtOrMa.eKA);
		}

		/// <summary>
		/// MDT or MA Switch.
		/// </summary>
		public enum EMdtOrMa : int
		{
			/// <summary>
			/// KA (zero)
			/// </summary>
			eKA = 0,
			/// <summary>
			/// MDT
			/// </summary>
			eMDT = 1,
			/// <summary>
			/// MA
			/// </summary>
			eMA = 2
		}

#endregion Attribute specific code
	}
}
