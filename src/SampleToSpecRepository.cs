/*
 * Exposes SampleToSpec reads and writes on top of the generic Repository base. Each method creates
 * the factory for its stored procedure, hands it to the base Find, FindOne, Add, Remove or Save
 * call, and routes any SqlException through HandleSqlException. That handler uses the same factory
 * as a name mapper, so a validation error raised by a procedure is reported against an entity
 * property. Two methods take an optional DbTransaction that is forwarded to the base Find.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class SampleToSpecRepository : Repository<SampleToSpec>
    {
        public SampleToSpecRepository(string databaseName) : base(databaseName) { }

        public List<SampleToSpec> GetAllFromSampleToSpec()
        {
            // The factory is created outside the try so that the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromSampleToSpecSelectionFactory();
            try
            {
                NullableIdentity model = new NullableIdentity {};

                return base.Find(factory, new GetAllFromSampleToSpecFactory(), model);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            // HandleSqlException ends every branch with a throw, so a caught SqlException never
            // reaches this empty list and the caller gets the thrown exception instead.
            return new List<SampleToSpec>();
        }

        public SampleToSpec GetSampleToSpecBySpecID(int SpecIDField)
        {
            ISelectionFactory<int> factory = new GetSampleToSpecBySpecIDSelectionFactory();
            try
            {
				return base.FindOne(factory, new GetSampleToSpecBySpecIDFactory(), SpecIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new SampleToSpec();
        }

        public List<SampleToSpec> GetSampleToSpecSearch(int? specID, long? sampleID, long? jobID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSampleToSpecSearchIdentity> factory = new GetSampleToSpecSearchSelectionFactory();
            try
            {
                // All seven criteria, nulls included, are packed into one identity object so that
                // a single selection factory can build the command.
                GetSampleToSpecSearchIdentity model = new GetSampleToSpecSearchIdentity(specID, sampleID, jobID, flags, currentPage, pageSize, sortBy);

                return base.Find(factory, new GetSampleToSpecSearchFactory(), model);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<SampleToSpec>();
        }

		public void Add(SampleToSpec sampleToSpec)
		{
			SampleToSpecInsertFactory factory = new SampleToSpecInsertFactory();
			try
			{
				base.Add(factory, sampleToSpec);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}

		public void Remove(int SpecID)
		{
			IDeleteFactory<int> factory = new SampleToSpecDeleteFactory();
			try
			{
				base.Remove(factory, SpecID);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}

		public void Save(SampleToSpec sampleToSpec)
		{
			SampleToSpecUpdateFactory factory = new SampleToSpecUpdateFactory();
			try
			{
				base.Save(factory, sampleToSpec);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}
		}
        /// <summary>
		/// Generates Add or Update XML insert Sample to Spec.
		/// </summary>
		/// <param name="itemXML">Xml.</param>
		/// <param name="dbTransaction">Db transaction.</param>
		public List<SampleToSpec> ProcessManySampleToSpecXML(string itemXML, DbTransaction dbTransaction = null)
		{
			ISelectionFactory<string> factory = new ProcessManySampleToSpecXMLSelectionFactory();
			try
			{
				// dbTransaction defaults to null and is forwarded to the base Find unchanged.
				return base.Find(factory, new ProcessManySampleToSpecXMLFactory(), itemXML, dbTransaction);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, factory);
			}

			return new List<SampleToSpec>();
		}
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further, and their State selects validation or
            // concurrency handling. Any other number or state falls through to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is split on colons into name and text; for
						// example, "sampleID:is required" with the insert factory becomes property
						// "SampleID" with message "is required". Any text after a second colon is
						// dropped.
						string[] errorParams = ex.Errors[0].Message.Split(':');
						// If the mapper does not know the name, its ArgumentException is thrown
						// instead of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorParams[0]), errorParams[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

			throw new RepositoryFailureException(ex);
        }
        public List<SampleToSpec> GetSampleToSpecsBySampleIDs(string sampleIds, DbTransaction dbTransaction = null)
        {
            var factory = new GetSampleToSpecsBySampleIDsSelectionFactory();
            try
            {
                // Rows are built with the same GetSampleToSpecBySpecIDFactory used for single-key
                // lookups, and sampleIds is passed as one string to the selection factory.
                return base.Find(factory, new GetSampleToSpecBySpecIDFactory(), sampleIds, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<SampleToSpec>();
        }
    }
}
