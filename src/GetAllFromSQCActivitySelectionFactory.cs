using BraveNor.LIMS.DAL.BusinessEntities;

using System;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the construction of commands to select instances of the SQCActivity type.
    /// </summary>
    internal sealed class GetAllFromSQCActivitySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetAllFromSQCActivitySelectionFactory"/> class.
        /// </summary>
        public GetAllFromSQCActivitySelectionFactory()
        {
        }

		/// <summary>
        /// Constructs a <see cref="DbCommand"/> to select a collection of instances of the <see cref="SQCActivity"/> type.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance that is the target of the selection.</param>
        /// <returns>A <see cref="DbCommand"/> instance that can retrieve a collection of instances of the <see cref="SQCActivity"/> type.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
			// The procedure takes no parameters, so the NullableIdentity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromSQCActivity");
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This method should not be called; therefore it throws an exception if invoked.
        /// </summary>
        /// <param name="dbParameter">The name of the <see cref="DbCommand"/> parameter to map.</param>
        /// <returns>This method does not return a value; it throws an exception instead.</returns>
		/// <exception cref="System.ArgumentException">Property name not defined: dbParameter</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The procedure has no parameters, so a validation error naming one cannot be mapped;
			// any call raises ArgumentException carrying the database name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
