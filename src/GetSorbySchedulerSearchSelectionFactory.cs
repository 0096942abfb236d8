/*
 * Builds the GetSorbySchedulerSearch stored procedure command from a
 * GetSorbySchedulerSearchIdentity, adding eight typed input parameters, and maps those parameter
 * names back to the matching entity property names. The mapping lets an error that names a stored
 * procedure parameter be reported against the corresponding property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSorbySchedulerSearchSelectionFactory : ISelectionFactory<GetSorbySchedulerSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region Construct Select Command

        /// <summary>
        /// The identity is dereferenced for every parameter, so passing null throws before any
        /// parameter is added.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSorbySchedulerSearchIdentity domainObject)
        {
            // Parameters are added by name, so their order here need not follow the procedure's
            // declaration, but each name must match one the procedure declares.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSorbySchedulerSearch");


            // Each value is taken straight from the identity, and a null criterion is handed to
            // AddInParameter as null, with no substitution here.
            db.AddInParameter(dbCommand, "programName", DbType.String, domainObject.ProgramName);
            db.AddInParameter(dbCommand, "programDescription", DbType.String, domainObject.ProgramDescription);
            // Active is typed as Boolean and Flags as Int32, which fixes the types the provider
            // sends whatever the procedure declares.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "responseMessage", DbType.String, domainObject.ResponseMessage);
            // Paging and sorting go to the procedure as given; no defaults or bounds are applied
            // here.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #endregion Construct Select Command

        #region Map Database Parameter to Business Entity Property

        /// <summary>
        /// Maps each camel-case parameter name to its property name, for example "pageSize" to
        /// "PageSize". The match is case sensitive, so "PageSize" itself, or any name the command
        /// does not add, falls through to the ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "programName":
                    return "ProgramName";
                case "programDescription":
                    return "ProgramDescription";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "responseMessage":
                    return "ResponseMessage";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion Map Database Parameter to Business Entity Property

    }
}
