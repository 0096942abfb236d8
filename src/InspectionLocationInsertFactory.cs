using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class constructs an InsertCommand for InspectionLocation objects.
    /// </summary>
    internal sealed class InspectionLocationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InspectionLocation>
    {
        #region Constructors
        /// <summary>
        /// The constructor for the InspectionLocationInsertFactory class.
        /// </summary>
        public InspectionLocationInsertFactory()
        {
        }
        #endregion

        #region ConstructInsertCommand method
		/// <summary>
        /// Interface IInsertFactory member.
        /// This method constructs the InsertCommand.
        /// </summary>
		/// <param name="db">The database being used for this Insert.</param>
        /// <param name="inspectionLocation">The InspectionLocation being inserted.</param>
        /// <returns>A constructed DbCommand object.</returns>
        public DbCommand ConstructInsertCommand(Database db, InspectionLocation inspectionLocation)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertInspectionLocation");

            // inspectionLocationName
            if (inspectionLocation.InspectionLocationName == null)
            {
				// A null string goes to the procedure as a typed NULL, and does not fall back to
				// any column default.
				db.AddInParameter(dbCommand, "inspectionLocationName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "inspectionLocationName", DbType.String, inspectionLocation.InspectionLocationName);
            }
            
            // description
            if (inspectionLocation.Description == null)
            {
				db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "description", DbType.String, inspectionLocation.Description);
            }
            
            // active
            if (inspectionLocation.Active == null)
            {
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, inspectionLocation.Active);
            }
            
            // flags
            if (inspectionLocation.Flags == null)
            {
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, inspectionLocation.Flags);
            }
            
            // createdOn
            if (inspectionLocation.CreatedOn == null)
            {
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, inspectionLocation.CreatedOn);
            }
            
            // createdBy
            if (inspectionLocation.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, inspectionLocation.CreatedBy);
            }
            
            // lastUpdatedOn
            if (inspectionLocation.LastUpdatedOn == null)
            {
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, inspectionLocation.LastUpdatedOn);
            }
            
            // lastUpdatedBy
            if (inspectionLocation.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, inspectionLocation.LastUpdatedBy);
            }
            
            // inspectionLocationTypeName
            if (inspectionLocation.InspectionLocationTypeName == null)
            {
                db.AddInParameter(dbCommand, "inspectionLocationTypeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "inspectionLocationTypeName", DbType.String, inspectionLocation.InspectionLocationTypeName);
            }
            
            // divisionID
            if (inspectionLocation.DivisionID == null)
            {
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, inspectionLocation.DivisionID);
            }

            // country
            db.AddInParameter(dbCommand, "country", DbType.String, inspectionLocation.Country);

            // city
            db.AddInParameter(dbCommand, "city", DbType.String, inspectionLocation.City);

            // inspectionLocationID
            db.AddOutParameter(dbCommand, "inspectionLocationID", DbType.Int32, 4);

            return dbCommand;
        }

        #endregion

        #region SetNewID method
        /// <summary>
        /// IInsertFactory member.
        /// This method sets the ID of the InspectionLocation business entity after an 
        /// insert has been performed.  It copies the new ID out of the parameter list
        /// and puts it into the correct property in the business entity.
        /// </summary>
        /// <param name="db">The Database being used for this Insert.</param>
        /// <param name="command">The DBCommand object that contains parameter information.</param>
        /// <param name="inspectionLocation">The InspectionLocation being inserted.</param>
        public void SetNewID(Database db, DbCommand command, InspectionLocation inspectionLocation)
        {
            // The lookup uses "InspectionLocationID" with a capital I, while the parameter was
            // added as "inspectionLocationID". The cast to int throws if the value comes back as
            // DBNull.
            int returnValue = (int)db.GetParameterValue(command, "InspectionLocationID");
            inspectionLocation.InspectionLocationID = returnValue;
        }
        #endregion

        #region MapDbParameterToBuisinessEntityProperty
        /// <summary>
        /// Interface member IDbToBusinessEntityNameMapper.
        /// This maps database parameters to businesss entity properties.
        /// Used for error handling to map where errors occur so the calling code
        /// can match up the field that had the error to the UI.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The name of the business entity object</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "inspectionLocationID":
                    return "InspectionLocationID";
                case "inspectionLocationName":
                    return "InspectionLocationName";
                case "description":
                    return "Description";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "inspectionLocationTypeName":
                    return "InspectionLocationTypeName";
                case "divisionID":
                    return "DivisionID";
                case "country":
                    return "Country";
                case "city":
                    return "City";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
