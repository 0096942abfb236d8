using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
        /// <summary>
        /// Repository implementation to used to restrieve Calibration business entity from a database.
        /// </summary>
        public sealed class CalibrationRepository : Repository<Calibration>
        {
                /// <summary>
                /// Kept from the constructor, but no member of this class reads it.
                /// </summary>
                string databaseName;
                /// <summary>
                /// Initializes a new instance of the CalibrationRepository class using the database defined in the config file by the given name.
                /// </summary>
                /// <param name="databaseName">The name of the database to connect to.</param>
                public CalibrationRepository(string databaseName) : base(databaseName)
                {
                        this.databaseName = databaseName;
                }

                /// <summary>
                /// This method defines the GetCalibration query need to be executed on database object
                /// </summary>
                /// <returns>Resultset list of the Calibration class.</returns>
                public List<Calibration> GetAllFromCalibration()
                {
                        ISelectionFactory<NullableIdentity> calibrationSelectionFactory = new GetAllFromCalibrationSelectionFactory();
                        try
                        {
                                NullableIdentity calibrationIdentity = new NullableIdentity();
                                // FindOne and the search reuse the same row factory, so every
                                // query has to return the columns that factory reads.
                                return Find(calibrationSelectionFactory, new GetAllFromCalibrationFactory(), calibrationIdentity);
                        }
                        catch (SqlException ex)
                        {
                                // HandleSqlException always throws, so the fallback return after
                                // the catch cannot be reached.
                                HandleSqlException(ex, calibrationSelectionFactory);
                        }
                        // Needed only so that every code path returns a value, since the compiler
                        // cannot see that the handler always throws.
                        return new List<Calibration>();
                }


                /// <summary>
                /// This method defines the GetCalibrationByCalibrationID query need to be executed on database object
                /// </summary>
                /// <param name="calibrationID">"Calibration ID"</param>
                /// <returns>Resultset list of the Calibration class.</returns>	
                public Calibration GetCalibrationByCalibrationID(int calibrationID)
                {
                        ISelectionFactory<int> calibrationSelectionFactory = new GetCalibrationByCalibrationIDSelectionFactory();
                        try
                        {
                                return FindOne(calibrationSelectionFactory, new GetAllFromCalibrationFactory(), calibrationID);
                        }
                        catch (SqlException ex)
                        {
                                HandleSqlException(ex, calibrationSelectionFactory);
                        }
                        // Can only be reached if HandleSqlException returns, which it never does;
                        // the caller never receives this empty entity.
                        return new Calibration();
                }


                /// <summary>
                /// Adds the supplied business entity to the database, using the given DbCommand.
                /// </summary>
                /// <param name="calibration">Calibration business entity object.</param>
                public void Add(Calibration calibration)
                {
                        CalibrationInsertFactory factory = new CalibrationInsertFactory();
                        try
                        {
                                // Calls the base Add with the insert factory. SetNewID then writes
                                // the generated id back onto the entity that was passed in.
                                Add(factory, calibration);
                        }
                        catch (SqlException ex)
                        {
                                HandleSqlException(ex, factory);
                        }
                }


                /// <summary>
                /// Removes the Calibration with the given ID from the database using a defined DeleteCalibrationgFactory.
                /// </summary>
                /// <param name="calibrationID">Calibration object Calibration ID field.</param>
                public void Remove(int calibrationID)
                {
                        IDeleteFactory<int> factory = new CalibrationDeleteFactory();
                        try
                        {
                                Remove(factory, calibrationID);
                        }
                        catch (SqlException ex)
                        {
                                HandleSqlException(ex, factory);
                        }
                }



                /// <summary>
                /// Saves a Calibration business entity to the database using a defined Calibration UpdateFactory.
                /// </summary>
                /// <param name="calibration">Calibration business entity to be Saved to the database</param>		
                /// <exception cref="RepositoryFailureException">If Calibration with the same ID already exists in the database.</exception>
                public void Save(Calibration calibration)
                {
                        CalibrationUpdateFactory factory = new CalibrationUpdateFactory();
                        try
                        {
                                Save(factory, calibration);
                        }
                        catch (SqlException ex)
                        {
                                HandleSqlException(ex, factory);
                        }
                }


                /// <summary>
                /// This method defines the GetCalibrationSearch query need to be executed on database object
                /// </summary>
                /// <param name="calibrationID">"Calibration ID"</param>
                /// <param name="instrumentID">"Instrument ID"</param>
                /// <param name="currentPage">"current Page of the  report"</param>
                /// <param name="pageSize">"page size of the report"</param>		
                /// <param name="sortBy">"sort by of the report"</param>	
                /// <param name="startDate">"start date"</param>	
                /// <param name="endDate">"end date"</param>	
                /// <returns>Resultset list of the Calibration class.</returns>	
                public List<Calibration> GetCalibrationSearch(int? calibrationID, int? instrumentID, int? currentPage, int? pageSize, string sortBy, string startDate, string endDate)
                {
                        ISelectionFactory<GetCalibrationSearchIdentity> calibrationSelectionFactory = new GetCalibrationSearchSelectionFactory();
                        try
                        {
                                // Every filter is nullable, so leaving one null passes NULL to the
                                // procedure for that filter.
                                GetCalibrationSearchIdentity calibrationIdentity = new GetCalibrationSearchIdentity(calibrationID,instrumentID,currentPage,pageSize,sortBy,startDate,endDate);
                                return Find(calibrationSelectionFactory, new GetAllFromCalibrationFactory(), calibrationIdentity);
                        }
                        catch (SqlException ex)
                        {
                                HandleSqlException(ex, calibrationSelectionFactory);
                        }
                        return new List<Calibration>();
                }
                /// <summary>
                /// Turns a SqlException into a repository exception and always throws. The mapper
                /// passed in decides which parameter names can be turned into property names.
                /// </summary>
                private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
                {
                        // Number 50000 is the error number SQL Server gives to user-raised errors
                        // that have no message number; only those are inspected further.
                        if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)// If validation error
                        {
                                // State tells the user-raised errors apart: 1 is a field
                                // validation error and 2 is a concurrency conflict. Any other
                                // state falls through to the general failure.
                                switch (ex.State)
                                {
                                case SQLServer.ErrorCodes.ValidationError :
                                        // Provide details of the validation error.
                                        var errorDetails = ex.Errors[0].Message.Split(':');
                                        // The first error's message is expected to read
                                        // "parameter:message". With no colon, errorDetails[1]
                                        // throws IndexOutOfRangeException, and an unmapped name
                                        // throws ArgumentException.
                                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                                case SQLServer.ErrorCodes.ConcurrencyViolationError :
                                        throw new ConcurrencyViolationException(ex.Message, ex);
                                }
                        }
                        // Every other SQL error, including 50000 with any other state, becomes a
                        // general repository failure.
                        throw new RepositoryFailureException(ex);
                }
        }
}
