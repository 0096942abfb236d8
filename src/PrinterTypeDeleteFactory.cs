using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the DeletePrinterType command from a printer type ID alone.
    /// </summary>
    internal sealed class PrinterTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public PrinterTypeDeleteFactory()
        { 
        }
        
        /// <summary> 
        /// Constructs a stored procedure command for delete actions on a <see cref="PrinterType"/> object.
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="printerTypeID">The PrinterTypeID of the <see cref="PrinterType"/> to be used in the delete command.</param>
        /// <returns>A stored procedure command</returns> 
        public DbCommand ConstructDeleteCommand(Database db, int printerTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeletePrinterType");

            // Only the ID is sent; no concurrency value is passed with the delete.
            db.AddInParameter(dbCommand, "printerTypeID", DbType.Int32, printerTypeID);

            return dbCommand;
        }
        
        /// <summary> 
        /// Takes stored procedure parameter name and returns business entity member name.
        /// </summary> 
        /// <param name="dbParameter">Parameter from the database layer.</param>
        /// <returns>Name of the mapped parameter</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The single known parameter maps to the lower-case name printerTypeID.
            if (dbParameter == "printerTypeID")
            {
                return "printerTypeID";
            }

            // Any other parameter name throws ArgumentException carrying that name.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName), 
                    dbParameter);
        }
    }
}
