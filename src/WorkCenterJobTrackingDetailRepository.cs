/*
 * Exposes the reads and writes for work-center job tracking details. Each method pairs a command
 * factory, plus a row factory for reads, and hands them to the base Repository's Find, FindOne,
 * Add, Remove or Save. Every public method makes its call inside a try block that catches only
 * SqlException. It passes that exception to HandleSqlException, together with the same factory
 * acting as a parameter-name mapper. That handler always throws: user-raised errors become
 * validation or concurrency exceptions, and all other SQL errors are wrapped in
 * RepositoryFailureException. Exceptions of other types pass through uncaught.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WorkCenterJobTrackingDetailRepository : Repository<WorkCenterJobTrackingDetail>
    {
        /// <summary>
        /// The database name is passed unchanged to the base constructor; this class keeps no state
        /// of its own.
        /// </summary>
        public WorkCenterJobTrackingDetailRepository(string databaseName)
            : base(databaseName)
        {
        }

		public List<WorkCenterJobTrackingDetail> GetAllFromWorkCenterJobTrackingDetail()
		{
			// The factory is declared before the try block so the catch block can reuse it as the
			// name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory
				= new GetAllFromWorkCenterJobTrackingDetailSelectionFactory(); 

			try
			{
				// The query takes no arguments, but Find still needs an identity value of the
				// selection factory's type.
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromWorkCenterJobTrackingDetailFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}

			return new List<WorkCenterJobTrackingDetail>();
		}


		public WorkCenterJobTrackingDetail GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailID(
            System.Int64 WorkCenterJobTrackingDetailIDField)
        {
            ISelectionFactory<System.Int64> selectionFactory =
                new GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailIDSelectionFactory();

            try
            {
                // FindOne receives the ID as its identity, and the by-ID selection factory turns
                // it into the procedure's parameter.
                return FindOne(selectionFactory, new GetWorkCenterJobTrackingDetailByWorkCenterJobTrackingDetailIDFactory(), 
             WorkCenterJobTrackingDetailIDField );
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new WorkCenterJobTrackingDetail();
        }


		public List<WorkCenterJobTrackingDetail> GetWorkCenterJobTrackingDetailSearch(
			Nullable<Int64> workCenterJobTrackingDetailID, 
			Nullable<Int64> workCenterJobTrackingID, 
			Nullable<Int32> statusID, 
			Nullable<Boolean> isValid, 
			Nullable<Int32> currentPage, 
			Nullable<Int32> pageSize, 
			String sortBy)
		{
			ISelectionFactory<GetWorkCenterJobTrackingDetailSearchIdentity> selectionFactory 
				= new GetWorkCenterJobTrackingDetailSearchSelectionFactory();

			try
			{
				// Bundles the seven search arguments into one identity because the selection
				// factory accepts a single value. The argument order must match the identity
				// constructor.
				GetWorkCenterJobTrackingDetailSearchIdentity identityObject = new GetWorkCenterJobTrackingDetailSearchIdentity(workCenterJobTrackingDetailID, workCenterJobTrackingID, statusID, isValid, currentPage, pageSize, sortBy); 

				return Find(selectionFactory, new GetWorkCenterJobTrackingDetailSearchFactory(), identityObject);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}

			return new List<WorkCenterJobTrackingDetail>();
		}

		/// <summary>
		/// This one-argument Add builds the insert factory and then calls the two-argument Add.
		/// Since this class declares no such overload, that call resolves to the inherited base
		/// method instead of recursing.
		/// </summary>
		public void Add(WorkCenterJobTrackingDetail workCenterJobTrackingDetail)
        {
            WorkCenterJobTrackingDetailInsertFactory insertFactory =
                 new WorkCenterJobTrackingDetailInsertFactory();

            try
            {
                Add(insertFactory, workCenterJobTrackingDetail);
            }
            catch (SqlException ex)
            {
                // The insert factory is passed as the mapper, so it must implement
                // IDbToBusinessEntityNameMapper for this call to compile.
                this.HandleSqlException(ex, insertFactory);
            }
        }
        /// <summary>
        /// This Remove follows the same pattern. The two-argument call reaches the base class, and
        /// the delete factory doubles as the mapper for the single key parameter.
        /// </summary>
        public void Remove(Int64 WorkCenterJobTrackingDetailID)
        {
            IDeleteFactory<Int64> deleteFactory =
                new WorkCenterJobTrackingDetailDeleteFactory();

            try
            {
                Remove(deleteFactory, WorkCenterJobTrackingDetailID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }
        public void Save(WorkCenterJobTrackingDetail workCenterJobTrackingDetail)
        {
            // The update factory maps all seven update parameters. For example, a validation error
            // naming statusID is reported against StatusID.
            WorkCenterJobTrackingDetailUpdateFactory updateFactory =
                new WorkCenterJobTrackingDetailUpdateFactory();

            try
            {
                Save(updateFactory, workCenterJobTrackingDetail);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

#region ProcessManyWorkCenterJobTrackingDetailXML
		/// <summary>
		/// Sends a caller-built XML batch to the processing procedure and returns the detail rows
		/// it produces, each read by the XML row factory.
		/// </summary>
		public List<WorkCenterJobTrackingDetail> ProcessManyWorkCenterJobTrackingDetailXML(
			String itemXML)
		{
			ISelectionFactory<String> selectionFactory
				= new ProcessManyWorkCenterJobTrackingDetailXMLSelectionFactory();

			try
			{
				// Uses Find, not Add or Save, because the batch procedure returns rows that must
				// be read back as entities.
				return Find(selectionFactory, new ProcessManyWorkCenterJobTrackingDetailXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}

			return new List<WorkCenterJobTrackingDetail>();
		}
#endregion

        #region Exception Handling

        /// <summary>
        /// Throws the exception up the way.
        /// If it is a database exception due to the business rules defined in
        /// stored procedures, then throws custom exceptions. Otherwise wraps the exception
        /// under RepositoryFailureException
        /// </summary>
        /// <param name="ex">the exception</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
            {
            // Custom business exceptions raised by the stored procedures
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) 
                {
                // State tells the user-raised errors apart. A user-raised error whose state
                // matches neither case leaves the switch and is wrapped by the generic throw
                // below.
                switch (ex.State) 
                    {
                    // Only the first error's message is examined. For "statusID:must be positive",
                    // errors[0] is "statusID" and maps to StatusID, and errors[1] is "must be
                    // positive". Text after a second colon is not used.
                    case SQLServer.ErrorCodes.ValidationError:
                        // Validation exception
                        // Message must be in format Property:Description (split char is ":")
                        string[] errors = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException for a name it does not know. A
                        // validation error naming such a parameter therefore surfaces as
                        // ArgumentException instead of RepositoryValidationException.
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(errors[0]), 
                            errors[1], ex);
                    // Concurrency violations keep the SQL message text unchanged and attach the
                    // original exception as the inner exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency exception
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    }
                }
            
            // Not our exceptional situation? Then wrap it into a generic repository exception
            throw new RepositoryFailureException(ex);
            }
        #endregion
}
}
