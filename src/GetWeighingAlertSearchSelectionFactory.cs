/*
 * Turns a GetWeighingAlertSearchIdentity into the GetWeighingAlertSearch stored-procedure command
 * and maps the procedure's parameter names back for error reporting. Criteria, paging and sort
 * values are bound straight from the identity, whether null or not. The mapper recognises exactly
 * the eleven names the command uses.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

	internal sealed class GetWeighingAlertSearchSelectionFactory : ISelectionFactory<GetWeighingAlertSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetWeighingAlertSearchIdentity> Members
		public DbCommand ConstructSelectCommand(Database db, GetWeighingAlertSearchIdentity domainObject)
		{
			// User-defined parameters
            DbCommand cmd;
			
			cmd = db.GetStoredProcCommand("GetWeighingAlertSearch");
			// Unlike the insert and update factories, there is no null branch here: each nullable
			// property is handed to AddInParameter as its value, so a criterion that was not given
			// is passed as null.
			db.AddInParameter(cmd, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(cmd, "weighingDataID", DbType.Int64, domainObject.WeighingDataID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			// SampleID is a long and is declared as Int64 here, as in the insert factory.
			db.AddInParameter(cmd, "sampleID", DbType.Int64, domainObject.SampleID);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(cmd, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(cmd, "type", DbType.String, domainObject.Type);
			
			// Paging parameters
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			
			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Map database parameters to GetWeighingAlertSearch factory parameters
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// User-defined parameters
			switch (dbParameter)
			{				
					// The first switch has no default, so a name that does not match falls through
					// to the paging switch below. For example, "sortBy" misses here and returns
					// from the second switch. Names match case-sensitively and come back
					// unchanged.
					case "jobID":
						return "jobID";
					case "locationID":
						return "locationID";
					case "weighingDataID":
						return "weighingDataID";
					case "sampleID":
						return "sampleID";
					case "flags":
						return "flags";
					case "flagsOperator":
						return "flagsOperator";
					case "elementSymbol":
						return "elementSymbol";
					case "type":
						return "type";
							}
			
			// Paging parameters
			switch (dbParameter)
			{
				case "currentPage":
					return "currentPage";
				case "pageSize":
					return "pageSize";
				case "sortBy":
					return "sortBy";
				default:
					// Only a name found in neither switch, such as "SampleID" or null, reaches
					// this default and throws ArgumentException.
					throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}

}
