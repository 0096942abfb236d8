#region Auto-generated class
using System;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for PhoneEmails.
    /// </summary>
    internal sealed class GetAllFromPhoneEmailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructions
        public GetAllFromPhoneEmailSelectionFactory() { }
        #endregion

        #region ISelectionFactory<NullableIdentity> Members
		#region Public Methods
        /// <summary>
        /// Constructs a SELECT command for a specific implementation of NullableIdentity.
        /// </summary>
        /// <param name="db">Supplies the database instance of the Microsoft.Practices.EnterpriseLibrary.Data.Database.</param>
        /// <param name="nullableIdentity">An instance of NullableIdentity.</param>
        /// <returns>An instance of System.Data.Common.DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {	
			// This builds the command for the GetAllFromPhoneEmail stored procedure.
			return db.GetStoredProcCommand("GetAllFromPhoneEmail");
        }
		#endregion 
        #endregion

        #region IDbToBusinessEntityNameMapper Members
		#region Public Methods
        /// <summary>
        /// Maps a given database item to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The given database item name.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Because this always throws, a state-1 validation error from GetAllFromPhoneEmail
            // surfaces as an ArgumentException.
            throw new ArgumentException(dbParameter);
        }
        #endregion
		#endregion
    } 
}
