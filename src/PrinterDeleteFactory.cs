using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the DeletePrinter command from a printer ID alone.
    /// </summary>
    internal sealed class PrinterDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public PrinterDeleteFactory()
        { 
        }
        
        /// <summary> 
        /// Constructs a stored procedure command for delete actions on a <see cref="Printer"/> object.
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="printerID">The PrinterID of the <see cref="Printer"/> to be used in the delete command.</param>
        /// <returns>A stored procedure command</returns> 
        public DbCommand ConstructDeleteCommand(Database db, int printerID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeletePrinter");

            // Only the ID is sent; no concurrency value is passed with the delete.
            db.AddInParameter(dbCommand, "printerID", DbType.Int32, printerID);

            return dbCommand;
        }
        
        /// <summary> 
        /// Takes stored procedure parameter name and returns business entity member name.
        /// </summary> 
        /// <param name="dbParameter">Parameter from the database layer.</param>
        /// <returns>Name of the mapped parameter</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The single known parameter maps to the lower-case name printerID.
            if (dbParameter == "printerID")
            {
                return "printerID";
            }

            // Any other name throws ArgumentException carrying that name.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName), 
                    dbParameter);
        }
    }
}
