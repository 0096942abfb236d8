using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class used to construct the command required to delete a document's information in the LIMS database.
    /// </summary>
    internal sealed class DocumentDeleteFactory :
        IDeleteFactory<int>,
        IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Constructs the command required to delete a document from the LIMS database.
        /// </summary>
        /// <param name="db">The database object that encapsulates the database connectivity methods.</param>
        /// <param name="documentID">An integer representing the identifier of the document to delete.</param>
        /// <returns>
        /// A <see cref="DbCommand" /> object that can be used to delete a document from the LIMS database.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, int documentID)
        {
            // Get the stored procedure command
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteDocument");

            // DocumentID
            db.AddInParameter(
                dbCommand,
                "documentID",
                DbType.Int32,
                documentID);

            // This command returns no rows or outputs.
            return dbCommand;
        }

        /// <summary>
        /// Maps the name of a DbParameter object to the corresponding property name of the Document class.
        /// </summary>
        /// <param name="dbParameter">The full name of the DbParameter is used as an input parameter to the method, as string object.</param>
        /// <returns>A string object representing the property name corresponding to the input parameter, if the latter is found.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // We are looking for input parameters provided to the stored procedure.
            // The objective is to find the corresponding public property contained within the class.
            // We return the string name of the mapped property.
            if (dbParameter == "documentID")
            {
                // The lowercase name "documentID" is returned unchanged, unlike the other
                // factories, which return "DocumentID".
                return "documentID";
            }

            // Any other validation name raised by DeleteDocument ends in ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }

        #endregion
    }
}
