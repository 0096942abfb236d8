/*
 * Prepares the InsertSQCDataSource stored procedure call for a new SQCDataSource and writes the
 * generated key back onto it afterwards. ConstructInsertCommand adds one input per entity field
 * and an Int32 output for the key. Once the command has run, SetNewID reads that output into the
 * object. The mapper translates any of these parameter names to the entity property it came from.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// SQCDataSourceInsertFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using BraveNor.LIMS.DAL.BusinessEntities;

	internal sealed class SQCDataSourceInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SQCDataSource>
	{
		public SQCDataSourceInsertFactory() { }

		public DbCommand ConstructInsertCommand(Database db, SQCDataSource sQCDataSource)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertSQCDataSource");

			// Each field uses the AddInParameter overload without a value when the property is
			// null or has no value, and the overload with a value otherwise. SQCDataSourceID is
			// not among the inputs; it comes back only through the output parameter.
			if (sQCDataSource.Name == null)
				db.AddInParameter(cmd, "name", DbType.String);
			else db.AddInParameter(cmd, "name", DbType.String, sQCDataSource.Name);
			if (sQCDataSource.WhereClause == null)
				db.AddInParameter(cmd, "whereClause", DbType.String);
			else db.AddInParameter(cmd, "whereClause", DbType.String, sQCDataSource.WhereClause);
			if (!sQCDataSource.DivisionID.HasValue)
				db.AddInParameter(cmd, "divisionID", DbType.Int16);
			else db.AddInParameter(cmd, "divisionID", DbType.Int16, sQCDataSource.DivisionID);
			if (!sQCDataSource.LocationID.HasValue)
				db.AddInParameter(cmd, "locationID", DbType.Int32);
			else db.AddInParameter(cmd, "locationID", DbType.Int32, sQCDataSource.LocationID);
			if (!sQCDataSource.Flags.HasValue)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else db.AddInParameter(cmd, "flags", DbType.Int32, sQCDataSource.Flags);
			if (!sQCDataSource.CreatedOn.HasValue)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else db.AddInParameter(cmd, "createdOn", DbType.DateTime, sQCDataSource.CreatedOn);
			if (sQCDataSource.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else db.AddInParameter(cmd, "createdBy", DbType.String, sQCDataSource.CreatedBy);
			if (!sQCDataSource.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sQCDataSource.LastUpdatedOn);
			if (sQCDataSource.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sQCDataSource.LastUpdatedBy);

			// The size 4 is the byte width of an Int32.
			db.AddOutParameter(cmd, "sQCDataSourceID", DbType.Int32, 4);

			return cmd;
		}

		/// <summary>
		/// Call this only after the command built above has executed, because execution fills in
		/// the output value. The value is cast straight to int, so it must not come back NULL.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, SQCDataSource sQCDataSource)
		{
			int id = (int)db.GetParameterValue(command, "SQCDataSourceID");
			sQCDataSource.SQCDataSourceID = id;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers the output key and the nine inputs, so for example lastUpdatedBy maps to
			// LastUpdatedBy. Matching is case-sensitive, and any other name throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "sQCDataSourceID":
					{
						return "SQCDataSourceID";
					}
				case "name":
					{
						return "Name";
					}
				case "whereClause":
					{
						return "WhereClause";
					}
				case "divisionID":
					{
						return "DivisionID";
					}
				case "locationID":
					{
						return "LocationID";
					}
				case "flags":
					{
						return "Flags";
					}
				case "createdOn":
					{
						return "CreatedOn";
					}
				case "createdBy":
					{
						return "CreatedBy";
					}
				case "lastUpdatedOn":
					{
						return "LastUpdatedOn";
					}
				case "lastUpdatedBy":
					{
						return "LastUpdatedBy";
					}
				default:
					{
						throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
	}
}
