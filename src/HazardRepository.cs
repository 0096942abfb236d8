/*
 * Gives callers Hazard queries and writes. Each operation pairs a selection, row, insert, update
 * or delete factory and passes them to the Repository<Hazard> base methods. Every public method
 * catches SqlException and hands it, with its factory as the name mapper, to HandleSqlException.
 * Every path through HandleSqlException throws, so callers see repository exceptions instead of
 * SqlException. The fallback returns after the catch blocks are only there because the compiler
 * cannot tell that HandleSqlException never returns.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;

    public sealed class HazardRepository : Repository<Hazard>
    {
        public HazardRepository(string databaseName) : base(databaseName)
        {
        }

        public List<Hazard> GetAllFromHazard()
        {
            // The factory is declared before the try so the same instance can serve as the name
            // mapper in the catch.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromHazardSelectionFactory();
            try
            {
                return this.Find(selectionFactory, new GetAllFromHazardFactory(), new NullableIdentity());
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, selectionFactory);
            }
            // Not reached after a SqlException, because HandleSqlException throws. It is needed
            // only to give that path a return value.
            return new List<Hazard>();
        }

        public List<Hazard> GetAllFromHazardFilterByDivisionID(short divisionId)
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromHazardSelectionFactory();
            try
            {
                // The procedure returns every hazard. The division filter runs in memory after all
                // rows have been read and built into Hazard objects.
                return this.Find(selectionFactory, new GetAllFromHazardFactory(), new NullableIdentity(), null).Where(x => x.DivisionID == divisionId).ToList();
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, selectionFactory);
            }
            return new List<Hazard>();
        }

        public Hazard GetHazardByHazardID(int HazardIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetHazardByHazardIDSelectionFactory();
            try
            {
                // FindOne uses the selection factory to build a command keyed by the int ID and
                // the row factory to build the result.
                return this.FindOne<int>(selectionFactory, new GetHazardByHazardIDFactory(), HazardIDField);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, selectionFactory);
            }
            // Like the other fallbacks, reached only if HandleSqlException were to return.
            return new Hazard();
        }

        public List<Hazard> GetHazardSearch(string hazardName, string hazardDescription, short? divisionID, string category, string regulationCode, string additionalTag, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetHazardSearchIdentity> selectionFactory = new GetHazardSearchSelectionFactory();
            try
            {
                // The eleven search and paging arguments are bundled into one
                // GetHazardSearchIdentity, because ISelectionFactory takes a single identity
                // value.
                GetHazardSearchIdentity identity = new GetHazardSearchIdentity(hazardName, hazardDescription, divisionID, category, regulationCode, additionalTag, active, flags, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetHazardSearchFactory(), identity);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, selectionFactory);
            }
            return new List<Hazard>();
        }

        public void Add(Hazard hazard)
        {
            HazardInsertFactory insertFactory = new HazardInsertFactory();
            try
            {
                // Calls the base Add. Any insert-time SqlException is translated using this
                // factory's parameter-to-property mapping.
                this.Add(insertFactory, hazard);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, insertFactory);
            }
        }

        public void Remove(int HazardID)
        {
            IDeleteFactory<int> deleteFactory = new HazardDeleteFactory();
            try
            {
                this.Remove<int>(deleteFactory, HazardID);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, deleteFactory);
            }
        }

        public void Save(Hazard hazard)
        {
            HazardUpdateFactory updateFactory = new HazardUpdateFactory();
            try
            {
                // Through HandleSqlException, a concurrency-violation state raised by the update
                // procedure reaches callers as ConcurrencyViolationException.
                this.Save(updateFactory, hazard);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, updateFactory);
            }
        }

        public List<Hazard> ProcessManyHazardXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyHazardXMLSelectionFactory();
            try
            {
                // The whole XML text goes to the procedure as one string, and each row it returns
                // becomes a Hazard that includes ActionRequired.
                return this.Find(selectionFactory, new ProcessManyHazardXMLFactory(), itemXML);
            }
            catch (SqlException exception)
            {
                this.HandleSqlException(exception, selectionFactory);
            }
            return new List<Hazard>();
        }

        /// <summary>
        /// Converts a SqlException into one of three repository exceptions, keeping the original as
        /// the inner exception.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedures themselves are inspected by state. Any other
            // SQL error falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                    {
                        // The first error message is expected as "parameter:message". For example,
                        // "hazardName:Name is required" gives "hazardName", which the factory maps
                        // to "HazardName", and "Name is required". Any text after a second colon
                        // is not used.
                        string[] strings = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strings[0]), strings[1], ex);
                    }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                    {
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    }
                }
            }
            // Reached for errors not raised by the procedures, and for procedure errors whose
            // state matches neither case above.
            throw new RepositoryFailureException(ex);
        }
    }
}
