using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of the LabelType Repository 
    /// </summary>
    public sealed class LabelTypeRepository : Repository<LabelType>
    {
        /// <summary>
        /// Each repository opens the named database through the base class; the name is passed on
        /// as given.
        /// </summary>
        public LabelTypeRepository(string databaseName)
            : base(databaseName)
        {
        }


        /// <summary>
        /// Gets all the objects that match the selection factory.
        /// </summary>
        /// <returns>
        /// A list of all the domain objects that match the selection factory.
        /// </returns>
        public List<LabelType> GetAllFromLabelType()
        {
            // The factory is created outside the try so the catch can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromLabelTypeSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetAllFromLabelTypeFactory(), new NullableIdentity(), null);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so the empty list below is only there to
                // satisfy the compiler.
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<LabelType>();
        }


        /// <summary>
        /// Gets the label type by label type ID.
        /// </summary>
        /// <returns>
        /// The label type object.
        /// </returns>
        public LabelType GetLabelTypeByLabelTypeID(int labelTypeIDField)
        {
            // The selection factory doubles as the name mapper if the stored procedure reports a
            // validation error.
            ISelectionFactory<int> selectionFactory = new GetLabelTypeByLabelTypeIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetLabelTypeByLabelTypeIDFactory(), labelTypeIDField, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            // Never reached, because HandleSqlException always throws; callers do not get an empty
            // label type on failure.
            return new LabelType();
        }


        /// <summary>
        /// Gets the list of label types by the search criteria.
        /// </summary>
        /// <returns>
        /// The label type objects.
        /// </returns>
        public List<LabelType> GetLabelTypeSearch(int? labelTypeID,
             string labelTypeName,
             string labelTypeDescription,
             bool? active,
             int? flags,
             DateTime? createdOn,
             string createdBy,
             DateTime? lastUpdatedOn,
             string lastUpdatedBy,
             int? currentPage,
             int? pageSize,
             string sortBy)
        {
            // Every search criterion is passed through as given; null values go to the stored
            // procedure unchanged.
            ISelectionFactory<GetLabelTypeSearchIdentity> selectionFactory = new GetLabelTypeSearchSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetLabelTypeSearchFactory(), new GetLabelTypeSearchIdentity(labelTypeID, labelTypeName, labelTypeDescription, active, flags, createdOn, createdBy, lastUpdatedOn, lastUpdatedBy, currentPage, pageSize, sortBy), null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            // Never reached, because HandleSqlException always throws.
            return new List<LabelType>();
        }


        /// <summary>
        /// Add a specified label type to the repository.
        /// </summary>
        /// <param name="labelType">The label type that should be added.</param>
        public void Add( LabelType labelType)
        {
            // The insert factory maps parameter names in validation errors back to property names.
            LabelTypeInsertFactory insertFactory = new LabelTypeInsertFactory();
            try
            {
                base.Add(insertFactory, labelType, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }
        
        /// <summary>
        /// Remove a specified label type from the repository.
        /// </summary>
        /// <param name="labelTypeID">The ID of the label type that should be removed.</param>
        public void Remove(int labelTypeID)
        {
            // The delete factory maps parameter names in validation errors back to property names.
            IDeleteFactory<int> deleteFactory = new LabelTypeDeleteFactory();
            try
            {
                base.Remove(deleteFactory, labelTypeID, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }

        /// <summary>
        /// Save a specified label type to the repository.
        /// </summary>
        /// <param name="labelType">The label type that should be saved.</param>
        public void Save(LabelType labelType)
        {
            // The update factory maps parameter names in validation errors back to property names.
            LabelTypeUpdateFactory updateFactory = new LabelTypeUpdateFactory();
            try
            {
                base.Save(updateFactory, labelType, null);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }

        /// <summary>
        /// Checks the exception number and state and throws a custom exception.
        /// </summary>
        /// <param name="ex">Sql exception thrown by the data source.</param>
        /// <param name="mapper">The name mapper to use to map DB parameters to business domain fields.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server error number for messages raised without a catalogued id, so
            // only those errors get the custom mapping.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 is a validation error. Its first message must read "parameter:text",
                    // for example "labelTypeName:Required". A message with no colon makes
                    // segments[1] throw IndexOutOfRangeException instead.
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] segments = ex.Errors[0].Message.Split(':');
                        // An unknown parameter name makes the mapper throw ArgumentException,
                        // which replaces the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(segments[0]), segments[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 signals that the row changed since it was read.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any other number or state, including 50000 with a different state, becomes a general
            // failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
