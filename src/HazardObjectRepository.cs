/*
 * Gives callers HazardObject reads and writes. Each operation pairs a command factory with, for
 * reads, a row factory, and hands both to the generic base repository. Each public method creates
 * fresh factories, calls the matching base method inside a try block and sends any SqlException to
 * HandleSqlException. Because HandleSqlException never returns normally, the values returned after
 * the catch blocks are never produced. Only Add, RemoveByBelongsToAndRecordID and
 * ProcessManyHazardObjectXML accept a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class HazardObjectRepository : Repository<HazardObject>
    {
        public HazardObjectRepository(string databaseName) : base(databaseName)
        {
        }

        public List<HazardObject> GetAllFromHazardObject()
        {
            GetAllFromHazardObjectSelectionFactory selectionFactory = new GetAllFromHazardObjectSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromHazardObjectFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<HazardObject>();
        }

        public HazardObject GetHazardObjectByHazardObjectID(int HazardObjectIDField)
        {
            GetHazardObjectByHazardObjectIDSelectionFactory selectionFactory = new GetHazardObjectByHazardObjectIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetHazardObjectByHazardObjectIDFactory(), HazardObjectIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new HazardObject();
        }

        public List<HazardObject> GetManyHazardObjectByBelongsTo(string belongsTo, string recordId)
        {
            GetHazardObjectByBelongsToSelectionFactory selectionFactory = new GetHazardObjectByBelongsToSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetHazardObjectByHazardObjectIDFactory(), Tuple.Create(belongsTo, recordId));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<HazardObject>();
        }

        public List<HazardObject> GetHazardObjectSearch(int? hazardID, int? noteID, string severity, string belongsTo, string recordID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetHazardObjectSearchIdentity> selectionFactory = new GetHazardObjectSearchSelectionFactory();
            try
            {
                // Arguments are copied positionally into the identity, so this call must stay in
                // step with the constructor's parameter order. For example, swapping severity and
                // belongsTo would still compile, since both are strings, but would filter on the
                // wrong values.
                GetHazardObjectSearchIdentity identity = new GetHazardObjectSearchIdentity(hazardID, noteID, severity, belongsTo, recordID, active, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetHazardObjectSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<HazardObject>();
        }

        public void Add(HazardObject hazardObject, DbTransaction dbTransaction = null)
        {
            HazardObjectInsertFactory factory = new HazardObjectInsertFactory();
            try
            {
                Add(factory, hazardObject, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(int HazardObjectID)
        {
            IDeleteFactory<int> factory = new HazardObjectDeleteFactory();
            try
            {
                Remove(factory, HazardObjectID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void RemoveByBelongsToAndRecordID(string belongsTo, string recordId, DbTransaction dbTransaction = null)
        {
            HazardObjectDeleteByBelongsToAndRecordIDFactory factory = new HazardObjectDeleteByBelongsToAndRecordIDFactory();
            try
            {
                // The tuple is built as (belongsTo, recordId), which
                // HazardObjectDeleteByBelongsToAndRecordIDFactory sends as BelongsTo and RecordID
                // respectively.
                Remove(factory, Tuple.Create(belongsTo, recordId), dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(HazardObject hazardObject)
        {
            HazardObjectUpdateFactory factory = new HazardObjectUpdateFactory();
            try
            {
                Save(factory, hazardObject);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<HazardObject> GetManyHazardObjectsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
                // The identity names the GetManyHazardObjectsByField procedure, and extraParameter
                // defaults to an empty string when the caller omits it.
                GetManyByIDSSearchIdentity identity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyHazardObjectsByField", extraParameter);
                // Rows are built with the search row factory, so this procedure's result must
                // contain every column it reads, RCount included.
                return Find(selectionFactory, new GetHazardObjectSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<HazardObject>();
        }

        public List<HazardObject> ProcessManyHazardObjectXML(string itemXML, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyHazardObjectXMLSelectionFactory();
            try
            {
                // A null transaction selects the Find overload that takes no transaction;
                // otherwise the transaction is passed to the overload that accepts one.
                if (dbTransaction == null)
                    return Find(selectionFactory, new ProcessManyHazardObjectXMLFactory(), itemXML);
                else
                    return Find(selectionFactory, new ProcessManyHazardObjectXMLFactory(), itemXML, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<HazardObject>();
        }

        /// <summary>
        /// Each factory passed here also serves as the mapper from a procedure parameter name to an
        /// entity property name.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised by the procedure itself, matched by the SqlUserRaisedError
            // number, are examined further; their State then picks the exception type.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message from the first error is split on ':' into a
                        // parameter name and a message. For example, "severity:Severity is
                        // required" becomes a RepositoryValidationException for "Severity" with
                        // the message "Severity is required". Text after a second colon is
                        // dropped. A message with no colon makes message[1] throw
                        // IndexOutOfRangeException, and an unmapped name makes the mapper throw
                        // ArgumentException.
                        string[] message = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, and for a user-raised error whose State matches
            // neither case above.
            throw new RepositoryFailureException(ex);
        }
    }
}
