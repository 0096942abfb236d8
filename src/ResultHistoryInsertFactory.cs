using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A concrete factory for inserting <see cref="ResultHistory"/> domain objects.
    /// </summary>
    internal sealed class ResultHistoryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ResultHistory>
    {
        #region IInsertFactory<ResultHistory> Members

        /// <summary>
        /// Constructs a valid <see cref="DbCommand"/> object for inserting a <see cref="ResultHistory"/> domain
        /// object into the database specified by the <paramref name="db"/> parameter.
        /// </summary>
        /// <param name="db">
        /// A valid Microsoft.Practices.EnterpriseLibrary.Data.Database instance representing the
        /// database into which the result history will be inserted.
        /// </param>
        /// <param name="resultHistory">
        /// A valid <see cref="ResultHistory"/> domain object to be inserted into the database specified
        /// in the <paramref name="db"/> parameter.
        /// </param>
        /// <returns>
        /// A valid <see cref="DbCommand"/> object for inserting a <see cref="ResultHistory"/>.
        /// </returns>
        public DbCommand ConstructInsertCommand(Database db, ResultHistory resultHistory)
        {
            // Each optional value is added without a value when null so the procedure receives a
            // database null instead of a missing parameter.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertResultHistory");

            if (resultHistory.JobSampleElement == null)
                db.AddInParameter(insertCommand, "jobSampleElement", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "jobSampleElement", System.Data.DbType.String, resultHistory.JobSampleElement);

            // AuditId and ResultID are added without a null check; a null value is passed straight
            // to AddInParameter.
            db.AddInParameter(insertCommand, "auditId", System.Data.DbType.Int64, resultHistory.AuditId);

            if (resultHistory.FormatedEntry == null)
                db.AddInParameter(insertCommand, "formatedEntry", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "formatedEntry", System.Data.DbType.String, resultHistory.FormatedEntry);

            if (!resultHistory.OriginalUnitId.HasValue)
                db.AddInParameter(insertCommand, "originalUnitId", System.Data.DbType.Int32);
            else
                db.AddInParameter(insertCommand, "originalUnitId", System.Data.DbType.Int32, resultHistory.OriginalUnitId);

			// SetNewID later reads "ResultID" from this command, so the name it reads must resolve
			// to a parameter on it.
			db.AddInParameter(insertCommand, "resultID", System.Data.DbType.Int64, resultHistory.ResultID);

			if (resultHistory.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String, resultHistory.LastUpdatedBy);

            if (!resultHistory.LastUpdatedOn.HasValue)
				db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTimeOffset);
            else
				db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTimeOffset, resultHistory.LastUpdatedOn);

            if (!resultHistory.Entry.HasValue)
                db.AddInParameter(insertCommand, "entry", System.Data.DbType.Decimal);
            else
                db.AddInParameter(insertCommand, "entry", System.Data.DbType.Decimal, resultHistory.Entry);

			return insertCommand;
        }

        /// <summary>
        /// Accepts the database command after execution and performs any necessary actions concerning the
        /// identity of the result history.
        /// </summary>
        /// <example>
        /// In cases where database command for inserting a result history will chose the identity, the
        /// <see cref="ResultHistory"/> parameter can be used to set the result history identifier after the
        /// insert command is performed.
        /// </example>
        /// <param name="db">A valid Microsoft.Practices.EnterpriseLibrary.Data.Database instance.</param>
        /// <param name="command">
        /// The database command object that can be used by this factory to retrieve the new database identifier.
        /// </param>
        /// <param name="resultHistory">
        /// A valid <see cref="ResultHistory"/> domain object passed to the <see cref="ConstructInsertCommand"/> method
        /// to be inserted into the database specified in the <paramref name="db"/> parameter.
        /// </param>
        public void SetNewID(Database db, DbCommand command, ResultHistory resultHistory)
        {
			// The cast to long throws if the parameter holds DBNull or a non-Int64 value after
			// execution.
			long identity = (long)db.GetParameterValue(command, "ResultID");
			resultHistory.ResultID = identity;
        }

        /// <summary>
        /// Maps the name of a business entity property to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="ConstructInsertCommand" /> method.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a business entity property to map to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="IInsertFactory{ResultHistory}.ConstructInsertCommand" />
        /// method.
        /// </param>
        /// <returns>
        /// The name of the parameter found in the ADO.NET command object returned from the
        /// <see cref="IInsertFactory{ResultHistory}.ConstructInsertCommand" /> method that corresponds to the given domain
        /// object property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case labels must mirror the parameter names added in ConstructInsertCommand.
            switch (dbParameter)
            {
                case "jobSampleElement":
                    return "JobSampleElement";
                case "auditId":
                    return "AuditId";
                case "formatedEntry":
                    return "FormatedEntry";
                case "originalUnitId":
                    return "OriginalUnitId";
                case "resultID":
                    return "ResultID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "entry":
                    return "Entry";
            }

            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
