/*
 * Builds the command that runs the UpdateFunctionality stored procedure from a Functionality
 * entity, and translates that procedure's parameter names back to entity property names.
 * FunctionalityRepository.Save gives this one object both jobs. It supplies the command to the
 * base Save. If the procedure raises a validation error, HandleSqlException splits the error
 * message at ':' and passes the part before the colon to MapDbParameterToBusinessEntityProperty.
 * The parameter names added in ConstructUpdateCommand and the case labels in the mapper must
 * therefore stay spelled alike.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using DataAccess.Generic;
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Globalization;
    using BusinessEntities;

    #endregion

    /// <summary>
    /// This is a class factory and has method to construct Update Command and to Map a DbParameter to business entity property
    /// </summary>
    internal class FunctionalityUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Functionality>
    {
        /// <summary>
        /// Create a functionality and populate the updated functionality prop
        /// </summary>
        /// <param name="db"></param>
        /// <param name="functionality"></param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, Functionality functionality)
        {
            // The caller receives the command with its parameters attached; this method neither
            // opens a connection nor executes anything.
            var command = db.GetStoredProcCommand("UpdateFunctionality");

            // Each optional field follows the same two-way pattern. With no value, the parameter
            // is declared with only a name and a DbType; otherwise the value is attached. For
            // example, Active = true adds "active" carrying true, while Active = null adds
            // "active" with no value set.
            if (!functionality.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, functionality.Active.Value);
            }

            if (functionality.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, functionality.CreatedBy);
            }

            if (!functionality.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, functionality.CreatedOn.Value);
            }

            if (functionality.Description == null)
            {
                db.AddInParameter(command, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "description", DbType.String, functionality.Description);
            }

            //This is non null identity field
            db.AddInParameter(command, "functionalityID", DbType.Int32, functionality.FunctionalityID);

            // The identifier added just above is always attached with its value, as are icon,
            // locationID and moduleID further down; only these four of the twelve parameters skip
            // the null or HasValue test.
            if (functionality.FunctionalityName == null)
            {
                db.AddInParameter(command, "functionalityName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "functionalityName", DbType.String, functionality.FunctionalityName);
            }

            //This is binary datatype field
            db.AddInParameter(command, "icon", DbType.Object, functionality.Icon);

            if (functionality.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, functionality.LastUpdatedBy);
            }

            if (!functionality.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, functionality.LastUpdatedOn.Value);
            }

            // Flags is a nullable Int32 and follows the same pattern as the other optional fields.
            if (!functionality.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, functionality.Flags.Value);
            }
            //This is non null identity field
            db.AddInParameter(command, "locationID", DbType.Int32, functionality.LocationID);

            //This is non null identity field
            db.AddInParameter(command, "moduleID", DbType.Int32, functionality.ModuleID);

            // The returned command holds twelve parameters, one for each case label in the mapper
            // below.
            return command;
        }

        /// <summary>
        /// Maps parameters from database to business entity
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "active" gives "Active", but a name sent back
            // as "Active" falls through to the default branch.
            switch (dbParameter)
            {
                case "active":
                    {
                        return "Active";
                    }
                case "createdBy":
                    {
                        return "CreatedBy";
                    }
                case "createdOn":
                    {
                        return "CreatedOn";
                    }
                case "description":
                    {
                        return "Description";
                    }
                case "functionalityID":
                    {
                        return "FunctionalityID";
                    }
                case "functionalityName":
                    {
                        return "FunctionalityName";
                    }
                case "icon":
                    {
                        return "Icon";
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
                case "moduleID":
                    {
                        return "ModuleID";
                    }
                case "flags":
                    {
                        return "Flags";
                    }
                default:
                    // The resource message becomes the exception text, and dbParameter becomes its
                    // parameter name. Raised from inside HandleSqlException, this exception
                    // replaces the RepositoryValidationException the caller would otherwise get.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
