/*
 * Builds the stored-procedure command that updates one InstrumentWorkflowManagerStep. Every
 * column, including the step's own ID, goes in as an input parameter. As in the insert factory,
 * null properties are added without a value and the rest carry the entity's values. Its mapper
 * turns database parameter names from validation errors into property names for the repository's
 * exception handling.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Update Factory class for InstrumentWorkflowManagerStep
    /// </summary>
    internal class InstrumentWorkflowManagerStepUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InstrumentWorkflowManagerStep>
    {
        #region Constructors


	    public InstrumentWorkflowManagerStepUpdateFactory()
	    {
	    }


	    #endregion

        #region IUpdateFactory<InstrumentWorkflowManagerStep> Members

	    /// <summary>
	    /// Unlike the insert command, this declares no output parameter, and nothing reads an ID
	    /// back after execution.
	    /// </summary>
	    public DbCommand ConstructUpdateCommand(Database db, InstrumentWorkflowManagerStep instrumentWorkflowManagerStep)
	    {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateInstrumentWorkflowManagerStep");

            if (instrumentWorkflowManagerStep.CreatedBy == null)
		    {
			    db.AddInParameter(dbCommand, "createdBy", DbType.String);
		    }
		    else
		    {
			    db.AddInParameter(dbCommand, "createdBy", DbType.String, instrumentWorkflowManagerStep.CreatedBy);
		    }

		    if (instrumentWorkflowManagerStep.CreatedOn == null)
		    {
			    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
		    }
		    else
		    {
			    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, instrumentWorkflowManagerStep.CreatedOn);
		    }

		    if (instrumentWorkflowManagerStep.Flags == null)
		    {
			    db.AddInParameter(dbCommand, "flags", DbType.Int32);
		    }
		    else
		    {
			    db.AddInParameter(dbCommand, "flags", DbType.Int32, instrumentWorkflowManagerStep.Flags);
		    }

		    db.AddInParameter(dbCommand, "instrumentWorkflowManagerID", DbType.Int32, instrumentWorkflowManagerStep.InstrumentWorkflowManagerID);

            if (instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription == null)
            {
                db.AddInParameter(dbCommand, "instrumentWorkflowManagerStepDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "instrumentWorkflowManagerStepDescription", DbType.String, instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription);
            }

		    // Passed as an input here, whereas the insert declares it as an output, so the
		    // entity's current ID goes to the procedure.
		    db.AddInParameter(dbCommand, "instrumentWorkflowManagerStepID", DbType.Int32, instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID);

            if (instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepName == null)
            {
                db.AddInParameter(dbCommand, "instrumentWorkflowManagerStepName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "instrumentWorkflowManagerStepName", DbType.String, instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepName);
            }

		    if (instrumentWorkflowManagerStep.LastUpdatedBy == null)
		    {
			    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
		    }
		    else
		    {
			    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, instrumentWorkflowManagerStep.LastUpdatedBy);
		    }

		    if (instrumentWorkflowManagerStep.LastUpdatedOn == null)
		    {
			    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
		    }
		    else
		    {
			    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, instrumentWorkflowManagerStep.LastUpdatedOn);
		    }

		    // LocationID and ProcessStepID are passed without a null check, just as in the insert
		    // command.
		    db.AddInParameter(dbCommand, "locationID", DbType.Int32, instrumentWorkflowManagerStep.LocationID);

		    db.AddInParameter(dbCommand, "processStepID", DbType.Int32, instrumentWorkflowManagerStep.ProcessStepID);

            if (instrumentWorkflowManagerStep.ProcessStepMode == null)
            {
                db.AddInParameter(dbCommand, "processStepMode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "processStepMode", DbType.String, instrumentWorkflowManagerStep.ProcessStepMode);
            }

		    if (instrumentWorkflowManagerStep.SequenceNo == null)
		    {
			    db.AddInParameter(dbCommand, "sequenceNo", DbType.Int32);
		    }
		    else
		    {
			    db.AddInParameter(dbCommand, "sequenceNo", DbType.Int32, instrumentWorkflowManagerStep.SequenceNo);
		    }

            return dbCommand;
	    }


	    #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers all thirteen input parameters, including instrumentWorkflowManagerStepID. The
        /// insert mapper lacks that case because there the ID is an output. For example,
        /// "instrumentWorkflowManagerStepID" returns "InstrumentWorkflowManagerStepID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	    {
		    switch(dbParameter)
		    {
			    case "createdBy":
				    return "CreatedBy";
			    case "createdOn":
				    return "CreatedOn";
			    case "flags":
				    return "Flags";
			    case "instrumentWorkflowManagerID":
				    return "InstrumentWorkflowManagerID";
			    case "instrumentWorkflowManagerStepDescription":
				    return "InstrumentWorkflowManagerStepDescription";
			    case "instrumentWorkflowManagerStepID":
				    return "InstrumentWorkflowManagerStepID";
			    case "instrumentWorkflowManagerStepName":
				    return "InstrumentWorkflowManagerStepName";
			    case "lastUpdatedBy":
				    return "LastUpdatedBy";
			    case "lastUpdatedOn":
				    return "LastUpdatedOn";
			    case "locationID":
				    return "LocationID";
			    case "processStepID":
				    return "ProcessStepID";
			    case "processStepMode":
				    return "ProcessStepMode";
			    case "sequenceNo":
				    return "SequenceNo";
			    default:
                // Any other name, including null, throws ArgumentException carrying the shared
                // resource message.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
	    }

	    #endregion

    }
}
