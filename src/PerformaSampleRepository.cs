/*
 * Exposes PerformaSample reads and writes by pairing a factory for each operation with the
 * inherited Repository methods, passing null as their last argument. Every public method catches
 * SqlException and hands it, with the factory it used, to HandleSqlException, which always throws.
 * User-raised validation errors become RepositoryValidationException, with the parameter mapped
 * through that factory. Concurrency errors become ConcurrencyViolationException, and all others
 * become RepositoryFailureException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class PerformaSampleRepository : Repository<PerformaSample>
    {
        /// <summary>
        /// Keeps the name passed to the constructor, which is also given to the base class.
        /// </summary>
        private string databaseName;

        public PerformaSampleRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public void Add(PerformaSample performaSample)
        {
            PerformaSampleInsertFactory performaSampleInsertFactory = new PerformaSampleInsertFactory();
            try
            {
                base.Add(performaSampleInsertFactory, performaSample, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, performaSampleInsertFactory);
            }
        }

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The message is split at colons: the part before the first is the
                            // parameter name, and the part up to any second colon is the text. For
                            // example, sampleName:is required gives mapper input sampleName and
                            // text is required.
                            string[] messageParts = ex.Errors[0].Message.Split(new char[] { ':' });
                            // A message with no colon has no second part, so messageParts[1]
                            // throws IndexOutOfRangeException; a name the factory does not map
                            // throws ArgumentException instead of the validation exception.
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }
            throw new RepositoryFailureException(ex);
        }

        public List<PerformaSample> GetPerformaSampleByPerformaID(int performaIDField)
        {
            GetPerformaSampleByPerformaIDSelectionFactory performaSampleByPerformaIDSelectionFactory = new GetPerformaSampleByPerformaIDSelectionFactory();
            try
            {
                // Returns the rows the GetPerformaSampleByPerformaID procedure yields, each built
                // by GetPerformaSampleByPerformaIDFactory.
                return this.Find<int>(performaSampleByPerformaIDSelectionFactory, new GetPerformaSampleByPerformaIDFactory(), performaIDField, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, performaSampleByPerformaIDSelectionFactory);
            }
            return new List<PerformaSample>();
        }

        public PerformaSample GetPerformaSampleByPerformaSampleID(int performaSampleIDField)
        {
            GetPerformaSampleByPerformaSampleIDSelectionFactory performaSampleBySampleIDSelectionFactory = new GetPerformaSampleByPerformaSampleIDSelectionFactory();
            try
            {
                // The single-sample lookup reuses the by-performa row factory, so its procedure's
                // rows must carry the same eleven columns, SampleNameValue included.
                return this.FindOne<int>(performaSampleBySampleIDSelectionFactory, new GetPerformaSampleByPerformaIDFactory(), performaSampleIDField, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, performaSampleBySampleIDSelectionFactory);
            }
            // HandleSqlException throws on every path, so this blank PerformaSample is here only
            // because the method must return a value.
            return new PerformaSample();
        }

        public List<PerformaSample> GetPerformaSampleSearch(bool? active, int? locationID, string performaSampleName, int? performaID, int? currentPage, int? pageSize, string sortBy)
        {
            GetPerformaSampleSearchSelectionFactory performaSampleSearchSelectionFactory = new GetPerformaSampleSearchSelectionFactory();
            try
            {
                // Arguments are positional and must match the GetPerformaSampleSearchIdentity
                // constructor's order, in which locationID comes before performaSampleName and
                // performaID after it.
                GetPerformaSampleSearchIdentity performaSampleSearchIdentity = new GetPerformaSampleSearchIdentity(active, locationID, performaSampleName, performaID, currentPage, pageSize, sortBy);
                return this.Find<GetPerformaSampleSearchIdentity>(performaSampleSearchSelectionFactory, new GetPerformaSampleSearchFactory(), performaSampleSearchIdentity, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, performaSampleSearchSelectionFactory);
            }
            return new List<PerformaSample>();
        }

        public void Remove(int performaSampleID)
        {
            PerformaSampleDeleteFactory performaSampleDeleteFactory = new PerformaSampleDeleteFactory();
            try
            {
                base.Remove(performaSampleDeleteFactory, performaSampleID, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, performaSampleDeleteFactory);
            }
        }

        public void Save(PerformaSample performaSample)
        {
            PerformaSampleUpdateFactory performaSampleUpdateFactory = new PerformaSampleUpdateFactory();
            try
            {
                base.Save(performaSampleUpdateFactory, performaSample, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, performaSampleUpdateFactory);
            }
        }
    }
}
