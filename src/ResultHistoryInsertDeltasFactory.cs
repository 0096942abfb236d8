using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for inserting Result History Deltas by AuditID
    /// </summary>
    internal sealed class ResultHistoryInsertDeltasFactory : IDeleteFactory<Tuple<long, string, bool>>
    {

        #region IDeleteFactory Members

        /// <summary>
        /// Constructs a valid <see cref="DbCommand"/> object for inserting result history deltas
        /// into the database specified by the <paramref name="db"/> parameter.
        /// </summary>
        /// <param name="db">
        /// A valid Microsoft.Practices.EnterpriseLibrary.Data.Database instance representing the
        /// database into which the result history deltas will be inserted.
        /// </param>
        /// <param name="identity">
        /// A tuple containing the audit id of the parent result, the string representation of the result histories
        /// and whether only deltas are to be inserted.
        /// </param>
        /// <returns>
        /// A valid <see cref="DbCommand"/> object for inserting result history deltas
        /// into the database specified by the <paramref name="db"/> parameter.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, Tuple<long, string, bool> identity)
        {
            // An insert command issued through the delete factory interface, so the repository can
            // run it with an optional transaction via Remove.
            DbCommand updateCommand = db.GetStoredProcCommand("InsertResultHistoryDeltas");
            // Item1 is the audit id, Item2 the result XML and Item3 the deltas flag, matching the
            // tuple built in InsertResultHistoryDeltas.
            db.AddInParameter(updateCommand, "auditID", System.Data.DbType.Int64, identity.Item1);
            db.AddInParameter(updateCommand, "resultXml", System.Data.DbType.String, identity.Item2);
			// The stored procedure receives deltasOnly unchanged; its effect on which rows are
			// inserted is decided there.
			db.AddInParameter(updateCommand, "deltasOnly", System.Data.DbType.Boolean, identity.Item3);
			return updateCommand;
        }

        /// <summary>
        /// Maps the name of a business entity property to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="ConstructDeleteCommand" /> method.
        /// </summary>
        /// <param name="dbParameter">
        /// The name of a business entity property to map to the name of a parameter found
        /// in the ADO.NET command object returned from the <see cref="IDeleteFactory{T}.ConstructDeleteCommand" />
        /// method.
        /// </param>
        /// <returns>
        /// The name of the parameter found in the ADO.NET command object returned from the
        /// <see cref="IDeleteFactory{T}.ConstructDeleteCommand" /> method that corresponds to the given domain
        /// object property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps to "AuditID" with a capital D, unlike "AuditId" in the other factories; the
            // unknown-name case throws a plain ArgumentException without the localized message.
            switch (dbParameter)
            {
                case "auditID":
                    return "AuditID";
                case "resultXml":
                    return "ResultXml";
                case "deltasOnly":
                    return "DeltasOnly";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
