/*
 * Builds the stored-procedure command that returns every sample-prep size row. The
 * NullableIdentity argument is never read and no parameters are added, so every call gives an
 * equivalent command whatever is passed in.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAllFromSamplePrepSizeSelectionFactory

	internal sealed class GetAllFromSamplePrepSizeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<NullableIdentity> Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSamplePrepSize");
        }
		#endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// With no parameters to map, every name, whatever its spelling, ends in an
        /// ArgumentException whose message is that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Not supported.
            throw new System.ArgumentException(dbParameter);
        }

        #endregion
        #endregion
	}
	#endregion // GetAllFromSamplePrepSizeSelectionFactory
}
