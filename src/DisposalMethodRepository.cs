/*
 * Exposes the DisposalMethod operations (list all, get by ID, paged search, add, remove, save, XML
 * bulk processing) on top of the generic Repository base. Each public method creates the matching
 * command factory and passes it to the base class inside a try block. Any SqlException is sent to
 * HandleSqlException together with that factory. HandleSqlException uses the factory's name mapper
 * to turn user-raised validation errors into RepositoryValidationException, raises
 * ConcurrencyViolationException for the concurrency state, and wraps every other error in
 * RepositoryFailureException.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed; all DisposalMethod data access goes through the factories created in these methods
    /// rather than through overrides.
    /// </summary>
    public sealed class DisposalMethodRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>
    {
        /// <summary>
        /// The database name is handed to the base class, which resolves the database the factories
        /// build their commands against.
        /// </summary>
        public DisposalMethodRepository(string databaseName)
            :base(databaseName)
        {
        }

        
        /// <summary>
        /// The selection factory is created before the try block so the catch can pass it to
        /// HandleSqlException as the name mapper.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod> GetAllFromDisposalMethod()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromDisposalMethodSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // NullableIdentity is a placeholder argument; the selection factory ignores it
                // because "GetAllFromDisposalMethod" takes no parameters.
                return this.Find(selectionFactory, new GetAllFromDisposalMethodFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException throws on every path, so control never continues past this
                // call.
                this.HandleSqlException(ex, selectionFactory);
            }
            // Only reached if no exception escapes the catch, which HandleSqlException never
            // allows. The return is here because the compiler cannot see that the call always
            // throws.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>();
        }
        
        /// <summary>
        /// Uses FindOne, so a single entity is built from the result instead of a list.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod GetDisposalMethodByDisposalMethodID(int DisposalMethodIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetDisposalMethodByDisposalMethodIDSelectionFactory();
            try
            {
                return this.FindOne(selectionFactory, new GetDisposalMethodByDisposalMethodIDFactory(), DisposalMethodIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            // Like the other fallback returns, this is reached only through the catch, and
            // HandleSqlException always throws first.
            return new BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod();
        }

        /// <summary>
        /// Every criterion is optional. The nine arguments are packed into a
        /// GetDisposalMethodSearchIdentity so they can travel through the single-argument selection
        /// factory.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod> GetDisposalMethodSearch(int? disposalMethodID, string disposalMethodCode, string disposalMethodDescription, bool? active, short? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetDisposalMethodSearchIdentity> selectionFactory = new GetDisposalMethodSearchSelectionFactory();
            try
            {
                // Constructed inside the try, so a failure in the constructor is not treated as a
                // SqlException.
                GetDisposalMethodSearchIdentity searchIdentity = new GetDisposalMethodSearchIdentity(disposalMethodID, disposalMethodCode, disposalMethodDescription, active, divisionID, locationID, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetDisposalMethodSearchFactory(), searchIdentity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>();
        }
        
        /// <summary>
        /// The concrete DisposalMethodInsertFactory type is kept so the same object can serve both
        /// as insert factory and as the name mapper in the catch.
        /// </summary>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod)
        {
            DisposalMethodInsertFactory insertFactory = new DisposalMethodInsertFactory();
            try
            {
                this.Add(insertFactory, disposalMethod, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }
        
        /// <summary>
        /// Deletion goes through DisposalMethodDeleteFactory using only the integer key.
        /// </summary>
        public void Remove(int DisposalMethodID)
        {
            IDeleteFactory<int> deleteFactory = new DisposalMethodDeleteFactory();
            try
            {
                this.Remove(deleteFactory, DisposalMethodID, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }
        
        /// <summary>
        /// The update factory sends the whole entity, so a caller that changes one property must
        /// still supply all the others.
        /// </summary>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod disposalMethod)
        {
            DisposalMethodUpdateFactory updateFactory = new DisposalMethodUpdateFactory();
            try
            {
                this.Save(updateFactory, disposalMethod, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }
        
        /// <summary>
        /// The XML string is passed unchanged to the procedure; the returned rows are read by
        /// ProcessManyDisposalMethodXMLFactory, which also reads ActionRequired.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod> ProcessManyDisposalMethodXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyDisposalMethodXMLSelectionFactory();
            try
            {
                return this.Find(selectionFactory, new ProcessManyDisposalMethodXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            return new List<BraveNor.LIMS.DAL.BusinessEntities.DisposalMethod>();
        }
        
        /// <summary>
        /// Every path ends in a throw, so this method never returns normally.
        /// </summary>
        void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further. Any other error number, and any
            // user-raised state not matched below, drops through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected as "parameterName:message".
                        // Example: "disposalMethodCode:Code is required" yields
                        // "disposalMethodCode" and "Code is required". With no colon, the index 1
                        // lookup throws IndexOutOfRangeException. Text after a second colon is not
                        // passed on.
                        string[] messageArray = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The mapper converts the database parameter name to the entity property
                        // name. An unknown name makes the mapper throw ArgumentException instead
                        // of this exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageArray[0]), messageArray[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Wraps all remaining SqlExceptions, so callers only ever see repository exception
            // types for database errors handled here.
            throw new RepositoryFailureException(ex);
        }
    }
}
