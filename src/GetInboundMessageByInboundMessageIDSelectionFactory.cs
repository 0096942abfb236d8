/*
 * Builds the stored-procedure command that fetches one inbound message by its 64-bit ID, and maps
 * that command's single parameter name back to the entity property.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    using System.Data;
    
    
    internal sealed class GetInboundMessageByInboundMessageIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper {
        
        public DbCommand ConstructSelectCommand(Database db, long InboundMessageID) {
            DbCommand command = db.GetStoredProcCommand("GetInboundMessageByInboundMessageID");
            // The parameter name here must equal the one accepted by the mapper below, since both
            // use "InboundMessageID".
            db.AddInParameter(command, "InboundMessageID", DbType.Int64, InboundMessageID);
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
			// The comparison is exact and case-sensitive. Because parameter and property share the
			// name, it is returned unchanged, and any other string, such as "inboundMessageID",
			// throws.
			if (dbParameter == "InboundMessageID") {
				return dbParameter;
			}
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
