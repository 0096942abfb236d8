/*
 * Offers job template standard reads, insert, update and delete. Each method pairs a
 * command-building factory with a row factory or an entity and passes both to the base Repository
 * methods. Every method catches SqlException and hands it, together with the factory that built
 * the command, to HandleSqlException, which always throws. Because that factory also acts as the
 * name mapper, a validation error's parameter name is translated using the same command's
 * parameter names.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobTemplateStandardRepository : Repository<JobTemplateStandard>
	{
		/// <summary>
		/// databaseName is passed straight to the base Repository.
		/// </summary>
		public JobTemplateStandardRepository(string databaseName) : base(databaseName)
		{
		}

		public List<JobTemplateStandard> GetAllFromJobTemplateStandard()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobTemplateStandardSelectionFactory();
			List<JobTemplateStandard> allFromJobTemplateStandard;
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// The empty NullableIdentity only satisfies the generic signature; the selection
				// factory binds no parameters from it.
				allFromJobTemplateStandard = this.Find<NullableIdentity>(selectionFactory, new GetAllFromJobTemplateStandardFactory(), nullableIdentity, null);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so a SQL failure reaches the caller as a
				// repository exception rather than as an empty list.
				JobTemplateStandardRepository.HandleSqlException(ex, selectionFactory);
				allFromJobTemplateStandard = new List<JobTemplateStandard>();
			}
			return allFromJobTemplateStandard;
		}

		public JobTemplateStandard GetJobTemplateStandardByJobTemplateStandardID(int jobTemplateStandardID)
		{
			ISelectionFactory<int> selectionFactory = new GetJobTemplateStandardByJobTemplateStandardIDSelectionFactory();
			JobTemplateStandard jobTemplateStandardByJobTemplateStandardID;
			try
			{
				// FindOne returns a single entity for the ID.
				jobTemplateStandardByJobTemplateStandardID = this.FindOne<int>(selectionFactory, new GetJobTemplateStandardByJobTemplateStandardIDFactory(), jobTemplateStandardID, null);
			}
			catch (SqlException ex)
			{
				// As with the other methods, the SQL error reaches the caller as an exception
				// thrown by HandleSqlException.
				JobTemplateStandardRepository.HandleSqlException(ex, selectionFactory);
				jobTemplateStandardByJobTemplateStandardID = new JobTemplateStandard();
			}
			return jobTemplateStandardByJobTemplateStandardID;
		}

		public List<JobTemplateStandard> GetJobTemplateStandardSearch(int? JobTemplateStandardID, int? jobTemplateID, int? locationID, string digestCode, int? standardID, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetJobTemplateStandardSearchIdentity> selectionFactory = new GetJobTemplateStandardSearchSelectionFactory();
			List<JobTemplateStandard> jobTemplateStandardSearch;
			try
			{
				// All eight search arguments go unchanged into the identity that the search
				// selection factory binds.
				GetJobTemplateStandardSearchIdentity getJobTemplateStandardSearchIdentity = new GetJobTemplateStandardSearchIdentity(JobTemplateStandardID, jobTemplateID, locationID, digestCode, standardID, currentPage, pageSize, sortBy);
				jobTemplateStandardSearch = this.Find<GetJobTemplateStandardSearchIdentity>(selectionFactory, new GetJobTemplateStandardSearchFactory(), getJobTemplateStandardSearchIdentity, null);
			}
			catch (SqlException ex)
			{
				JobTemplateStandardRepository.HandleSqlException(ex, selectionFactory);
				jobTemplateStandardSearch = new List<JobTemplateStandard>();
			}
			return jobTemplateStandardSearch;
		}

		public void Add(JobTemplateStandard jobTemplateStandard)
		{
			JobTemplateStandardInsertFactory jobTemplateStandardInsertFactory = new JobTemplateStandardInsertFactory();
			try
			{
				// The insert factory serves twice: it builds the command and, on failure, maps
				// parameter names.
				this.Add(jobTemplateStandardInsertFactory, jobTemplateStandard, null);
			}
			catch (SqlException ex)
			{
				JobTemplateStandardRepository.HandleSqlException(ex, jobTemplateStandardInsertFactory);
			}
		}

		public void Remove(int jobTemplateStandardID)
		{
			IDeleteFactory<int> deleteFactory = new JobTemplateStandardDeleteFactory();
			try
			{
				this.Remove<int>(deleteFactory, jobTemplateStandardID, null);
			}
			catch (SqlException ex)
			{
				JobTemplateStandardRepository.HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(JobTemplateStandard jobTemplateStandard)
		{
			JobTemplateStandardUpdateFactory jobTemplateStandardUpdateFactory = new JobTemplateStandardUpdateFactory();
			try
			{
				// The update factory's mapper also knows jobTemplateStandardID, because the update
				// binds the key as an input.
				this.Save(jobTemplateStandardUpdateFactory, jobTemplateStandard, null);
			}
			catch (SqlException ex)
			{
				JobTemplateStandardRepository.HandleSqlException(ex, jobTemplateStandardUpdateFactory);
			}
		}

		/// <summary>
		/// Every path ends in a throw, so this method never returns normally.
		/// </summary>
		private static void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are examined further. Every other error number goes straight
			// to RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				if (ex.State == SQLServer.ErrorCodes.ValidationError)
				{
					// The first error's message is expected in "parameter:text" form. Example:
					// "digestCode:Required" splits into "digestCode", which the insert or update
					// mapper turns into "DigestCode", and "Required", the validation text. Only
					// the text up to the second colon is kept. A message with no colon throws
					// IndexOutOfRangeException on index 1.
					string text = ex.Errors[0].Message.Split(new char[] { ':' })[0];
					string text2 = ex.Errors[0].Message.Split(new char[] { ':' })[1];
					// If the mapper does not recognise the name, its ArgumentException is thrown
					// instead of RepositoryValidationException.
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(text), text2, ex);
				}
				if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
				{
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Reached for any other error number, and for a user-raised error whose state matches
			// neither code above.
			throw new RepositoryFailureException(ex);
		}
	}
}
