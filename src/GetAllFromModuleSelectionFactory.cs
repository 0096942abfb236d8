/*
 * Supplies the command for the GetAllFromModule procedure, which is sent with no parameters.
 * ModuleRepository.GetAllFromModule pairs it with GetAllFromModuleFactory, which turns each
 * returned row into a Module.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Selection factory for Module business entities. 
    /// </summary>

    #endregion
    internal sealed class GetAllFromModuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromModuleSelectionFactory()
            : base()
        {
        }

        /// <summary>
        /// No parameters are added, so the NullableIdentity argument has no effect on the command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromModule");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter is sent, so every name is rejected with an ArgumentException whose
            // ParamName is the given name.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
