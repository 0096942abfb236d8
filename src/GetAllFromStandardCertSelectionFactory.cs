using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to create selection command for StandardCert entity.
    /// </summary>
    sealed class GetAllFromStandardCertSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
    /// <summary>
    /// Constructs the select command that will select a collection of StandardCert entity.
        /// </summary>
		/// <param name="db">Database being used.</param>
        /// <param name="nullableIdentity">Used for selecting StandardCert entity.</param>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters; the NullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromStandardCert");
        }
        
    /// <summary>
    /// Maps database parameters to StandardCert entity's properties.
    /// </summary>
    /// <param name="dbParameter">Database parameter name.</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

                // With no parameters there is no name to map, so every name, even a valid-looking
                // one, raises ArgumentException.
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }
    }
}
