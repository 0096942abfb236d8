/*
 * Builds the command for the DeleteResultSpecLimitsBySampleIDAndSpecID stored procedure for one
 * sample ID and one spec ID. ConstructDeleteCommand reads SampleID and SpecID from the identity
 * object it is given and returns the command without running it.
 * MapDbParameterToBusinessEntityProperty names the identity property behind each of the two
 * parameters and throws for any other name.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for ResultSpecLimitDeleteBySampleIDAndSpecIDFactory.
    /// </summary>
    internal sealed class ResultSpecLimitDeleteBySampleIDAndSpecIDFactory : IDeleteFactory<GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity> Members
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="identity">The sample ID and spec ID.</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity identity)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteResultSpecLimitsBySampleIDAndSpecID");
            // sampleID is passed as a 64-bit integer and specID as a 32-bit one. Both are read
            // from identity without a null check, so a null identity throws here.
            db.AddInParameter(command, "sampleID", DbType.Int64, identity.SampleID);
            db.AddInParameter(command, "specID", DbType.Int32, identity.SpecID);
            return command;
        }
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "sampleID" and "specID", matched exactly and case-sensitively, produce a
            // result.
            string businessEntityProperty = null;
            switch (dbParameter)
            {
                case "sampleID":
                    businessEntityProperty = "SampleID";
                    break;
                case "specID":
                    businessEntityProperty = "SpecID";
                    break;

                // Any other name throws ArgumentException, with the shared InvalidParameterName
                // text as the message and the offending name as ParamName.
                default:
                    throw new ArgumentException( 
						string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), 
						dbParameter);
            }
            return businessEntityProperty;
        }
        #endregion
    }
}
