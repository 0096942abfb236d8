/*
 * Turns a ControlLimitTemplate into a call of the InsertControlLimitTemplate stored procedure, and
 * copies the generated key back onto the same entity after that call has run.
 * ConstructInsertCommand adds eleven input parameters and one 64-bit output parameter. The caller
 * executes the command, then hands the same command and entity to SetNewID.
 * MapDbParameterToBusinessEntityProperty translates each procedure parameter name, which starts
 * lower-case, into the matching property name.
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
    internal sealed class ControlLimitTemplateInsertFactory : IInsertFactory<ControlLimitTemplate>
    {
        #region IInsertFactory<ControlLimitTemplate> Members

        public DbCommand ConstructInsertCommand(Database db, ControlLimitTemplate controlLimitTemplate)
        {
	        DbCommand cmd = db.GetStoredProcCommand("InsertControlLimitTemplate");
	        // Each field gets one of two AddInParameter overloads: the overload without a value
	        // when the reference is null or the nullable has no value, and the overload carrying
	        // the value otherwise. Every parameter is added on both branches, so the command
	        // always holds all eleven inputs.
	        if(controlLimitTemplate.Name == null)
		        db.AddInParameter(cmd, "name", DbType.String);
	        else
		        db.AddInParameter(cmd, "name", DbType.String, controlLimitTemplate.Name);
	        if(!controlLimitTemplate.SQCChartType.HasValue)
		        db.AddInParameter(cmd, "sQCChartType", DbType.Int32);
	        else
		        db.AddInParameter(cmd, "sQCChartType", DbType.Int32, controlLimitTemplate.SQCChartType);
	        if(!controlLimitTemplate.SQCLimitTypeID.HasValue)
		        db.AddInParameter(cmd, "sQCLimitTypeID", DbType.Int32);
	        else
		        db.AddInParameter(cmd, "sQCLimitTypeID", DbType.Int32, controlLimitTemplate.SQCLimitTypeID);
	        if(!controlLimitTemplate.LocationID.HasValue)
		        db.AddInParameter(cmd, "locationID", DbType.Int32);
	        else
		        db.AddInParameter(cmd, "locationID", DbType.Int32, controlLimitTemplate.LocationID);
	        // DivisionID is sent as Int16, while the other numeric IDs in this command are Int32.
	        if(!controlLimitTemplate.DivisionID.HasValue)
		        db.AddInParameter(cmd, "divisionID", DbType.Int16);
	        else
		        db.AddInParameter(cmd, "divisionID", DbType.Int16, controlLimitTemplate.DivisionID);
	        if(!controlLimitTemplate.Active.HasValue)
		        db.AddInParameter(cmd, "active", DbType.Boolean);
	        else
		        db.AddInParameter(cmd, "active", DbType.Boolean, controlLimitTemplate.Active);
	        if(!controlLimitTemplate.Flags.HasValue)
		        db.AddInParameter(cmd, "flags", DbType.Int32);
	        else
		        db.AddInParameter(cmd, "flags", DbType.Int32, controlLimitTemplate.Flags);
	        if(!controlLimitTemplate.CreatedOn.HasValue)
		        db.AddInParameter(cmd, "createdOn", DbType.DateTime);
	        else
		        db.AddInParameter(cmd, "createdOn", DbType.DateTime, controlLimitTemplate.CreatedOn);
	        if(controlLimitTemplate.CreatedBy == null)
		        db.AddInParameter(cmd, "createdBy", DbType.String);
	        else
		        db.AddInParameter(cmd, "createdBy", DbType.String, controlLimitTemplate.CreatedBy);
	        if(!controlLimitTemplate.LastUpdatedOn.HasValue)
		        db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
	        else
		        db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, controlLimitTemplate.LastUpdatedOn);
	        if(controlLimitTemplate.LastUpdatedBy == null)
		        db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
	        else
		        db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, controlLimitTemplate.LastUpdatedBy);

	        // The out parameter receives the new key; size 8 is the byte width of an Int64. Its
	        // value can only be read after the command has executed.
	        db.AddOutParameter(cmd, "controlLimitTemplateID", DbType.Int64, 8);

	        return cmd;
        }

        public void SetNewID(Database db, DbCommand command, ControlLimitTemplate controlLimitTemplate)
        {
            // Call this only after the command built above has executed. The returned object is
            // unboxed straight to long, so a database null in the output parameter raises
            // InvalidCastException instead of leaving the ID unset.
            long newID = (long) db.GetParameterValue(command, "ControlLimitTemplateID");
            controlLimitTemplate.ControlLimitTemplateID = newID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched case-sensitively, as C# string switches are. For example,
            // "createdBy" returns "CreatedBy", while "CreatedBy" falls through to the default
            // branch and throws.
            switch(dbParameter)
            {
                case "controlLimitTemplateID":
                    return "ControlLimitTemplateID";
                case "name":
                    return "Name";
                case "sQCChartType":
                    return "SQCChartType";
                case "sQCLimitTypeID":
                    return "SQCLimitTypeID";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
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
                    // The formatted resource string is the exception message, and the rejected
                    // name becomes the exception's ParamName.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
