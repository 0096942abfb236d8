/*
 * Exposes manufacturer model reads and writes as plain methods over the generic Repository base.
 * Each method creates the matching command factory and hands it, with its input, to an inherited
 * Find, FindOne, Add, Remove or Save. If a SqlException escapes, the method passes the same
 * factory to HandleSqlException as the name mapper. HandleSqlException ends on a throw in every
 * branch, so callers see repository exceptions, never the raw SqlException or the fallback values.
 */
using System.Collections.Generic; 
using BraveNor.LIMS.DAL.BusinessEntities; 
using BraveNor.LIMS.DAL.DataAccess; 
using BraveNor.LIMS.DAL.DataAccess.Generic; 
using System.Data.SqlClient; 
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ManufacturerModelRepository :
        Repository<ManufacturerModel>
    {
        /// <summary>
        /// databaseName is handed to the base class unchanged.
        /// </summary>
        public ManufacturerModelRepository(string databaseName) 
        : base(databaseName)
        { 
        }
        public List<ManufacturerModel> GetAllFromManufacturerModel() 
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromManufacturerModelSelectionFactory();
            try 
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory,
                    new GetAllFromManufacturerModelFactory(),
                    nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // This line is reached only if HandleSqlException returns, which it never does. It is
            // there because C# requires every path of a value-returning method to return.
            return new List<ManufacturerModel>();
        }
        public ManufacturerModel GetManufacturerModelByManufacturerModelID(int ManufacturerModelIDField) 
        {
            ISelectionFactory<int> selectionFactory = new GetManufacturerModelByManufacturerModelIDSelectionFactory();
            try 
            {
                return FindOne(selectionFactory, new GetManufacturerModelByManufacturerModelIDFactory(), ManufacturerModelIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new ManufacturerModel();
        }
        public List<ManufacturerModel> GetManufacturerModelSearch(int? manufacturerModelID, int? manufacturerID, string modelName, string modelDescription, string serialNo, short? isComponent, int? unitTypeID, string unit, bool? active, int? locationID, short? divisionID, int? currentPage, int? pageSize, string sortBy) 
        {
            ISelectionFactory<GetManufacturerModelSearchIdentity> selectionFactory = new GetManufacturerModelSearchSelectionFactory();
            try 
            {
                // Arguments are forwarded in the identity constructor's positional order, so both
                // parameter lists must change together.
                GetManufacturerModelSearchIdentity getManufacturerModelSearchIdentity = new GetManufacturerModelSearchIdentity(manufacturerModelID, manufacturerID, modelName, modelDescription, serialNo, isComponent, unitTypeID, unit, active, locationID, divisionID, currentPage, pageSize, sortBy);
                return Find(selectionFactory,
                    new GetManufacturerModelSearchFactory(),getManufacturerModelSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ManufacturerModel>();
        }
        public void Add(ManufacturerModel manufacturerModel)
        {
            ManufacturerModelInsertFactory insertFactory = new ManufacturerModelInsertFactory();
            try 
            {
                // The two-argument call resolves to a different Add overload than this
                // one-argument method, so it does not recurse.
                Add(insertFactory, manufacturerModel);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        public void Remove(int ManufacturerModelID) 
        {
            IDeleteFactory<int> deleteFactory = new ManufacturerModelDeleteFactory();
            try 
            {
                Remove(deleteFactory, ManufacturerModelID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        public void Save(ManufacturerModel manufacturerModel)
        { 
            ManufacturerModelUpdateFactory updateFactory = new ManufacturerModelUpdateFactory();
            try 
            {
                Save(updateFactory, manufacturerModel);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        public List<ManufacturerModel> ProcessManyManufacturerModelXML(string itemXML)
        { 
            ISelectionFactory<string> selectionFactory = new ProcessManyManufacturerModelXMLSelectionFactory();
            try 
            {
                return Find(selectionFactory, new ProcessManyManufacturerModelXMLFactory(),
                    itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ManufacturerModel>();
        }
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are interpreted. Any other error number, or a user-raised
            // error with an unlisted state, falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is read as "parameter:text", and only the first
                        // error's message is used. For example, with "modelName:Name is required",
                        // the mapper turns "modelName" into "ModelName" and the exception carries
                        // "Name is required".
                        string[] validationExceptionParameters = ex.Errors[0].Message.Split(':');
                        // A message with no colon makes index 1 out of range and throws
                        // IndexOutOfRangeException. Text after a second colon is dropped, and an
                        // unmapped name makes the mapper throw ArgumentException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(validationExceptionParameters[0]), validationExceptionParameters[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violations keep the server's full message and carry the
                        // original exception as the inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex); 
                }
            }
            throw new RepositoryFailureException(ex); 
        }
    }
}
