using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository class for InspectionLocation objects.
    /// </summary>
    public sealed class InspectionLocationRepository : Repository<InspectionLocation>
    {
        #region Constructors
        /// <summary>
        /// The constructor for the InspectionLocationRepository class.
        /// </summary>
        /// <param name="databaseName">The name of the database to use for this repository.</param>
        public InspectionLocationRepository(string databaseName) : base(databaseName)
        {
        }
        #endregion

        #region GetAllFromInspectionLocation method
	    /// <summary>
        /// This method gets a List of all InspectionLocation objects for the GetAllFromInspectionLocation SPROC.
        /// </summary>
        /// <returns>A List of InspectionLocation objects.</returns>
        public List<InspectionLocation> GetAllFromInspectionLocation()
        {
            // The factory is created outside the try block so that the catch can pass it to
            // HandleSqlException as the name mapper.
            GetAllFromInspectionLocationSelectionFactory selectionFactory = new GetAllFromInspectionLocationSelectionFactory();
            try
            {
                    NullableIdentity derivedTestID = new NullableIdentity();
                    // The NullableIdentity carries no criteria; the selection factory ignores it.
                    return Find<NullableIdentity>(selectionFactory, new GetAllFromInspectionLocationFactory(), derivedTestID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                    HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException always throws, so this line is reached only if control leaves the
            // catch, and then an empty list is returned.
            return new List<InspectionLocation>();
        }
        #endregion

        #region GetInspectionLocationByInspectionLocationID method
	    /// <summary>
        /// This method gets a InspectionLocation object by InspectionLocationID.
        /// </summary>
	    /// <param name="InspectionLocationIDField">The InspectionLocationID identifier.</param>
        /// <returns>A InspectionLocation object that represents the sought after object.</returns>
        public InspectionLocation GetInspectionLocationByInspectionLocationID(int InspectionLocationIDField)
        {
            GetInspectionLocationByInspectionLocationIDSelectionFactory selectionFactory = new GetInspectionLocationByInspectionLocationIDSelectionFactory();
            try
            {
                    return FindOne<int>(selectionFactory, new GetInspectionLocationByInspectionLocationIDFactory(), InspectionLocationIDField, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                    HandleSqlException(ex, selectionFactory);
            }
            // This line is reached only after the catch, which always throws through
            // HandleSqlException. The value FindOne returns when no row matches is not set here.
            return new InspectionLocation();

        }
        #endregion

        #region GetInspectionLocationSearch method
        /// <summary>
        /// This method gets a List of InspectionLocation objects matching the given search criteria.
        /// </summary>
        /// <param name="inspectionLocationID">The inspectionLocationID search criteria by which to match for this select command.</param>
        /// <param name="inspectionLocationName">The inspectionLocationName search criteria by which to match for this select command.</param>
        /// <param name="description">The description search criteria by which to match for this select command.</param>
        /// <param name="active">The active search criteria by which to match for this select command.</param>
        /// <param name="flags">The flags search criteria by which to match for this select command.</param>
        /// <param name="inspectionLocationTypeName">The inspectionLocationTypeName search criteria by which to match for this select command.</param>
        /// <param name="divisionID">The divisionID search criteria by which to match for this select command.</param>
        /// <param name="currentPage">The currentPage search criteria by which to match for this select command.</param>
        /// <param name="pageSize">The pageSize search criteria by which to match for this select command.</param>
        /// <param name="sortBy">The sortBy search criteria by which to match for this select command.</param>
        /// <param name="country">The country search criteria by which to match for this select command.</param>
        /// <param name="city">The city search criteria by which to match for this select command.</param>
        /// <returns>A List of InspectionLocation objects.</returns>
        public List<InspectionLocation> GetInspectionLocationSearch(int? inspectionLocationID, string inspectionLocationName, string description, bool? active, int? flags, string inspectionLocationTypeName, short? divisionID, int? currentPage, int? pageSize, string sortBy, string country, string city)
        {
            GetInspectionLocationSearchSelectionFactory selectionFactory = new GetInspectionLocationSearchSelectionFactory();
            try
            {
                // Country and City are set through the initializer because the identity
                // constructor does not take them.
                GetInspectionLocationSearchIdentity getInspectionLocationSearchIdentity = new GetInspectionLocationSearchIdentity(inspectionLocationID, inspectionLocationName, description, active, flags, inspectionLocationTypeName, divisionID, currentPage, pageSize, sortBy) { Country = country, City = city };
                return Find<GetInspectionLocationSearchIdentity>(selectionFactory, new GetInspectionLocationSearchFactory(), getInspectionLocationSearchIdentity, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InspectionLocation>();
        }
        #endregion

        #region Add method
        /// <summary>
        /// This method adds a InspectionLocation to the database.
        /// </summary>
        /// <param name="inspectionLocation">The InspectionLocation object that is to be added to the database.</param>
        /// <remarks>Save any changes to this object before calling this method.  
        /// Unsaved changes will be lost when this is called, becuase the database
        /// is read after the Add to update this object.
        /// </remarks>
        public void Add(InspectionLocation inspectionLocation)
        {
            InspectionLocationInsertFactory insertFactory = new InspectionLocationInsertFactory();
            try
            {
                    // Per the remarks above, this object is refreshed from the database after the
                    // insert, and unsaved changes are lost.
                    Add(insertFactory, inspectionLocation, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                    HandleSqlException(ex, insertFactory);
            }
        }
        #endregion

        #region Remove method
        /// <summary>
        /// This method removes a InspectionLocation from the database.
        /// </summary>
        /// <param name="InspectionLocationID">The key of the object to remove.</param>
        public void Remove(int InspectionLocationID)
        {
            // The variable is typed as IDeleteFactory<int> yet is passed to HandleSqlException as
            // a mapper. This compiles only if IDeleteFactory<int> itself is an
            // IDbToBusinessEntityNameMapper.
            IDeleteFactory<int> deleteFactory = new InspectionLocationDeleteFactory();
            try
            {
                    Remove<int>(deleteFactory, InspectionLocationID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                    HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion

        #region Save method
        /// <summary>
        /// This method saves any updated InspectionLocation objects.  
        /// </summary>
        /// <param name="inspectionLocation">The InspectionLocation object that is to be saved to the database.</param>
        /// <remarks>The object will be updated and saved based on state and if there are
        /// any changes found.</remarks>
        public void Save(InspectionLocation inspectionLocation)
        {
            InspectionLocationUpdateFactory updateFactory = new InspectionLocationUpdateFactory();
            try
            {
                    Save(updateFactory, inspectionLocation, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                    HandleSqlException(ex, updateFactory);
            }
        }
        #endregion

        #region ProcessManyInspectionLocationXML method
	    /// <summary>
        /// This method gets a List of all InspectionLocation objects for the ProcessManyInspectionLocationXML SPROC.
        /// </summary>
        /// <param name="itemXML">The itemXML search criteria by which to match for this select command.</param>
        /// <returns>A List of InspectionLocation objects.</returns>
        public List<InspectionLocation> ProcessManyInspectionLocationXML(string itemXML)
        {
            ProcessManyInspectionLocationXMLSelectionFactory selectionFactory = new ProcessManyInspectionLocationXMLSelectionFactory();
            try
            {
                    return Find<string>(selectionFactory, new ProcessManyInspectionLocationXMLFactory(), itemXML, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                    HandleSqlException(ex, selectionFactory);
            }
            return new List<InspectionLocation>();
        }
        #endregion

        #region HandleSqlException method
        /// <summary>
        /// This method handles SqlExceptions.  If the exception is handled by this layer
        /// then a RepositoryException is thrown.  Otherwise the exception is thrown.
        /// </summary>
        /// <param name="ex">The SqlException thrown by the framework.</param>
        /// <param name="mapper">The mapper used to translate database parameter names to business entity property names.</param>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Check for a user defined Sql Exception, validations or concurrency violations..
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Only error number 50000 is checked; this is the number SQL Server gives to
                // messages raised as plain text. The State then chooses the kind of error: 1 is
                // validation, 2 is concurrency, and anything else is a failure.
                switch (ex.State)
                {
                    case (1):
                        // The message is expected to look like "paramName:text", for example
                        // "flags:Out of range" becomes property Flags with the text "Out of
                        // range". With no colon, errors[1] throws IndexOutOfRangeException, and
                        // any text after a second colon is dropped.
                        string[] errors = ex.Errors[0].Message.Split(':');
                        // A parameter name that is not in the mapper makes the mapper throw
                        // ArgumentException here, before the validation exception is created.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    case (2):
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }
            // Every SqlException that is not a user-raised 50000 error ends up here, so this
            // method never returns normally.
            throw new RepositoryFailureException(ex);
        }
        #endregion

    }
}
