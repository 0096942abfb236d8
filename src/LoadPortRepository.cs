using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// The Repository for the LoadPort object.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode", Justification = "Generated code.")]
    public sealed class LoadPortRepository : Repository<LoadPort>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the LoadPortRepository class.
        /// </summary>
        /// <param name="databaseName">The database name.</param>
        public LoadPortRepository(string databaseName)
            : base(databaseName)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Constructs a LoadPort object based on current row of the given reader.
        /// </summary>
        /// <returns>The domain object.</returns>
        public List<LoadPort> GetAllFromLoadPort()
        {
            // The factory is created outside the try so that the catch can use it to map parameter
            // names.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromLoadPortSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(selectionFactory, (new GetAllFromLoadPortFactory()), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return after the catch is never
                // reached.
                this.HandleSqlException(ex, selectionFactory);
            }

            // Required by the compiler, because it cannot see that HandleSqlException always
            // throws.
            return new List<LoadPort>();
        }

        /// <summary>
        /// Constructs a LoadPort object based on current row of the given reader.
        /// </summary>
        /// <param name="loadPortIDField">The Id of the LoadPort to find.</param>
        /// <returns>The domain object.</returns>
        public LoadPort GetLoadPortByLoadPortID(int loadPortIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetLoadPortByLoadPortIDSelectionFactory();

            try
            {
                // FindOne is given the ID factory, whose name mapper knows only loadPortID.
                return this.FindOne(selectionFactory, (new GetLoadPortByLoadPortIDFactory()), loadPortIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Never reached after a SqlException, because the handler always throws.
            return new LoadPort();
        }

        /// <summary>
        /// Adds the given LoadPort to the persistent data store.
        /// </summary>
        /// <param name="loadPort">The LoadPort to add.</param>        
        public void Add(LoadPort loadPort)
        {
            LoadPortInsertFactory insertFactory = new LoadPortInsertFactory();
            try
            {
                // This calls the base Add, which takes the insert factory; the one-argument
                // overload would recurse into this method.
                this.Add(insertFactory, loadPort);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the LoadPort identified by the given ID from the persitent data store.
        /// </summary>
        /// <param name="loadPortID">The ID of the LoadPort to remove.</param>        
        public void Remove(int loadPortID)
        {
            IDeleteFactory<int> deleteFactory = new LoadPortDeleteFactory();
            try
            {
                // This calls the base Remove, which takes the delete factory.
                this.Remove(deleteFactory, loadPortID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the given LoadPort to the persistent data store.
        /// </summary>
        /// <param name="loadPort">The LoadPort to save.</param>
        public void Save(LoadPort loadPort)
        {
            LoadPortUpdateFactory updateFactory = new LoadPortUpdateFactory();
            try
            {
                // This calls the base Save, which takes the update factory.
                this.Save(updateFactory, loadPort);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Constructs a LoadPort object based on current row of the given reader.
        /// </summary>
        /// <returns>The domain object.</returns>
        public List<LoadPort> GetLoadPortSearch(bool? active, int? locationID, string loadPortName, string loadPortDescription, int? currentPage, int? pageSize, string sortBy, string MultiLocationIds)
        {
            // The search factory maps parameter names for validation errors raised by the search
            // procedure.
            ISelectionFactory<GetLoadPortSearchIdentity> selectionFactory = new GetLoadPortSearchSelectionFactory();
            try
            {
                GetLoadPortSearchIdentity getLoadPortSearchIdentity = new GetLoadPortSearchIdentity(active, locationID, loadPortName, loadPortDescription, currentPage, pageSize, sortBy, MultiLocationIds);
                // Rows are read by GetLoadPortSearchFactory, which expects the RCount column.
                return this.Find(selectionFactory, (new GetLoadPortSearchFactory()), getLoadPortSearchIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<LoadPort>();
        }

        /// <summary>
        /// Always throws: a validation exception for error 50000 with state 1, a concurrency
        /// exception for state 2, and a failure exception for everything else.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to a RAISERROR raised with a message
            // string and no message ID.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects a message shaped like "parameterName:text", for example
                        // "loadPortName:Required" giving the property LoadPortName and the text
                        // "Required"; a message with no colon makes messageComponents[1] throw
                        // IndexOutOfRangeException.
                        var messageComponents = ex.Errors[0].Message.Split(':');
                        // The mapper may throw ArgumentException for an unknown name, and that
                        // exception takes the place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageComponents[0]), messageComponents[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for other error numbers and for states other than 1 or 2.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
