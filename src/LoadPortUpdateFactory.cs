/*
 * Builds the UpdateLoadPort stored procedure command from a LoadPort, and maps parameter names
 * from database errors back to LoadPort property names. LoadPortRepository.Save creates this
 * factory and hands it, with the entity, to the base Save. On a SqlException it passes the factory
 * to HandleSqlException, which splits a validation message at ':' and maps the first part here.
 * The parameters mirror LoadPortInsertFactory's, except that loadPortID is an input carrying the
 * row's ID rather than an output receiving a new one.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// The Update Factory for the LoadPort object.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal class LoadPortUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<LoadPort>
    {
        #region IUpdateFactory<LoadPort> Members

        /// <summary>
        /// Constructs a sql command to update a LoadPort.
        /// </summary>
        /// <param name="db">The database to update to.</param>
        /// <param name="loadPort">The LoadPort business entity.</param>
        /// <returns>The sql command to update the LoadPort.</returns>
        public DbCommand ConstructUpdateCommand(Database db, LoadPort loadPort)
        {
            // Parameter names must agree with UpdateLoadPort's parameters and with the case labels
            // below, since the same strings come back in validation messages.
            var dbCommand = db.GetStoredProcCommand("UpdateLoadPort");

            if (loadPort.Active.HasValue == false)
            {
                // When Active has no value, it is added through the overload that takes no value;
                // when it has one, the boxed bool is passed. The same split applies to every
                // nullable or reference field below.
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

            // The ID selects the row to update, so the entity must already carry it, for example
            // from GetLoadPortByLoadPortID or from the insert factory's SetNewID.
            db.AddInParameter(dbCommand, "loadPortID", DbType.Int32, loadPort.LoadPortID);

            if (loadPort.LoadPortName == null)
            {
                db.AddInParameter(dbCommand, "loadPortName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "loadPortName", DbType.String, loadPort.LoadPortName);
            }

            // locationID is passed without a null check, unlike the fields above it.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, loadPort.LocationID);

            return dbCommand;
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
            // The match is ordinal and case-sensitive; for example, "loadPortName:..." in a
            // validation message maps to "LoadPortName".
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
                // Unlike the insert factory's mapper, this mapper recognises loadPortID, because
                // the update sends it as an input parameter.
                case "loadPortID":
                    return "LoadPortID";
                case "loadPortName":
                    return "LoadPortName";
                case "locationID":
                    return "LocationID";
                default:
                    // Any other name throws ArgumentException with only dbParameter as its
                    // message. This exception replaces the RepositoryValidationException that
                    // HandleSqlException would have built.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
