/*
 * Turns a GetStorageActionSearchIdentity into the stored-procedure command for a StorageAction
 * search, and checks parameter names for that command. ConstructSelectCommand adds six input
 * parameters, one per identity property. MapDbParameterToBusinessEntityProperty recognises exactly
 * those six names and returns each one unchanged. The factory has no fields, so one instance can
 * build any number of commands.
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
    /// GetStorageActionSearch selection factory.
    /// </summary>
    internal sealed class GetStorageActionSearchSelectionFactory : ISelectionFactory<GetStorageActionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetStorageActionSearchIdentity> Members

        /// <summary>
        /// Constructs a SELECT DbCommand object.
        /// </summary>
        /// <param name="db">The db object.</param>
        /// <param name="domainObject">The storage action identity.</param>
        /// <returns>A DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetStorageActionSearchIdentity domainObject)
        {
            // This only creates the command that names the procedure. Nothing is executed here, so
            // the caller runs the command and disposes it.
            DbCommand command = db.GetStoredProcCommand("GetStorageActionSearch");

            // The parameter names mix cases: StorageActionName and Flags against currentPage and
            // pageSize. The mapper below matches them with a case-sensitive switch, so a rename
            // here needs the same rename there.
            db.AddInParameter(command, "StorageActionName", DbType.String, domainObject.StorageActionName);
            // Nullable values are passed straight through. Each parameter is added whether or not
            // the identity holds a value for it.
            db.AddInParameter(command, "Flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "FlagsOperator", DbType.Int32, domainObject.FlagsOperator);
            // Paging and sort values are forwarded without any range check. Whatever the caller
            // set, including null or zero, reaches the procedure.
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
            // The switch is case-sensitive. Each recognised name is returned as it came in, so the
            // mapper acts as a check of allowed names.
            switch (dbParameter)
            {
                case "StorageActionName":
                    return "StorageActionName";
                case "Flags":
                    return "Flags";
                case "FlagsOperator":
                    return "FlagsOperator";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                // Any other name, including a differently cased one such as flags, throws an
                // ArgumentException with the name as ParamName.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
