/*
 * Builds a call to the stored procedure that looks up a Result by digest code, element ID, job ID,
 * location ID and sample ID. It reads all five values from the identity object and adds each one
 * as a typed input parameter. A matching name mapper lists the same five parameter names.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDSelectionFactory : ISelectionFactory<GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Public Methods

        public GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDSelectionFactory()
        {
        }

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The db.</param>
		/// <param name="getResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity">The Identity.</param>
        public DbCommand ConstructSelectCommand(Database db, GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity getResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity)
		{
            // The procedure name passed to GetStoredProcCommand must match the name defined in the
            // database exactly.
            DbCommand command = db.GetStoredProcCommand("GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID");
            // Each parameter's DbType follows its property's type: String for the code, Int32 for
            // element and location, and Int64 for job and sample.
            db.AddInParameter(command, "digestCode", DbType.String, getResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity.DigestCode);
            db.AddInParameter(command, "elementID", DbType.Int32, getResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity.ElementID);
            db.AddInParameter(command, "jobID", DbType.Int64, getResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity.JobID);
            db.AddInParameter(command, "locationID", DbType.Int32, getResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity.LocationID);
            db.AddInParameter(command, "sampleID", DbType.Int64, getResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity.SampleID);
            return command;
		}

        /// <summary>
        /// Each known name maps to itself, lowercase first letter included, rather than to the
        /// property name on the identity. Callers therefore get back the parameter name unchanged.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "digestCode":
                    return "digestCode";

                case "elementID":
                    return "elementID";

                case "jobID":
                    return "jobID";

                case "locationID":
                    return "locationID";

                case "sampleID":
                    return "sampleID";

                default:
                    // Names outside the five parameters throw, with the name as the message.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
	}
}
