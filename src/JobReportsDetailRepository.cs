/*
 * Exposes reads and writes of JobReportsDetail by pairing each operation with a command-building
 * factory and, for reads, a row factory. Both are handed to the Find, FindOne, Add, Remove or Save
 * helpers inherited from Repository. Every public method catches SqlException and sends it to
 * HandleSqlException, which converts it into a repository exception; other exception types pass
 * through unchanged. The factory that builds the command also serves as the name mapper when a
 * validation error is translated.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobReportsDetailRepository : Repository<JobReportsDetail>
	{
		/// <summary>
		/// The database name is passed unchanged to the base constructor.
		/// </summary>
		public JobReportsDetailRepository(string databaseName)
			: base(databaseName)
		{
		}

		#region Methods of Selecting

		public List<JobReportsDetail> GetAllFromJobReportsDetail()
        {
			ISelectionFactory<NullableIdentity> factory = new GetAllFromJobReportsDetailSelectionFactory();

			// The all-rows query takes no arguments, so an empty NullableIdentity fills the
			// identity slot the selection factory requires.
			NullableIdentity nullableIdentity = new NullableIdentity();

            try
            {
                return Find(factory, new GetAllFromJobReportsDetailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<JobReportsDetail>();
        } 

		public JobReportsDetail GetJobReportsDetailByJobReportsDetailID(Int64 jobReportsDetailIDField)
		{
			ISelectionFactory<Int64> factory = 
					new GetJobReportsDetailByJobReportsDetailIDSelectionFactory();

			try
			{
				return FindOne(factory, 
					new GetJobReportsDetailByJobReportsDetailIDFactory(), 
					jobReportsDetailIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new JobReportsDetail();
		}  

		public List<JobReportsDetail> GetJobReportsDetailSearch(Int64? jobReportsDetailID, Int32? jobReportsID, Int32? locationID, String belongsTo, Int64? recordID, Boolean? active, Int32? currentPage, Int32? pageSize, String sortBy)
		{
			ISelectionFactory<GetJobReportsDetailSearchIdentity> factory =
				new GetJobReportsDetailSearchSelectionFactory();

			// All filters are nullable. They are bundled with the paging values and sortBy into
			// one identity object, so how NULL filters and paging are applied is decided by the
			// selection factory and the procedure.
			GetJobReportsDetailSearchIdentity identity = new GetJobReportsDetailSearchIdentity(jobReportsDetailID, jobReportsID, locationID, belongsTo, recordID, active, currentPage, pageSize, sortBy);

			try
			{
				return Find(factory, new GetJobReportsDetailSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<JobReportsDetail>();
		}

		#endregion

		/// <summary>
		/// The optional transaction lets the insert take part in a caller's transaction. Remove and
		/// Save accept no transaction.
		/// </summary>
		public void Add(JobReportsDetail jobReportsDetail, DbTransaction dbTransaction = null)
		{
			JobReportsDetailInsertFactory factory = new JobReportsDetailInsertFactory();

			try
            {
                Add(factory, jobReportsDetail, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
		}

		public void Remove(Int64 JobReportsDetailID)
		{
			IDeleteFactory<Int64> factory = new JobReportsDetailDeleteFactory();

			try
            {
                Remove(factory, JobReportsDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
		}

		public void Save(JobReportsDetail jobReportsDetail)
		{
			JobReportsDetailUpdateFactory factory = new JobReportsDetailUpdateFactory();

			try
            {
                Save(factory, jobReportsDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
		}

		#region Procs of Generating XML

		public List<JobReportsDetail> ProcessManyJobReportsDetailXML(string itemXML)
		{
			ISelectionFactory<string> factory =
				new ProcessManyJobReportsDetailXMLSelectionFactory();

			try
			{
				return Find(factory, new ProcessManyJobReportsDetailXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<JobReportsDetail>();
		}

		public List<JobReportsDetail> GetManyJobReportsDetailsByField(string xmlFields, string searchField, string extraParameter = "")
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> factory =
				new GetManyByIDSSelectionFactory();

			// The stored procedure name travels inside the identity, which lets the generic
			// GetManyByIDSSelectionFactory run different procedures. Rows are built with the
			// search row factory, so this procedure's result must carry that factory's columns.
			GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(xmlFields, searchField,"GetManyJobReportsDetailsByField", extraParameter);

			try
			{
				return Find(factory, new GetJobReportsDetailSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<JobReportsDetail>();
		}

		public List<JobReportsDetail> GetManyJobReportsDetailByIDs(string strXMLID, string strFieldName)
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> factory =
					new GetManyByIDSSelectionFactory();

			// This uses the same generic selection factory with another procedure name, an empty
			// extra parameter and its own row factory.
			GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyJobReportsDetailByIDs", "");

			try
			{
				return Find(factory, new GetManyJobReportsDetailByIDsFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<JobReportsDetail>();
		}

		#endregion

		/// <summary>
		/// Every path ends in a throw, so this method never returns normally. Only user-raised
		/// errors (SqlUserRaisedError) are sorted by State; any other SQL error becomes a
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // ValidationException.
                        // Only the first error in ex.Errors is examined, and its message is split
                        // into name and text at the colons. For "locationID:Location is required",
                        // the update factory maps "locationID" to "LocationID", and the exception
                        // carries that property name and "Location is required". Only the second
                        // piece is kept, so any further colon cuts the text short.
                        string[] composition = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(composition[0]), composition[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency violation.
                        // For a concurrency violation, the full SQL message is passed on as the
                        // exception message.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
	}
}
