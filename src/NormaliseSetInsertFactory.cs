/*
 * Builds the InsertNormaliseSet stored procedure command from a NormaliseSet and, once the caller
 * has executed it, copies the new ID back onto the entity. ConstructInsertCommand adds one input
 * parameter per property plus a normaliseSetID output parameter. SetNewID must run only after
 * execution, on the same command object, because it reads that output parameter.
 * MapDbParameterToBusinessEntityProperty translates the camelCase parameter names to PascalCase
 * property names.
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
	internal sealed class NormaliseSetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<NormaliseSet>
	{
		#region IInsertFactory Members

		public DbCommand ConstructInsertCommand(Database db, NormaliseSet normaliseSet)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertNormaliseSet");

			// A null property uses the three-argument AddInParameter, which adds the parameter
			// without supplying a value; a non-null property has its value attached. Both branches
			// add the parameter, so the command carries the same set of parameters whatever is
			// null, and the pattern repeats for each nullable property below.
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

			// locationID has no null branch and is always added with whatever LocationID holds.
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

			// normaliseSetID is added as an output parameter, not an input; SetNewID later reads
			// it from the executed command under this same name.
			db.AddOutParameter(cmd, "normaliseSetID", DbType.Int32, normaliseSet.NormaliseSetID);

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
		/// Reads the output parameter under the name used in ConstructInsertCommand and unboxes it
		/// to Int32, so a DBNull or non-Int32 value throws InvalidCastException and the ID stays
		/// unchanged. For example, if the executed command leaves 42 in normaliseSetID, the
		/// entity's NormaliseSetID becomes 42.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, NormaliseSet normaliseSet)
		{
			int id = (System.Int32)db.GetParameterValue(command, "normaliseSetID");
			normaliseSet.NormaliseSetID = id;
        }

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers every input parameter but not normaliseSetID, which is output-only here.
			// Asking for it, or for any unknown name, throws ArgumentException with the name as
			// ParamName.
			switch (dbParameter)
			{
				case "active" :
					return "Active";
				case "createdBy" :
					return "CreatedBy";
				case "createdOn" :
					return "CreatedOn";
				case "flags" :
					return "Flags";
				case "hignLimit" :
					return "HignLimit";
				case "lastUpdatedBy" :
					return "LastUpdatedBy";
				case "lastUpdatedOn" :
					return "LastUpdatedOn";
				case "locationID" :
					return "LocationID";
				case "lowLimit" :
					return "LowLimit";
				case "maxFactor" :
					return "MaxFactor";
				case "normaliseSetName" :
					return "NormaliseSetName";
				default :
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
