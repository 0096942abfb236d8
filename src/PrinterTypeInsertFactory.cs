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
    /// Builds the InsertPrinterType command and, after it runs, copies the database-generated ID
    /// back into the entity.
    /// </summary>
    internal sealed class PrinterTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PrinterType>
    {
        public PrinterTypeInsertFactory()
        {
        }
        
        /// <summary> 
        /// Constructs a stored procedure command for insert actions on a <see cref="PrinterType"/> object.
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="printerType">The <see cref="PrinterType"/> to be used in the insert command.</param>
        /// <returns>A stored procedure command</returns>
        public DbCommand ConstructInsertCommand(Database db, PrinterType printerType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertPrinterType");

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, printerType.LocationID);

            // printerTypeID is an output parameter; the procedure fills it with the new key, which
            // SetNewID reads afterwards.
            db.AddOutParameter(dbCommand, "printerTypeID", DbType.Int32, printerType.PrinterTypeID);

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
        /// Sets the new ID for the <see cref="PrinterType"/> object.
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="command">The already executed command.</param>
        /// <param name="printerType">The <see cref="PrinterType"/> in which the new ID
        /// should be set. Use one of the specific class properties, 
        /// i.e. <see cref="PrinterType.PrinterTypeID">, 
        /// to ensure you are setting the correct ID.</param>
        public void SetNewID(
            Database db, 
            DbCommand command, 
            PrinterType printerType)
        {
            // The direct int cast throws if the procedure leaves the output parameter null, so
            // this must run only after a successful insert.
            int printerTypeID = (int)db.GetParameterValue(command, "printerTypeID");

            printerType.PrinterTypeID = printerTypeID;
        }
        
        /// <summary> 
        /// Returns the business entity member name for the specified parameter name.
        /// </summary> 
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Returns the mapped business entity member name.</returns> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // printerTypeID is not mapped because it is an output, not a value the caller
            // supplies; reporting it throws like any unknown name.
            switch (dbParameter)
            {
                case "locationID": 
                    
                    return "LocationID";

                case "printerTypeName": 
                    
                    return "PrinterTypeName";
                default:
                    // ReSharper disable NotResolvedInText
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture, 
                            GenericResources.InvalidParameterName), 
                            dbParameter);
                    // ReSharper restore NotResolvedInText
            }
        }
    }
}
