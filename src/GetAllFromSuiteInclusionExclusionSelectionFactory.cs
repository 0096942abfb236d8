/*
 * Supplies the command that fetches every SuiteInclusionExclusion row: a stored procedure call
 * with no parameters. The NullableIdentity argument is never read.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSuiteInclusionExclusionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GetAllFromSuiteInclusionExclusionSelectionFactory class.
        /// </summary>
        public GetAllFromSuiteInclusionExclusionSelectionFactory()
            : base()
        {
        }

        #endregion

        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSuiteInclusionExclusion");

        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The command adds no parameters, so no name can be mapped. Every call throws, with the
        /// given name as the exception's parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
