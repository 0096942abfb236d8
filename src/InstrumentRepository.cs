/*
 * Runs instrument reads, searches, inserts, updates and deletes through the generic Repository
 * base, giving each call a factory that builds its stored-procedure command. Reads and the search
 * also pass a second factory to Find or FindOne. Each public method creates its command factory
 * before the try block, so the same instance can go to HandleSqlException if the base call throws
 * a SqlException. That handler turns the SQL Server error into a repository exception and throws
 * on every path. The fallback values returned after each catch are therefore never reached.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides methods for performing CRUD operations against the persistance tier for <see cref="Instrument">Instrument</see> objects. 
    /// </summary>
    public sealed class InstrumentRepository :Repository<Instrument>
    { 
       private string databaseName;
       public InstrumentRepository(string databaseName) : base(databaseName) 
       {
           this.databaseName = databaseName;
       }
        #region Get Methods
        public List<Instrument> GetAllFromInstrument()
        {
            // The factory is declared outside the try so that the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> query = new GetAllFromInstrumentSelectionFactory();

            try
            {
                NullableIdentity domainObject = new NullableIdentity();

                return this.Find<NullableIdentity>(query, new GetAllFromInstrumentFactory(), domainObject, null);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, query);
            }

            // Only a completed catch could reach this line, and HandleSqlException never returns,
            // so it is never reached. The return exists because the compiler cannot see that
            // HandleSqlException always throws. Exceptions other than SqlException are not caught
            // here at all.
            return new List<Instrument>();
        }
        public Instrument GetInstrumentByInstrumentID(int instrumentID)
        {
            ISelectionFactory<int> query = new GetInstrumentByInstrumentIDSelectionFactory();

            try
            {
                // GetAllFromInstrumentFactory, the same factory used for the full list, is reused
                // for the single-ID and multi-ID reads.
                return this.FindOne<int>(query, new GetAllFromInstrumentFactory(), instrumentID, null);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, query);
            }

            // Like the other fallbacks, this new Instrument could only be returned if
            // HandleSqlException returned, which it never does.
            return new Instrument();
        }
        public List<Instrument> GetManyInstrumentByInstrumentIDs(string iDs)
        {
            ISelectionFactory<string> query = new GetManyInstrumentByInstrumentIDsSelectionFactory();

            try
            {
                // The ID string goes to the procedure unchanged; its format is not checked here.
                return this.Find<string>(query, new GetAllFromInstrumentFactory(), iDs, null);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, query);
            }

            return new List<Instrument>();
        }
        #endregion

        #region CUD Methods   
        public void Add(Instrument instrument)
        {
            InstrumentInsertFactory query = new InstrumentInsertFactory();

            try
            {
                // This calls the base Add overload that takes the insert factory. Every base call
                // in this class passes null as its last argument.
                this.Add(query, instrument, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, query);
            }

        }
        public void Remove(int instrumentID)
        {
            IDeleteFactory<int> query = new InstrumentDeleteFactory();

            try
            {
                this.Remove<int>(query, instrumentID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, query);
            }
        }
        public void Save(Instrument instrument)
        {
            InstrumentUpdateFactory query = new InstrumentUpdateFactory();

            try
            {
                // The update goes through InstrumentUpdateFactory, so that factory's name map
                // decides how the update's validation errors are reported.
                this.Save(query, instrument, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, query);
            }
        }
        #endregion
   
        #region Search
        public List<Instrument> GetInstrumentSearch(
			int? locationID,
			string physicalLocation,
			string serialNO,
			bool? active,
			int? flags,
			string instrumentName,
			int? instrumentTypeID,
			string instrumentDescription,
			bool? isTMAssignable,
			bool? isDecommissioned, 
			bool? isOutOfService,
			bool? isScheduleEnabled,
			bool? isServiceContract,
			int? labSectionID, 
			string categoryName,
			string manufacturer,
			string model,
            string digestCode,
            int? currentPage,
            int? pageSize,
            string sortBy,
            string multipleLocationIds,
            int? instrumentTypeFlags

			)
        {
            ISelectionFactory<GetInstrumentSearchIdentity> query = new GetInstrumentSearchSelectionFactory();

            try
            {
                // The 23 arguments are passed to the GetInstrumentSearchIdentity constructor by
                // position, in the method's own parameter order. Swapping two string arguments
                // would still compile. Adding a criterion means changing this method, this
                // constructor call and GetInstrumentSearchSelectionFactory together.
                GetInstrumentSearchIdentity domainObject = new GetInstrumentSearchIdentity(locationID, 
					physicalLocation, 
					serialNO, 
					active, 
					flags, 
					instrumentName, 
					instrumentTypeID,
					instrumentDescription,
					isTMAssignable, 
					isDecommissioned, 
					isOutOfService,
					isScheduleEnabled,
					isServiceContract,
					labSectionID, 
					categoryName,
					manufacturer,
					model,
                    digestCode,
                    currentPage,
                    pageSize,
                    sortBy,
                    multipleLocationIds,
                    instrumentTypeFlags
					);

                // Search rows are read with GetInstrumentSearchFactory rather than
                // GetAllFromInstrumentFactory.
                return this.Find<GetInstrumentSearchIdentity>(query, new GetInstrumentSearchFactory(), domainObject, null);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, query);
            }

            return new List<Instrument>();
        }
        #endregion

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors carrying the user-raised number are sorted by State. Every other SQL
            // Server error becomes a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // The first error message must read column:text. For example,
                            // "serialNO:already in use" splits into "serialNO", which the given
                            // factory maps to a property name, and "already in use". A further
                            // colon cuts the text at that point. A message with no colon has no
                            // element [1], so building the exception throws
                            // IndexOutOfRangeException.
                            string[] dbColumnAndMessage = ex.Errors[0].Message.Split(new char[] { ':' });
                            throw new RepositoryValidationException(
                                mapper.MapDbParameterToBusinessEntityProperty(
                                    dbColumnAndMessage[0]), dbColumnAndMessage[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            // A concurrency violation keeps the SQL Server message text unchanged.
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                    default:
                        {
                            // Any other State under the user-raised number is reported as a
                            // general failure.
                            throw new RepositoryFailureException(ex);
                        }
                }
            }
            else
            {
                throw new RepositoryFailureException(ex);
            }
        }
    }
}
