/*
 * Builds the command for the GetAllFromChecklistDetail stored procedure, which takes no
 * parameters. It also supplies the name mapper its interfaces require.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromChecklistDetailSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromChecklistDetailSelectionFactory() { }

        #region ISelectionFactory Members

        /// <summary>
        /// The identity argument is ignored and the command carries no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromChecklistDetail");
        }

        #endregion
        /// <summary>
        /// Because the command has no parameters there is no name to map, so every call throws
        /// ArgumentException with the given name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
