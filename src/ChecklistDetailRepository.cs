/*
 * Exposes checklist detail reads and writes over a named database. Each operation is paired with a
 * selection, insert, update or delete factory and handed to the base Repository methods. Each
 * method catches SqlException and passes it, with the factory acting as name mapper, to
 * HandleSqlException, which converts it into a repository exception. Because HandleSqlException
 * throws on every path, the returns after each catch are never reached at run time; they are there
 * only so every path returns a value.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ChecklistDetailRepository : Repository<ChecklistDetail>
    {
        public ChecklistDetailRepository(String databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// This method takes no filter. An empty NullableIdentity is passed only to fit the
        /// selection factory's parameter type.
        /// </summary>
        public List<ChecklistDetail> GetAllFromChecklistDetail()
        {
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromChecklistDetailSelectionFactory();
			try
            {
            	NullableIdentity parameters = new NullableIdentity();
				return Find(selectFactory, new GetAllFromChecklistDetailFactory(), parameters);
			}
            catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
            return new List<ChecklistDetail>();
        }        

        public ChecklistDetail GetChecklistDetailByChecklistDetailID(int ChecklistDetailIDField)
        {
			ISelectionFactory<int> selectFactory = new GetChecklistDetailByChecklistDetailIDSelectionFactory();
			try
            {
				return FindOne(selectFactory, new GetChecklistDetailByChecklistDetailIDFactory(), ChecklistDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new ChecklistDetail();
        }
        /// <summary>
        /// All filters are nullable and are packed, in this order, into
        /// GetChecklistDetailSearchIdentity together with the paging and sort values.
        /// </summary>
        public List<ChecklistDetail> GetChecklistDetailSearch(string belongsTo, string recordID, int? questionID, string answer, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetChecklistDetailSearchIdentity> selectFactory = new GetChecklistDetailSearchSelectionFactory();
			try
            {
            	GetChecklistDetailSearchIdentity parameters = new GetChecklistDetailSearchIdentity(belongsTo, recordID, questionID, answer, active, flags, currentPage, pageSize, sortBy);
				return Find(selectFactory, new GetChecklistDetailSearchFactory(), parameters);
			}
            catch (SqlException ex)
			{
				HandleSqlException(ex, selectFactory);
			}
            return new List<ChecklistDetail>();
        }
        /// <summary>
        /// The insert factory serves both as the command builder and as the name mapper for errors.
        /// </summary>
        public void Add(ChecklistDetail checklistDetail)
        {
            var insertFactory = new ChecklistDetailInsertFactory();
            try
            {
				Add(insertFactory, checklistDetail);
            }
			catch (SqlException ex)				
			{
				HandleSqlException(ex, insertFactory);
			}
        }
        /// <summary>
        /// The delete factory's mapper accepts only ChecklistDetailID, so a validation error naming
        /// any other parameter becomes an ArgumentException from the mapper.
        /// </summary>
        public void Remove(int ChecklistDetailID)
        {
            IDeleteFactory<int> deleteFactory = new ChecklistDetailDeleteFactory();
            try
            {
				Remove(deleteFactory, ChecklistDetailID);
            }
			catch (SqlException ex)				
			{
				HandleSqlException(ex, deleteFactory);
			}
        }
        public void Save(ChecklistDetail checklistDetail)
        {
            var updateFactory = new ChecklistDetailUpdateFactory();
            try
            {
				Save(updateFactory, checklistDetail);
            }
			catch (SqlException ex)				
			{
				HandleSqlException(ex, updateFactory);
			}
        }
        /// <summary>
        /// The XML string is passed unchanged to the selection factory, and the returned rows are
        /// built into entities by ProcessManyChecklistDetailXMLFactory.
        /// </summary>
        public List<ChecklistDetail> ProcessManyChecklistDetailXML(string itemXML)
        {
			ISelectionFactory<string> selectFactory = new ProcessManyChecklistDetailXMLSelectionFactory();
			try
            {
				return Find(selectFactory, new ProcessManyChecklistDetailXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<ChecklistDetail>();
        }
        #region HELPERS
		/// <summary>
		/// Only user-raised errors whose state is a recognised validation or concurrency state get
		/// a specific exception. Everything else, including other states, becomes
		/// RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
            	switch (ex.State)
            	{
            		case SQLServer.ErrorCodes.ValidationError:
						// The first error message is split on colons: the first piece goes through
						// the mapper to become a property name, and the second piece becomes the
						// message. For example, "questionID:Required" with the insert mapper gives
						// QuestionID and "Required". Any text after a second colon is dropped. A
						// message with no colon makes index 1 throw, and an unknown name makes the
						// mapper throw ArgumentException.
						String[] errorAndParameter = ex.Errors[0].Message.Split(':');
						
            			throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorAndParameter[0]), errorAndParameter[1], ex);        				
            		case SQLServer.ErrorCodes.ConcurrencyViolationError:
            			throw new ConcurrencyViolationException(ex.Message, ex);					
            	}
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
