/*
 * Builds the command for the GetStorageItemByJobIDAndSchemeID stored procedure from the job and
 * scheme IDs of a GetStorageItemCustomSearchIdentity. It also maps the two parameter names back to
 * property names.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStorageItemByJobIDAndSchemeIDSelectionFactory : ISelectionFactory<GetStorageItemCustomSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetStorageItemCustomSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetStorageItemByJobIDAndSchemeID");			
					
            // The job ID goes as Int64, matching the identity's Nullable<Int64>; BarCode is not
            // sent.
            db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(command, "schemeID", DbType.String, domainObject.SchemeID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// jobID and schemeID are the only names accepted; any other name throws
			// ArgumentException with dbParameter as its parameter name.
			switch (dbParameter)
			{
				case "jobID":
                    return "JobID";
				case "schemeID":
                    return "SchemeID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
