using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the construction of commands to delete instances of the SQCActivity type.
    /// </summary>
    internal sealed class SQCActivityDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SQCActivityDeleteFactory"/> class.
        /// </summary>
        public SQCActivityDeleteFactory()
        {
        }

		/// <summary>
        /// Constructs a <see cref="DbCommand"/> to delete the provided 
        /// instance of the <see cref="SQCActivity"/> type.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> that is the target of deleting the instance.</param>
        /// <param name="SQCActivityID">The field value for identifying the instance.</param>
        /// <returns>A <see cref="DbCommand"/> instance that can be used to delete the instance
        /// from the data source.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long SQCActivityID)
        {
			// The key is a long, matching the 64-bit SQCActivityID used by the activity selection
			// factories.
			DbCommand command = db.GetStoredProcCommand("DeleteSQCActivity");

			// The procedure decides what happens when no row matches; nothing here checks the
			// affected row count.
			db.AddInParameter(command, "SQCActivityID", DbType.Int64, SQCActivityID);

            return command;
        }

        /// <summary>
        /// Maps the name of a <see cref="DbCommand"/> parameter to the corresponding name 
        /// of the associated <see cref="SQCActivity"/> property.
        /// </summary>
        /// <param name="dbParameter">The name of the <see cref="DbCommand"/> parameter to map.</param>
        /// <returns>The name of the corresponding property for the <see cref="SQCActivity"/> property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive against the exact spelling used for the parameter above;
            // any other name raises ArgumentException.
            if (dbParameter == "SQCActivityID")
                return "SQCActivityID";

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
