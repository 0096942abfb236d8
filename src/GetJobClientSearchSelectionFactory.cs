/*
 * Builds the GetJobClientSearch stored-procedure command from a GetJobClientSearchIdentity, and
 * maps the procedure's lower camel case parameter names back to Pascal case entity property names.
 * JobClientRepository.GetJobClientSearch creates the identity, then passes this factory and
 * GetJobClientSearchFactory to Find: this class shapes the request and the other reads each result
 * row. If the call raises a SqlException, the same instance goes to HandleSqlException, which
 * translates a server validation message naming a parameter through the mapper.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobClientSearchSelectionFactory   : ISelectionFactory< GetJobClientSearchIdentity>, IDbToBusinessEntityNameMapper
    {

     #region ISelectionFactory<GetJobClientSearchIdentity> Members
       
        public DbCommand ConstructSelectCommand(Database db, GetJobClientSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobClientSearch");
            
            // All thirteen parameters are always added, with no null checks and nullable values
            // passed as they are, so the command has the same parameter list whichever filters are
            // set.
            db.AddInParameter (command , "jobID", System.Data.DbType.Int64, domainObject.JobID  );
			db.AddInParameter (command , "clientID" , System.Data.DbType.Int32, domainObject.ClientID );
			db.AddInParameter (command , "reportedClientName" , System.Data.DbType.String, domainObject.ReportedClientName );
			db.AddInParameter (command , "flags" , System.Data.DbType.Int32, domainObject.Flags );
			db.AddInParameter (command , "createdOn" , System.Data.DbType.DateTime, domainObject.CreatedOn );
			db.AddInParameter (command , "createdBy" , System.Data.DbType.String, domainObject.CreatedBy );
			db.AddInParameter (command , "clientRefNo" , System.Data.DbType.String, domainObject.ClientRefNo );
			db.AddInParameter (command , "reportedTitle" , System.Data.DbType.String, domainObject.ReportedTitle );
			db.AddInParameter (command , "belongsTo" , System.Data.DbType.String, domainObject.BelongsTo );
            db.AddInParameter(command, "recordID", System.Data.DbType.String, domainObject.RecordID);
            // Paging values are passed straight through; the range they accept, and what null
            // means for them, is left to the procedure.
            db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter (command , "pageSize" , System.Data.DbType.Int32, domainObject.PageSize );
			db.AddInParameter (command , "sortBy" , System.Data.DbType.String, domainObject.SortBy );			
            
            return command;
        }

     #endregion
     #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

            // The switch is case-sensitive and its labels are exactly the names added above, so a
            // validation message naming sortBy becomes SortBy, while SortBy itself would throw.
            switch (dbParameter)
            {
                case "jobID":
                {
                    return "JobID";
                }

                case "clientID":
                {
                    return "ClientID";
                }

                case "reportedClientName":
                {
                    return "ReportedClientName";
                }

                case "flags":
                {
                    return "Flags";
                }

                case "createdOn":
                {
                    return "CreatedOn";
                }

                case "createdBy":
                {
                    return "CreatedBy";
                }

                case "clientRefNo":
                {
                    return "ClientRefNo";
                }

                case "reportedTitle":
                {
                    return "ReportedTitle";
                }

                case "belongsTo":
                {
                    return "BelongsTo";
                }

                case "recordID":
                {
                    return "RecordID";
                }

                case "currentPage":
                {
                    return "CurrentPage";
                }

                case "pageSize":
                {
                    return "PageSize";
                }

                case "sortBy":
                {
                    return "SortBy";
                }

            }
            // Reaching here means the name matches no parameter this command sends; the name is
            // passed as the exception's parameter-name argument.
            throw new ArgumentException  (String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion

    }
}
