using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the construction of commands to update instances of the SQCAction type.
    /// </summary>
    internal class SQCActionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCAction>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SQCActionUpdateFactory"/> class.
        /// </summary>
        public SQCActionUpdateFactory()
        {
        }

        #region IUpdateFactory<SQCAction> Members

        /// <summary>
        /// Constructs a <see cref="DbCommand"/> to update an instance of the <see cref="SQCAction"/> type.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance that is the target of the command.</param>
        /// <param name="sQCAction">The <see cref="SQCAction"/> instance to update.</param>
        /// <returns>The DbCommand to update the data.</returns>
        public DbCommand ConstructUpdateCommand(Database db, SQCAction sQCAction)
        {
			// Unlike the insert, the identifier goes in as an input that picks the row to change,
			// and nothing is read back after execution.
			DbCommand command = db.GetStoredProcCommand("UpdateSQCAction");

            // SQCActionID is not nullable here; an unsaved instance with a default of 0 is sent as
            // 0 and may match no row.
            db.AddInParameter(command, "sQCActionID", DbType.Int32, sQCAction.SQCActionID);

			// Each nullable field is still sent, without a value when null, so a null property may
			// overwrite the stored column depending on the procedure.
			if (sQCAction.Name == null)
                db.AddInParameter(command, "name", DbType.String);
            else
                db.AddInParameter(command, "name", DbType.String, sQCAction.Name);

            if (sQCAction.LocationID == null)
                db.AddInParameter(command, "locationID", DbType.Int32);
            else
                db.AddInParameter(command, "locationID", DbType.Int32, sQCAction.LocationID);

            if (sQCAction.DivisionID == null)
                db.AddInParameter(command, "divisionID", DbType.Int16);
            else
                db.AddInParameter(command, "divisionID", DbType.Int16, sQCAction.DivisionID);

            if (sQCAction.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, sQCAction.Flags);

            if (sQCAction.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, sQCAction.CreatedOn);

            if (sQCAction.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, sQCAction.CreatedBy);

            if (sQCAction.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sQCAction.LastUpdatedOn);

            if (sQCAction.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, sQCAction.LastUpdatedBy);

			return command;
		}

		#endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a <see cref="DbCommand"/> parameter to the corresponding name of 
		/// the associated <see cref="SQCAction"/> property.
        /// </summary>
        /// <param name="dbParameter">The name of the <see cref="DbCommand"/> parameter to map.</param>
        /// <returns>The name of the corresponding property for the <see cref="SQCAction"/> type.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Translates the parameter name in a "parameterName:message" validation error into the
            // property name. Names missing from this list raise ArgumentException, which replaces
            // the validation error.
            switch (dbParameter)
            {
				case "sQCActionID":
					return "SQCActionID";
				case "name":
					return "Name";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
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
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
