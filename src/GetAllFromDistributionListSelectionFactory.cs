using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used to construct selection commands for DistributionList object.
    /// </summary>
	internal sealed class GetAllFromDistributionListSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Constructs a select command from the submitted database transaction and DistributionList
        /// object. 
        /// </summary>
        /// <param name="db">The database transaction object</param>
        /// <param name="nullableIdentity">Nullable Identity Object.</param>
        /// <returns>The constructed data command</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added, so the nullableIdentity argument is never read.
            return db.GetStoredProcCommand("GetAllFromDistributionList");
        }

        /// <summary>
		/// Method to map a database parameter to the correct business entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter as string</param>
		/// <returns>The property name as string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// With no parameters there is nothing to map, so every name throws.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
	}
}
