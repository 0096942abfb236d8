/*
 * Exposes the public data operations for master config items on top of the generic Repository
 * base: three reads, insert, delete, update and an XML batch call. Each method creates its command
 * factory and passes it, with an entity or identity factory, to a base helper. On SqlException the
 * same factory goes to HandleSqlException, which uses it to turn procedure parameter names into
 * property names. HandleSqlException always throws, so a database error never reaches the empty
 * fallback returns.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class MasterConfigItemRepository : Repository<MasterConfigItem>
    {
        public MasterConfigItemRepository(String databaseName)
            : base(databaseName)
        {
        }

        public List<MasterConfigItem> GetAllFromMasterConfigItem()
        {
            // Created outside the try block so the catch block can pass it to HandleSqlException
            // as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromMasterConfigItemSelectionFactory();

            try
            {
                // The procedure takes no arguments, so this empty identity only satisfies the
                // generic signature.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory,
                            new GetAllFromMasterConfigItemFactory(),
                            nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // The compiler cannot see that HandleSqlException always throws, so a return is
            // required here even though the catch block never falls through to it.
            return new List<MasterConfigItem>();
        }

        public MasterConfigItem GetMasterConfigItemByMasterConfigItemID(Int64 MasterConfigItemIDField)
        {
            ISelectionFactory<Int64> selectionFactory = new GetMasterConfigItemByMasterConfigItemIDSelectionFactory();

            try
            {
                return FindOne(selectionFactory,
                               new GetMasterConfigItemByMasterConfigItemIDFactory(),
                               MasterConfigItemIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new MasterConfigItem();
        }

        public List<MasterConfigItem> GetMasterConfigItemSearch(Nullable<Int64> masterConfigItemID, String name, String description, Nullable<Int32> masterConfigTypeID, String masterConfigDataCategory, String masterConfigData, String masterConfigDataType, Nullable<Boolean> active, Nullable<Int32> locationID, Nullable<Int16> divisionID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            ISelectionFactory<GetMasterConfigItemSearchIdentity> selectionFactory = new GetMasterConfigItemSearchSelectionFactory();

            try
            {
                // Values go to the identity constructor in its exact order, and each one, null or
                // not, becomes one procedure parameter.
                GetMasterConfigItemSearchIdentity getMasterConfigItemSearchIdentity = new GetMasterConfigItemSearchIdentity(masterConfigItemID, name, description, masterConfigTypeID, masterConfigDataCategory, masterConfigData, masterConfigDataType, active, locationID, divisionID, currentPage, pageSize, sortBy);
                return Find(selectionFactory,
                            new GetMasterConfigItemSearchFactory(),
                            getMasterConfigItemSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<MasterConfigItem>();
        }

        public void Add(MasterConfigItem masterConfigItem)
        {
            MasterConfigItemInsertFactory insertFactory = new MasterConfigItemInsertFactory();

            try
            {
                Add(insertFactory, masterConfigItem, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(Int64 MasterConfigItemID)
        {
            IDeleteFactory<Int64> deleteFactory = new MasterConfigItemDeleteFactory();

            try
            {
                Remove(deleteFactory, MasterConfigItemID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(MasterConfigItem masterConfigItem)
        {
            MasterConfigItemUpdateFactory updateFactory = new MasterConfigItemUpdateFactory();

            try
            {
                Save(updateFactory, masterConfigItem, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public List<MasterConfigItem> ProcessManyMasterConfigItemXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyMasterConfigItemXMLSelectionFactory();

            try
            {
                // The whole XML string is passed as the identity and is not inspected here.
                return Find(selectionFactory,
                            new ProcessManyMasterConfigItemXMLFactory(),
                            itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<MasterConfigItem>();
        }

        /// <summary>
        /// Only user-raised errors are examined further, and for those the State value chooses the
        /// exception. Any other error number, or any other state, ends in
        /// RepositoryFailureException. Every path throws.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected in the form "parameter:text". For
                        // "name:Name is required", the mapper turns "name" into "Name", and the
                        // exception gets "Name" and "Name is required". Split breaks at every
                        // colon, so text after a second colon is dropped. A message with no colon
                        // makes splitedString[1] throw IndexOutOfRangeException, and an unknown
                        // name makes the mapper throw ArgumentException.
                        string[] splitedString = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(splitedString[0]), splitedString[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Keeps the server message and wraps the original exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);

                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
