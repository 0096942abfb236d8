/*
 * Turns a GetElementAdditionalUnitSearchIdentity into a call to the GetElementAdditionalUnitSearch
 * stored procedure, with one input parameter per identity property in a fixed order. Its name
 * mapper translates each of those nine parameter names back to the identity property of the same
 * name. A validation failure raised by the procedure can then be reported against the criterion
 * that caused it.
 */
using System;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command object for fetching data from the database.
    /// </summary>
    internal sealed class GetElementAdditionalUnitSearchSelectionFactory : ISelectionFactory<GetElementAdditionalUnitSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetElementAdditionalUnitSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetElementAdditionalUnitSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetElementAdditionalUnitSearch");
            // Values are passed even when null, with no separate branch as in the insert and
            // update factories. How a null criterion filters is left to the procedure.
            db.AddInParameter(dbCommand, "elementAdditionalUnitID", DbType.Int32, domainObject.ElementAdditionalUnitID);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            // RecordID is sent as Int64, the same width the search factory uses to read it back.
            db.AddInParameter(dbCommand, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, domainObject.UnitID);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            // The page number and size are not checked here, so zero, negative or null values
            // reach the procedure as given.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }


        /// <summary>
        /// Matching is case-sensitive. For example, "pageSize" returns "PageSize", and any other
        /// spelling throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "elementAdditionalUnitID": return "ElementAdditionalUnitID";
                case "belongsTo": return "BelongsTo";
                case "recordID": return "RecordID";
                case "unitID": return "UnitID";
                case "flags": return "Flags";
                case "active": return "Active";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
             // Unknown names throw ArgumentException, with the formatted resource text as the
             // message and the name as the parameter name.
             default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
