/*
 * Builds a command that runs the GetAllFromSpecElement stored procedure with no input parameters.
 * Its mapper has no parameter names to translate.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetAllFromSpecElementSelectionFactory

    #region GetAllFromSpecElementSelectionFactory
    sealed class GetAllFromSpecElementSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// The nullableIdentity argument is never read, so every call yields the same parameterless
        /// command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSpecElement");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// No parameter is added to the command, so any name passed here, matching or not, throws
        /// ArgumentException with that name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
            GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
    #endregion
    #endregion
}
