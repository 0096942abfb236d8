/*
 * Gives callers typed read, paged search, insert, update, delete and bulk XML operations over
 * SQCChartTemplate rows. Each public method creates the matching factory, hands it to a helper
 * inherited from Repository<SQCChartTemplate>, and sends any SqlException to HandleSqlException
 * together with that same factory, which also acts as the name mapper. HandleSqlException throws
 * on every path, so a database error always reaches the caller as a repository exception rather
 * than as a SqlException or an empty result.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class SQCChartTemplateRepository : Repository<SQCChartTemplate>
	{
        public SQCChartTemplateRepository( string databaseName ) : base( databaseName ) { }

        #region Repository members
		public List<SQCChartTemplate> GetAllFromSQCChartTemplate()
		{
            // The factory is created before the try, so the catch can pass it to
            // HandleSqlException as the mapper.
            var selectionFactory = new GetAllFromSQCChartTemplateSelectionFactory();

            try
            {
                return Find( selectionFactory , new GetAllFromSQCChartTemplateFactory() , new NullableIdentity() ,null );
            }
            catch (SqlException sqlException)
            {
                HandleSqlException( sqlException , selectionFactory);
            }
            return new List<SQCChartTemplate>();
		}
        public SQCChartTemplate GetSQCChartTemplateBySQCChartTemplateID(Int16 SQCChartTemplateIDField)
		{
            var selectionFactory = new GetSQCChartTemplateBySQCChartTemplateIDSelectionFactory();

            try
            {
                // The key is an Int16, the same type that the delete and insert factories use for
                // SQCChartTemplateID.
                return FindOne( selectionFactory , new GetSQCChartTemplateBySQCChartTemplateIDFactory() , SQCChartTemplateIDField );
            }
            catch (SqlException sqlException)
            {
                HandleSqlException( sqlException , selectionFactory);
            }
            return new SQCChartTemplate();
		}
        public List<SQCChartTemplate> GetSQCChartTemplateSearch(Int16? sQCChartTemplateID , String name , Int32? sQCChartTypeID , Int32? sequence , Int32? sQCDataSourceID , Int32? locationID , Int16? divisionID , Boolean? active , Int32? flags , Int32? currentPage , Int32? pageSize , String sortBy)
        {
            var selectionFactory = new GetSQCChartTemplateSearchSelectionFactory();

            try
            {
                // The twelve arguments are packed into a GetSQCChartTemplateSearchIdentity in the
                // order they arrive, so the paging and sorting values travel together with the
                // filters.
                return Find( selectionFactory , new GetSQCChartTemplateSearchFactory() , new GetSQCChartTemplateSearchIdentity( sQCChartTemplateID , name , sQCChartTypeID , sequence , sQCDataSourceID , locationID , divisionID , active , flags , currentPage , pageSize , sortBy ) );
            }
            catch (SqlException sqlException)
            {
                HandleSqlException( sqlException , selectionFactory);
            }
            return new List<SQCChartTemplate>();
        }
		public void Add(SQCChartTemplate sQCChartTemplate)
        {
            var insertFactory = new SQCChartTemplateInsertFactory();

            try
            {
                // This calls the inherited Add overload that takes a factory, not this method
                // again, because the argument list differs.
                Add( insertFactory , sQCChartTemplate );
            }
            catch (SqlException sqlException)
            {
                HandleSqlException( sqlException , insertFactory);
            }
        }
        public void Remove(Int16 SQCChartTemplateID)
        {
            // The factory is typed through IDeleteFactory<Int16> to match the Int16 key that
            // Remove receives.
            IDeleteFactory<Int16> deleteFactory = new SQCChartTemplateDeleteFactory();

            try
            {
                Remove( deleteFactory , SQCChartTemplateID );
            }
            catch (SqlException sqlException)
            {
                HandleSqlException( sqlException , deleteFactory);
            }
        }
		public void Save(SQCChartTemplate sQCChartTemplate)
        {
            var updateFactory = new SQCChartTemplateUpdateFactory();

            try
            {
                Save( updateFactory , sQCChartTemplate );
            }
            catch (SqlException sqlException)
            {
                HandleSqlException( sqlException , updateFactory);
            }
        }
		public List<SQCChartTemplate> ProcessManySQCChartTemplateXML(String itemXML)
        {
            var selectionFactory = new ProcessManySQCChartTemplateXMLSelectionFactory();

            try
            {
                // The XML string goes to the procedure unchanged, and each returned row becomes
                // one entity built by ProcessManySQCChartTemplateXMLFactory.
                return Find( selectionFactory , new ProcessManySQCChartTemplateXMLFactory() , itemXML );
            }
            catch (SqlException sqlException)
            {
                HandleSqlException( sqlException , selectionFactory);
            }
            return new List<SQCChartTemplate>();
        }
        #endregion

        #region Members
		/// <summary>
		/// Turns a SqlException into one of three repository exceptions and never returns normally.
		/// </summary>
		private void HandleSqlException( SqlException exception , IDbToBusinessEntityNameMapper mapper )
		{
			// Only errors raised by the procedure itself are sorted by State; any other error
			// number falls through to RepositoryFailureException.
			if( exception.Number == SQLServer.ErrorCodes.SqlUserRaisedError )
			{
				switch( exception.State )
				{
					case SQLServer.ErrorCodes.ValidationError :
						// A validation message is split on colons into the parameter name and the
						// message: "name:Required" gives "name" and "Required", and the mapper
						// turns "name" into Name. With "name:a:b" only "a" is kept as the message,
						// and a message with no colon leaves one element, so elements[1] throws
						// IndexOutOfRangeException. Only the first error in the collection is
						// read.
						string[] elements = exception.Errors[0].Message.Split(':');
						throw new RepositoryValidationException( mapper.MapDbParameterToBusinessEntityProperty( elements[0] ) , elements[1] , exception );

					case SQLServer.ErrorCodes.ConcurrencyViolationError :
						throw new ConcurrencyViolationException( exception.Message , exception );

					default :
						throw new RepositoryFailureException( exception );
				}
			}
			throw new RepositoryFailureException( exception );
		}
        #endregion
    }
}
