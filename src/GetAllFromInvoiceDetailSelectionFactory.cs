namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Globalization;
	using System.Data.Common;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// <para>
	/// Provides an implementation of the creation of data store specific objects that is required
	/// to get all records for <see cref="InvoiceDetail"/>.
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// The DORNEVIO data access layer generator was used to autogenerate code for this class. Please refer to
	/// the class documentation for the <see cref="RepositoryGenerator"/> class to get details of the
	/// code generator default strategy that was employed to produce the code given below.
	/// </para>
	/// </remarks>
	internal sealed class GetAllFromInvoiceDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// <para>
		/// Constructs a <see cref="DbCommand"/> for querying records
		/// based on a <paramref name="nullableIdentity"/> object.
		/// </para>
		/// </summary>
		/// <param name="db">
		/// <see cref="Database"/> against which set and select statements need to be executed.
		/// </param>
		/// <param name="nullableIdentity">A NullableIdentity object that is used to specify a prefix for the
		/// selection factory.
		/// </param>
		/// <returns>
		/// A database command for querying for a record in the data store.
		/// </returns>
		[System.CodeDom.Compiler.GeneratedCode("DORNEVIO", "1.2")]
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromInvoiceDetail");
		}

		/// <summary>
		/// <para>
		/// Maps database stored procedure or query parameter names to business entity property names that they're related to.
		/// </para>
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
		/// <returns>
		/// <para>
		/// A business entity property name that matches the specified <paramref name="dbParameter"/>.
		/// </para>
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <para>
		/// Thrown when the specified <paramref name="dbParameter"/> cannot be mapped back to a business entity property.
		/// </para>
		/// </exception>
		[System.CodeDom.Compiler.GeneratedCode("DORNEVIO", "1.2")]
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
