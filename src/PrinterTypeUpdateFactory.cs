using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the UpdatePrinterType command; unlike the insert, printerTypeID is an input here and
    /// names the row to change.
    /// </summary>
    internal class PrinterTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory
        <PrinterType>
    {
        public PrinterTypeUpdateFactory()
        { 
        }
        
        /// <summary> 
        /// Constructs a stored procedure command for update actions on a <see cref="PrinterType"/> object.
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="printerType">The <see cref="PrinterType"/> to be used in the update command.</param>
        /// <returns>A stored procedure command</returns> 
        public DbCommand ConstructUpdateCommand(Database db, PrinterType printerType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdatePrinterType");

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, printerType.LocationID);

            // The ID is passed by value with no null branch, so a new entity with a default ID
            // reaches the procedure as such.
            db.AddInParameter(dbCommand, "printerTypeID", DbType.Int32, printerType.PrinterTypeID);
            
            // A null name is sent as a parameter with no value, so the procedure sees a database
            // null.
            if (printerType.PrinterTypeName == null)
            {
                db.AddInParameter(dbCommand, "printerTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "printerTypeName", DbType.String, printerType.PrinterTypeName);
            }

            return dbCommand;
        }
        
        /// <summary> 
        /// Returns the business entity member name for the specified parameter name.
        /// </summary> 
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Returns the mapped business entity member name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // All three parameters are mappable here, printerTypeID included, because it is an
            // input to the update.
            switch (dbParameter)
            {
                case "locationID":            
                    return "LocationID";
                case "printerTypeID":
                    return "PrinterTypeID";
                case "printerTypeName":         
                    return "PrinterTypeName";          
                default:
                    // ReSharper disable NotResolvedInText
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), 
                        dbParameter);
                    // ReSharper restore NotResolvedInText
            }
        }
    }
}
