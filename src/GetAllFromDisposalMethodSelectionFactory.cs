/*
 * Builds the parameterless "GetAllFromDisposalMethod" stored-procedure command, and rejects every
 * parameter name passed to its name mapper.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromDisposalMethodSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public GetAllFromDisposalMethodSelectionFactory()
        { }

        /// <summary>
        /// The NullableIdentity argument is not used; it is there only to fit the generic selection
        /// interface.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromDisposalMethod");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The command has no parameters, so any name passed in is unknown and always raises
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion


        
    }
}
