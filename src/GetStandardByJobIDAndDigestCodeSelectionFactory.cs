/*
 * Pairs an identity carrying a job ID and a digest code with a factory that turns it into a call
 * to the GetStandardByJobIDAndDigestCode procedure. The job ID goes as a 64-bit integer and the
 * digest code as a string. The mapper recognises only jobID. A validation error naming digestCode,
 * or any other name, raises ArgumentException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetStandardByJobIDAndDigestCodeIdentity
    {
        public GetStandardByJobIDAndDigestCodeIdentity(long jobID, string digestCode)
        {
            this.JobID = jobID;

            this.DigestCode = digestCode;
        }

        public long JobID{get; set;}

        public string DigestCode{get; set;}
    }

    internal sealed class GetStandardByJobIDAndDigestCodeSelectionFactory : ISelectionFactory<GetStandardByJobIDAndDigestCodeIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetStandardByJobIDAndDigestCodeSelectionFactory" /> class.
        /// </summary>
        public GetStandardByJobIDAndDigestCodeSelectionFactory()
        {
        }

        /// <summary>
        /// With database instance to create command GetStandardByJobIDAndDigestCode
        /// </summary>
        /// <param name="db">instance</param>
        public DbCommand ConstructSelectCommand(Database db, GetStandardByJobIDAndDigestCodeIdentity domainobject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardByJobIDAndDigestCode");


            // DbType.Int64 matches the long JobID, so the full range of the property reaches the
            // procedure.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainobject.JobID);


            db.AddInParameter(dbCommand, "digestCode", DbType.String, domainobject.DigestCode);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jobID")
            {
                return "JobID";
            }

            // String.Format receives only the resource text, so no placeholder is filled.
            // dbParameter becomes the ArgumentException's paramName, not part of its message.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
