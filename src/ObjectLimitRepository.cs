/*
 * Public entry point for reading and writing ObjectLimit records through stored procedures. Each
 * operation pairs a command-building factory with either a row-mapping factory or the base
 * repository's add, remove or save, and runs it inside a try block. Any SqlException goes to
 * HandleSqlException together with the factory that built the command, so a validation error can
 * name the offending entity property.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using BusinessEntity = ObjectLimit;

    public sealed class ObjectLimitRepository : Repository<BusinessEntity>
    {
        public ObjectLimitRepository(string databaseName) : base(databaseName) { }

        /// <summary>
        /// Passes a freshly created NullableIdentity as the criteria for Find, pairing the select
        /// factory with GetAllFromObjectLimitFactory to map the rows.
        /// </summary>
        public List<ObjectLimit> GetAllFromObjectLimit()
        {
            ISelectionFactory<NullableIdentity> getAllFromObjectLimitSelectionFactory = new GetAllFromObjectLimitSelectionFactory();
            try
            {
                NullableIdentity nullId = new NullableIdentity();

                return Find<NullableIdentity>(getAllFromObjectLimitSelectionFactory, new GetAllFromObjectLimitFactory(), nullId, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getAllFromObjectLimitSelectionFactory);
            }
            return new List<ObjectLimit>();
        }

        /// <summary>
        /// Looks up one entity by key through FindOne, using the single-key select factory and its
        /// matching row mapper. A SqlException is translated by HandleSqlException, which always
        /// throws.
        /// </summary>
        public BusinessEntity GetObjectLimitByObjectLimitID(long ObjectLimitIDField)
        {
            ISelectionFactory<long> getObjectLimitByObjectLimitIDSelectionFactory = new GetObjectLimitByObjectLimitIDSelectionFactory();
            try
            {
                return FindOne<long>(getObjectLimitByObjectLimitIDSelectionFactory, new GetObjectLimitByObjectLimitIDFactory(), ObjectLimitIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getObjectLimitByObjectLimitIDSelectionFactory);
            }
            return new ObjectLimit();
        }

        /// <summary>
        /// Packs the twelve search arguments into a GetObjectLimitSearchIdentity in the same order,
        /// then maps each row with GetObjectLimitSearchFactory, which also fills RCount.
        /// </summary>
        public List<ObjectLimit> GetObjectLimitSearch(long? objectLimitID, string belongsTo, string recordID, int? limitTypeID, string operator1, string operand1, string operator2, string operand2, int? unitID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetObjectLimitSearchIdentity> getObjectLimitSearchSelectionFactory = new GetObjectLimitSearchSelectionFactory();
            try
            {
                GetObjectLimitSearchIdentity objectLimitIdentity = new GetObjectLimitSearchIdentity(objectLimitID, belongsTo, recordID, limitTypeID, operator1, operand1, operator2, operand2, unitID, currentPage, pageSize, sortBy);
                return Find<GetObjectLimitSearchIdentity>(getObjectLimitSearchSelectionFactory, new GetObjectLimitSearchFactory(), objectLimitIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, getObjectLimitSearchSelectionFactory);
            }
            return new List<ObjectLimit>();
        }

        /// <summary>
        /// ObjectLimitInsertFactory builds the insert and, through SetNewID, can write the
        /// generated key onto the entity. The same instance is kept for HandleSqlException, so
        /// errors map with insert parameter names.
        /// </summary>
        public void Add(BusinessEntity objectLimit)
        {

            ObjectLimitInsertFactory insertFactory = new ObjectLimitInsertFactory();
            try
            {
                base.Add(insertFactory, objectLimit, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(long ObjectLimitID)
        {
            ObjectLimitDeleteFactory objectLimitDeleteFactory = new ObjectLimitDeleteFactory(); ;
            try
            {
                base.Remove<long>(objectLimitDeleteFactory, ObjectLimitID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, objectLimitDeleteFactory);
            }
        }

        /// <summary>
        /// Uses ObjectLimitUpdateFactory, which sends ObjectLimitID with every other field. A
        /// concurrency state from the procedure surfaces as ConcurrencyViolationException.
        /// </summary>
        public void Save(BusinessEntity objectLimit)
        {
            ObjectLimitUpdateFactory objectLimitUpdateFactory = new ObjectLimitUpdateFactory();
            try
            {
                base.Save(objectLimitUpdateFactory, objectLimit, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, objectLimitUpdateFactory);
            }
        }

        /// <summary>
        /// Passes the XML string unchanged as the selection argument and maps the returned rows
        /// with ProcessManyObjectLimitXMLFactory, which also reads ActionRequired.
        /// </summary>
        public List<ObjectLimit> ProcessManyObjectLimitXML(string itemXML)
        {
            ISelectionFactory<string> processManyObjectLimitXMLSelectionFactory = new ProcessManyObjectLimitXMLSelectionFactory();
            try
            {
                return Find<string>(processManyObjectLimitXMLSelectionFactory, new ProcessManyObjectLimitXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, processManyObjectLimitXMLSelectionFactory);
            }
            return new List<ObjectLimit>();
        }

        /// <summary>
        /// Every path ends in a throw, so callers never continue past it. User-raised errors with
        /// the validation or concurrency state become specific exceptions; everything else becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is split on colons: piece one is a procedure
                        // parameter name and piece two the text. With the insert factory,
                        // "belongsTo:Required" becomes property BelongsTo and text "Required". A
                        // message with no colon makes message[1] throw IndexOutOfRangeException.
                        string[] message = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
