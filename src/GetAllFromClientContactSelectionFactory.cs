/*
 * Builds the command that selects every client contact, with no parameters. Because the command
 * sends no parameters, its name mapper has nothing to translate and throws for any name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetAllFromClientContactSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromClientContactSelectionFactory()
        {
        }

        /// <summary>
        /// The NullableIdentity argument is never read; it only fills the selection contract's
        /// generic argument.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromClientContact");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A validation error raised by this procedure therefore reaches the repository's
            // handler as this ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
