/*
 * Builds the command for a stored procedure that takes no parameters and returns every inbound
 * message, and refuses to map any parameter name.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    
    
    internal sealed class GetAllFromInboundMessageSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {
        
        /// <summary>
        /// The identity argument is never read, so every call yields an equivalent command with no
        /// parameters whatever value is passed.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
            return db.GetStoredProcCommand("GetAllFromInboundMessage");
        }
        
        /// <summary>
        /// This command has no parameters to map, so every name throws, including null.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
