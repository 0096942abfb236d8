using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{   
    /// <summary>
    /// Selection for a single printer type by its ID; the one parameter is printerTypeID.
    /// </summary>
    internal sealed class GetPrinterTypeByPrinterTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods and Operators
        /// <summary> 
        /// Constructs the Stored Procedure command for getting all instances of <see cref="PrinterType"/>
        /// given PrinterTypeID number.
        /// <param name="db">The MS Enterprise Library Database Object.</param>
        /// <param name="printerTypeID">printerTypeID number</param> 
        /// <returns>A stored procedure command</returns> 
        /// </summary> 
        public DbCommand ConstructSelectCommand(Database db, int printerTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPrinterTypeByPrinterTypeID");

            // The parameter name must match the one known to the mapper below, or validation
            // errors for it cannot be mapped.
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
            // Only printerTypeID is known; it is returned with a lower-case first letter, unlike
            // the member names the other mappers return.
            if (dbParameter == "printerTypeID")
            {
                return "printerTypeID";
            }

            // Any other name throws ArgumentException carrying that name.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName), 
                    dbParameter);
        }
        #endregion
    }
}
