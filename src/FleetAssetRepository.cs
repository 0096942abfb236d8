/*
 * Public entry point for fleet asset data. Each method pairs a factory that builds the stored
 * procedure command with, for reads, a factory that turns result rows into FleetAsset objects, and
 * hands both to the inherited Find, FindOne, Add, Remove or Save. Any SqlException from that call
 * goes to HandleSqlException along with the command factory, whose name mapper lets a database
 * validation error be reported against an entity property. HandleSqlException throws on every
 * path, so a SqlException never leaves these methods unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Transactions;
    using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    public sealed class FleetAssetRepository : Repository<FleetAsset>

    {
          #region Constructors

        public FleetAssetRepository(string databaseName) :
            base(databaseName) { }

        #endregion
        #region GetAllFromFleetAsset methods

        /// <summary>
        /// The selection factory is created before the try so that the catch block can pass it on
        /// as the name mapper.
        /// </summary>
        public List<FleetAsset> GetAllFromFleetAsset()
        {
            var selectionFactory = new GetAllFromFleetAssetSelectionFactory();

            try
            {
                // The procedure takes no criteria, so an empty identity object is passed as the
                // selection argument.
                var Null = new NullableIdentity();
                return Find(selectionFactory,
                    new GetAllFromFleetAssetFactory(), Null, null);

            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
                // Not reached in practice, because HandleSqlException always throws; the rethrow
                // lets the catch block end without a return value.
                throw;
            }

        }
        #endregion GetAllFromFleetAsset methods

        #region GetFleetAssetByFleetAssetID methods

        public FleetAsset GetFleetAssetByFleetAssetID(int FleetAssetIDField)
        {
            var selectionFactory = new GetFleetAssetByFleetAssetIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory,
                    new GetFleetAssetByFleetAssetIDFactory(), FleetAssetIDField, null);

            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
                throw;
            }

        }
        #endregion GetFleetAssetByFleetAssetID methods


        #region GetFleetAssetSearch methods

        public List<FleetAsset> GetFleetAssetSearch( int? fleetAssetID,  int? fleetID,  int? assetID,  bool? active,  string managementCompany,
                 int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetFleetAssetSearchSelectionFactory();

            try
            {
                // All filter and paging arguments are wrapped into one criteria object, which is
                // what the selection factory receives.
                GetFleetAssetSearchIdentity domainObject = new GetFleetAssetSearchIdentity(fleetAssetID, fleetID, assetID, active, managementCompany,
                 currentPage, pageSize, sortBy);

                return Find(selectionFactory,
                    new GetFleetAssetSearchFactory(), domainObject, null);

            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
                throw;
            }

        }
        #endregion GetFleetAssetSearch methods

        #region Add methods



        public void Add(FleetAsset fleetAsset)
        {
            var factory = new FleetAssetInsertFactory();
            try
            {
                this.Add(factory, fleetAsset, null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, factory);
                throw;
            }
        }

        #endregion Add methods

        #region Remove methods

        public void Remove(int FleetAssetID)
        {
            // Typed as the interface and declared before the try, then passed to
            // HandleSqlException as the mapper.
            IDeleteFactory<int> factory = new FleetAssetDeleteFactory(); try
            {
                this.Remove(factory, FleetAssetID, null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, factory);
                throw;
            }
        }

        #endregion Remove methods

        #region ProcessManyFleetAssetXML methods

        public List<FleetAsset> ProcessManyFleetAssetXML(string fleetAssetXML)
        {
            var selectionFactory = new ProcessManyFleetAssetXMLSelectionFactory();

            try
            {
                // The XML string itself is the selection argument handed to the factory.
                return Find(selectionFactory,
                    new ProcessManyFleetAssetXMLFactory(), fleetAssetXML, null);

            }

            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
                throw;
            }

        }

        #endregion

       #region Save methods

        public void Save(FleetAsset fleetAsset)
        {
            var factory = new FleetAssetUpdateFactory();
            try
            {
                this.Save(factory, fleetAsset, null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, factory);
                throw;
            }
        }
        #endregion Save methods

        #region Exception Handling methods

        /// <summary>
        /// Only user-raised errors are translated by their state: a validation state becomes
        /// RepositoryValidationException and a concurrency state becomes
        /// ConcurrencyViolationException. Every other error, including a user-raised one with
        /// another state, becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected in the form name:text. For
                        // example, "fleetID:must not be empty" from an insert is reported against
                        // FleetID with the text "must not be empty". Text after a second colon is
                        // dropped, and a name the mapper does not know makes it throw
                        // ArgumentException instead.
                        string[] messages = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion Exception Handling methods
    }
}
