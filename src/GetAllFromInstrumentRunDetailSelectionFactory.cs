using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods required to execute the GetAllFromInstrumentRunDetail
    /// stored procedure, which has a NULL  parameter. This class also includes a mapping
    /// of database parameters to business
    /// entity properties, which exists
    /// for convenience only - all of the properties of NullableIdentity
    /// are nullable and can be mapped implicitly to database columns for exception handling.
    /// </summary>
    internal sealed class GetAllFromInstrumentRunDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        ///<summary>
        ///For a given business entity, it constructs a Database.DbCommand with the
        ///needed parameters to pass to the server based on the NullableIdentity being passed.
        ///</summary>
        ///<param name="db">The MS Enterprise Library
        ///Microsoft.Practices.EnterpriseLibrary.Data.Database
        ///object being used by the provider.</param>
        ///<param name="nullableIdentity">An object that contains null data.</param>
        ///<returns>DbCommand with parameters for the server.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the nullableIdentity argument is ignored and
            // any value, including null, can be passed.
            return db.GetStoredProcCommand("GetAllFromInstrumentRunDetail");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Since this method does not pass any parameters to the server,
        /// this method of the interface is stubbed - it throws an exception
        /// if it does get called.
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters are ever sent, so any name reaching this method is unknown and it
            // always throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
