/*
 * Turns a GetTrackingProcessWorkflowSearchIdentity into the GetTrackingProcessWorkflowSearch
 * stored-procedure command, with one input parameter per identity property, and maps those
 * parameter names back to the property names. The repository's GetTrackingProcessWorkflowSearch
 * builds the identity and passes both to Find.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class GetTrackingProcessWorkflowSearchSelectionFactory  : ISelectionFactory<GetTrackingProcessWorkflowSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetTrackingProcessWorkflowSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db,   GetTrackingProcessWorkflowSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetTrackingProcessWorkflowSearch");
// Nullable values are passed straight through; nothing is checked or defaulted here.
db.AddInParameter (command, "locationID", DbType.Int32, domainObject.LocationID); 
db.AddInParameter (command, "currentPage", DbType.Int32, domainObject.CurrentPage); 
db.AddInParameter (command, "pageSize", DbType.Int32, domainObject.PageSize); 
db.AddInParameter (command, "sortBy", DbType.String, domainObject.SortBy); 
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                
                // Each case pairs a camel-case parameter name with its PascalCase property, so a
                // name added to the command above needs a case here too.
                case "locationID" : return "LocationID";
case "currentPage" : return "CurrentPage";
case "pageSize" : return "PageSize";
case "sortBy" : return "SortBy";
                
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
}
		#endregion
}
