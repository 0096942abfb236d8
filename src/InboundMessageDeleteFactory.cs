/*
 * Builds the command that deletes one inbound message by its 64-bit ID through a stored procedure,
 * and maps that command's single parameter name to the entity property.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    using System.Data;

    internal sealed class InboundMessageDeleteFactory: IDeleteFactory<long>, IDbToBusinessEntityNameMapper {
        public DbCommand ConstructDeleteCommand(Database db, long InboundMessageID) {
            DbCommand command = db.GetStoredProcCommand("DeleteInboundMessage");
            // The ID is bound as Int64 under the same name the mapper below accepts.
            db.AddInParameter(command, "InboundMessageID", DbType.Int64, InboundMessageID);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Only the exact name "InboundMessageID" is accepted and returned unchanged. Any other
            // string, including "inboundMessageID", throws.
            if (dbParameter == "InboundMessageID") {
                return dbParameter;
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
