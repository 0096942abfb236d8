/*
 * Builds the command that deletes a single job charge through the DeleteJobCharge stored
 * procedure, given its integer ID.
 */
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobChargeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructDeleteCommand(Database db, int JobChargeID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteJobCharge");
            // This parameter is named JobChargeID with a capital J, and the mapper below matches
            // that exact spelling.
            db.AddInParameter(cmd, "JobChargeID", System.Data.DbType.Int32, JobChargeID);
            return cmd;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapper knows only this one name; the comparison is ordinal and case-sensitive,
            // so "jobChargeID" would throw.
            if (dbParameter == "JobChargeID")
            {
                return "JobChargeID";
            }
            else
            {
                throw new System.ArgumentException(
                        string.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
