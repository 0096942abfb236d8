/*
 * Exposes LegacyQCSample reads, search, insert, update and delete on top of the generic Repository
 * base class. Each public method pairs a command factory with a row-building factory where one is
 * needed, calls the matching base method, and sends any SqlException to HandleSqlException with
 * the command factory as the name mapper. HandleSqlException throws on every path. A SQL failure
 * therefore always surfaces as one of three repository exceptions, never as an empty result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
   public sealed class LegacyQCSampleRepository : Repository<LegacyQCSample>
   {
      private string databaseName;

      public LegacyQCSampleRepository(string databaseName) : base(databaseName)
      {
         this.databaseName = databaseName;
      }

         public List<BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample> GetAllFromLegacyQCSample()
         {
            var selectionFactory = (ISelectionFactory<NullableIdentity>)new GetAllFromLegacyQCSampleSelectionFactory();
            try
            {
               var domainObject = new NullableIdentity();
               return this.Find<NullableIdentity>(selectionFactory, new GetAllFromLegacyQCSampleFactory(), domainObject, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, selectionFactory);
            }
            // This return is never reached after a SqlException, because HandleSqlException always
            // throws. It exists because the compiler cannot see that every path of the handler
            // throws.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample>();
         }
         
         public BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample GetLegacyQCSampleByLegacyQCSampleID(long legacyQCSampleIDField)
         {
            var selectionFactory = (ISelectionFactory<long>)new GetLegacyQCSampleByLegacyQCSampleIDSelectionFactory();

            try
            {
               return FindOne<long>(selectionFactory, new GetLegacyQCSampleByLegacyQCSampleIDFactory(), legacyQCSampleIDField, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, selectionFactory);
            }
            return new BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample();
         }
         
         public void Add(LegacyQCSample legacyQCSample)
         {
            LegacyQCSampleInsertFactory factory = new LegacyQCSampleInsertFactory();
            try
            {
               // This call resolves to the base class's three-argument Add, not to this method
               // recursively, because this class declares only a one-argument Add.
               Add(factory, legacyQCSample, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, factory);
            }
         }
         
         public void Remove(long legacyQCSampleID)
         {
            IDeleteFactory<long> factory = new LegacyQCSampleDeleteFactory();
            try
            {
               Remove<long>(factory, legacyQCSampleID, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, factory);
            }
         }
         
         public void Save(LegacyQCSample legacyQCSample)
         {
            LegacyQCSampleUpdateFactory factory = new LegacyQCSampleUpdateFactory();
            try
            {
               Save(factory, legacyQCSample, null);
            }
            catch (SqlException ex)
            {
               HandleSqlException(ex, factory);
            }
         }
      
      
         public List<LegacyQCSample> GetLegacyQCSampleSearch(int? clientID, String jobName, String clientSampleNo, int? currentPage, int? pageSize, string sortBy)
         {
            var selectionFactory = (ISelectionFactory<GetLegacyQCSampleSearchIdentity>)new GetLegacyQCSampleSearchSelectionFactory();
	        try
	        {
               var domainObject = new GetLegacyQCSampleSearchIdentity(clientID, jobName, clientSampleNo, currentPage, pageSize, sortBy);
               return this.Find<GetLegacyQCSampleSearchIdentity>(selectionFactory, new GetLegacyQCSampleSearchFactory(), domainObject, null);
	        }
            catch (SqlException ex)
            {
               HandleSqlException(ex, selectionFactory);
            }
	        return new List<LegacyQCSample>();
         }
      
      private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
      {         
         // Only user-raised errors are inspected, and their State picks the exception type. Any
         // other error number, or a State matching neither case, falls through to
         // RepositoryFailureException.
         if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Custom SQL error
         {
            switch (ex.State)
            {
               case SQLServer.ErrorCodes.ValidationError:
               {
                  // Only the first error's text is used, and it must read name:message. For
                  // example, "jobName:Required" splits into jobName, which the insert or update
                  // mapper turns into JobName, and "Required". Without a colon, messageParts[1]
                  // throws IndexOutOfRangeException; with more than one colon, the text after the
                  // second colon is dropped.
                  var errorMessage = ex.Errors[0].Message;

                  var messageParts = errorMessage.Split(':');
                  // If the mapper has no case for the name, it throws ArgumentException, and that
                  // exception is raised in place of the validation exception.
                  throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
               }
               case SQLServer.ErrorCodes.ConcurrencyViolationError:
               {
                  // The whole SqlException message is passed on here, not a split part of it.
                  throw new ConcurrencyViolationException(ex.Message, ex);
               }
            }
         }
         throw new RepositoryFailureException(ex);
      }
   }

}
