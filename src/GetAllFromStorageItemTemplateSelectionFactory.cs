/*
 * Builds the command that runs the GetAllFromStorageItemTemplate stored procedure with no
 * parameters, ignoring the NullableIdentity it is given.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromStorageItemTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {

            return db.GetStoredProcCommand("GetAllFromStorageItemTemplate");
        }

        /// <summary>
        /// The command has no parameters, so every name passed here is rejected with an
        /// ArgumentException that carries the given database name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }

}
