using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// The Insert Factory for the LoadPort object.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal sealed class LoadPortInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<LoadPort>
    {
        #region IInsertFactory<LoadPort> Members

        /// <summary>
        /// Constructs a sql command ot insert a LoadPort.
        /// </summary>
        /// <param name="db">The database to insert to.</param>
        /// <param name="loadPort">The LoadPort business entity.</param>
        /// <returns>The sql command to insert the LoadPort.</returns>
        public DbCommand ConstructInsertCommand(Database db, LoadPort loadPort)
        {
            // Parameters with no value when the entity field is null reach the procedure as
            // database nulls, so procedure defaults do not take their place.
            var dbCommand = db.GetStoredProcCommand("InsertLoadPort");

            // Active has a null branch here, so an insert can send a null Active to the procedure.
            if (loadPort.Active.HasValue == false)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, loadPort.Active);
            }

            if (loadPort.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, loadPort.CreatedBy);
            }

            if (loadPort.CreatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, loadPort.CreatedOn);
            }

            if (loadPort.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, loadPort.LastUpdatedBy);
            }

            if (loadPort.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, loadPort.LastUpdatedOn);
            }

            if (loadPort.LoadPortDescription == null)
            {
                db.AddInParameter(dbCommand, "loadPortDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "loadPortDescription", DbType.String, loadPort.LoadPortDescription);
            }

            // loadPortID is an output parameter that the procedure fills with the new identity;
            // the value of the entity passed in is only a starting value.
            db.AddOutParameter(dbCommand, "loadPortID", DbType.Int32, loadPort.LoadPortID);

            if (loadPort.LoadPortName == null)
            {
                db.AddInParameter(dbCommand, "loadPortName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "loadPortName", DbType.String, loadPort.LoadPortName);
            }

            // LocationID is always sent with its value.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, loadPort.LocationID);

            return dbCommand;
        }

        /// <summary>
        /// Retrieves the identity from the insert command and updates the business entity.
        /// </summary>
        /// <param name="db">The database to retrieve the identity from.</param>
        /// <param name="command">The insert command ran against the database.</param>
        /// <param name="loadPort">The LoadPort business entity.</param>
        public void SetNewID(Database db, DbCommand command, LoadPort loadPort)
        {
            // The cast throws if the procedure leaves the output null; read this only after the
            // command has run.
            var loadPortID = (int)db.GetParameterValue(command, "loadPortID");
            loadPort.LoadPortID = loadPortID;
        }

        #endregion

        #region IDbToBusinessEntityNameMappper Members

        /// <summary>
        /// Maps the sql parameter name to the corresponding property on the business entity.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The property on the business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // loadPortID has no case because it is an output, so a validation error naming it
            // throws ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "loadPortDescription":
                    return "LoadPortDescription";
                case "loadPortName":
                    return "LoadPortName";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
