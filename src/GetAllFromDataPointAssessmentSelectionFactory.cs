/*
 * Builds the parameterless GetAllFromDataPointAssessment stored-procedure command used by the
 * repository's get-all query.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromDataPointAssessmentSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region Methods

        public GetAllFromDataPointAssessmentSelectionFactory()
        {
        }

        /// <summary>
        /// The NullableIdentity argument is ignored; nothing from it reaches the command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromDataPointAssessment");

        }

        /// <summary>
        /// With no parameters to map, every name throws ArgumentException. So a validation error
        /// from this procedure comes out of HandleSqlException as ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
