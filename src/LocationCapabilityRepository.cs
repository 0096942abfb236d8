/*
 * Exposes LocationCapability reads, search, insert, update, delete and bulk XML processing on top
 * of the generic Repository base class. Each public method creates the matching command factory
 * and hands it, with any row factory and criteria, to a base helper (Find, FindOne, Add, Remove or
 * Save). Each method also catches SqlException and passes it to HandleSqlException, using the same
 * factory as the name mapper, so a validation error's parameter name is translated by the factory
 * that built the failing command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    public sealed class LocationCapabilityRepository : Repository<LocationCapability>
    {
        public LocationCapabilityRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<LocationCapability> GetAllFromLocationCapability()
        {
            var selectionFactory = new GetAllFromLocationCapabilitySelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // Find takes an identity argument even for the unfiltered query, so an empty
                // NullableIdentity is supplied.
                return this.Find(selectionFactory, new GetAllFromLocationCapabilityFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<LocationCapability>();
        }

        public LocationCapability GetLocationCapabilityByLocationCapabilityID(int LocationCapabilityIDField)
        {
            var selectionFactory = new GetLocationCapabilityByLocationCapabilityIDSelectionFactory();
            try
            {
                return this.FindOne(selectionFactory, new GetLocationCapabilityByLocationCapabilityIDFactory(), LocationCapabilityIDField); 
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new LocationCapability();
        }

        public List<LocationCapability> GetLocationCapabilitySearch(int? locationCapabilityID, short? divisionID, int? locationID, string digestCode, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetLocationCapabilitySearchSelectionFactory();
            try
            {
                GetLocationCapabilitySearchIdentity getLocationCapabilitySearchIdentity = new GetLocationCapabilitySearchIdentity(locationCapabilityID, divisionID, locationID, digestCode, flags, currentPage, pageSize, sortBy);
                return this.Find(selectionFactory, new GetLocationCapabilitySearchFactory(), getLocationCapabilitySearchIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<LocationCapability>();
        }

        public void Add(LocationCapability locationCapability)
        {
            var factory = new LocationCapabilityInsertFactory();
            try
            {
                // This call resolves to the base class's two-argument Add rather than recursing
                // into this one-argument overload; the same holds for Remove and Save below.
                this.Add(factory, locationCapability);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        public void Remove(int LocationCapabilityID)
        {
            var factory = new LocationCapabilityDeleteFactory();
            try
            {
                this.Remove(factory, LocationCapabilityID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        public void Save(LocationCapability locationCapability)
        {
            var updateFactory = new LocationCapabilityUpdateFactory();
            try
            {
                this.Save(updateFactory, locationCapability);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        public List<LocationCapability> ProcessManyLocationCapabilityXML(string itemXML)
        {
            var selectionFactory = new ProcessManyLocationCapabilityXMLSelectionFactory();
            try
            {
                // The XML string is passed unchanged as the procedure's single XML parameter. Each
                // returned row, including its ActionRequired column, becomes one entity.
                return this.Find(selectionFactory, new ProcessManyLocationCapabilityXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<LocationCapability>();
        }

        /// <summary>
        /// Every path ends in a throw, so a caller's catch block never resumes normally. Only
        /// user-raised errors are examined further. Any other error number, or a user-raised error
        /// with an unrecognised state, becomes a RepositoryFailureException that wraps the
        /// original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected in the form name:text. For example,
                        // "digestCode:Required" raised during an insert gives property DigestCode
                        // and message "Required". Text after a second colon is dropped, and a
                        // message without a colon makes messages[1] throw
                        // IndexOutOfRangeException. If the mapper does not know the name, its
                        // ArgumentException escapes instead.
                        string[] messages = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
