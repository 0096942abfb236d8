using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for domain object SpecElementRule
    /// </summary>
    internal sealed class GetAllFromSpecElementRuleSelectionFactory:
        ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a select DbCommand for domain object SpecElementRule
        /// </summary>
        /// <returns>A select DbCommand for GetAllFromSpecElementRule</returns>	
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored; the procedure takes no parameters.
            return db.GetStoredProcCommand("GetAllFromSpecElementRule");
        }
        
        /// <summary>
        /// Maps command parameter names to domain object property names
        /// </summary>
        /// <param name="dbParameter">Database command parameter name</param>
        /// <returns>Corresponding domain object name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters to map, so any name reported by the procedure ends in an
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
     
    }

}
