/*
 * Builds the stored-procedure command that writes a changed ProcessStepType back to the database,
 * and maps procedure parameter names to entity property names so errors can point at a property.
 * Every entity field becomes an input parameter, including ProcessStepTypeID, which here picks the
 * row to change. Fields found null are added through the overload that takes no value, so the
 * procedure always receives the same eight parameters. LocationID and ProcessStepTypeID go in
 * directly without a null test.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business IUpdateFactory

    /// <summary>
    /// Factory for constructing a command to update 
    /// a ProcessStepType business entity.
    /// </summary>
    internal class ProcessStepTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ProcessStepType>
    {
        #region IUpdateFactory<ProcessStepType> Members

        /// <summary>
        /// Constructs a command to update a ProcessStepType business entity.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="processStepType">The ProcessStepType business entity to update.</param>
        /// <returns>A command to update a ProcessStepType business entity.</returns>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, ProcessStepType processStepType)
        {
            // The procedure is called by name, so this string has to match the update procedure in
            // the database.
            var command =
                db.GetStoredProcCommand("UpdateProcessStepType");

            // A null CreatedBy still gets a parameter, added with no value, so the parameter list
            // stays the same for every entity.
            if (processStepType.CreatedBy == null) 
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            } 
            else 
            { 
                db.AddInParameter(command, "createdBy", DbType.String, processStepType.CreatedBy); 
            }

            if (processStepType.CreatedOn == null) 
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            } 
            else 
            { 
                // A present date is sent as DbType.DateTime, unchanged from the entity.
                db.AddInParameter(command, "createdOn", DbType.DateTime, processStepType.CreatedOn); 
            }

            if (processStepType.Flags == null) 
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            } 
            else 
            { 
                // Flags is sent as a 32-bit integer when set, and added with no value otherwise.
                db.AddInParameter(command, "flags", DbType.Int32, processStepType.Flags); 
            }

            if (processStepType.LastUpdatedBy == null) 
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            } 
            else 
            { 
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, processStepType.LastUpdatedBy); 
            }

            if (processStepType.LastUpdatedOn == null) 
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            } 
            else 
            { 
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, processStepType.LastUpdatedOn); 
            }

            // LocationID has no null branch, so whatever the entity holds is sent as is.
            db.AddInParameter(command, "locationID", DbType.Int32, processStepType.LocationID);

            // Unlike the insert command, which declares this as an output parameter, here the ID
            // is an input naming the row to update.
            db.AddInParameter(command, "processStepTypeID", DbType.Int32, processStepType.ProcessStepTypeID);

            // The name follows the same null pattern as the other text fields: no value when null,
            // the entity's text otherwise.
            if (processStepType.ProcessStepTypeName == null) 
            {
                db.AddInParameter(command, "processStepTypeName", DbType.String);
            } 
            else 
            { 
                db.AddInParameter(command, "processStepTypeName", DbType.String, processStepType.ProcessStepTypeName); 
            }

            // The command is returned unexecuted, with parameters in the order they were added.
            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database-specific parameter names to 
        /// the names of their related properties in ProcessStepType.
        /// </summary>
        /// <param name="dbParameter">The database-specific parameter name.</param>
        /// <returns>The related name of the property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names match case-sensitively, and each parameter name maps to its property with the
            // first letter raised, for example lastUpdatedOn to LastUpdatedOn.
            switch (dbParameter)
            {
                case "createdBy":
                    {
                        return "CreatedBy";
                    }
                case "createdOn":
                    {
                        return "CreatedOn";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }
                // Listed here because the update command sends ProcessStepTypeID as an input, so
                // an error naming it can be traced to the property.
                case "processStepTypeID":
                    {
                        return "ProcessStepTypeID";
                    }
                case "processStepTypeName":
                    {
                        return "ProcessStepTypeName";
                    }
                default:
                    {
                        // Any other name, including one that differs only in case such as Flags,
                        // throws with the name as the exception message.
                        throw new ArgumentException(dbParameter);
                    }
            }
        }
        #endregion
    }

    #endregion
}
