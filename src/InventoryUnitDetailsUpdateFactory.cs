/*
 * Builds the update command for an existing InventoryUnitDetails record and maps the command's
 * parameter names to entity properties for error reporting. The record's InventoryUnitDetailsID is
 * sent alongside every other column, so the caller must set that ID before saving. Unlike the
 * insert command, there is no output parameter and no step after execution.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using JetBrains.Annotations;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class InventoryUnitDetailsUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InventoryUnitDetails>
    {
        public DbCommand ConstructUpdateCommand(Database db, InventoryUnitDetails inventoryUnitDetails)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateInventoryUnitDetails");
            
            // The key is sent first as an ordinary input value; no check is made here that it
            // names an existing row.
            db.AddInParameter(dbCommand, "inventoryUnitDetailsID", DbType.Int32, inventoryUnitDetails.InventoryUnitDetailsID);
            db.AddInParameter(dbCommand, "inventoryID", DbType.Int32, inventoryUnitDetails.InventoryID);
            
			// Nullable columns follow the same rule as the insert command: a null property still
			// adds the parameter, just without a value, which keeps the parameter list the same on
			// every call.
			if (inventoryUnitDetails.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, inventoryUnitDetails.CreatedOn);

			if (inventoryUnitDetails.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, inventoryUnitDetails.CreatedBy);

			if (inventoryUnitDetails.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, inventoryUnitDetails.LastUpdatedBy);

			if (inventoryUnitDetails.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, inventoryUnitDetails.LastUpdatedOn);

			if (inventoryUnitDetails.DateDisposed == null)
				db.AddInParameter(dbCommand, "dateDisposed", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "dateDisposed", DbType.DateTime, inventoryUnitDetails.DateDisposed);

			if (inventoryUnitDetails.DateOpened == null)
				db.AddInParameter(dbCommand, "dateOpened", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "dateOpened", DbType.DateTime, inventoryUnitDetails.DateOpened);

			if (inventoryUnitDetails.DisposalMethod == null)
				db.AddInParameter(dbCommand, "disposalMethod", DbType.String);
			else
				db.AddInParameter(dbCommand, "disposalMethod", DbType.String, inventoryUnitDetails.DisposalMethod);

            // Active is always sent with its value, with no null branch.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, inventoryUnitDetails.Active);

			if (inventoryUnitDetails.Flags == null)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, inventoryUnitDetails.Flags);

            
            // The command is returned without being executed; running it is left to the caller.
            return dbCommand;
        }
        
        /// <summary>
        /// Uses the same name table as the insert factory. Save passes this object to
        /// HandleSqlException, so a validation error on any update parameter is reported against
        /// the matching property, and an unknown name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter)
			{
				case "inventoryUnitDetailsID":
					return "InventoryUnitDetailsID";
				case "inventoryID":
					return "InventoryID";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "dateDisposed":
					return "DateDisposed";
				case "dateOpened":
					return "DateOpened";
				case "disposalMethod":
					return "DisposalMethod";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName), dbParameter); 
			}
        }
    }
}
