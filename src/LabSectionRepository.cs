using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository for manipulating LabSection objects in the database.
    /// </summary>
    public sealed class LabSectionRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.LabSection>
    {
        #region Class Member Declarations
        private string databaseName;
        #endregion

        public LabSectionRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Gets all LabSection objects from the database.
        /// </summary>
        /// <param name="dbTransaction">Optional transaction to run the query in</param>
        /// <returns>List of LabSection objects</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.LabSection> GetAllFromLabSection(System.Data.Common.DbTransaction dbTransaction = null)
        {
            ISelectionFactory<NullableIdentity> getAllFromLabSectionSelectionFactory = new GetAllFromLabSectionSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // The NullableIdentity carries no values; the stored procedure takes no
                // parameters.
                return Find<NullableIdentity>(getAllFromLabSectionSelectionFactory, new GetAllFromLabSectionFactory(), nullableIdentity, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getAllFromLabSectionSelectionFactory);
            }
            // Unreachable, because HandleSqlException always throws; it is only there so every
            // code path returns a value.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.LabSection>();
        }
        /// <summary>
        /// Gets a single instance of a LabSection from the database by loading it using its corresponding
        /// LabSection id.
        /// </summary>
        /// <param name="labSectionIDField">LabSection Id</param>
        /// <returns>LabSection object</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.LabSection GetLabSectionByLabSectionID(int labSectionIDField)
        {
            ISelectionFactory<System.Int32> getLabSectionByLabSectionIDSelectionFactory = new GetLabSectionByLabSectionIDSelectionFactory();
            try
            {
                // No transaction is passed, so this lookup runs outside any transaction the caller
                // may hold.
                return FindOne<System.Int32>(getLabSectionByLabSectionIDSelectionFactory, new GetLabSectionByLabSectionIDFactory(), labSectionIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getLabSectionByLabSectionIDSelectionFactory);
            }
            // Never reached, because HandleSqlException always throws.
            return new BraveNor.LIMS.DAL.BusinessEntities.LabSection();
        }
        /// <summary>
        /// Gets a single instance of a LabSection from the database by loading it using its
        /// department id and location id.
        /// </summary>
        /// <param name="departmentIDField">Department Id</param>
        /// <param name="locationIDField">Location Id</param>
        /// <returns>LabSection object</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.LabSection GetLabSectionByDepartmentIDAndByLocationID(int departmentIDField, int locationIDField)
        {
            GetLabSectionByDepartmentIDAndByLocationIDIdentity getLabSectionByDepartmentIDAndByLocationIDIdentity = new GetLabSectionByDepartmentIDAndByLocationIDIdentity(departmentIDField, locationIDField);

            ISelectionFactory<GetLabSectionByDepartmentIDAndByLocationIDIdentity> getLabSectionByDepartmentIDAndByLocationIDSelectionFactory = new GetLabSectionByDepartmentIDAndByLocationIDSelectionFactory();
            try
            {
                return FindOne<GetLabSectionByDepartmentIDAndByLocationIDIdentity>(getLabSectionByDepartmentIDAndByLocationIDSelectionFactory, new GetLabSectionByDepartmentIDAndByLocationIDFactory(), getLabSectionByDepartmentIDAndByLocationIDIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getLabSectionByDepartmentIDAndByLocationIDSelectionFactory);
            }
            return new BraveNor.LIMS.DAL.BusinessEntities.LabSection();
        }

        /// <summary>
        /// Gets a collection of LabSection objects from the database by searching for the objects based
        /// on the value of some of its parameters.
        /// </summary>
        /// <param name="active">some active</param>
        /// <param name="departmentID">some departmentID</param>
        /// <param name="departmentName">some departmentName</param>
        /// <param name="labSectionName">some labSectionName</param>
        /// <param name="locationID">some locationID</param>
        /// <param name="defaultPrinterID">some defaultPrinterID</param>
        /// <param name="labSectionCode">some labSectionCode</param>
        /// <param name="currentPage">some currentPage</param>
        /// <param name="pageSize">some pageSize</param>
        /// <param name="sortBy">some sortBy</param>
        /// <returns>List of LabSection objects</returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.LabSection> GetLabSectionSearch(Nullable<System.Boolean> active, Nullable<System.Int32> departmentID, string departmentName, string labSectionName, Nullable<System.Int32> locationID, Nullable<System.Int32> defaultPrinterID, string labSectionCode, Nullable<System.Int32> currentPage, Nullable<System.Int32> pageSize, string sortBy)
        {
            GetLabSectionSearchIdentity getLabSectionSearchIdentity = new GetLabSectionSearchIdentity(active, departmentID, departmentName, labSectionName, locationID, defaultPrinterID, labSectionCode, currentPage, pageSize, sortBy);

            ISelectionFactory<GetLabSectionSearchIdentity> getLabSectionSearchSelectionFactory = new GetLabSectionSearchSelectionFactory();
            try
            {
                // Every filter is passed on as it stands, null included; how a null filter or null
                // paging value is treated is up to the stored procedure.
                return Find<GetLabSectionSearchIdentity>(getLabSectionSearchSelectionFactory, new GetLabSectionSearchFactory(), getLabSectionSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getLabSectionSearchSelectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.LabSection>();
        }

        /// <summary>
        /// Inserts a LabSection into the database.
        /// </summary>
        /// <param name="labSection">A LabSection to insert</param>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.LabSection labSection)
        {
            LabSectionInsertFactory labSectionInsertFactory = new LabSectionInsertFactory();

            try
            {
                Add(labSectionInsertFactory, labSection, null);
            }
            catch (SqlException ex)
            {
                // A validation failure comes back with the LabSection property name, because the
                // insert factory maps parameter names to property names.
                HandleSqlException(ex, labSectionInsertFactory);
            }
        }

        /// <summary>
        /// Deletes a LabSection from the database by deleting the row corresponding to the LabSection id passed in.
        /// </summary>
        /// <param name="labSectionID">The id of the LabSection to delete</param>
        public void Remove(int labSectionID)
        {
            // The factory doubles as the name mapper that HandleSqlException uses, so the one
            // instance serves both roles.
            IDeleteFactory<int> LabSectionDeleteFactory = new LabSectionDeleteFactory();
            try
            {
                Remove(LabSectionDeleteFactory, labSectionID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, LabSectionDeleteFactory);
            }
        }

        /// <summary>
        /// Saves any modifications to this LabSection in the database.
        /// </summary>
        /// <param name="labSection">LabSection</param>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.LabSection labSection)
        {

            LabSectionUpdateFactory labSectionUpdateFactory = new LabSectionUpdateFactory();

            try
            {
                // On a state 2 error from the stored procedure this surfaces as
                // ConcurrencyViolationException.
                Save(labSectionUpdateFactory, labSection, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, labSectionUpdateFactory);
            }
        }
        #region HandleSqlException Method
        /// <summary>
        /// This method handles the SQLException error which returned by stored procedures
        /// </summary>
        /// <param name="ex">SqlException</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server assigns to a RAISERROR raised with a message
            // string rather than a message id, so only errors raised deliberately by the stored
            // procedures are translated here.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case (1):
                        // A state 1 message is expected to read "parameter:text"; the part before
                        // the first colon is the stored procedure parameter name and the part
                        // after it becomes the validation message. A message with no colon makes
                        // messages[1] throw IndexOutOfRangeException.
                        string[] messages = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The mapper turns the parameter name into a business entity property
                        // name; a name it does not know throws ArgumentException, not a validation
                        // exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
                    case (2):
                        // State 2 signals that the row changed underneath the caller, so the
                        // stored procedure message is passed through unchanged.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any other number or state, including 50000 with an unhandled state, ends here, so
            // this method always throws and never returns normally.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
