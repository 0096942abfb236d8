/*
 * Reads and writes ObjectTranslation rows through the generic Repository base, one public method
 * per stored-procedure operation. Each method creates the matching factory and passes it to the
 * base Find, FindOne, Add, Remove or Save call. On a SqlException it hands that same factory to
 * HandleSqlException, which maps database parameter names back to entity property names.
 * HandleSqlException throws on every path, so a database failure reaches the caller as an
 * exception, never as an empty result.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ObjectTranslationRepository : Repository<ObjectTranslation>
    {
        public ObjectTranslationRepository(string databaseName) : base(databaseName) { }

        public List<ObjectTranslation> GetAllFromObjectTranslation()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromObjectTranslationSelectionFactory();
            
            try
            {
                // The GetAllFromObjectTranslation procedure takes no parameters and the selection
                // factory ignores this identity, so it only fills the NullableIdentity argument.
                NullableIdentity fakeIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromObjectTranslationFactory(),fakeIdentity);
                
            }
            catch (SqlException ex)
            {
                // The mapper of this selection factory throws ArgumentException for every name, so
                // a validation error raised here surfaces as ArgumentException rather than
                // RepositoryValidationException.
                this.HandleSqlException(ex, selectionFactory);    
            }
            
            // HandleSqlException throws on every path, so no path reaches this return; it is here
            // because the compiler requires the method to return a value on every path.
            return new List<ObjectTranslation>();            
            
        }

        public ObjectTranslation GetObjectTranslationByObjectTranslationID(int ObjectTranslationIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetObjectTranslationByObjectTranslationIDSelectionFactory();
            
            try
            {
                return FindOne(selectionFactory, new GetObjectTranslationByObjectTranslationIDFactory(), ObjectTranslationIDField);
                
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);    
            }
            
            // As in GetAllFromObjectTranslation, callers never receive this blank entity, because
            // HandleSqlException always throws first.
            return new ObjectTranslation();            
            
        }

        public List<ObjectTranslation> GetObjectTranslationSearch(
            int? objectTranslationID, 
            int? languageID, 
            string belongsTo, 
            string recordID,
            string translation,
            int? locationID,
            string fieldName,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy
        )
        {
            ISelectionFactory<GetObjectTranslationSearchIdentity> selectionFactory = new GetObjectTranslationSearchSelectionFactory();            
            
            try
            {
                GetObjectTranslationSearchIdentity objectTranslationIdentity = new GetObjectTranslationSearchIdentity(
                    objectTranslationID, 
                    languageID, 
                    belongsTo, 
                    recordID,
                    translation,
                    locationID,
                    fieldName,
                    flags,
                    currentPage,
                    pageSize,
                    sortBy
                );
                return Find<GetObjectTranslationSearchIdentity>(selectionFactory, new GetObjectTranslationSearchFactory(), objectTranslationIdentity);
                
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);    
            }
            
            return new List<ObjectTranslation>();            
            
        }
        
        /// <summary>
        /// Add is the only method here that forwards a caller's transaction to the base call;
        /// Remove and Save call base overloads that take none.
        /// </summary>
        public void Add(ObjectTranslation objectTranslation, DbTransaction dbTransaction = null)
        {
            ObjectTranslationInsertFactory ObjectTranslationInsertFactory = new ObjectTranslationInsertFactory();
            
            try
            {
                Add(ObjectTranslationInsertFactory, objectTranslation, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, ObjectTranslationInsertFactory);
            }
        }

        public void Remove(int ObjectTranslationID)
        {
            IDeleteFactory<int> ObjectTranslationDeleteFactory = new ObjectTranslationDeleteFactory();
            
            try
            {
                Remove(ObjectTranslationDeleteFactory, ObjectTranslationID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, ObjectTranslationDeleteFactory);   
            }            
        }

        public void Save(ObjectTranslation objectTranslation)
        {
            ObjectTranslationUpdateFactory ObjectTranslationUpdateFactory = new ObjectTranslationUpdateFactory();
            
            try
            {
                Save(ObjectTranslationUpdateFactory, objectTranslation);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, ObjectTranslationUpdateFactory); 
            }            
        }

        /// <summary>
        /// Turns a SqlException into a repository exception. For user-raised errors, State chooses
        /// the type: ValidationError yields RepositoryValidationException, and
        /// ConcurrencyViolationError yields ConcurrencyViolationException. Any other number or
        /// state falls through to RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is read as "parameter:text". For example,
                        // "languageID:required" gives the mapped property name and the text
                        // "required". Only tokens[0] and tokens[1] are used, so "a:b:c" keeps "b"
                        // and drops "c".
                        string[] tokens = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
