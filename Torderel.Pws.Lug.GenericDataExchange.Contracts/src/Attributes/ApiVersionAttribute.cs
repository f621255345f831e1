/*
 * Class attribute holding one int API version for an extension type. The value is stored unchanged
 * and read-only with no range check, so zero and negative numbers are accepted.
 */
using System;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes
{
	/// <summary>
	/// Specifies the actual version for a <see cref="IPersAggExtension"/>, that is available for API Clients.
	/// </summary>
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Class)]
	[PublicAPI]
	public sealed class ApiVersionAttribute : Attribute
	{
		/// <summary>
		/// New instance of ApiVersionAttribute.
		/// Specifies the actual version for a IPersAggExtension, that is available for API Clients.
		/// </summary>
		/// <param name="version">
		/// The specified version.
		/// <para>
		/// Recommended is an incrementing version which represents all changes to interface of business object since last version.
		/// Client and API versions have a simple <see cref="int"/> type and are not be confused with <see cref="Version"/>,
		/// which compares differently, e.g. version 1.2 > 1.10.
		/// </para>
		/// </param>
		public ApiVersionAttribute(int version)
		{
			// Stored as given; two versions compare as plain integers, so 10 is newer than 9.
			this.Version = version;
		}

		/// <summary>
		/// Version as it was requested by API client
		/// </summary>
		public int Version
		{
			get;
		}
	}
}
