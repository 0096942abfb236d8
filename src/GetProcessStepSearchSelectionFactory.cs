/*
 * Builds the stored-procedure command for a filtered, paged and sorted ProcessStep search, and
 * maps procedure parameter names back to entity property names. ConstructSelectCommand copies the
 * nine values held by a GetProcessStepSearchIdentity into input parameters in a fixed order.
 * MapDbParameterToBusinessEntityProperty is a case-sensitive lookup that returns a property name
 * for the names it lists and throws for any other.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business SelectionFactory

    /// <summary>
    /// Factory providing the command to select ProcessSteps.
    /// </summary>
    internal sealed class GetProcessStepSearchSelectionFactory : ISelectionFactory<GetProcessStepSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs a command to select ProcessSteps.
        /// </summary>
        /// <param name="db">The DEL Database object.</param>
        /// <param name="domainObject">The ProcessStep object identity.</param>
        /// <returns>A command to retrieve one or more ProcessStep in a DataSet.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetProcessStepSearchIdentity domainObject)
        {
            // The command runs the stored procedure by this name, so the name here must match the
            // procedure in the database exactly.
            var command = 
                        db.GetStoredProcCommand("GetProcessStepSearch");


            // Every filter is added even when its value is unset, so the command always carries
            // the same nine parameters in the same order.
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);

            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);

            db.AddInParameter(command, "processStepID", DbType.Int32, domainObject.ProcessStepID);

            db.AddInParameter(command, "processStepTypeID", DbType.Int32, domainObject.ProcessStepTypeID);

            // The parameter is spelled preprocessStepID, with a lowercase p in process, while the
            // entity property is PreProcessStepID. The name has to match the procedure's own
            // parameter.
            db.AddInParameter(command, "preprocessStepID", DbType.Int32, domainObject.PreProcessStepID);

            db.AddInParameter(command, "processName", DbType.String, domainObject.ProcessName);

            // Paging values pass through as given. No check here that currentPage or pageSize is
            // positive.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);

            // sortBy is sent as plain text, and the order it selects is decided inside the
            // procedure.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database-specific parameter names to the names of 
        /// their related properties in ProcessStep.
        /// </summary>
        /// <param name="dbParameter">The database-specific parameter name.</param>
        /// <returns>The related name of the property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive, which is why both Flags and flags appear, each returning
            // Flags. A name the switch does not list, such as processStepID, falls to the default
            // and throws.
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
                        // For any unlisted name, the message comes from the shared
                        // InvalidParameterName resource formatted with the current culture, and
                        // dbParameter is given as the exception's parameter name.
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
