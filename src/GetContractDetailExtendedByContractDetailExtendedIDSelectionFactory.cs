using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing select commands for retreving ContractDetailExtended entities by their ContractDetailExtended Identity.
	/// </summary>
	internal sealed class GetContractDetailExtendedByContractDetailExtendedIDSelectionFactory : ISelectionFactory<int>
	{
		/// <summary>
		/// Constructs the command necessary for retreiving ContractDetailExtended entities by their ContractDetailExtended Identity.
		/// </summary>
		/// <param name="db">The database in which the target resides.</param>
		/// <param name="ContractDetailExtendedID">The identity of the entity to be retrieved.</param>
		/// <returns>An instance of <see cref="DbCommand"/>.</returns>
		public DbCommand ConstructSelectCommand (Database db,int ContractDetailExtendedID) 
		{
			DbCommand command = db.GetStoredProcCommand("GetContractDetailExtendedByContractDetailExtendedID");
			// The parameter name uses a capital letter, unlike the camel-case names used
			// elsewhere, and the mapper below matches that exact spelling.
			db.AddInParameter(command, "ContractDetailExtendedID", DbType.Int32, ContractDetailExtendedID);
			return command;
		}
		
		/// <summary>
		/// Maps the given parameter.
		/// </summary>
		/// <param name="dbParameter">Name of the parameter.</param>
		/// <returns>Mapped Name of the Parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Only the single parameter of this procedure is known here; any other name
				// throws.
				case "ContractDetailExtendedID":
					return "ContractDetailExtendedID";

				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
