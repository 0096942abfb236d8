/*
 * Builds the GetClientConfigurationSearch command from a search identity, one input parameter per
 * property, for the repository's paged search. The mapper recognises nine entity column names. Of
 * the five search parameters, only clientID is among them, so a validation error naming any of the
 * other four throws ArgumentException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetClientConfigurationSearchSelectionFactory : ISelectionFactory<GetClientConfigurationSearchIdentity>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand(Database db,GetClientConfigurationSearchIdentity domainObject)
		{
		  DbCommand command = db.GetStoredProcCommand("GetClientConfigurationSearch");
		  // Nullable arguments are passed directly, without the value-less branches the insert and
		  // update factories use.
		  db.AddInParameter(command, "clientID", DbType.Int32, domainObject.ClientID);
		  // The identity's ClientConfigType property goes out under the parameter name
		  // clientConfigType, not clientConfigTypeID.
		  db.AddInParameter(command, "clientConfigType", DbType.Int32, domainObject.ClientConfigType);
		  db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
		  db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
		  // SortBy is sent as plain text; the procedure decides how it affects the order of
		  // results.
		  db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
		  return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "clientConfigurationID":
					return "ClientConfigurationID";
				case "clientConfigTypeID":
					return "ClientConfigTypeID";
				case "clientID":
					return "ClientID";
				case "key":
					return "Key";
				case "value":
					return "Value";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";					
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
