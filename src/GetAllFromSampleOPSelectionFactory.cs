/*
 * Builds the command for the GetAllFromSampleOP stored procedure, which takes no parameters, so
 * its name mapper has nothing to map.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSampleOPSelectionFactory
        : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// nullableIdentity is ignored; whatever value is passed, the same parameterless command
        /// comes back.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSampleOP");

        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Always throws, because no parameter exists to map. dbParameter becomes the exception's
        /// parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }

        #endregion
    }
}
