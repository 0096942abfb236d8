using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing select commands for searching ContractDetailExtended entities by the given criteria.
	/// </summary>
	internal sealed class GetContractDetailExtendedSearchSelectionFactory : ISelectionFactory<GetContractDetailExtendedSearchIdentity>
	{
		/// <summary>
		/// Constructs the command necessary for searching ContractDetailExtended entities with paging and sorting.
		/// </summary>
		/// <param name="db">The database in which the target resides.</param>
		/// <param name="domainObject">The search criteria of the entities to be retrieved.</param>
		/// <returns>An instance of <see cref="DbCommand"/>.</returns>
		public DbCommand ConstructSelectCommand (Database db, GetContractDetailExtendedSearchIdentity domainObject) 
		{
			DbCommand command = db.GetStoredProcCommand("GetContractDetailExtendedSearch");
			// Unlike the insert and update factories, null values are passed straight to the value
			// overload, with no null branch.
			db.AddInParameter(command, "contractDetailExtendedID", DbType.Int32, domainObject.ContractDetailExtendedID);
			db.AddInParameter(command, "contractID", DbType.Int32, domainObject.ContractID);
			db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
			db.AddInParameter(command, "sequenceNo", DbType.Int16, domainObject.SequenceNo);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			// Paging and sorting are handed to the procedure as they are; their base, limits and
			// allowed sortBy values are checked only by the procedure, if anywhere.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}
		
		/// <summary>
		/// Maps the given parameter.
		/// </summary>
		/// <param name="dbParameter">Name of the parameter.</param>
		/// <returns>Mapped Name of the Parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names are matched case-sensitively against the camel-case parameters above.
			switch (dbParameter)
			{
				case "contractDetailExtendedID":
					return "ContractDetailExtendedID";

				case "contractID":
					return "ContractID";

				case "belongsTo":
					return "BelongsTo";

				case "recordID":
					return "RecordID";

				case "sequenceNo":
					return "SequenceNo";

				case "active":
					return "Active";

				case "currentPage":
					return "CurrentPage";

				case "pageSize":
					return "PageSize";

				case "sortBy":
					return "SortBy";

				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
