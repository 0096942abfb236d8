#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion//Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// ResultSpecLimitRepository Class.
	/// </summary>
	public sealed class ResultSpecLimitRepository : Repository<ResultSpecLimit>
    {
        /// <summary>
        /// Constructs ResultSpecLimitRepository object.
        /// </summary>
        /// <param name="databaseName">Database Name.</param>
        public ResultSpecLimitRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Gets a collection of <see cref="ResultSpecLimit" /> that matches to the search criteria.
        /// </summary>
        /// <returns>A collection of ResultSpecLimit object.</returns>
        public List<ResultSpecLimit> GetAllFromResultSpecLimit()
        {
            // The selection factory doubles as the error mapper, so HandleSqlException translates
            // failing parameter names through the same object that built the command.
            ISelectionFactory<NullableIdentity> cacheKey = new GetAllFromResultSpecLimitSelectionFactory();

            try
            {
                NullableIdentity _identity = new NullableIdentity();

                // NullableIdentity carries no criteria; the stored procedure takes no parameters
                // and returns every row.
                return this.Find(cacheKey, new GetAllFromResultSpecLimitFactory(), _identity, null);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so control never reaches the return below
                // after a SqlException.
                this.HandleSqlException(sqlException, cacheKey);
            }
            // Only reached if HandleSqlException returns, which it never does; the compiler still
            // needs a value on every path.
            return new List<ResultSpecLimit>();
        }

        /// <summary>
        /// Gets <see cref="ResultSpecLimit"/> that matches to the search criteria.
        /// </summary>
        /// <param name="resultSpecLimitIDField">ResultSpecLimitID Foreign Key.</param>
        /// <returns>A ResultSpecLimit object.</returns>
        public ResultSpecLimit GetResultSpecLimitByResultSpecLimitID(int ResultSpecLimitIDField)
        {
            ISelectionFactory<Int32> cacheKey = new GetResultSpecLimitByResultSpecLimitIDSelectionFactory();

            try
            {
                // A plain query builder is passed, so the error mapper here knows only the
                // selection factory's parameter names.
                return this.FindOne(cacheKey, new GetResultSpecLimitByResultSpecLimitIDFactory(), ResultSpecLimitIDField, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, cacheKey);
            }
            // Unreachable in practice because HandleSqlException always throws; present so every
            // code path returns.
            return new ResultSpecLimit();
        }

        /// <summary>
        /// Gets many <see cref="ResultSpecLimit" /> that matches to the search criteria.
        /// </summary>
        /// <returns>A collection of ResultSpecLimit object.</returns>
        public List<ResultSpecLimit> GetManyResultSpecLimitByIDs(string strXMLID, string strFieldName, DbTransaction dbTransaction = null)
        {
            // GetManyByIDSSelectionFactory is shared with GetManyResultSpecLimitsByField, and both
            // read rows with GetManyResultSpecLimitByIDsFactory.
            var cacheKey = new GetManyByIDSSelectionFactory();

            try
            {
                // The third argument names the stored procedure to run, and the empty fourth
                // argument is the extra parameter this lookup does not use.
                var identity = new GetManyByIDSSearchIdentity(strXMLID, strFieldName, "GetManyResultSpecLimitByIDs", "");
                // Passing dbTransaction lets the read join a caller's open transaction; null runs
                // it on its own connection.
                return this.Find(cacheKey, new GetManyResultSpecLimitByIDsFactory(), identity, dbTransaction);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, cacheKey);
            }
            return new List<ResultSpecLimit>();
        }

        /// <summary>
        /// Gets many <see cref="ResultSpecLimit" /> that matches to the search criteria.
        /// </summary>
        /// <returns>A collection of ResultSpecLimit object.</returns>
        public List<ResultSpecLimit> GetManyResultSpecLimitsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            var cacheKey = new GetManyByIDSSelectionFactory();

            try
            {
                // Same shared factory as GetManyResultSpecLimitByIDs, but it names a different
                // stored procedure and forwards extraParameter.
                var identity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyResultSpecLimitsByField", extraParameter);
                // Always runs outside any caller transaction, because null is passed.
                return this.Find(cacheKey, new GetManyResultSpecLimitByIDsFactory(), identity, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, cacheKey);
            }
            return new List<ResultSpecLimit>();
        }

        /// <summary>
        /// Gets many <see cref="ResultSpecLimit" /> that matches to the search criteria by SampleID And SpecID.
        /// </summary>
        /// <param name="sampleID">SampleID.</param>
        /// <param name="specID">SpecID.</param>
        /// <returns>ResultSpecLimit Collection.</returns>
        public List<ResultSpecLimit> GetManyResultSpecLimitsBySampleIDAndSpecID(Int64 sampleID, int specID)
        {
            ISelectionFactory<GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity> cacheKey = new GetManyResultSpecLimitsBySampleIDAndSpecIDSelectionFactory();

            try
            {
                GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity _identity = new GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity(sampleID, specID);

                // Rows are shaped by the same reader factory as the ID lookups, so the procedure
                // must return the same column set.
                return this.Find(cacheKey, new GetManyResultSpecLimitByIDsFactory(), _identity, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, cacheKey);
            }
            return new List<ResultSpecLimit>();
        }

        /// <summary>
		/// Gets a collection of <see cref="ResultSpecLimit" /> that matches to the search criteria.
		/// </summary>
		/// <param name="resultSpecLimitID">ResultSpecLimitID.</param>
		/// <param name="resultID">ResultID.</param>
		/// <param name="specID">SpecID.</param>
		/// <param name="specVersionNo">SpecVersionNo.</param>
		/// <param name="specName">SpecName.</param>
		/// <param name="specElementLimitID">SpecElementLimitID.</param>
		/// <returns>A collection of ResultSpecLimit object.</returns>
		public List<ResultSpecLimit> GetResultSpecLimitSearch(int? resultSpecLimitID, Int64? resultID, int? specID, String specVersionNo, 
			String specName, int? specElementLimitID, int? currentPage, int? pageSize, string sortBy)
        {
			ISelectionFactory<GetResultSpecLimitSearchIdentity> cacheKey = new GetResultSpecLimitSearchSelectionFactory();

            try
			{
				// Null arguments are passed through as they are, and currentPage, pageSize and
				// sortBy travel in the same identity as the filters.
				GetResultSpecLimitSearchIdentity _identity = new GetResultSpecLimitSearchIdentity(resultSpecLimitID, resultID, specID, 
					specVersionNo, specName, specElementLimitID, currentPage, pageSize, sortBy);

				return this.Find(cacheKey, new GetResultSpecLimitSearchFactory(), _identity, null);
            }
			catch (SqlException sqlException)
			{
				this.HandleSqlException(sqlException, cacheKey);
			}
			return new List<ResultSpecLimit>();
		}

		/// <summary>
		/// Adds the specified resultSpecLimit.
		/// </summary>
		/// <param name="resultSpecLimit">ResultSpecLimit Object.</param>
		public void Add(ResultSpecLimit resultSpecLimit)
		{
			ResultSpecLimitInsertFactory cacheKey = new ResultSpecLimitInsertFactory();

			try
			{
				// Add, Remove and Save all pass null for the transaction, so each write commits by
				// itself.
				base.Add(cacheKey, resultSpecLimit, null);
			}
			catch (SqlException sqlException)
			{
				// The insert factory is the error mapper, so a validation error names an insert
				// parameter that is mapped to its entity property.
				this.HandleSqlException(sqlException, cacheKey);
			}
		}

		/// <summary>
		/// Removes the specified resultSpecLimitID.
		/// </summary>
		/// <param name="ResultSpecLimitID">ResultSpecLimitID Foreign Key.</param>
		public void Remove(Int32 ResultSpecLimitID)
		{
			IDeleteFactory<Int32> cacheKey = new ResultSpecLimitDeleteFactory();

			try
			{
				// Removal is keyed only by the integer id.
				base.Remove(cacheKey, ResultSpecLimitID, null);
			}
			catch (SqlException sqlException)
			{
				this.HandleSqlException(sqlException, cacheKey);
			}
		}

		/// <summary>
        /// Deletes ResultSpecLimit By SampleID And SpecID.
        /// </summary>
        /// <param name="sampleID">SampleID.</param>
        /// <param name="specID">SpecID.</param>
        public void DeleteResultSpecLimitBySampleIDAndSpecID(Int64 sampleID, Int32 specID)
        {
            IDeleteFactory<GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity> cacheKey = new ResultSpecLimitDeleteBySampleIDAndSpecIDFactory();

            try
            {
                // This reuses the search identity type of
                // GetManyResultSpecLimitsBySampleIDAndSpecID to carry the delete keys.
                GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity _identity = new GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity(sampleID, specID);

                base.Remove(cacheKey, _identity, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, cacheKey);
            }
        }

		/// <summary>
        /// Deletes ResultSpecLimit By SampleIDs And SpecIDs.
        /// </summary>
        /// <param name="itemXML">Item XML.</param>
        public void DeleteResultSpecLimitBySampleIDsAndSpecIDs(string itemXML)
        {
            IDeleteFactory<string> cacheKey = new ResultSpecLimitDeleteBySampleIDsAndSpecIDsFactory();

            try
            {
                // The whole batch travels as one XML string parameter, so the stored procedure
                // decides what to do with an empty or malformed document.
                base.Remove(cacheKey, itemXML, null);
            }
            catch (SqlException sqlException)
			{
				this.HandleSqlException(sqlException, cacheKey);
			}
		}

		/// <summary>
		/// Updates the resultSpecLimit.
		/// </summary>
		/// <param name="resultSpecLimit">ResultSpecLimit Object.</param>
		public void Save(ResultSpecLimit resultSpecLimit)
		{
			ResultSpecLimitUpdateFactory cacheKey = new ResultSpecLimitUpdateFactory();

			try
			{
				// A concurrency conflict reported by UpdateResultSpecLimit surfaces as
				// ConcurrencyViolationException through HandleSqlException.
				base.Save(cacheKey, resultSpecLimit, null);
			}
			catch (SqlException sqlException)
			{
				this.HandleSqlException(sqlException, cacheKey);
			}
		}

        /// <summary>
        /// Processes Many ResultSpecLimit XML.
        /// </summary>
        /// <param name="itemXML">Item XML.</param>
        /// <param name="dbTransaction">DB Transaction object.</param>
        /// <returns>ResultSpecLimit Collection.</returns> 
        public List<ResultSpecLimit> ProcessManyResultSpecLimitXML(string itemXML, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<String> cacheKey = new ProcessManyResultSpecLimitXMLSelectionFactory();

            try
            {
                // The XML batch is processed as a selection, so the stored procedure returns the
                // affected rows and they are read back.
                return this.Find(cacheKey, new ProcessManyResultSpecLimitXMLFactory(), itemXML, dbTransaction);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, cacheKey);
            }
            return new List<ResultSpecLimit>();
        }      

		#region Helpers

		/// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The sql exception.</param>
        /// <param name="mapper">An object capable of mapping a database parameter to 
        /// a business entity property.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            
			#region Validation or Concurrency Exception
            
            // 50000 is the SQL Server error number for a RAISERROR that gives a message text
            // instead of a message id. State then selects the kind of exception.
            if (ex.Number.Equals(SQLServer.ErrorCodes.SqlUserRaisedError))
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:

                        // A state 1 message must read "parameterName:text". Without a colon,
                        // indexing token 1 throws IndexOutOfRangeException. Text after a second
                        // colon is dropped, so "specID:bad:x" yields "bad".
                        string[] errorMessageTokens = ex.Errors[0].Message.Split(new Char[] { ':' });

                        // An unknown parameter name makes the mapper throw ArgumentException,
                        // which replaces the validation error.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorMessageTokens[0]), errorMessageTokens[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:

                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

			#endregion //Validation or Concurrency Exception

			// Any other error number or state, including 50000 with state 3, becomes a general
			// RepositoryFailureException. This method therefore never returns normally.
			throw new RepositoryFailureException(ex);
        }

		#endregion //Helpers
    }
}
