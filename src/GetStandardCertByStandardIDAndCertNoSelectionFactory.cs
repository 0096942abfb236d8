using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to create selection command for StandardCert entity.
    /// </summary>
    sealed class GetStandardCertByStandardIDAndCertNoSelectionFactory: ISelectionFactory<GetStandardCertByStandardIDAndCertNoIdentity>, IDbToBusinessEntityNameMapper
	{
    /// <summary>
    /// Constructs the select command that will select a collection of StandardCert entity.
        /// </summary>
        /// <param name="db">Database being used.</param>
        /// <param name="domainObject">Used for selecting StandardCert entity.</param>
        public DbCommand ConstructSelectCommand(Database db, GetStandardCertByStandardIDAndCertNoIdentity domainObject)
        {
            DbCommand GetStandardCertByStandardIDAndCertNoCommand = db.GetStoredProcCommand("GetStandardCertByStandardIDAndCertNo");
            // StandardID is always sent with a value, since this identity holds no nullable check.
            db.AddInParameter(GetStandardCertByStandardIDAndCertNoCommand, "StandardID", DbType.Int32, domainObject.StandardID);
			// A null StandardCertNo is passed as it stands, and the result then depends on how the
			// provider treats a null value.
			db.AddInParameter(GetStandardCertByStandardIDAndCertNoCommand, "StandardCertNo", DbType.String, domainObject.StandardCertNo);
            return GetStandardCertByStandardIDAndCertNoCommand;
        }
        
    /// <summary>
    /// Maps database parameters to StandardCert entity's properties.
    /// </summary>
    /// <param name="dbParameter">Database parameter name.</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only these names map; any validation error naming StandardID ends in
            // ArgumentException. The case is matched exactly.
            switch (dbParameter)
            {
                case "StandardCertID":
                    return "StandardCertID";
                case "StandardCertNo":
                case "standardCertNo":
                    return "StandardCertNo";

                default:
                    throw new ArgumentException(string.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter);
            }
        }

    }
}
