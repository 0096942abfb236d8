/*
 * Reads and writes printers through stored procedures, pairing a command-building factory with the
 * Repository base methods Find, FindOne, Add, Remove and Save. Every public method runs its base
 * call in a try block. Any SqlException goes to HandleSqlException together with the factory,
 * because that factory also maps procedure parameter names to property names. HandleSqlException
 * throws on every path: it turns user-raised validation and concurrency errors into their own
 * exception types and anything else into RepositoryFailureException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Each instance is bound to the database name given at construction, which is also handed to
    /// the base class.
    /// </summary>
    public sealed class PrinterRepository : Repository<Printer>
    {
        private string databaseName;

        public PrinterRepository( string databaseName ) : base( databaseName )
        {
            this.databaseName = databaseName;
        }

        public List<Printer> GetAllFromPrinter()
        {

            // The factory is created before the try block, so the catch can still pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromPrinterSelectionFactory();

            try
            {
                // The all-printers query takes no key, so a new NullableIdentity is passed only
                // because Find's signature requires an argument.
                NullableIdentity dummyNullableIdentity = new NullableIdentity();
                return Find( selectionFactory, new GetAllFromPrinterFactory(), dummyNullableIdentity );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, selectionFactory );
            }

            // this code should never be reached as the HandleSqlException method will throw an
            // exception appropriate for the API. I'm just returning an empty value of the return type
            // to make the code that follows compile.
            return new List<Printer>();

        } 


        public Printer GetPrinterByPrinterID( Int32 printerIDField )
        {

            ISelectionFactory<Int32> selectionFactory = new GetPrinterByPrinterIDSelectionFactory();

            try
            {
                // The selection factory binds the ID, and the row factory turns the matching row
                // into a Printer.
                return FindOne( selectionFactory, new GetPrinterByPrinterIDFactory(), printerIDField );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, selectionFactory );
            }

            // this code should never be reached as the HandleSqlException method will throw an
            // exception appropriate for the API. I'm just returning an empty value of the return type
            // to make the code that follows compile.
            return new Printer();

        } 


        /// <summary>
        /// The thirteen filters, paging values and sort key are bundled into one
        /// GetPrinterSearchIdentity. Find then receives it together with the search selection and
        /// row factories.
        /// </summary>
        public List<Printer> GetPrinterSearch( Int32? printerID, Int32? locationID, Int32? printerTypeID, Int32? reportTemplateID, String printerName, String iPAddress, String description, Boolean? active, String printerTypeName, String userName, Int32? currentPage, Int32? pageSize, String sortBy)
        {

            ISelectionFactory<GetPrinterSearchIdentity> selectionFactory = new GetPrinterSearchSelectionFactory();

            try
            {
                // The arguments are positional, so they must follow the order of the
                // GetPrinterSearchIdentity constructor's parameters.
                GetPrinterSearchIdentity getPrinterSearchIdentity = new GetPrinterSearchIdentity( printerID, locationID, printerTypeID, reportTemplateID, printerName, iPAddress, description, active, printerTypeName, userName, currentPage, pageSize, sortBy );
                return Find( selectionFactory, new GetPrinterSearchFactory(), getPrinterSearchIdentity );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, selectionFactory );
            }

            // this code should never be reached as the HandleSqlException method will throw an
            // exception appropriate for the API. I'm just returning an empty value of the return type
            // to make the code that follows compile.
            return new List<Printer>();

        } 

        public void Add( Printer printer )
        {
            PrinterInsertFactory insertFactory = new PrinterInsertFactory();

            try
            {
                // The insert factory is also the name mapper if the procedure reports a validation
                // error.
                Add( insertFactory, printer );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, insertFactory );
            }

        } 

        public void Remove(Int32 printerID)
        {
            IDeleteFactory<Int32> deleteFactory = new PrinterDeleteFactory();

            try
            {
                // The delete factory is typed through its IDeleteFactory<Int32> interface, but it
                // is still handed to HandleSqlException as the mapper.
                Remove( deleteFactory, printerID );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, deleteFactory );
            }

        } 

        public void Save( Printer printer )
        {
            PrinterUpdateFactory updateFactory = new PrinterUpdateFactory();

            try
            {
                // If the update procedure raises a validation error, PrinterUpdateFactory maps its
                // parameter name, such as printerTypeID, to the property PrinterTypeID.
                Save( updateFactory, printer );
            }

            catch( SqlException sqlException )
            {
                HandleSqlException( sqlException, updateFactory );
            }

        } 

        /// <summary>
        /// Only user-raised errors whose State matches one of the two known codes get a specific
        /// exception. Any other error number or state falls out of the if or the switch into
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException( SqlException ex, IDbToBusinessEntityNameMapper mapper )
        {
            if( ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
            {
                switch( ex.State )
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as "parameter:text". With the update
                        // factory as mapper, "printerName:Required" gives the property
                        // "PrinterName" and the text "Required". Only the first two pieces are
                        // used, so text after a second colon is dropped. A message with no colon
                        // makes messageParts[1] throw IndexOutOfRangeException. A name the mapper
                        // does not know makes it throw ArgumentException in place of the
                        // validation exception.
                        string[] messageParts = ex.Errors[0].Message.Split( new char[] { ':' } );
                        throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( messageParts[0] ), messageParts[1], ex );
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violations keep the whole server message, unsplit.
                        throw new ConcurrencyViolationException( ex.Message, ex );
                }
            }
            throw new RepositoryFailureException( ex );
        }
    }


    /// <summary>
    /// Builds the UpdatePrinter command from a Printer and maps its parameter names back to
    /// property names. Fifteen parameters are added, and the mapper has a case for each of them.
    /// </summary>
    internal class PrinterUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Printer>
    {

        public PrinterUpdateFactory() {}

        public DbCommand ConstructUpdateCommand(Database db, Printer printer)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdatePrinter");
            // For each property tested against null, a null adds the parameter with only a name
            // and type, through the overload that takes no value; otherwise the value is passed.
            // Either way the parameter is present, so the procedure receives the full set on every
            // call.
            if(printer.Active == null)
            { 
               db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "active", DbType.Boolean, printer.Active);
            }
            if(printer.CreatedBy == null)
            { 
               db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "createdBy", DbType.String, printer.CreatedBy);
            }
            if(printer.CreatedOn == null)
            { 
               db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, printer.CreatedOn);
            }
            if(printer.Description == null)
            { 
               db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "description", DbType.String, printer.Description);
            }
            if(printer.IPAddress == null)
            { 
               db.AddInParameter(dbCommand, "iPAddress", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "iPAddress", DbType.String, printer.IPAddress);
            }
            if(printer.LastUpdatedBy == null)
            { 
               db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, printer.LastUpdatedBy);
            }
            if(printer.LastUpdatedOn == null)
            { 
               db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, printer.LastUpdatedOn);
            }
	        // LocationID and PrinterID are added without a null check, as are printerTypeID,
	        // portNo, divisionID and flags below.
	        db.AddInParameter( dbCommand, "locationID", DbType.Int32, printer.LocationID );
	        db.AddInParameter( dbCommand, "printerID", DbType.Int32, printer.PrinterID );
            if(printer.PrinterName == null)
            { 
               db.AddInParameter(dbCommand, "printerName", DbType.String);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "printerName", DbType.String, printer.PrinterName);
            }
	        db.AddInParameter( dbCommand, "printerTypeID", DbType.Int32, printer.PrinterTypeID );
            if(printer.ReportTemplateID == null)
            { 
               db.AddInParameter(dbCommand, "reportTemplateID", DbType.Int32);
            }
            else 
            { 
               db.AddInParameter(dbCommand, "reportTemplateID", DbType.Int32, printer.ReportTemplateID);
            }
            db.AddInParameter(dbCommand, "portNo", DbType.Int32, printer.PortNo);
            // divisionID is sent as a 16-bit integer, unlike the other numeric parameters, which
            // use Int32.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, printer.DivisionID);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, printer.Flags);

            return dbCommand;
        }

        /// <summary>
        /// For example, "iPAddress" becomes "IPAddress". Any name not added by
        /// ConstructUpdateCommand throws ArgumentException with that name as ParamName.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch(dbParameter)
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
                case "printerID":
                    return "PrinterID";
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
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}
