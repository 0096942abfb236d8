/*
 * Prepares the InsertPrinter stored procedure call for a Printer, reads back the generated printer
 * ID, and maps parameter names to Printer property names. ConstructInsertCommand adds fourteen
 * input parameters and one printerID output parameter. SetNewID must be called with that same
 * command after it has been executed, and it copies the output value into the Printer's PrinterID.
 * MapDbParameterToBusinessEntityProperty covers the fourteen inputs and throws ArgumentException
 * for any other name, including the printerID output.
 */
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
    /// The class has no fields, so one instance can build any number of commands and map any number
    /// of names.
    /// </summary>
    internal sealed class PrinterInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Printer>
    {
        public PrinterInsertFactory()
        {
        }
        
        /// <summary> 
        /// Constructs a stored procedure command for insert actions on a <see cref="Printer"/> object.
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="printer">The <see cref="Printer"/> to be used in the insert command.</param>
        /// <returns>A stored procedure command</returns>
        public DbCommand ConstructInsertCommand(Database db, Printer printer)
        {
            // Every parameter is added by name. Each property that can be null still gets its
            // parameter, only without a value, so the procedure always receives the same fifteen
            // names.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertPrinter");

            // When Active is null, the active parameter is still sent, just with no value
            // supplied.
            if (printer.Active == null)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, printer.Active);
            }

            if (printer.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, printer.CreatedBy);
            }

            if (printer.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, printer.CreatedOn);
            }

            if (printer.Description == null)
            {
                db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "description", DbType.String, printer.Description);
            }

            // The parameter is spelled iPAddress, and the mapper below matches exactly that casing
            // to return IPAddress.
            if (printer.IPAddress == null)
            {
                db.AddInParameter(dbCommand, "iPAddress", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "iPAddress", DbType.String, printer.IPAddress);
            }

            if (printer.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, printer.LastUpdatedBy);
            }

            if (printer.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, printer.LastUpdatedOn);
            }

            // locationID has no null branch and is passed as it is, like printerTypeID, portNo,
            // divisionID and flags further down.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, printer.LocationID);

            // printerID is the only output parameter; the procedure fills it, and SetNewID reads
            // it back after execution.
            db.AddOutParameter(dbCommand, "printerID", DbType.Int32, printer.PrinterID);

            if (printer.PrinterName == null)
            {
                db.AddInParameter(dbCommand, "printerName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "printerName", DbType.String, printer.PrinterName);
            }

            db.AddInParameter(dbCommand, "printerTypeID", DbType.Int32, printer.PrinterTypeID);

            // ReportTemplateID can be null, unlike printerTypeID above, so it gets the no-value
            // branch when it is unset.
            if (printer.ReportTemplateID == null)
            {
                db.AddInParameter(dbCommand, "reportTemplateID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportTemplateID", DbType.Int32, printer.ReportTemplateID);
            }

            db.AddInParameter(dbCommand, "portNo", DbType.Int32, printer.PortNo);

            // divisionID is sent as Int16, matching the GetInt16 read used when a Printer is
            // constructed from a row.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, printer.DivisionID);

            db.AddInParameter(dbCommand, "flags", DbType.Int32, printer.Flags);

            // Returned unexecuted; SetNewID needs this same command instance after it has run to
            // read printerID.
            return dbCommand;
        }
        
        /// <summary> 
        /// Sets the new ID for the <see cref="Printer"/> object. 
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="command">The already executed command.</param>
        /// <param name="printer">The <see cref="Printer"/> in which the new ID 
        /// should be set.Use one of the specific class properties, 
        /// i.e. <see cref="Printer.PrinterID">, 
        /// to ensure you are setting the correct ID.</param> 
        public void SetNewID(
            Database db, 
            DbCommand command, 
            Printer printer)
        {
            // The output value is unboxed straight to int. If the procedure leaves printerID as
            // DBNull, the cast throws InvalidCastException instead of giving a default ID.
            int printerID = (int)db.GetParameterValue(command, "printerID");

            // The caller's Printer is changed in place, so after an insert the same object carries
            // the new ID. For example, an output value of 42 makes printer.PrinterID 42.
            printer.PrinterID = printerID;
        }
        
        /// <summary> 
        /// Returns the business entity member name for the specified parameter name.
        /// </summary> 
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Returns the mapped business entity member name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive against the names used in
            // ConstructInsertCommand. For example, 'iPAddress' returns 'IPAddress', but
            // 'ipAddress' throws.
            switch (dbParameter)
            {
                case "active":
                    
                    return "Active";

                case "createdBy":
                    
                    return "CreatedBy";

                case "createdOn":
                    
                    return "CreatedOn";

                case "description":
                    
                    return "Description";

                case "iPAddress":
                    
                    return "IPAddress";

                case "lastUpdatedBy":
                    
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    
                    return "LastUpdatedOn";

                case "locationID":
                    
                    return "LocationID";

                case "printerName":
                    
                    return "PrinterName";

                case "printerTypeID":
                    
                    return "PrinterTypeID";

                case "reportTemplateID":
                    
                    return "ReportTemplateID";

                case "portNo":
                    
                    return "PortNo";

                case "divisionID":
                    
                    return "DivisionID";

                case "flags":
                    
                    return "Flags";
                // Any other name, including the printerID output parameter, throws
                // ArgumentException with the formatted resource message and dbParameter as the
                // parameter name.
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
