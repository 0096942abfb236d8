/*
 * Builds the GetJobVerifuelSealSearch stored procedure command from a search identity. It also
 * maps the procedure's camel-case parameter names back to the identity's property names. The
 * repository uses the command in Find with the search row factory, and on a SqlException passes
 * this object to HandleSqlException as the name mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobVerifuelSealSearchSelectionFactory : ISelectionFactory<GetJobVerifuelSealSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetJobVerifuelSealSearchIdentity> Members

        /// <summary>
        /// Each of the ten properties becomes one parameter, null or not. Unlike the insert and
        /// update factories, there is no separate value-less call for nulls, so null values are
        /// handed straight to AddInParameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobVerifuelSealSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobVerifuelSealSearch");
            db.AddInParameter(command, "jobVerifuelSealID", DbType.Int64, domainObject.JobVerifuelSealID);
            db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(command, "sealNumber", DbType.String, domainObject.SealNumber);
            db.AddInParameter(command, "counterSealNumber", DbType.String, domainObject.CounterSealNumber);
            db.AddInParameter(command, "sampleDescription", DbType.String, domainObject.SampleDescription);
            db.AddInParameter(command, "witnessedBy", DbType.String, domainObject.WitnessedBy);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Used when an error with the ValidationError state comes back. HandleSqlException splits
        /// the message on ':', so "pageSize:must be positive" yields "pageSize", which maps here to
        /// "PageSize" and becomes the property name of the RepositoryValidationException. Matching
        /// is case-sensitive, so "PageSize" itself would fall to the default and throw
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "jobVerifuelSealID":
                    return "JobVerifuelSealID";
                case "jobID":
                    return "JobID";
                case "sealNumber":
                    return "SealNumber";
                case "counterSealNumber":
                    return "CounterSealNumber";
                case "sampleDescription":
                    return "SampleDescription";
                case "witnessedBy":
                    return "WitnessedBy";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
