using Microsoft.Practices.EnterpriseLibrary.Data;

using System;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The NullableIdentity argument is ignored; this selection always returns every job charge.
    /// </summary>
    internal sealed class GetAllFromJobChargeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <Summary>
        /// This method constructs the DbCommand object with sproc GetAllFromJobCharge
        /// </Summary>
        /// <param name="db">An instance of Database class</param>	
        /// <param name="nullableIdentity">An instance of NullableIdentity</param>	
        /// <returns>Select DbCommand</returns>        

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so no filter is ever applied.
            return db.GetStoredProcCommand("GetAllFromJobCharge");
        }

        /// <Summary>
        ///  IDbToBusinessEntityNameMapper interface implementation
        ///  maps column names of db with the properties of GetAllFromJobCharge object
        ///  and returns the corresponding Property name
        /// </Summary>
        /// <param name="dbParameter">db parameter</param>
        /// <returns>A string contains the corresponding Property name
        ///  for the input parameter</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Since the command has no parameters, any request for a mapping is rejected with the
            // name as the parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            //Should never get called - Select All is no parms;
        }
    }
}
