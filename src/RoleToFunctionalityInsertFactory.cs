/*
 * Builds the command that the RoleToFunctionality repository's Add method hands to the base
 * repository, and copies the database-generated key onto the entity with SetNewID once that
 * command has run. Empty nullable properties are sent without a value, while the two foreign keys
 * are bound directly. On a SQL validation error, HandleSqlException splits the message at colons
 * and passes the first piece to the mapper here, whose result names the property in the
 * RepositoryValidationException.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class RoleToFunctionalityInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<RoleToFunctionality>
    {
          
        public DbCommand ConstructInsertCommand(Database db, RoleToFunctionality roleToFunctionality)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertRoleToFunctionality");
            
            // CreatedBy is checked for null, and CreatedOn, Flags, LastUpdatedBy and LastUpdatedOn
            // are checked for a value. In each case the empty form adds the parameter with no
            // value argument.
            if (roleToFunctionality.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, roleToFunctionality.CreatedBy);
            }

            if (!roleToFunctionality.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, roleToFunctionality.CreatedOn);
            }

            if (!roleToFunctionality.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, roleToFunctionality.Flags);
            }
            
            // FunctionalityID and RoleID are bound as they are, with no null check.
            db.AddInParameter(cmd, "functionalityID", DbType.Int32, roleToFunctionality.FunctionalityID);
            
            if (roleToFunctionality.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, roleToFunctionality.LastUpdatedBy);
            }
            
            if (!roleToFunctionality.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, roleToFunctionality.LastUpdatedOn);
            }
            
            db.AddInParameter(cmd, "roleID", DbType.Int32, roleToFunctionality.RoleID);
            // The new key comes back through this output parameter, which SetNewID reads after the
            // command has executed.
            db.AddOutParameter(cmd, "roleToFunctionalityID", DbType.Int32, roleToFunctionality.RoleToFunctionalityID);
            
            return cmd;
        }

        /// <summary>
        /// Method that allows to set the ID of the just added RoleToFunctionality
        /// object in case a new one wants to be created
        /// </summary>
        /// <param name="db">
        /// Database object that is going to be used to perform a newRoleToFunctionality
        /// </param>
        /// <param name="command">
        /// Command that insert the RoleToFunctionality object
        /// </param>
        /// <param name="roleToFunctionality">
        /// RoleToFunctionality business entity
        /// </param>
        public void SetNewID(Database db, DbCommand command, RoleToFunctionality roleToFunctionality)
        {
            // Unboxing straight to int means the parameter must hold an Int32 when this runs, so
            // SetNewID belongs after the insert has executed.
            int newRoleToFunctionalityID = (int)db.GetParameterValue(command, "roleToFunctionalityID");
            roleToFunctionality.RoleToFunctionalityID = newRoleToFunctionalityID;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Seven input names map to Pascal-case property names, so "flags" gives "Flags". The
            // output key name is not listed, so a validation error naming it, like any unknown
            // name, ends in ArgumentException rather than a RepositoryValidationException.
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
                case "functionalityID":
                    {
                        return "FunctionalityID";
                    }
                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }
                case "roleID":
                    {
                        return "RoleID";
                    }
                default:
                    {
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
    }
}
