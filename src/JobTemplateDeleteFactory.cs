/*
 * Builds the DeleteJobTemplate stored-procedure command for one template ID and maps its single
 * parameter name for the repository's error handling. Any other name passed to the mapper throws
 * ArgumentException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class JobTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
	    public JobTemplateDeleteFactory()
	    {
	    }

        public DbCommand ConstructDeleteCommand(Database db, int jobTemplateID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteJobTemplate");

            // The int key is passed straight through. No check for zero or negative IDs happens
            // here, so such values reach the procedure unchanged.
            db.AddInParameter(cmd, "jobTemplateID", DbType.Int32, jobTemplateID);
            
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobTemplateID":
                    return "jobTemplateID";

                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
