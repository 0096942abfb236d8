/*
 * Builds the command for the "GetAllFromDocument" procedure, which takes no parameters. The
 * NullableIdentity argument is not read. The mapper has no names to map.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data.Common;
    using System.Globalization;

    internal sealed class GetAllFromDocumentSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Any NullableIdentity, including null, produces the same command with no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromDocument");
        }

        /// <summary>
        /// Every input throws an ArgumentException, because this command adds no parameters that
        /// could need mapping.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
