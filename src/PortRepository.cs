/*
 * Exposes Port reads, search, insert, delete, update and bulk XML processing on top of the generic
 * Repository base. Each public method creates its factories fresh and calls the matching base
 * method. Any SqlException is routed to HandleSqlException together with the factory that built
 * the command, so validation errors are reported against that command's parameter names.
 * Exceptions of other types pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class PortRepository : Repository<Port>
    {

        public PortRepository (string databaseName) : base(databaseName)
        { 
        }
        public List<Port> GetAllFromPort()
        {
            var itemSelectionFactory = new GetAllFromPortSelectionFactory();
            try
            {
                var id = new NullableIdentity();
                return Find(itemSelectionFactory, new GetAllFromPortFactory(), id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, itemSelectionFactory);
            }
            // HandleSqlException throws on every path, so this return is never reached after a
            // SqlException. It is there because every code path of a value-returning method must
            // return.
            return new  List<Port>();
        }

        public Port GetPortByPortID(int PortIDField)
        {
            var itemSelectionFactory = new GetPortByPortIDSelectionFactory();
            try
            {
                return FindOne(itemSelectionFactory, new GetPortByPortIDFactory(), PortIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, itemSelectionFactory);
            }
            return new Port();
        }

        public List<Port> GetPortSearch(int? portID, string portType, string portName, string description, string latitude, string longitude, int? parentID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            var itemSelectionFactory = new GetPortSearchSelectionFactory();
            try
            {
                // Arguments are passed by position, in the identity constructor's order.
                var id = new GetPortSearchIdentity(portID,portType,portName,description,latitude,longitude,parentID,active,flags,currentPage,pageSize,sortBy);
                return Find(itemSelectionFactory, new GetPortSearchFactory(), id);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, itemSelectionFactory);
            }
            return new  List<Port>();
        }
        public void Add(Port port)
        {
            var initialCatalogDataAccess = new PortInsertFactory();
            try
            {
                // PortInsertFactory builds the insert command and also provides SetNewID for
                // reading back the generated key.
                Add(initialCatalogDataAccess, port);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, initialCatalogDataAccess);
            }
        }

        public void Remove(int PortID)
        {
            var initialCatalogDataAccess = new PortDeleteFactory();

            try
            {
                Remove(initialCatalogDataAccess, PortID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, initialCatalogDataAccess);
            }
        }

        public void Save(Port port)
        {
            var initialCatalogDataAccess = new PortUpdateFactory();
            try
            {
                Save(initialCatalogDataAccess, port);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, initialCatalogDataAccess);
            }
        }

        public List<Port> ProcessManyPortXML(string itemXML)
        {
            var itemSelectionFactory = new ProcessManyPortXMLSelectionFactory();
            try
            {
                // The raw XML string is passed as the selection key. The resulting rows are built
                // by ProcessManyPortXMLFactory, which also fills ActionRequired.
                return Find(itemSelectionFactory, new ProcessManyPortXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, itemSelectionFactory);
            }
            return new  List<Port>();
        }
        #region Private Methods

        /// <summary>
        /// Always throws. For a user-raised SQL error in the validation state, the first error's
        /// message is split at colons. For example, "portName:Required" gives property "PortName"
        /// and message "Required". The concurrency state becomes ConcurrencyViolationException.
        /// Every other error, including other states of a user-raised error, becomes
        /// RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only Errors[0] is read. The text before the first colon must be a
                        // parameter name that the mapper knows; otherwise the mapper's
                        // ArgumentException escapes instead of the validation exception.
                        string[] message = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
