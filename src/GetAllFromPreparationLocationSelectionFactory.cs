/*
 * Supplies the command for the GetAllFromPreparationLocation stored procedure, which gets no
 * parameters, and a name mapper that rejects every parameter name.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines a factory to select all PreparationLocation.
    /// </summary> 
    internal sealed class GetAllFromPreparationLocationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identity argument is never read and is there only to satisfy
        /// ISelectionFactory&lt;NullableIdentity&gt;. Any instance, null included, yields the same
        /// command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromPreparationLocation");
        }

        /// <summary>Defines the GetAllFromPreparationLocationSelectionFactory.MapDbParameterToBusinessEntityProperty method.</summary>
        /// <exception cref="ArgumentException">Unknown DB parameter.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command carries no parameters, so there is nothing to map. Every input, null
            // included, throws ArgumentException with dbParameter as its parameter name.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);            
        }
    }
}
