/*
 * Gives callers typed read, insert, update, delete, search and XML operations on
 * PreFormedHeaderDetail rows. For each operation it pairs a command-building factory with a
 * row-building factory and passes both to the inherited Find, FindOne, FindMultiple, Add, Remove
 * or Save. Every public method catches only SqlException and hands it to HandleSqlException along
 * with the factory that built the command, since that factory also maps database parameter names
 * back to property names. HandleSqlException throws on every path.
 */
#region References

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class PreFormedHeaderDetailRepository : Repository<PreFormedHeaderDetail>
    {
        private string databaseName;
        public PreFormedHeaderDetailRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<PreFormedHeaderDetail> GetAllFromPreFormedHeaderDetail()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromPreFormedHeaderDetailSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // A new, empty NullableIdentity is passed because the selection interface requires
                // an argument even when the query takes none.
                return Find(selectionFactory, new GetAllFromPreFormedHeaderDetailFactory(), nullableIdentity);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            // This return never runs, because HandleSqlException throws on every path. The
            // compiler cannot see that, so it still needs a value after the catch; the same holds
            // for each fallback return below.
            return new List<PreFormedHeaderDetail>();
        }
        public PreFormedHeaderDetail GetPreFormedHeaderDetailByPreFormedHeaderDetailID(int preFormedHeaderDetailIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetPreFormedHeaderDetailByPreFormedHeaderDetailIDSelectionFactory();
            try
            {
                // The single detail is built by the same row factory that the by-header queries
                // below use.
                return FindOne(selectionFactory, new GetPreFormedHeaderDetailByPreFormedHeaderIDFactory(), preFormedHeaderDetailIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new PreFormedHeaderDetail();
        }

        public List<PreFormedHeaderDetail> GetPreFormedHeaderDetailByPreFormedHeaderID(int preFormedHeaderIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetPreFormedHeaderDetailByPreFormedHeaderIDSelectionFactory();
            try
            {
                // Unlike the lookup by detail ID, this returns a list, since one header ID can
                // match several detail rows.
                return FindMultiple(selectionFactory, new GetPreFormedHeaderDetailByPreFormedHeaderIDFactory(), preFormedHeaderIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<PreFormedHeaderDetail>();
        }

        public List<PreFormedHeaderDetail> GetPreFormedHeaderDetailByPreFormedHeaderIDs(string preFormedHeaderIDsField)
        {
            ISelectionFactory<string> selectionFactory = new GetPreFormedHeaderDetailByPreFormedHeaderIDsSelectionFactory();
            try
            {
                // Uses the same row factory as the single-header query; only the selection factory
                // and its string argument differ.
                return FindMultiple(selectionFactory, new GetPreFormedHeaderDetailByPreFormedHeaderIDFactory(), preFormedHeaderIDsField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<PreFormedHeaderDetail>();
        }

        public void Add(PreFormedHeaderDetail preFormedHeaderDetail)
        {
            PreFormedHeaderDetailInsertFactory insertFactory = new PreFormedHeaderDetailInsertFactory();
            try
            {
                // This calls the inherited Add overload that takes the insert factory, not this
                // method again. Nothing is returned, so success is shown only by the absence of an
                // exception.
                Add(insertFactory, preFormedHeaderDetail);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }

        public void Remove(int preFormedHeaderDetailID)
        {
            IDeleteFactory<int> deleteFactory = new PreFormedHeaderDetailDeleteFactory();
            try
            {
                // Deletes by ID alone. The delete factory supplies the command and, through
                // HandleSqlException, the name mapping.
                Remove(deleteFactory, preFormedHeaderDetailID);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }

        public void Save(PreFormedHeaderDetail preFormedHeaderDetail)
        {
            PreFormedHeaderDetailUpdateFactory updateFactory = new PreFormedHeaderDetailUpdateFactory();
            try
            {
                Save(updateFactory, preFormedHeaderDetail);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }
        /// <summary>
        /// Only a user-raised SQL error is examined further. For the ValidationError state, the
        /// first error's message is split at colons: the text before the first colon goes through
        /// the mapper to become a property name, and the text between the first and second colon
        /// becomes the message. For example, "belongsTo:too long" through the update factory
        /// becomes ("BelongsTo", "too long"). The ConcurrencyViolationError state becomes
        /// ConcurrencyViolationException. Every other number or state falls through to
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] s = ex.Errors[0].Message.Split(':');
                        // If the mapper does not know the name, its own exception escapes instead
                        // of RepositoryValidationException. Here that is ArgumentException from
                        // the update factory or RepositoryFailureException from the ID selection
                        // factories.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(s[0]), s[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        public List<PreFormedHeaderDetail> ProcessManyPreFormedHeaderDetailXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyPreFormedHeaderDetailXMLSelectionFactory();
            try
            {
                // The XML string is passed straight through as the selection argument; this code
                // neither parses nor validates it.
                return Find(selectionFactory, new ProcessManyPreFormedHeaderDetailXMLFactory(), itemXML);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<PreFormedHeaderDetail>();
        }
        public List<PreFormedHeaderDetail> GetPreFormedHeaderDetailSearch(int? preFormedHeaderDetailID, int? preFormedHeaderID, string belongsTo, int? recordID, string digestCode, int? preFormedHeaderDetailTypeID, DateTime? lastUpdatedOn, string lastUpdatedBy, string product, int? invoiceGroupID, string standardRevNo, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetPreFormedHeaderDetailSearchIdentity> selectionFactory = new GetPreFormedHeaderDetailSearchSelectionFactory();
            try
            {
                // The 14 arguments are passed in the same order as this method's parameters.
                // Reordering either list without the other would silently move values into the
                // wrong search fields.
                GetPreFormedHeaderDetailSearchIdentity GetPreFormedHeaderDetailSearchIdentity = new GetPreFormedHeaderDetailSearchIdentity(preFormedHeaderDetailID,preFormedHeaderID,belongsTo,recordID,digestCode,preFormedHeaderDetailTypeID,lastUpdatedOn,lastUpdatedBy,product,invoiceGroupID,standardRevNo,currentPage,pageSize,sortBy);
                return Find(selectionFactory, new GetPreFormedHeaderDetailSearchFactory(), GetPreFormedHeaderDetailSearchIdentity);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<PreFormedHeaderDetail>();
        }
    } //end of class PreFormedHeaderDetailRepository

}
