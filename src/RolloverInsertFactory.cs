/*
 * Builds the InsertRollover stored-procedure command from a Rollover entity and reads back the
 * generated RollerID. ConstructInsertCommand adds one parameter per column, and SetNewID copies
 * the rollerID output parameter onto the entity once the command has run.
 * MapDbParameterToBusinessEntityProperty lets RolloverRepository.HandleSqlException turn the
 * parameter name at the start of a procedure validation message into a property name. SetNewID
 * reads an output parameter created by ConstructInsertCommand, so both must act on the same
 * command object.
 */
using System.Data.Common;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{    
	/// <summary>
    /// Provides the insert statement for the business entity Rollover.
    /// </summary>
    internal sealed class RolloverInsertFactory : IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.Rollover>, IDbToBusinessEntityNameMapper
    {
        
	    /// <summary>
        /// Initializes a new instance. Explicit default constructor 
        /// declared to give it default access.
        /// </summary>
        public RolloverInsertFactory()
        {        
        }

        /// <summary>
        /// Provides a command to insert a new record.
        /// </summary>
        /// <remarks>
        /// The command returns the unique id of the new entity in an output parameter
        /// so that it can be set on the business entity instance
        /// when the command is executed.
        /// </remarks>
        public DbCommand ConstructInsertCommand(Database db , BraveNor.LIMS.DAL.BusinessEntities.Rollover rollover )
        {        
            // The parameter names below are matched against InsertRollover's declared parameters,
            // so renaming one on either side breaks the call.
            var insertCommand = db.GetStoredProcCommand("InsertRollover");

            // Each nullable property follows the same pattern: when it is null, the three-argument
            // overload adds the parameter without a value; otherwise the value is attached. Either
            // way the parameter is always present, so the procedure receives every argument on
            // each call.
            if(rollover.Active == null)
            {
                db.AddInParameter(insertCommand, "active", System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(insertCommand, "active", System.Data.DbType.Boolean, rollover.Active);
            }


            // UnitID and NewUnitID go in as Int32, matching the GetInt32 reads in
            // GetAllFromRolloverFactory.
            if(rollover.UnitID == null)
            {
                db.AddInParameter(insertCommand, "unitID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "unitID", System.Data.DbType.Int32, rollover.UnitID);
            }


            // Compare, PValue, Operand and Factor are all sent as strings, matching the GetString
            // reads in GetAllFromRolloverFactory.
            if(rollover.Compare == null)
            {
                db.AddInParameter(insertCommand, "compare", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "compare", System.Data.DbType.String, rollover.Compare);
            }


            if(rollover.PValue == null)
            {
                db.AddInParameter(insertCommand, "pValue", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "pValue", System.Data.DbType.String, rollover.PValue);
            }


            if(rollover.Operand == null)
            {
                db.AddInParameter(insertCommand, "operand", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "operand", System.Data.DbType.String, rollover.Operand);
            }


            if(rollover.Factor == null)
            {
                db.AddInParameter(insertCommand, "factor", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "factor", System.Data.DbType.String, rollover.Factor);
            }


            if(rollover.NewUnitID == null)
            {
                db.AddInParameter(insertCommand, "newUnitID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "newUnitID", System.Data.DbType.Int32, rollover.NewUnitID);
            }


            // The audit fields are taken from the entity as given; nothing here fills in a user or
            // a time.
            if(rollover.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String, rollover.CreatedBy);
            }


            // Both timestamps use DbType.DateTime, matching the GetDateTime reads when rollovers
            // are loaded.
            if(rollover.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime, rollover.CreatedOn);
            }


            if(rollover.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32, rollover.Flags);
            }


            if(rollover.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String, rollover.LastUpdatedBy);
            }


            if(rollover.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime, rollover.LastUpdatedOn);
            }

            // LocationID has no null branch and is always passed exactly as the entity holds it.
            db.AddInParameter(insertCommand, "locationID", System.Data.DbType.Int32, rollover.LocationID);

                // rollerID is an output parameter: the procedure writes the new key into it, and
                // SetNewID reads that key back.
                db.AddOutParameter(insertCommand, "rollerID", System.Data.DbType.Int32, rollover.RollerID);

            
            
            // Equation follows the same null pattern and is added after rollerID; stored-procedure
            // parameters bind by name, so this order does not affect the call.
            if (rollover.Equation == null)
            {
                db.AddInParameter(insertCommand, "equation", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "equation", System.Data.DbType.String, rollover.Equation);
            }

            // The command is returned unexecuted; the caller runs it and then calls SetNewID.
            return insertCommand;
        }
      
        /// <summary>
        /// Must run after the command executes, because only then does rollerID hold the value the
        /// procedure set. The cast to int throws if the output is DBNull, and RollerID on the
        /// entity is then left as it was.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.Rollover rollover)
        {
                rollover.RollerID = (int)(db.GetParameterValue(command, "rollerID"));
        }
        /// <summary>
        /// Maps a specific constraint on the repository to a specific business entity property.
        /// </summary>
        /// <param name="dbParameter">The symbolic constraint to map.</param>
        /// <returns>The corresponding entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
        
            // The names here are what the procedure's validation messages must use in front of the
            // colon; "rollerID" and others not listed throw instead.
            switch (dbParameter)
            {
                // Each lower-case parameter name maps to its PascalCase property. For example,
                // HandleSqlException splits the message "unitID:must be set" into "unitID", which
                // maps to "UnitID", and "must be set", which becomes the validation text.
                case "active": return "Active"; 
                case "createdBy": return "CreatedBy"; 
                case "createdOn": return "CreatedOn"; 
                case "flags": return "Flags"; 
                case "lastUpdatedBy": return "LastUpdatedBy"; 
                case "lastUpdatedOn": return "LastUpdatedOn"; 
                case "locationID": return "LocationID"; 
                case "rolloverName": return "RolloverName"; 
                case "rolloversID": return "RolloversID";
                case "equation" : return "Equation";
                case "unitID" : return "UnitID";
                case "compare" : return "Compare";
                case "pValue" : return "PValue";
                case "operand" : return "Operand";
                case "factor" : return "Factor";
                case "newUnitID" : return "NewUnitID";
                default:
                    // An unmapped name throws this ArgumentException from inside
                    // HandleSqlException, so the caller receives it instead of a
                    // RepositoryValidationException.
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
