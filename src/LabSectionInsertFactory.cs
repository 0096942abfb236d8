/*
 * Builds the InsertLabSection command from a LabSection and, after it runs, copies the generated
 * ID back into the same object. The repository's Add hands this factory to the base Add; SetNewID
 * only makes sense after the command has run, since the output parameter gets its value from the
 * procedure. On a user-raised SQL error, HandleSqlException uses the mapper here to name the
 * property at fault.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class LabSectionInsertFactory : IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.LabSection>
	{
		#region IInsertFactory Members

        public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.LabSection labSection)
		{
            DbCommand dbCommandWrapper = db.GetStoredProcCommand("InsertLabSection");
            // Each nullable field gets one of two AddInParameter overloads: without a value when
            // the field is null, with the value otherwise, so the parameter exists on the command
            // either way.
            if (labSection.Active == null)
            {
                db.AddInParameter(dbCommandWrapper, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "active", DbType.Boolean, labSection.Active);
            }
            if (labSection.CreatedBy == null)
            {
                db.AddInParameter(dbCommandWrapper, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "createdBy", DbType.String, labSection.CreatedBy);
            }
            if (labSection.CreatedOn == null)
            {
                db.AddInParameter(dbCommandWrapper, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "createdOn", DbType.DateTime, labSection.CreatedOn);
            }
            // DepartmentID and LocationID are added directly with no null branch, unlike the
            // optional fields around them.
            db.AddInParameter(dbCommandWrapper, "departmentID", DbType.Int32, labSection.DepartmentID);
            // labSectionID is an output parameter rather than an input, because the procedure
            // supplies the new ID; SetNewID reads it back by this same name.
            db.AddOutParameter(dbCommandWrapper, "labSectionID", DbType.Int32, labSection.LabSectionID);
            if (labSection.LabSectionName == null)
            {
                db.AddInParameter(dbCommandWrapper, "labSectionName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "labSectionName", DbType.String, labSection.LabSectionName);
            }
            if (labSection.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommandWrapper, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "lastUpdatedBy", DbType.String, labSection.LastUpdatedBy);
            }
            if (labSection.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommandWrapper, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "lastUpdatedOn", DbType.DateTime, labSection.LastUpdatedOn);
            }
            db.AddInParameter(dbCommandWrapper, "locationID", DbType.Int32, labSection.LocationID);
            // A null DefaultPrinterID takes the valueless overload, so a section without a default
            // printer still gets the parameter on the command.
            if (labSection.DefaultPrinterID == null)
            {
                db.AddInParameter(dbCommandWrapper, "defaultPrinterID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "defaultPrinterID", DbType.Int32, labSection.DefaultPrinterID);
            }
            if (labSection.LabSectionCode == null)
            {
                db.AddInParameter(dbCommandWrapper, "labSectionCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "labSectionCode", DbType.String, labSection.LabSectionCode);
            }
            // The command is returned unexecuted, with every parameter added by name.
            return dbCommandWrapper;
		}

        /// <summary>
        /// Retrieves the value of the <i>labSectionID</i> output parameter from the <paramref name="command"/> and sets the value into the <paramref name="labSection" />
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance.</param>
        /// <param name="command">Stored procedure command which has already been executed.</param>
        /// <param name="labSection">The <see cref="BraveNor.LIMS.DAL.BusinessEntities.LabSection" /> that was inserted.</param>
        public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.LabSection labSection)
        {
            // The unboxing cast needs a non-null Int32 in the output parameter; a DBNull value
            // there makes the cast throw InvalidCastException.
            System.Int32 labSectionID = (System.Int32)(db.GetParameterValue(command, "labSectionID"));
            // The new ID is written into the caller's own LabSection, so once SetNewID has run the
            // object passed in carries its database ID.
            labSection.LabSectionID = labSectionID;
        }

		#endregion
        #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Camel-case parameter names map to Pascal-case properties, for example "createdOn" to
            // "CreatedOn"; labSectionID has no case, so an error naming it throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "departmentID":
                    return "DepartmentID";
                case "labSectionName":
                    return "LabSectionName";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "defaultPrinterID":
                    return "DefaultPrinterID";
                case "labSectionCode":
                    return "LabSectionCode";
                default:
                    throw new ArgumentException (dbParameter);
            }
        }
        #endregion
    }
}
