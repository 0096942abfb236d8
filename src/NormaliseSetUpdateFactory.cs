/*
 * Builds the UpdateNormaliseSet stored procedure command from a NormaliseSet and maps its
 * parameter names back to property names. It sends the same parameters as the insert factory,
 * except that normaliseSetID goes in as an input carrying the entity's current NormaliseSetID. The
 * entity must therefore already hold its ID before the command is built.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class NormaliseSetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<NormaliseSet>
	{
		#region IDbToBusinessEntityNameMapper Members
		public DbCommand ConstructUpdateCommand(Database db, NormaliseSet normaliseSet)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateNormaliseSet");

			// A null property gets a parameter added without a value, and a non-null one carries
			// its value. Both branches add the parameter, so the command always has the same
			// twelve parameters whatever is null.
			if (normaliseSet.Active == null)
			{
				db.AddInParameter(cmd, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "active", DbType.Boolean, normaliseSet.Active);
			}

			if (normaliseSet.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, normaliseSet.CreatedBy);
			}

			if (normaliseSet.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, normaliseSet.CreatedOn);
			}

			if (normaliseSet.Flags == null)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, normaliseSet.Flags);
			}

			if (normaliseSet.HignLimit == null)
			{
				db.AddInParameter(cmd, "hignLimit", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(cmd, "hignLimit", DbType.Decimal, normaliseSet.HignLimit);
			}

			if (normaliseSet.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, normaliseSet.LastUpdatedBy);
			}

			if (normaliseSet.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, normaliseSet.LastUpdatedOn);
			}

			// locationID and normaliseSetID have no null branch and are always sent with the
			// entity's current values.
			db.AddInParameter(cmd, "locationID", DbType.Int32, normaliseSet.LocationID);

			if (normaliseSet.LowLimit == null)
			{
				db.AddInParameter(cmd, "lowLimit", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(cmd, "lowLimit", DbType.Decimal, normaliseSet.LowLimit);
			}

			if (normaliseSet.MaxFactor == null)
			{
				db.AddInParameter(cmd, "maxFactor", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(cmd, "maxFactor", DbType.Decimal, normaliseSet.MaxFactor);
			}

			// Unlike the insert command, the ID is an input here, taken straight from the entity,
			// and nothing is read back after execution.
			db.AddInParameter(cmd, "normaliseSetID", DbType.Int32, normaliseSet.NormaliseSetID); 

			if (normaliseSet.NormaliseSetName == null)
			{
				db.AddInParameter(cmd, "normaliseSetName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "normaliseSetName", DbType.String, normaliseSet.NormaliseSetName);
			}

			return cmd;
		}

		/// <summary>
		/// Maps all twelve camelCase parameter names, normaliseSetID included, to PascalCase
		/// property names. Any other name throws ArgumentException with it as ParamName.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{ 					
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "flags":
					return "Flags";
				case "hignLimit":
					return "HignLimit";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "lowLimit":
					return "LowLimit";
				case "maxFactor":
					return "MaxFactor";
				case "normaliseSetID":
					return "NormaliseSetID";
				case "normaliseSetName":
					return "NormaliseSetName";
				default :
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
