using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A concrete factory for deleting <see cref="ResultHistory"/> domain objects.
    /// </summary>
    internal sealed class ResultHistoryDeleteFactory : IDeleteFactory<long>
    {
        #region IDeleteFactory<long> Members

        /// <summary>
        /// Constructs a valid <see cref="DbCommand"/> object for deleting a <see cref="ResultHistory"/> domain
        /// object from the database specified by the <paramref name="db"/> parameter.
        /// </summary>
        /// <param name="db">
        /// A valid Microsoft.Practices.EnterpriseLibrary.Data.Database instance representing the
        /// database from which the result history will be deleted.
        /// </param>
        /// <param name="ResultID">
        /// The identifier of the result whose history is to be deleted from the database specified
        /// in the <paramref name="db"/> parameter.
        /// </param>
        /// <returns>
        /// A valid <see cref="DbCommand"/> object for deleting a <see cref="ResultHistory"/>.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, long ResultID)
        {
            // Builds the delete command for the history of one result; the repository's
            // Remove(long) does not use this factory.
            DbCommand removeCommand = db.GetStoredProcCommand("DeleteResultHistory");
			db.AddInParameter(removeCommand, "ResultID", System.Data.DbType.Int64, ResultID);
            return removeCommand;
        }

        /// <summary>
        /// Maps the name of a business entity property to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="ConstructDeleteCommand" /> method.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a business entity property to map to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="IDeleteFactory{T}.ConstructDeleteCommand" />
        /// method.
        /// </param>
        /// <returns>
        /// The name of the parameter found in the ADO.NET command object returned from the
        /// <see cref="IDeleteFactory{T}.ConstructDeleteCommand" /> method that corresponds to the given domain
        /// object property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only the exact name "ResultID" is accepted; any other name throws ArgumentException.
			if (dbParameter == "ResultID") return "ResultID";

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
