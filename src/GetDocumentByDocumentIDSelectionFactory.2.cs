/*
 * Builds the command that fetches one document by its identifier through
 * "GetDocumentByDocumentID", and maps that procedure's only parameter back to DocumentID.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    internal sealed class GetDocumentByDocumentIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// The identifier is a non-nullable int, so the command always carries a value. Whether any
        /// row matches is only known once the caller runs the command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int documentID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetDocumentByDocumentID");
            db.AddInParameter(dbCommand, "documentID", DbType.Int32, documentID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only "documentID" maps, to "DocumentID". Any other name throws an
                // ArgumentException with that name as its parameter name.
                case "documentID":
                    return "DocumentID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
