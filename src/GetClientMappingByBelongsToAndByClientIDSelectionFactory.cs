/*
 * Builds the stored-procedure command that looks up client mappings by BelongsTo text and client
 * number, both taken from the identity object, and supplies a name mapper for database validation
 * errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetClientMappingByBelongsToAndByClientIDSelectionFactory : ISelectionFactory<GetClientMappingByBelongsToAndByClientIDIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetClientMappingByBelongsToAndByClientIDIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, GetClientMappingByBelongsToAndByClientIDIdentity objClientMapping)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetClientMappingByBelongsToAndByClientID");

			// ClientID is a plain int on the identity, so it is always sent with a value;
			// BelongsTo is passed as given, null included.
			db.AddInParameter(cmd, "BelongsTo", DbType.String, objClientMapping.BelongsTo);
			db.AddInParameter(cmd, "ClientID", DbType.Int32, objClientMapping.ClientID);

			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Returns the two recognised names unchanged rather than converting them to property
		/// casing. String switch matching is exact, including case.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "belongsTo":
					return "belongsTo";
				case "clientID":
					return "clientID";
				default:
					{
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}

		#endregion
	}
}
