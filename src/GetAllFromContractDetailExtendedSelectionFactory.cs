using System;
using System.Globalization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing select commands for retrieving all ContractDetailExtended entities.
	/// </summary>
	internal sealed class GetAllFromContractDetailExtendedSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		/// <summary>
		/// Constructs the command necessary for retrieving all ContractDetailExtended entities.
		/// </summary>
		/// <param name="db">The database in which the target resides.</param>
		/// <param name="nullableIdentity">An empty identity; no criteria are applied.</param>
		/// <returns>An instance of <see cref="DbCommand"/>.</returns>
		public DbCommand ConstructSelectCommand (Database db,NullableIdentity nullableIdentity) 
		{
			// There are no parameters, so every row the procedure returns is mapped.
			return db.GetStoredProcCommand("GetAllFromContractDetailExtended");
		}
		
		/// <summary>
		/// Maps the given parameter.
		/// </summary>
		/// <param name="dbParameter">Name of the parameter.</param>
		/// <returns>Mapped Name of the Parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This command has no parameters, so any name is unknown and always throws; a state-1
			// validation error from this procedure therefore ends as an ArgumentException.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
