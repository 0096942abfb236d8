/*
 * Exposes reads, inserts, deletes and updates of JobTemplateSampleConfiguration through the base
 * Repository. Each method creates the factory for its stored procedure call and hands it to the
 * matching base method. On a SqlException it passes the same factory, acting as a name mapper, to
 * HandleSqlException, which turns the database error into a repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobTemplateSampleConfigurationRepository : Repository<JobTemplateSampleConfiguration>
	{
		#region Constructors

		public JobTemplateSampleConfigurationRepository(String databaseName)
			: base(databaseName)
		{
		}

		#endregion Constructors

		#region Methods

		public List<JobTemplateSampleConfiguration> GetAllFromJobTemplateSampleConfiguration()
		{
			// The factory is declared outside the try block so the catch can pass it to
			// HandleSqlException as the mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobTemplateSampleConfigurationSelectionFactory();

			try
			{
			    NullableIdentity found = new NullableIdentity();
				return this.Find(selectionFactory, new GetAllFromJobTemplateSampleConfigurationFactory(), found);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<JobTemplateSampleConfiguration>();
		}
		public JobTemplateSampleConfiguration GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationID(Int32 jobTemplateSampleConfigurationID)
		{
			ISelectionFactory<Int32> selectionFactory = new GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationIDSelectionFactory();

			try
			{
				return this.FindOne(selectionFactory, new GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationIDFactory(), jobTemplateSampleConfigurationID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new JobTemplateSampleConfiguration();
		}
		public List<JobTemplateSampleConfiguration> GetJobTemplateSampleConfigurationSearch(Int32? jobTemplateSampleConfigurationID, Int32? jobTemplateID, Int32? locationID, String sampleNumber, Int32? currentPage, Int32? pageSize, String sortBy)
		{
			ISelectionFactory<GetJobTemplateSampleConfigurationSearchIdentity> selectionFactory = new GetJobTemplateSampleConfigurationSearchSelectionFactory();

			try
			{
			    var getJobTemplateSampleConfigurationSearchIdentity = new GetJobTemplateSampleConfigurationSearchIdentity(jobTemplateSampleConfigurationID, jobTemplateID, locationID, sampleNumber, currentPage, pageSize, sortBy );
				return this.Find(selectionFactory, new GetJobTemplateSampleConfigurationSearchFactory(), getJobTemplateSampleConfigurationSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<JobTemplateSampleConfiguration>();
		}

		public void Add(JobTemplateSampleConfiguration jobTemplateSampleConfiguration)
		{
		    // The concrete type is kept rather than an interface because this one object serves
		    // both as the insert factory and as the mapper handed to HandleSqlException.
		    JobTemplateSampleConfigurationInsertFactory insertFactory = new JobTemplateSampleConfigurationInsertFactory();

			try
			{
				this.Add(insertFactory, jobTemplateSampleConfiguration);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(Int32 jobTemplateSampleConfigurationID)
		{
		    IDeleteFactory<Int32> deleteFactory = new JobTemplateSampleConfigurationDeleteFactory();
			try
			{
				this.Remove(deleteFactory, jobTemplateSampleConfigurationID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(JobTemplateSampleConfiguration jobTemplateSampleConfiguration)
		{
		    JobTemplateSampleConfigurationUpdateFactory updateFactory = new JobTemplateSampleConfigurationUpdateFactory();

			try
			{
				this.Save(updateFactory, jobTemplateSampleConfiguration);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Always throws. A user-raised validation error becomes RepositoryValidationException, and
		/// a user-raised concurrency error becomes ConcurrencyViolationException. Anything else,
		/// including other user-raised states, becomes RepositoryFailureException wrapping the
		/// original error.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Only the first error is read, and its message must have the form
						// name:text. For example, "prefix:Value too long" gives the property
						// "Prefix" and the text "Value too long". A message without a colon has no
						// second part, so indexing it throws. Text after a second colon is
						// dropped.
						string[] messageParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// Uses the whole exception message, not the first error's message, and
						// keeps ex as the inner exception.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}

		#endregion Methods
	}
}
