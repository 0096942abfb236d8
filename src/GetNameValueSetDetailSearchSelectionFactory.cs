/*
 * Builds the NameValueSetDetail search command. It takes a GetNameValueSetDetailSearchIdentity and
 * passes each of its twelve properties to the search stored procedure as a named input parameter.
 * It also maps the procedure's parameter names back to property names for validation errors. No
 * filtering, paging or sorting happens here; the values, including nulls, go to the procedure
 * exactly as given.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;  


namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetNameValueSetDetailSearchSelectionFactory : ISelectionFactory<GetNameValueSetDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region "ISelectionFactory Members"

        /// <summary>
        /// Constructs a select command to select data on an NameValueSetDetail
        /// </summary>
        /// <param name="db">The database to create the command for</param>
        /// <returns>The constructed command.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetNameValueSetDetailSearchIdentity domainObject)
        {
            // The procedure name comes from the shared StoredProcedureNames constants, so renaming
            // the procedure means changing that constant rather than this factory. Each call
            // creates a new command.
            DbCommand command = db.GetStoredProcCommand(StoredProcedureNames.GetNameValueSetDetailSearch);

            // Nullable properties are handed over as they are. A property with no value reaches
            // AddInParameter as null rather than being replaced by a default.
            db.AddInParameter(command, DatabaseParameterNames.NameValueSetID, DbType.Int32, domainObject.NameValueSetID);
            db.AddInParameter(command, DatabaseParameterNames.NameValueSetDetailName, DbType.String, domainObject.NameValueSetDetailName);
            db.AddInParameter(command, DatabaseParameterNames.Value1, DbType.String, domainObject.Value1);
            db.AddInParameter(command, DatabaseParameterNames.Value2, DbType.String, domainObject.Value2);
            db.AddInParameter(command, DatabaseParameterNames.Value3, DbType.String, domainObject.Value3);
            db.AddInParameter(command, DatabaseParameterNames.Value4, DbType.String, domainObject.Value4);
            db.AddInParameter(command, DatabaseParameterNames.Sequance, DbType.Int32, domainObject.Sequance);
            db.AddInParameter(command, DatabaseParameterNames.BelongsTo, DbType.String, domainObject.BelongsTo);
            db.AddInParameter(command, DatabaseParameterNames.RecordID, DbType.Int32, domainObject.RecordID);
            // CurrentPage and PageSize are sent as two separate integers; how they select rows is
            // decided by the procedure.
            db.AddInParameter(command, DatabaseParameterNames.CurrentPage, DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, DatabaseParameterNames.PageSize, DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, DatabaseParameterNames.SortBy, DbType.String, domainObject.SortBy);

            return command;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A switch needs compile-time constants, so every DatabaseParameterNames member used
            // here must be a const string. Each of the twelve known names is returned unchanged,
            // meaning the database parameter and the reported property share a name. Any other
            // value, including null, falls to the default branch and throws ArgumentException
            // carrying that value.
            switch (dbParameter)
            {
                case DatabaseParameterNames.NameValueSetID:
                    return DatabaseParameterNames.NameValueSetID;
                case DatabaseParameterNames.NameValueSetDetailName:
                    return DatabaseParameterNames.NameValueSetDetailName;
                case DatabaseParameterNames.Sequance:
                    return DatabaseParameterNames.Sequance;
                case DatabaseParameterNames.Value1:
                    return DatabaseParameterNames.Value1;
                case DatabaseParameterNames.Value2:
                    return DatabaseParameterNames.Value2;
                case DatabaseParameterNames.Value3:
                    return DatabaseParameterNames.Value3;
                case DatabaseParameterNames.Value4:
                    return DatabaseParameterNames.Value4;
                case DatabaseParameterNames.BelongsTo:
                    return DatabaseParameterNames.BelongsTo;
                case DatabaseParameterNames.RecordID:
                    return DatabaseParameterNames.RecordID;
                case DatabaseParameterNames.CurrentPage:
                    return DatabaseParameterNames.CurrentPage;
                case DatabaseParameterNames.PageSize:
                    return DatabaseParameterNames.PageSize;
                case DatabaseParameterNames.SortBy:
                    return DatabaseParameterNames.SortBy;
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
