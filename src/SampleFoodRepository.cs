/*
 * Gives callers SampleFood operations: list all, fetch by id or by many ids, search, insert,
 * delete, update and XML batch processing. Each public method pairs a factory with the matching
 * operation of the generic Repository<SampleFood> base. Every method catches SqlException and
 * passes it, along with its factory as the name mapper, to HandleSqlException. That handler always
 * throws, so the fallback returns after each catch never run; they are there only because the
 * compiler cannot see that the handler never returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository class that may be used to manage <see cref="SampleFood">SampleFood</see> objects stored in the Mts databases.
    /// </summary>
    public sealed class SampleFoodRepository : Repository<SampleFood>
    {
        #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the SampleFoodRepository
        /// </summary>
        /// <param name="databaseName">
        /// Database name may be passed in instead of the default database name, to run the methods
        /// against a different database. The database name passed in must be the name of a valid
        /// database entry in the Enterprise Library configuration file.
        /// </param>
        public SampleFoodRepository(String databaseName)
            : base(databaseName)
        {}

        #endregion

        #region "Implementations/Overridings"
       
        /// <summary>
        /// Returns every SampleFood row; NullableIdentity serves as the selection input for a query
        /// that takes no criteria.
        /// </summary>
        public List<SampleFood> GetAllFromSampleFood()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromSampleFoodSelectionFactory();
            try
            {
                return Find(factory, new GetAllFromSampleFoodFactory(),  new NullableIdentity());
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }

            return new List<SampleFood>();
            
        }
        /// <summary>
        /// Returns a single row through FindOne. The new SampleFood() after the catch exists only
        /// to satisfy the compiler.
        /// </summary>
        public SampleFood GetSampleFoodBySampleID(Int64 SampleIDField)
        {
            ISelectionFactory<Int64> factory = new GetSampleFoodBySampleIDSelectionFactory();
            try
            {
                return FindOne(factory, new GetSampleFoodBySampleIDFactory(), SampleIDField);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }

            return new SampleFood();
            
        }
        /// <summary>
        /// Reuses GetSampleFoodBySampleIDFactory to turn each returned row into an entity, so the
        /// result columns must be shaped like the single-id lookup's. The id string is passed
        /// through to the selection factory without parsing.
        /// </summary>
        public List<SampleFood> GetManySampleFoodBySampleIDs(String sampleIds)
        {
            GetManySampleFoodBySampleIDsSelectionFactory factory = new GetManySampleFoodBySampleIDsSelectionFactory();
            try
            {
                return Find(factory, new GetSampleFoodBySampleIDFactory(), sampleIds);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }
            return new  List<SampleFood>();
        }

        /// <summary>
        /// Every criterion is nullable and is bundled into one GetSampleFoodSearchIdentity. flags
        /// is widened from Int32? to Int64?, and null stays null; for example, flags 3 becomes 3L.
        /// Paging and sorting are passed through as given.
        /// </summary>
        public List<SampleFood> GetSampleFoodSearch(Int64? sampleID, Int64? jobID, String bSGrade, DateTime? manufactureDate, String otherInformation, String modeOfPacking, String scientificName, Boolean? samplingByLab, String ingredients, String nutritions, Boolean? isVegetarian, String additives, DateTime? bestBefore, String countryOfOrigin, String regulationCategory, String regulationNo, String remarks, Boolean? isRegConformed, String brand, String testRequested, String sealCondition, Boolean? isSigned, String standard, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetSampleFoodSearchIdentity> factory = new GetSampleFoodSearchSelectionFactory();
  
                try
                {
                return Find(factory, new GetSampleFoodSearchFactory(), new GetSampleFoodSearchIdentity(sampleID, jobID, bSGrade, manufactureDate, otherInformation, modeOfPacking, scientificName, samplingByLab, ingredients, nutritions, isVegetarian, additives, bestBefore, countryOfOrigin, regulationCategory, regulationNo, remarks, isRegConformed, brand, testRequested, sealCondition, isSigned, standard, flags == null ? (Int64?)null : (Int64?)flags, currentPage, pageSize, sortBy));
                    }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
  
            return new List<SampleFood>();
               
        }

        /// <summary>
        /// Inserts through the base Add, using SampleFoodInsertFactory both to build the command
        /// and to map parameter names if the insert fails.
        /// </summary>
        public void Add(SampleFood sampleFood)
        {
                SampleFoodInsertFactory factory = new SampleFoodInsertFactory();
                try
                {
                    Add(factory, sampleFood);
                }
                catch (SqlException sqlex)
                {
                    HandleSqlException(sqlex, factory);
                }
        }

        /// <summary>
        /// Deletes by key; any SqlException from the base Remove is translated like the others.
        /// </summary>
        public void Remove(Int64 SampleID)
        {
            IDeleteFactory<Int64> factory = new SampleFoodDeleteFactory();
            try
            {
                Remove(factory, SampleID);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }
        }

        /// <summary>
        /// Updates through SampleFoodUpdateFactory, which also serves as the name mapper, so
        /// concurrency and validation errors are raised as typed exceptions.
        /// </summary>
        public void Save(SampleFood sampleFood)
        {
            SampleFoodUpdateFactory factory = new SampleFoodUpdateFactory();
            try
            {
                Save(factory, sampleFood);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }
        }


        /// <summary>
        /// Passes the XML string unchanged to the selection factory and returns the rows it yields
        /// as entities.
        /// </summary>
        public List<SampleFood> ProcessManySampleFoodXML(String itemXML)
        {
            ISelectionFactory<String> factory = new ProcessManySampleFoodXMLSelectionFactory();
            try
            {
                return Find(factory, new ProcessManySampleFoodXMLFactory(), itemXML);
            }
            catch (SqlException sqlex)
            {
                HandleSqlException(sqlex, factory);
            }

            return new List<SampleFood>();

        }

        #endregion

        #region "Private methods"

        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised SQL errors are split further by State; anything else skips straight
            // to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:   // Validation error
                        // The first error's message is split on ':'. The first part is the
                        // parameter name and the second is the message text; for example,
                        // "bSGrade:Grade is required" is reported against property BSGrade with
                        // text "Grade is required".
                        String[] s = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(s[0]), s[1], ex);
                    // A concurrency state keeps the SQL message and wraps the original exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency error
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for non-user errors and for user-raised states other than the two cases
            // above, so no SqlException leaves this method untranslated.
            throw new RepositoryFailureException(ex);            
        }

        #endregion
    }
}
