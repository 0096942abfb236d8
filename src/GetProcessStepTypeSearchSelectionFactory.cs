/*
 * Builds the command for a filtered, paged ProcessStepType search, and translates procedure
 * parameter names into entity property names. ConstructSelectCommand copies the six values of a
 * GetProcessStepTypeSearchIdentity into input parameters in fixed order.
 * MapDbParameterToBusinessEntityProperty is a case-sensitive switch that returns a property name
 * for the names it lists and throws for all others.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business SelectionFactory

    /// <summary>
    /// Factory providing the command to select ProcessStepTypes.
    /// </summary>
    internal sealed class GetProcessStepTypeSearchSelectionFactory : ISelectionFactory<GetProcessStepTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs a command to select ProcessStepTypes.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="domainObject">The ProcessStepType object identity.</param>
        /// <returns>A command to retrieve one or more ProcessStepType in a DataSet.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetProcessStepTypeSearchIdentity domainObject)
        {
            // The procedure is called by name, so this string must match the procedure in the
            // database.
            var command = 
                        db.GetStoredProcCommand("GetProcessStepTypeSearch");


            // Each of the six parameters is added even when its value is unset, so the command's
            // parameter list never changes shape.
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);

            db.AddInParameter(command, "processStepTypeID", DbType.Int32, domainObject.ProcessStepTypeID);

            // The name filter goes in as a string, and how it matches rows is decided inside the
            // procedure.
            db.AddInParameter(command, "processStepTypeName", DbType.String, domainObject.ProcessStepTypeName);

            // Paging is passed through unchecked. The procedure decides what a null or
            // non-positive currentPage or pageSize means.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            // The command is returned unexecuted; running it and reading the rows is left to the
            // caller.
            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database-specific parameter names to the names of 
        /// their related properties in ProcessStepType.
        /// </summary>
        /// <param name="dbParameter">The database-specific parameter name.</param>
        /// <returns>The related name of the property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Lookup is case-sensitive, so Flags and flags are separate entries that both give
            // Flags. A name not listed, for instance processStepTypeName, reaches the default and
            // throws.
            switch (dbParameter)
            {
                case "active":
                    {
                        return "Active";
                    }
                case "Flags":
                    {
                        return "Flags";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }

                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }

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
                default:
                    {
                        // The message comes from the shared InvalidParameterName resource
                        // formatted with the current culture, and dbParameter becomes the
                        // exception's parameter name.
                        throw new ArgumentException(string.Format(
                                  CultureInfo.CurrentCulture,
                                  Generic.GenericResources.InvalidParameterName),
                                  dbParameter);
                    }
            }
        }
        #endregion
    }
    #endregion
}
