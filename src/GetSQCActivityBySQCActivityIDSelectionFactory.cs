using BraveNor.LIMS.DAL.BusinessEntities;

using System;
using System.Data;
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
    internal sealed class GetSQCActivityBySQCActivityIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetSQCActivityBySQCActivityIDSelectionFactory"/> class.
        /// </summary>
        public GetSQCActivityBySQCActivityIDSelectionFactory()
        {
        }

		/// <summary>
        /// Constructs a <see cref="DbCommand"/> to select a collection of instances of the <see cref="SQCActivity"/> type.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance that is the target of the selection.</param>
        /// <param name="SQCActivityID">The field value for identifying the instance.</param>
        /// <returns>A <see cref="DbCommand"/> instance that can retrieve a collection of instances of the <see cref="SQCActivity"/> type.</returns>
        public DbCommand ConstructSelectCommand(Database db, long SQCActivityID)
        {
			// The key is long here while SQCAction keys are int, so activity identifiers need
			// 64-bit columns in the procedure.
			DbCommand command = db.GetStoredProcCommand("GetSQCActivityBySQCActivityID");

			// The parameter name starts with a capital letter, unlike the camel-cased names
			// elsewhere; the mapper below compares against this exact spelling.
			db.AddInParameter(command, "SQCActivityID", DbType.Int64, SQCActivityID);

            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a <see cref="DbCommand"/> parameter to the corresponding name 
        /// of the associated <see cref="SQCActivity"/> property.
        /// </summary>
        /// <param name="dbParameter">The name of the <see cref="DbCommand"/> parameter to map.</param>
        /// <returns>The name of the corresponding property for the <see cref="SQCActivity"/> property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so a validation error reporting "sQCActivityID"
            // would not map and would raise ArgumentException.
            if (dbParameter == "SQCActivityID")
                return "SQCActivityID";

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
