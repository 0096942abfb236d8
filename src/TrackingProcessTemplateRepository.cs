/*
 * Reads and writes tracking process templates by pairing a command-building factory with the base
 * Repository methods; reads also supply a row factory. Any SqlException from those calls goes to
 * HandleSqlException, which always throws and converts it into a RepositoryValidationException,
 * ConcurrencyViolationException or RepositoryFailureException. Other exception types propagate
 * unchanged. The factory that built the failing command also serves as the name mapper for that
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class TrackingProcessTemplateRepository : Repository<TrackingProcessTemplate>
	{

		/// <summary>
		/// databaseName is passed unchanged to the base constructor.
		/// </summary>
		public TrackingProcessTemplateRepository(string databaseName) : base(databaseName) { }

        public List<TrackingProcessTemplate> GetAllFromTrackingProcessTemplate()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromTrackingProcessTemplateSelectionFactory();

            try
            {
                // The selection factory ignores this identity; it fills the identity argument that
                // Find requires.
                NullableIdentity identity = new NullableIdentity();
                return this.Find(selectionFactory, new GetAllFromTrackingProcessTemplateFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<TrackingProcessTemplate>();
        }
		
		public TrackingProcessTemplate GetTrackingProcessTemplateByTrackingProcessTemplateAutoID(int TrackingProcessTemplateAutoIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetTrackingProcessTemplateByTrackingProcessTemplateAutoIDSelectionFactory();
			try
			{
				// FindOne receives the auto ID as the selection identity, and the row factory maps
				// the returned row.
				return this.FindOne(selectionFactory, new GetTrackingProcessTemplateByTrackingProcessTemplateAutoIDFactory(), TrackingProcessTemplateAutoIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new TrackingProcessTemplate();
		}
		
		public List<TrackingProcessTemplate> GetTrackingProcessTemplateSearch(int? trackingProcessTemplateAutoID, int? trackingProcessTemplateID, int? trackingProcessID, int? trackingChildProcessID, string trackingProcessTemplateName, int? locationID, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetTrackingProcessTemplateSearchIdentity> selectionFactory = new GetTrackingProcessTemplateSearchSelectionFactory();
			try
			{
				// All nine arguments are wrapped unchanged, nulls included, for the search
				// selection factory to turn into parameters.
				GetTrackingProcessTemplateSearchIdentity identity = new GetTrackingProcessTemplateSearchIdentity(trackingProcessTemplateAutoID, trackingProcessTemplateID, trackingProcessID, trackingChildProcessID, trackingProcessTemplateName, locationID, currentPage, pageSize, sortBy);
				return this.Find(selectionFactory, new GetTrackingProcessTemplateSearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<TrackingProcessTemplate>();
		}

		public void Add(TrackingProcessTemplate trackingProcessTemplate)
		{
			TrackingProcessTemplateInsertFactory insertFactory = new TrackingProcessTemplateInsertFactory();

			try
			{
				// Resolves to the base Repository's two-argument Add overload that takes the
				// insert factory, not to this one-argument method.
				this.Add(insertFactory, trackingProcessTemplate);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}
		
		public void Remove(int TrackingProcessTemplateAutoID)
		{
			IDeleteFactory<int> deleteFactory = new TrackingProcessTemplateDeleteFactory();
			try
			{
				// Base Remove is given the delete factory, which builds its command from the auto
				// ID alone.
				this.Remove(deleteFactory, TrackingProcessTemplateAutoID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(TrackingProcessTemplate trackingProcessTemplate)
		{
			TrackingProcessTemplateUpdateFactory updateFactory = new TrackingProcessTemplateUpdateFactory();
			try
			{
				// The update factory also serves as the name mapper if the update raises a
				// SqlException.
				this.Save(updateFactory, trackingProcessTemplate);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		public List<TrackingProcessTemplate> ProcessManyTrackingProcessTemplateXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyTrackingProcessTemplateXMLSelectionFactory();

			try
			{
				// The XML string is both the selection identity and the procedure's only
				// parameter. Each returned row becomes one entity, including its ActionRequired
				// value.
				return this.Find(selectionFactory, new ProcessManyTrackingProcessTemplateXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<TrackingProcessTemplate>();
		}

		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised SQL errors with a recognised state get a specific exception. Every
			// other SqlException, including user-raised errors with any other state, falls through
			// to RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				if (ex.State == SQLServer.ErrorCodes.ValidationError)
				{
					// The first error's message is expected in the form name:text. For example,
					// "locationID:required" with the search factory becomes property LocationID
					// and message "required".
					string[] parameters = ex.Errors[0].Message.Split(':');
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);
				}
				else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
				{
					// A concurrency violation keeps the original SQL message.
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
	}
}
