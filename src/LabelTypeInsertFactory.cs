/*
 * Builds the InsertLabelType stored procedure call from a LabelType, then reads back the new ID
 * the procedure returns. Nullable and string fields use the overload without a value when they are
 * null. SetNewID has to run after the command from ConstructInsertCommand has executed, because it
 * reads that command's output parameter.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;        
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of LabelTypeInsertFactory.
	/// </summary>
	internal sealed class LabelTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<LabelType> 
	{
		/// <summary>
		/// Public constructor LabelTypeInsertFactory.
		/// </summary>
		public LabelTypeInsertFactory() { }
        
		/// <summary>
		/// Build InsertLabelType procedure
		/// </summary>
        public DbCommand ConstructInsertCommand(Database db, LabelType labelType)
        {
			// LabelTypeID is not sent as an input; it only comes back through the output parameter
			// added last.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertLabelType");

			// A null name uses the overload without a value, so no null value is passed.
			if (labelType.LabelTypeName == null)
			{
				db.AddInParameter(dbCommand, "labelTypeName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "labelTypeName", System.Data.DbType.String, labelType.LabelTypeName);
			}
			if (labelType.LabelTypeDescription == null)
			{
				db.AddInParameter(dbCommand, "labelTypeDescription", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "labelTypeDescription", System.Data.DbType.String, labelType.LabelTypeDescription);
			}
			if (labelType.Active == null)
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, labelType.Active);
			}
			if (labelType.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, labelType.Flags);
			}
			if (labelType.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, labelType.CreatedOn);
			}
			if (labelType.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, labelType.CreatedBy);
			}
			if (labelType.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, labelType.LastUpdatedOn);
			}
			if (labelType.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, labelType.LastUpdatedBy);
			}
			// The output parameter is named labelTypeID, the same name SetNewID reads and the
			// first case in the mapper.
			db.AddOutParameter(dbCommand, "labelTypeID", System.Data.DbType.Int32, labelType.LabelTypeID);
			
			return dbCommand;
        }

		/// <summary>
		/// Retrieve the new LabelType
		/// </summary>
        public void SetNewID(Database db, DbCommand command, LabelType labelType)
        {
			// The cast needs an Int32; if the procedure leaves the output as DBNull, the cast
			// throws instead of setting an ID.
			Int32 labelTypeIDOut = (Int32)db.GetParameterValue(command, "labelTypeID");

			   // Writing the ID back to the same entity object gives the caller the new key
			   // without another query.
			   labelType.LabelTypeID = labelTypeIDOut;
return;
		}

		/// <summary>
		/// Maps a DB parameter to business entity's field.
		/// </summary>
		/// <param name="dbParameter">Database fieldname.</param>
		/// <returns>Businenss Entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This covers all nine input and output names. For example, "labelTypeID" returns
			// "LabelTypeID" and "createdOn" returns "CreatedOn"; any other name throws.
			switch (dbParameter)
			{
						case "labelTypeID":
				return "LabelTypeID";
			case "labelTypeName":
				return "LabelTypeName";
			case "labelTypeDescription":
				return "LabelTypeDescription";
			case "active":
				return "Active";
			case "flags":
				return "Flags";
			case "createdOn":
				return "CreatedOn";
			case "createdBy":
				return "CreatedBy";
			case "lastUpdatedOn":
				return "LastUpdatedOn";
			case "lastUpdatedBy":
				return "LastUpdatedBy";

				default:
					throw new ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
	}
}
