using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{   
    /// <summary>
    /// Selection for a single printer by ID; printerID is its only parameter.
    /// </summary>
    internal sealed class GetPrinterByPrinterIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods and Operators
        /// <summary> 
        /// Constructs the Stored Procedure command for getting all instances of <see cref="Printer"/>
        /// given PrinterID number.
        /// <param name="db">The MS Enterprise Library Database Object.</param>
        /// <param name="printerID">printerID number</param>
        /// <returns>A stored procedure command</returns> 
        /// </summary> 
        public DbCommand ConstructSelectCommand(Database db, int printerID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPrinterByPrinterID");

            // The parameter name must match the one the mapper below knows.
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
            // Only printerID is known, and it is returned lower-case rather than as the member
            // name.
            if (dbParameter == "printerID")
            {
                return "printerID";
            }

            // Any other name throws ArgumentException carrying that name.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), 
                dbParameter);
        }
        #endregion
    }
}
