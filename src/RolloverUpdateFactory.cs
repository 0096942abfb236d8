/*
 * Builds the UpdateRollover stored-procedure command from an existing Rollover entity and maps
 * names from procedure validation messages back to entity properties. RolloverRepository.Save
 * passes it to the base Save, and on a SqlException hands it to HandleSqlException as the mapper.
 * The parameters mirror RolloverInsertFactory, except that rollerID goes in as an input carrying
 * the key of the row to change. The entity must therefore already hold a RollerID from an earlier
 * insert or read.
 */
using System.Data.Common;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{    
	internal class RolloverUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Rollover>
    {
		public RolloverUpdateFactory()
        {        
        }

        /// <summary>
        /// Only builds the command; RollerID is sent as given, and nothing here checks that it is
        /// set.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.Rollover rollover)
        {        
            // UpdateRollover must declare every parameter added below. Each nullable field is
            // always sent, without a value when the property is null, so every call passes the
            // full set of columns.
            var updateCommand = db.GetStoredProcCommand("UpdateRollover");

            if(rollover.Active == null)
            {
                db.AddInParameter(updateCommand, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(updateCommand, "active", System.Data.DbType.Boolean, rollover.Active);
            }


            if(rollover.UnitID == null)
            {
                db.AddInParameter(updateCommand, "unitID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "unitID", System.Data.DbType.Int32, rollover.UnitID);
            }


            if(rollover.Compare == null)
            {
                db.AddInParameter(updateCommand, "compare", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "compare", System.Data.DbType.String, rollover.Compare);
            }


            if(rollover.PValue == null)
            {
                db.AddInParameter(updateCommand, "pValue", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "pValue", System.Data.DbType.String, rollover.PValue);
            }


            if(rollover.Operand == null)
            {
                db.AddInParameter(updateCommand, "operand", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "operand", System.Data.DbType.String, rollover.Operand);
            }


            if(rollover.Factor == null)
            {
                db.AddInParameter(updateCommand, "factor", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "factor", System.Data.DbType.String, rollover.Factor);
            }


            if(rollover.NewUnitID == null)
            {
                db.AddInParameter(updateCommand, "newUnitID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "newUnitID", System.Data.DbType.Int32, rollover.NewUnitID);
            }


            // CreatedBy and CreatedOn are sent on update too, taken from the entity as it stands.
            if(rollover.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String, rollover.CreatedBy);
            }


            if(rollover.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime, rollover.CreatedOn);
            }


            if(rollover.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32, rollover.Flags);
            }


            // LastUpdatedBy and LastUpdatedOn come straight from the entity; the factory does not
            // fill them in.
            if(rollover.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String, rollover.LastUpdatedBy);
            }


            if(rollover.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime, rollover.LastUpdatedOn);
            }

            // LocationID has no null branch and is always passed exactly as given.
            db.AddInParameter(updateCommand, "locationID", System.Data.DbType.Int32, rollover.LocationID);


            // Unlike the insert, rollerID is an input here, carrying the key of the row to update.
            db.AddInParameter(updateCommand, "rollerID", System.Data.DbType.Int32, rollover.RollerID);

            if (rollover.Equation == null)
            {
                    db.AddInParameter(updateCommand, "equation", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "equation", System.Data.DbType.String, rollover.Equation);
            }

            // The command comes back unexecuted; validation and concurrency errors appear only
            // when the caller runs it, and HandleSqlException turns them into exceptions.
            return updateCommand;
        }
      
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
        
            // "rolloverID" maps to RollerID, but the command sends "rollerID".
            switch(dbParameter)
            {
                // Each lower-case name maps to its PascalCase property. For example,
                // HandleSqlException splits the message "factor:invalid" into "factor", which maps
                // to "Factor", and "invalid", which becomes the validation text.
                case "active": return "Active"; 
                case "createdBy": return "CreatedBy"; 
                case "createdOn": return "CreatedOn"; 
                case "flags": return "Flags"; 
                case "lastUpdatedBy": return "LastUpdatedBy"; 
                case "lastUpdatedOn": return "LastUpdatedOn"; 
                case "locationID": return "LocationID"; 
                case "rolloverID": return "RollerID"; 
                case "rolloverName": return "RolloverName"; 
                case "rolloversID": return "RolloversID";
                case "equation": return "Equation";
                case "unitID": return "UnitID";
                case "compare": return "Compare";
                case "pValue": return "PValue";
                case "operand": return "Operand";
                case "factor": return "Factor";
                case "newUnitID": return "NewUnitID";
                // This is the name the command sends, so a validation message that starts with it
                // is reported against RollerID.
                case "rollerID": return "RollerID";
                default:
                    // Any other name throws from inside HandleSqlException, replacing the
                    // validation exception the caller would otherwise receive.
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
