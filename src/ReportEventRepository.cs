/*
 * Provides ReportEvent reads and writes, each pairing a stored-procedure factory with a call to
 * the base Repository. Every public method builds its factory and runs the base Find, FindOne,
 * Add, Remove or Save inside a try. On a SqlException it passes the exception to
 * HandleSqlException together with that factory, which serves as the name mapper for validation
 * errors. HandleSqlException throws on every path, so a SqlException never leaves these methods as
 * is.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ReportEventRepository : Repository<ReportEvent>
    {
        public ReportEventRepository(String databaseName) : base(databaseName) { }


/// <summary>
/// The empty list after the catch is reached only if HandleSqlException returns, which it never
/// does; it is there because C# requires every path to return a value.
/// </summary>
public List<ReportEvent> GetAllFromReportEvent()
{
    ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromReportEventSelectionFactory();
    try
    {
        NullableIdentity nullId = new NullableIdentity();
        return Find(selectionFactory, new GetAllFromReportEventFactory(), nullId);
    }
    catch (SqlException se)
    {
        HandleSqlException(se, selectionFactory);
    }
return new List<ReportEvent>();

}

public ReportEvent GetReportEventByReportEventID(Int32 ReportEventIDField)
{
    ISelectionFactory<Int32> selectionFactory = new GetReportEventByReportEventIDSelectionFactory();
    try
    {
        return FindOne(selectionFactory, new GetReportEventByReportEventIDFactory(), ReportEventIDField);
    }
    catch (SqlException se)
    {
        HandleSqlException(se, selectionFactory);
    }
return new ReportEvent();

}

/// <summary>
/// The search arguments go into GetReportEventSearchIdentity in the same order, and a null argument
/// stays null in the criteria.
/// </summary>
public List<ReportEvent> GetReportEventSearch(Int32? reportEventID,Int32? reportBatchEventID,String title,String description,String reportType,Int32? reportingTemplateID,Int32? emailTemplateID,Boolean? useGlobal,String belongsTo,Int64? recordID,Int32? flags,Int32? currentPage,Int32? pageSize,String sortBy)
{
    ISelectionFactory<GetReportEventSearchIdentity> selectionFactory = new GetReportEventSearchSelectionFactory();
    try
    {
        GetReportEventSearchIdentity criteria = new GetReportEventSearchIdentity(reportEventID, reportBatchEventID, title, description, reportType, reportingTemplateID, emailTemplateID, useGlobal, belongsTo, recordID, flags, currentPage, pageSize, sortBy);
        return Find(selectionFactory, new GetReportEventSearchFactory(), criteria);
    }
    catch (SqlException se)
    {
        HandleSqlException(se, selectionFactory);
    }
return new List<ReportEvent>();

}


public void Add(ReportEvent reportEvent)
{
    ReportEventInsertFactory insertFactory = new ReportEventInsertFactory();
    try
    {
        Add(insertFactory, reportEvent);
    }
    catch (SqlException se)
    {
        HandleSqlException(se, insertFactory);
    }
}

public void Remove(Int32 ReportEventID)
{
    IDeleteFactory<Int32> deleteFactory = new ReportEventDeleteFactory();
    try
    {
        Remove(deleteFactory, ReportEventID);
    }
    catch (SqlException se)
    {
        HandleSqlException(se, deleteFactory);
    }
}
public void Save(ReportEvent reportEvent)
{
    ReportEventUpdateFactory updateFactory = new ReportEventUpdateFactory();
    try
    {
        Save(updateFactory, reportEvent);
    }
    catch (SqlException se)
    {
        HandleSqlException(se, updateFactory);
    }
}
/// <summary>
/// The XML string is passed unchanged as the selection identity, and
/// ProcessManyReportEventXMLFactory turns the returned rows into ReportEvent objects.
/// </summary>
public List<ReportEvent> ProcessManyReportEventXML(String itemXML)
{
    ISelectionFactory<String> selectionFactory = new ProcessManyReportEventXMLSelectionFactory();
    try
    {
        return Find(selectionFactory, new ProcessManyReportEventXMLFactory(), itemXML);
    }
    catch (SqlException se)
    {
        HandleSqlException(se, selectionFactory);
    }
return new List<ReportEvent>();

}

        /// <summary>
        /// A user-raised error in the validation state becomes RepositoryValidationException, and
        /// one in the concurrency state becomes ConcurrencyViolationException. Any other error
        /// number or state becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						{
							// The first error's message must read parameterName:text. For
							// "title:Too long", ReportEventUpdateFactory's mapper turns title into
							// Title, and "Too long" becomes the error text.
							String[] arr = ex.Errors[0].Message.Split(':');
							throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(arr[0]), arr[1], ex);
						}
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
