/*
 * Builds the insert command for an InventoryUnitDetails record, reads back the database-generated
 * key afterwards, and maps stored-procedure parameter names to entity property names for error
 * reporting. ConstructInsertCommand adds one input parameter per column plus an output parameter
 * for the new ID. SetNewID must run after that command executes, since it reads the output value.
 * The mapper lists the same camel-case names the command uses, so a validation error raised for
 * any of them can be tied to a property.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using JetBrains.Annotations;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InventoryUnitDetailsInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InventoryUnitDetails>
    {
        public DbCommand ConstructInsertCommand(Database db, InventoryUnitDetails inventoryUnitDetails)
        {
            var dbCommand = db.GetStoredProcCommand("InsertInventoryUnitDetails");
          
            // InventoryID and Active are always sent with their values; the other columns use the
            // null-check pattern below.
            db.AddInParameter(dbCommand, "inventoryID", DbType.Int32, inventoryUnitDetails.InventoryID);

			// When a property is null the parameter is still added, just without a value, so the
			// procedure always receives the same full set of parameters.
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

            db.AddInParameter(dbCommand, "active", DbType.Boolean, inventoryUnitDetails.Active);

			if (inventoryUnitDetails.Flags == null)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, inventoryUnitDetails.Flags);

            // Declared as a 4-byte Int32 output so the procedure can hand back the identity it
            // assigns.
            db.AddOutParameter(dbCommand, "inventoryUnitDetailsID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// The cast to int throws if the output parameter comes back as DBNull, for example when
        /// the command has not been executed yet.
        /// </summary>
        public void SetNewID([NotNull] Database db, [NotNull] DbCommand command, [NotNull] InventoryUnitDetails inventoryUnitDetails)
        {
            var newId = (int)db.GetParameterValue(command, "InventoryUnitDetailsID");
            inventoryUnitDetails.InventoryUnitDetailsID = newId;
        }
		
        /// <summary>
        /// Unknown names throw ArgumentException with the name as the parameter argument, so a
        /// mismatch between this table and the command's parameter names shows up as an error
        /// rather than as a wrong property.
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
