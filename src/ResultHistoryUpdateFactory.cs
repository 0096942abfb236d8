using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the UpdateResultHistory command; its parameter set matches the insert factory's, so
    /// both must change together.
    /// </summary>
    internal class ResultHistoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ResultHistory>
    {

        #region IUpdateFactory<T> Members

        public DbCommand ConstructUpdateCommand(Database db, ResultHistory resultHistory)
        {
            // Null strings and empty nullables are sent as database nulls, so an update with such
            // values clears the stored column.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateResultHistory");
            if (resultHistory.JobSampleElement == null)
                db.AddInParameter(updateCommand, "jobSampleElement", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "jobSampleElement", System.Data.DbType.String, resultHistory.JobSampleElement);

            db.AddInParameter(updateCommand, "auditId", System.Data.DbType.Int64, resultHistory.AuditId);

            if (resultHistory.FormatedEntry == null)
                db.AddInParameter(updateCommand, "formatedEntry", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "formatedEntry", System.Data.DbType.String, resultHistory.FormatedEntry);

            if (!resultHistory.OriginalUnitId.HasValue)
                db.AddInParameter(updateCommand, "originalUnitId", System.Data.DbType.Int32);
            else
                db.AddInParameter(updateCommand, "originalUnitId", System.Data.DbType.Int32, resultHistory.OriginalUnitId);

			// ResultID identifies the row to update, so it must be set on the entity before
			// saving.
			db.AddInParameter(updateCommand, "resultID", System.Data.DbType.Int64, resultHistory.ResultID);

			if (resultHistory.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String, resultHistory.LastUpdatedBy);

            if (!resultHistory.LastUpdatedOn.HasValue)
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTimeOffset);
            else
                db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTimeOffset, resultHistory.LastUpdatedOn);

            if (!resultHistory.Entry.HasValue)
                db.AddInParameter(updateCommand, "entry", System.Data.DbType.Decimal);
            else
                db.AddInParameter(updateCommand, "entry", System.Data.DbType.Decimal, resultHistory.Entry);

            return updateCommand;
        }

        /// <summary>
        /// Maps the name of a business entity property to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="ConstructUpdateCommand" /> method.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a business entity property to map to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="IUpdateFactory{T}.ConstructUpdateCommand" />
        /// method.
        /// </param>
        /// <returns>
        /// The name of the parameter found in the ADO.NET command object returned from the
        /// <see cref="IUpdateFactory{T}.ConstructUpdateCommand" /> method that corresponds to the given domain
        /// object property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keep these labels identical to the parameter names added above, since error messages
            // from the procedure name them.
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

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

}
