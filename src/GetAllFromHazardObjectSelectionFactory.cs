/*
 * Supplies the command that selects every HazardObject row: a call to the GetAllFromHazardObject
 * stored procedure with no parameters.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetAllFromHazardObjectSelectionFactory.
    /// </summary>
    internal sealed class GetAllFromHazardObjectSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The nullableIdentity argument is never read; it only fills the
        /// ISelectionFactory&lt;NullableIdentity&gt; signature.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromHazardObject");
        }
        
		/// <summary>
		/// The command sends no parameters, so every name throws ArgumentException with the name as
		/// its parameter name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}
