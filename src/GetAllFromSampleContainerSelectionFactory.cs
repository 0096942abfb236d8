using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for constructing select <see cref="System.Data.SqlClient.SqlCommand"/> instances.
    /// </summary>
    internal sealed class GetAllFromSampleContainerSelectionFactory : ISelectionFactory<NullableIdentity> 
    {
        #region ISelectionFactory<T> implementation
        /// <summary>
        /// Constructs a select <see cref="System.Data.Common.DbCommand"/> instance.
        /// </summary>
        /// <param name="db">The <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/> instance to be 
        /// used in constructing the command.</param>
        /// <returns>The constructed <see cref="System.Data.Common.DbCommand"/> instance.</returns>
        public DbCommand ConstructSelectCommand(
            Database db, NullableIdentity nullableIdentity)
        {
            // GetAllFromSampleContainer takes no parameters, so the NullableIdentity argument is
            // never read. With no parameters to match, the mapper below throws ArgumentException
            // for any name a validation error might carry.
            const string SP_NAME = "GetAllFromSampleContainer"; 

            // Get the stored procedure command. 

            return db.GetStoredProcCommand(SP_NAME);
        }

        /// <summary>
        /// Maps a database parameter to a property in the <see cref="SampleContainer"/> class.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        /// <remarks>The method raises an <see cref="System.ArgumentException"/> Exception if it encounters an invalid
        /// database parameter.</remarks>
        /// <returns>The mapping result.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // If we get to the end, that means that the database parameter did not match.

            throw new ArgumentException (
                string.Format(
                    CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
