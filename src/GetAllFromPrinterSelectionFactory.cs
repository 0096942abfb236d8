using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection for all printers; the procedure takes no parameters, so the identity argument is
    /// ignored.
    /// </summary>
    internal sealed class GetAllFromPrinterSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromPrinterSelectionFactory()
        {
        }

        /// <summary> 
        /// Constructs the Stored Procedure command for getting all instances of <see cref="Printer"/>.
        /// <param name="db">The MS Enterprise Library Database Object.</param> 
        /// <param name="nullableIdentity">a <see cref="NullableIdentity"/></param>. 
        /// <returns>A stored procedure command</returns> 
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, 
            NullableIdentity nullableIdentity)
        {
            // The identity value is never read here.
            return db.GetStoredProcCommand("GetAllFromPrinter");        
        }

        /// <summary> 
        /// Takes stored procedure parameter name and throws Argument exception since there is no input parameter.
        /// </summary> 
        /// <param name="dbParameter">Parameter from the database layer.</param> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, any name the database reports throws ArgumentException.
            throw new ArgumentException(
                string.Format(
                    CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName),
                    dbParameter);
        }
    }
}
