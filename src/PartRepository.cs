/*
 * Gives callers a data layer for Part. Each public method creates a factory that turns its inputs
 * into a stored-procedure command and passes it, with a row-to-entity factory, to the inherited
 * Find, FindOne, Add, Remove or Save. Any SqlException goes to HandleSqlException, which turns
 * user-raised database errors into validation or concurrency exceptions and wraps all other SQL
 * errors in RepositoryFailureException. For validation errors it uses the factory's name mapper to
 * turn a procedure parameter name into a Part property name. PartUpdateFactory supplies both the
 * UpdatePart command and that reverse name map.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Manages the business entity <see cref="Part">Part</see>'s database interactions.
    /// </summary>
    public sealed class PartRepository : Repository<Part>
    {
        /// <summary>
        /// Initializes the Repository
        /// </summary>
        /// <param name="databaseName">Defines the name of the database that should be used.</param>
        public PartRepository(string databaseName)
            : base(databaseName)
        { }

        /// <summary>
        /// Reads Parts through the all-rows selection; a NullableIdentity built with no arguments
        /// is the only input handed to the selection factory.
        /// </summary>
        public List<Part> GetAllFromPart()
        {
            // The selection factory is declared outside the try so the catch block can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromPartSelectionFactory();
            try
            {
                return Find(selectionFactory , new GetAllFromPartFactory() , new NullableIdentity());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex , selectionFactory);
            }
            // HandleSqlException ends in a throw on every path, so control does not arrive here
            // after a caught SqlException; the line exists because the method must end with a
            // return value.
            return new List<Part>();
        }

        /// <summary>
        /// Looks up one Part by its key; the int goes straight through as the selection identity,
        /// and GetPartByPartIDFactory maps the returned row.
        /// </summary>
        public Part GetPartByPartID(int PartIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetPartByPartIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory , new GetPartByPartIDFactory() , PartIDField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex , selectionFactory);
            }
            // As in the list methods, this blank Part stands after the catch only because the
            // method needs a return; the handler always throws.
            return new Part();
        }

        /// <summary>
        /// Searches Parts through the shared many-by-IDs selection. The identity carries the xml
        /// input, the search field, the fixed name GetManyPartsByField and the optional extra
        /// parameter, which defaults to an empty string. Rows come back through
        /// GetPartSearchFactory, the same row mapper GetPartSearch uses.
        /// </summary>
        public List<Part> GetManyPartsByField(string xmlFields , string searchField , string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                var identity = new GetManyByIDSSearchIdentity(xmlFields , searchField , "GetManyPartsByField" , extraParameter);

                return Find(selectionFactory , new GetPartSearchFactory() , identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex , selectionFactory);
            }
            return new List<Part>();
        }

        /// <summary>
        /// Runs the Part search; every filter is nullable or a string so callers can leave criteria
        /// out, and currentPage, pageSize and sortBy travel in the same identity as the filters.
        /// </summary>
        public List<Part> GetPartSearch(int? partID , string partDescription , short? divisionID , string manufacturer , string mFGPartNum , int? vendorID , string vendorPartNum , string partType , decimal? cost , string costUnit , string currency , bool? active , DateTime? expirationDate , string location , int? quantity , string model , string subPartType , string maximumDensity , int? maximumDensityUnit , string maximumViscosity , int? maximumViscosityUnit , int? currentPage , int? pageSize , string sortBy)
        {
            ISelectionFactory<GetPartSearchIdentity> selectionFactory = new GetPartSearchSelectionFactory();
            try
            {
                // Arguments reach GetPartSearchIdentity by position, so their order here must
                // match that constructor; swapping two of the same type, such as manufacturer and
                // mFGPartNum, would still compile but fill the wrong field.
                var identity = new GetPartSearchIdentity(partID , partDescription , divisionID , manufacturer , mFGPartNum , vendorID , vendorPartNum , partType , cost , costUnit , currency , active , expirationDate , location , quantity , model , subPartType , maximumDensity , maximumDensityUnit , maximumViscosity , maximumViscosityUnit , currentPage , pageSize , sortBy);

                return Find(selectionFactory , new GetPartSearchFactory() , identity);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex , selectionFactory);
            }
            return new List<Part>();
        }

        /// <summary>
        /// Inserts a Part through PartInsertFactory; on a validation error the parameter name is
        /// mapped by that factory, not by PartUpdateFactory.
        /// </summary>
        public void Add(Part part)
        {
            PartInsertFactory insertFactory = new PartInsertFactory();
            try
            {
                Add(insertFactory , part);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex , insertFactory);
            }
        }

        /// <summary>
        /// Deletes by key only; PartDeleteFactory turns the int into the delete command.
        /// </summary>
        public void Remove(int PartID)
        {
            IDeleteFactory<int> deleteFactory = new PartDeleteFactory();
            try
            {
                Remove(deleteFactory , PartID);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex , deleteFactory);
            }
        }

        /// <summary>
        /// Updates an existing Part; PartUpdateFactory builds the UpdatePart command and also maps
        /// a failing parameter name back to a Part property.
        /// </summary>
        public void Save(Part part)
        {
            PartUpdateFactory updateFactory = new PartUpdateFactory();
            try
            {
                Save(updateFactory , part);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex , updateFactory);
            }
        }

        /// <summary>
        /// Converts a SqlException into a repository exception and throws on every path. Only
        /// errors whose number equals SqlUserRaisedError are inspected further; all others, and
        /// user-raised errors with any other state, fall through to RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex , IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state raised by the procedure selects the exception type, so the
                // procedures and ErrorCodes must agree on these state values.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split at every colon: the part before the
                        // first colon is taken as the procedure parameter name and the second part
                        // as the text. For example, cost:must be positive gives property Cost and
                        // text must be positive. Text after a second colon is dropped, and a
                        // message with no colon has only one element, so reading exMessage[1]
                        // throws IndexOutOfRangeException.
                        string[] exMessage = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException for a name it does not know, and
                        // that exception is raised in place of the validation one.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exMessage[0]), exMessage[1] , ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // The concurrency case keeps the whole SQL message text rather than
                        // splitting it.
                        throw new ConcurrencyViolationException(ex.Message , ex);
                }
            }
            // Reached for every other error number and for user-raised states other than the two
            // above; the original exception is passed in.
            throw new RepositoryFailureException(ex);
        }
    }

    /// <summary>
    /// Serves both as the update command builder and as the name mapper HandleSqlException uses
    /// when UpdatePart reports a validation error.
    /// </summary>
    internal class PartUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Part>
    {
        public System.Data.Common.DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db , Part part)
        {
            // Parameters are added by name; each name must match both an UpdatePart parameter and
            // a case label in MapDbParameterToBusinessEntityProperty below.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("UpdatePart");

            // partID and divisionID are added with their values directly, with no null branch,
            // unlike every other field in this method.
            db.AddInParameter(dbCommand , "partID" , System.Data.DbType.Int32 , part.PartID);
            // For each nullable field, a null value takes the overload without a value, so the
            // parameter is still declared with its type. The command therefore names every
            // parameter whether or not the Part has a value for it.
            if (part.PartDescription == null)
            {
                db.AddInParameter(dbCommand , "partDescription" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "partDescription" , System.Data.DbType.String , part.PartDescription);
            }
            db.AddInParameter(dbCommand , "divisionID" , System.Data.DbType.Int16 , part.DivisionID);
            if (part.Manufacturer == null)
            {
                db.AddInParameter(dbCommand , "manufacturer" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "manufacturer" , System.Data.DbType.String , part.Manufacturer);
            }
            if (part.MFGPartNum == null)
            {
                db.AddInParameter(dbCommand , "mFGPartNum" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "mFGPartNum" , System.Data.DbType.String , part.MFGPartNum);
            }
            if (part.VendorID == null)
            {
                db.AddInParameter(dbCommand , "vendorID" , System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand , "vendorID" , System.Data.DbType.Int32 , part.VendorID);
            }
            if (part.VendorPartNum == null)
            {
                db.AddInParameter(dbCommand , "vendorPartNum" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "vendorPartNum" , System.Data.DbType.String , part.VendorPartNum);
            }
            if (part.PartType == null)
            {
                db.AddInParameter(dbCommand , "partType" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "partType" , System.Data.DbType.String , part.PartType);
            }
            if (part.Cost == null)
            {
                db.AddInParameter(dbCommand , "cost" , System.Data.DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand , "cost" , System.Data.DbType.Decimal , part.Cost);
            }
            if (part.CostUnit == null)
            {
                db.AddInParameter(dbCommand , "costUnit" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "costUnit" , System.Data.DbType.String , part.CostUnit);
            }
            if (part.Currency == null)
            {
                db.AddInParameter(dbCommand , "currency" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "currency" , System.Data.DbType.String , part.Currency);
            }
            if (part.Active == null)
            {
                db.AddInParameter(dbCommand , "active" , System.Data.DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand , "active" , System.Data.DbType.Boolean , part.Active);
            }
            if (part.ExpirationDate == null)
            {
                db.AddInParameter(dbCommand , "expirationDate" , System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand , "expirationDate" , System.Data.DbType.DateTime , part.ExpirationDate);
            }
            if (part.Location == null)
            {
                db.AddInParameter(dbCommand , "location" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "location" , System.Data.DbType.String , part.Location);
            }
            if (part.Quantity == null)
            {
                db.AddInParameter(dbCommand , "quantity" , System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand , "quantity" , System.Data.DbType.Int32 , part.Quantity);
            }
            if (part.Model == null)
            {
                db.AddInParameter(dbCommand , "model" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "model" , System.Data.DbType.String , part.Model);
            }
            if (part.SubPartType == null)
            {
                db.AddInParameter(dbCommand , "subPartType" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "subPartType" , System.Data.DbType.String , part.SubPartType);
            }
            if (part.MaximumDensity == null)
            {
                // The density and viscosity values go as String, while their unit parameters below
                // go as Int32.
                db.AddInParameter(dbCommand , "maximumDensity" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "maximumDensity" , System.Data.DbType.String , part.MaximumDensity);
            }
            if (part.MaximumDensityUnit == null)
            {
                db.AddInParameter(dbCommand , "maximumDensityUnit" , System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand , "maximumDensityUnit" , System.Data.DbType.Int32 , part.MaximumDensityUnit);
            }
            if (part.MaximumViscosity == null)
            {
                db.AddInParameter(dbCommand , "maximumViscosity" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "maximumViscosity" , System.Data.DbType.String , part.MaximumViscosity);
            }
            if (part.MaximumViscosityUnit == null)
            {
                db.AddInParameter(dbCommand , "maximumViscosityUnit" , System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand , "maximumViscosityUnit" , System.Data.DbType.Int32 , part.MaximumViscosityUnit);
            }
            if (part.Flags == null)
            {
                db.AddInParameter(dbCommand , "flags" , System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand , "flags" , System.Data.DbType.Int32 , part.Flags);
            }
            if (part.CreatedBy == null)
            {
                db.AddInParameter(dbCommand , "createdBy" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "createdBy" , System.Data.DbType.String , part.CreatedBy);
            }
            // CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn are sent from the entity as
            // they stand; this factory sets none of them itself.
            if (part.CreatedOn == null)
            {
                db.AddInParameter(dbCommand , "createdOn" , System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand , "createdOn" , System.Data.DbType.DateTime , part.CreatedOn);
            }
            if (part.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand , "lastUpdatedBy" , System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand , "lastUpdatedBy" , System.Data.DbType.String , part.LastUpdatedBy);
            }
            if (part.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand , "lastUpdatedOn" , System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand , "lastUpdatedOn" , System.Data.DbType.DateTime , part.LastUpdatedOn);
            }

            return dbCommand;
        }

        /// <summary>
        /// Maps a camel-case UpdatePart parameter name to the matching Part property name, such as
        /// mFGPartNum to MFGPartNum, so a RepositoryValidationException names a Part property.
        /// Matching is exact and case-sensitive, so a parameter spelled any other way by the
        /// procedure reaches the default branch.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "partID":
                    return "PartID";
                case "partDescription":
                    return "PartDescription";
                case "divisionID":
                    return "DivisionID";
                case "manufacturer":
                    return "Manufacturer";
                case "mFGPartNum":
                    return "MFGPartNum";
                case "vendorID":
                    return "VendorID";
                case "vendorPartNum":
                    return "VendorPartNum";
                case "partType":
                    return "PartType";
                case "cost":
                    return "Cost";
                case "costUnit":
                    return "CostUnit";
                case "currency":
                    return "Currency";
                case "active":
                    return "Active";
                case "expirationDate":
                    return "ExpirationDate";
                case "location":
                    return "Location";
                case "quantity":
                    return "Quantity";
                case "model":
                    return "Model";
                case "subPartType":
                    return "SubPartType";
                case "maximumDensity":
                    return "MaximumDensity";
                case "maximumDensityUnit":
                    return "MaximumDensityUnit";
                case "maximumViscosity":
                    return "MaximumViscosity";
                case "maximumViscosityUnit":
                    return "MaximumViscosityUnit";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    // Unknown names throw ArgumentException with the name as paramName; the
                    // message is the resource text unchanged, since string.Format gets no
                    // arguments.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture , GenericResources.InvalidParameterName) , dbParameter);
            }
        }
    }
}
