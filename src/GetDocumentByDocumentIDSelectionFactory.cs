/*
 * Builds the command that fetches one document by its Int32 identifier.
 * DocumentRepository.GetDocumentByDocumentID passes it to FindOne, which reads the row with
 * GetDocumentByDocumentIDFactory.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDocumentByDocumentIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public GetDocumentByDocumentIDSelectionFactory()
        {
        }

        /// <summary>
        /// The parameter is spelled documentID, the same camel-case name used by the update and
        /// delete factories.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int32 documentID)
        {
            // Get the stored procedure command
            DbCommand dbCommand = db.GetStoredProcCommand("GetDocumentByDocumentID");

            // DocumentID
            db.AddInParameter(
                dbCommand,
                "documentID",
                DbType.Int32,
                documentID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive: only "documentID" maps, returning the property
            // name DocumentID. Any other spelling, such as "DocumentID", throws.
            if (dbParameter == "documentID") 
                return "DocumentID";

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
          
                                        dbParameter);
        }
    }
}
