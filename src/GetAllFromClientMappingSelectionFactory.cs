/*
 * Builds the parameterless GetAllFromClientMapping command used by
 * ClientMappingRepository.GetAllFromClientMapping; the NullableIdentity argument is not read.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection Factory for GetAllFromClientMapping
    /// </summary>
    internal class GetAllFromClientMappingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region IRepositorySelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {

            return db.GetStoredProcCommand("GetAllFromClientMapping");
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // The command has no parameters, so no name can map, and every call throws
            // ArgumentException with the given name as ParamName.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }
        #endregion // IRepositorySelectionFactory Members
    }
}
