using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;        
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implementation of GetAllFromLabelTypeSelectionFactory.
	/// </summary>
	internal sealed class GetAllFromLabelTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{	
		#region Methods

        /// <summary>
        /// GetAllFromLabelType takes no parameters, so the identity argument is ignored.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromLabelType");
        }

		#endregion Methods

		#region IDbToBusinessEntityNameMapper

		/// <summary>
		/// Maps a DB parameter to business entity's field.
		/// </summary>
		/// <param name="dbParameter">Database fieldname.</param>
		/// <returns>BusinessEntityInfo field name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// With no parameters, no name can be mapped; every call throws ArgumentException, so a
			// validation error from this procedure surfaces as that exception.
			throw new ArgumentException(string.Format(
				System.Globalization.CultureInfo.CurrentCulture,
				GenericResources.InvalidParameterName),
				dbParameter);
		}

		#endregion IDbToBusinessEntityNameMapper 	
	}
}
