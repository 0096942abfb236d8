/*
 * Builds the stored-procedure command for a Unit search from a GetUnitSearchIdentity, and checks
 * parameter names for that command. ConstructSelectCommand adds eight input parameters: five
 * filters, then page, size and sort. MapDbParameterToBusinessEntityProperty accepts exactly those
 * eight names and throws for any other. No fields are kept, so instances carry no state between
 * calls.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetUnitSearch selection factory.
    /// </summary>
    internal sealed class GetUnitSearchSelectionFactory : ISelectionFactory<GetUnitSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetUnitSearchIdentity> Members

        /// <summary>
        /// Constructs a SELECT DbCommand object.
        /// </summary>
        /// <param name="db">The db object.</param>
        /// <param name="domainObject">The unit identity.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetUnitSearchIdentity domainObject)
        {
            // The command is created but not executed. Running and disposing it is left to the
            // caller.
            DbCommand command = db.GetStoredProcCommand("GetUnitSearch");

            // Each value is passed through as the identity holds it. The parameter is added even
            // when that value is null.
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "unitName", DbType.String, domainObject.UnitName);
            db.AddInParameter(command, "unitAbbreviation", DbType.String, domainObject.UnitAbbreviation);
            db.AddInParameter(command, "unitTypeID", DbType.Int32, domainObject.UnitTypeID);
            // Paging and sort go last, and their names match those used by the StorageAction
            // search factory.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a DB parameter.
        /// </summary>
        /// <param name="dbParameter">The original DB parameter.</param>
        /// <returns>A string value indicating the correspondent matched parameter by BusinessEntityProperty.</returns>
        /// <exception cref="System.ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive on the exact names added above. Each recognised name
            // returns the string shown in its case.
            switch (dbParameter)
            {
                case "active":
                    return "active";
                case "locationID":
                    return "locationID";
                case "unitName":
                    return "unitName";
                case "unitAbbreviation":
                    return "unitAbbreviation";
                case "unitTypeID":
                    return "UnitTypeID";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                // Any other name throws an ArgumentException that carries the name as ParamName
                // and a message from the shared resource.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
