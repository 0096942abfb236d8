/*
 * Builds the command for the stored procedure that updates one SQCControlLimitType. It sends the
 * ID and every other stored column, including the audit fields, as input parameters. It also maps
 * those parameter names back to entity property names, which the repository's HandleSqlException
 * uses to name the property a validation error refers to.
 */
using System.Data.Common;
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess 
{ 
	internal class SQCControlLimitTypeUpdateFactory: IDbToBusinessEntityNameMapper, IUpdateFactory<SQCControlLimitType>
	{
		public DbCommand ConstructUpdateCommand(Database db, SQCControlLimitType sQCControlLimitType)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateSQCControlLimitType");
			// The ID is added unconditionally, unlike the fields that follow.
			db.AddInParameter(cmd, "sQCControlLimitTypeID", DbType.Int32, sQCControlLimitType.SQCControlLimitTypeID);
			
			// Both branches add the same parameter, once with a literal null and once with the
			// value. Because the value is null exactly when the first branch runs, the check does
			// not change what is sent.
			if (sQCControlLimitType.Name == null)
			{
				db.AddInParameter(cmd, "name", DbType.String, null);
			}
			else
			{
				db.AddInParameter(cmd, "name", DbType.String, sQCControlLimitType.Name);
			}
			
			if (sQCControlLimitType.Flags == null)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, sQCControlLimitType.Flags);
			}
			// CreatedOn and LastUpdatedOn are compared with null, so a missing date is sent as a
			// null parameter rather than as a DateTime value.
			if (sQCControlLimitType.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, sQCControlLimitType.CreatedOn);
			}
			
			if (sQCControlLimitType.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, sQCControlLimitType.CreatedBy);
			}
			
			if (sQCControlLimitType.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sQCControlLimitType.LastUpdatedOn);
			}
			
			
			
			
			
			if (sQCControlLimitType.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sQCControlLimitType.LastUpdatedBy);
			}
			
			return cmd;
		}
        /// <summary>
        /// Reverses the parameter names used above; for example, "lastUpdatedBy" returns
        /// "LastUpdatedBy". Matching is case-sensitive, and any other name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sQCControlLimitTypeID":
                    return "SQCControlLimitTypeID";
                case "name":
                    return "Name";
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
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
	
}
