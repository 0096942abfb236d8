using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a command using the passed in Database to retrieve all the records
    /// from the LIMS database.
    /// </summary>
    internal sealed class GetAllFromClientExportFormatSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetAllFromClientExportFormatSelectionFactory"/> class.
        /// </summary>
        public GetAllFromClientExportFormatSelectionFactory()
        {
        }

        /// <summary>
        /// Builds a database command for retrieving all the records in a data 
        /// entity from a database.
        /// </summary>
        /// <param name="db">The Database that will build the command.</param>
        /// <param name="nullableIdentity">Not used; all records are retrieved.</param>
        /// <returns>The built command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {

            // The command has no parameters, and the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromClientExportFormat");
        }

        /// <summary>
        /// Maps the name of a parameter in the underlying database to the name 
        /// of the associated property on each business entity created by this factory.
        /// </summary>
        /// <param name="dbParameter">The name of a parameter in the underlying database.</param>
        /// <returns>The name of the associated business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This selection has no parameters, so no validation error can name one; any name
            // passed in throws ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
