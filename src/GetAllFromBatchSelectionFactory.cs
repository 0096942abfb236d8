/*
 * Creates the command for the parameterless "GetAllFromBatch" stored procedure. Its name mapper
 * recognises no name, so every input, null included, ends in ArgumentException.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromBatchSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromBatch");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // dbParameter becomes the exception's paramName; the message is a resource string
            // formatted with no arguments.
            throw (new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter));
        }
        #endregion
    }
}
