using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection for all printer types; the procedure takes no parameters, so the identity argument
    /// is ignored and may be null.
    /// </summary>
    internal sealed class GetAllFromPrinterTypeSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs the Stored Procedure command for getting all instances of <see cref="PrinterType"/>.
        /// <param name="db">The MS Enterprise Library Database Object.</param> 
        /// <param name="nullableIdentity">a <see cref="NullableIdentity"/>. There is no input for this function. Null can be passed in this function</param>. 
        /// <returns>A stored procedure command</returns> 
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity value is never read here.
            return db.GetStoredProcCommand("GetAllFromPrinterType");        
        }

        /// <summary> 
        /// Takes stored procedure parameter name and throws Argument exception since there is no input parameter.
        /// </summary> 
        /// <param name="dbParameter">Parameter from the database layer.</param> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, any name the database reports is treated as invalid and
            // throws ArgumentException.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture, 
                    GenericResources.InvalidParameterName), 
                    dbParameter);
        }
    }
}
