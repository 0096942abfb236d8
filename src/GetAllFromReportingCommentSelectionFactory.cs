/*
 * Builds the command for the parameterless stored procedure GetAllFromReportingComment. The
 * NullableIdentity argument is accepted for the interface but never read.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

using System.Resources;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAllFromReportingCommentSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromReportingComment");
        }



        /// <summary>
        /// The command has no parameters, so no name can be mapped. Every name is rejected with an
        /// ArgumentException that carries that name as its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(
                String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }

    }
}
