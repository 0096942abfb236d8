/*
 * Builds the UpdateLabSection command that the repository's Save hands to the base Save, sending
 * every LabSection field, the ID included, as an input parameter. Null optional fields use the
 * AddInParameter overload without a value, so each parameter is present either way. The name
 * mapper serves HandleSqlException, which on user-raised state 1 errors maps the name before the
 * colon, and on state 2 errors throws ConcurrencyViolationException without using it.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class LabSectionUpdateFactory : IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.LabSection>
	{
		#region IUpdateFactory Members

        public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.LabSection labSection)
		{
            DbCommand dbCommandWrapper = db.GetStoredProcCommand("UpdateLabSection");
            // For Active and the other optional fields, the null test picks between the valueless
            // overload and the one carrying the value.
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
            // DepartmentID and LocationID are always sent with their values, with no null branch.
            db.AddInParameter(dbCommandWrapper, "departmentID", DbType.Int32, labSection.DepartmentID);
            // Unlike the insert, labSectionID is an input carrying the entity's existing ID, and
            // no output parameter is declared, so nothing is copied back after the update.
            db.AddInParameter(dbCommandWrapper, "labSectionID", DbType.Int32, labSection.LabSectionID);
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
            if (labSection.DefaultPrinterID == null)
            {
                db.AddInParameter(dbCommandWrapper, "defaultPrinterID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "defaultPrinterID", DbType.Int32, labSection.DefaultPrinterID);
            }
            // LabSectionCode follows the same rule: null sends the parameter with no value given.
            if (labSection.LabSectionCode == null)
            {
                db.AddInParameter(dbCommandWrapper, "labSectionCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommandWrapper, "labSectionCode", DbType.String, labSection.LabSectionCode);
            }
            // The command is returned without being run; executing it is left to the caller.
            return dbCommandWrapper;
		}

		#endregion
        #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps camel-case names to Pascal-case properties, for example "lastUpdatedBy" to
            // "LastUpdatedBy"; unlike the insert mapper it also knows labSectionID, since the
            // update sends it as an input.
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
                case "labSectionID":
                    return "LabSectionID";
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
                    // An unrecognised name throws ArgumentException from inside
                    // HandleSqlException, so that exception surfaces instead of
                    // RepositoryValidationException.
                    throw new ArgumentException (dbParameter);
            }
        }
        #endregion
    }
}
