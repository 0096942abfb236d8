/*
 * Builds the stored-procedure command that inserts one InstrumentWorkflowManagerStep. It copies
 * the entity's properties into named input parameters and declares an output parameter for the
 * generated ID. After the command has run, SetNewID reads that output back into the entity, so
 * ConstructInsertCommand must have built the same command first. The name mapper turns parameter
 * names found in database validation errors into entity property names for the repository's error
 * handling.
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
    /// Insert Factory class for InstrumentWorkflowManagerStep
    /// </summary>
    internal sealed class InstrumentWorkflowManagerStepInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InstrumentWorkflowManagerStep>
    {
        #region Constructors


	    public InstrumentWorkflowManagerStepInsertFactory()
	    {
	    }


	    #endregion

        #region IInsertFactory<InstrumentWorkflowManagerStep> Members

	    /// <summary>
	    /// Each nullable or string property gets a null check. A null adds the parameter without a
	    /// value; otherwise the property's value is passed. InstrumentWorkflowManagerID, LocationID
	    /// and ProcessStepID are passed straight through with no check.
	    /// </summary>
	    public DbCommand ConstructInsertCommand(Database db, InstrumentWorkflowManagerStep instrumentWorkflowManagerStep)
	    {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertInstrumentWorkflowManagerStep");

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

		    // Added with no null check, as are locationID and processStepID below.
		    db.AddInParameter(dbCommand, "instrumentWorkflowManagerID", DbType.Int32, instrumentWorkflowManagerStep.InstrumentWorkflowManagerID);

            if (instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription == null)
            {
                db.AddInParameter(dbCommand, "instrumentWorkflowManagerStepDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "instrumentWorkflowManagerStepDescription", DbType.String, instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription);
            }

		    // Declared as an output rather than an input, so the entity's ID is not sent as a
		    // value to look up. SetNewID reads the value back once the command has executed.
		    db.AddOutParameter(dbCommand, "instrumentWorkflowManagerStepID", DbType.Int32, instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID);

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

	    /// <summary>
	    /// Reads the output parameter declared in ConstructInsertCommand and writes it into the
	    /// entity, so the caller's object carries the new ID after the insert. The cast to int
	    /// fails if the output is still a database null.
	    /// </summary>
	    public void SetNewID(Database db, DbCommand command, InstrumentWorkflowManagerStep instrumentWorkflowManagerStep)
	    {
            int instrumentWorkflowManagerStepIDOutputValue = (int)db.GetParameterValue(command, "instrumentWorkflowManagerStepID");
            instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID = instrumentWorkflowManagerStepIDOutputValue;


	    }


	    #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each camel-case parameter name to its property name; for example, "sequenceNo"
        /// becomes "SequenceNo". The output parameter instrumentWorkflowManagerStepID has no case
        /// here, so an error naming it throws ArgumentException like any unknown name.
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
                // Any other name, including null, throws. The message is the shared resource text,
                // and dbParameter is attached as the parameter name.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
	    }

	    #endregion

    }
}
