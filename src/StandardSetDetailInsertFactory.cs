using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     Factory that provides a method to construct an insert command populated with standardSetDetail data
	///     prior to calling a stored procedure (insertStandardSetDetail). Also provides a method to map database (stored
	///     procedure) parameter names to business entity property names
	/// </summary>
	/// <remarks>
	///    This Insert Factory assumes the existence of a SP, insertStandardSetDetail, which contains the following parameters (as a minimum):
	///
	///  @standardID - int - in
	///  @standardSetDetailID - int - out
	///  @standardSetID - int - in
	///  @standardSequence - int - in
	///  @belongsTo - string - in
	///  @recordID - string - in
	///  @standardSetDetailName - string - in
	///  @setType - string - in
	///
	/// </remarks>
	internal sealed class StandardSetDetailInsertFactory:IDbToBusinessEntityNameMapper, IInsertFactory<StandardSetDetail>
	{
        public StandardSetDetailInsertFactory()
        {
        }

        /// <summary>
        /// Unlike the standard item factory, null strings are passed as values without a check, and
        /// the procedure receives whatever the provider makes of them.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, StandardSetDetail standardSetDetail)
        {
            DbCommand command = db.GetStoredProcCommand("InsertStandardSetDetail");
            db.AddInParameter(command, "standardID", DbType.Int32, standardSetDetail.StandardID);
            // The value passed is only the starting value; SetNewID reads back the key the
            // procedure assigns.
            db.AddOutParameter(command, "standardSetDetailID", DbType.Int32, standardSetDetail.StandardSetDetailID);
            db.AddInParameter(command, "standardSetID", DbType.Int32, standardSetDetail.StandardSetID);
            db.AddInParameter(command, "standardSequence", DbType.Int32, standardSetDetail.StandardSequence);
            db.AddInParameter(command, "belongsTo", DbType.String, standardSetDetail.BelongsTo);
            db.AddInParameter(command, "recordID", DbType.String, standardSetDetail.RecordID);
            db.AddInParameter(command, "standardSetDetailName", DbType.String, standardSetDetail.StandardSetDetailName);
            db.AddInParameter(command, "setType", DbType.String, standardSetDetail.SetType);
            return command;
        }

        /// <summary>
        /// Call only after execution. The cast throws if the output is a database null.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, StandardSetDetail standardSetDetail)
        {
            var standardSetDetailID = (int)db.GetParameterValue(command, "standardSetDetailID");
            standardSetDetail.StandardSetDetailID = standardSetDetailID;
        }

        /// <summary>
        /// standardSetDetailID is not listed, so a validation error naming it throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "standardID":
                    return "StandardID";
                case "standardSetID":
                    return "StandardSetID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "standardSetDetailName":
                    return "StandardSetDetailName";
                case "setType":
                    return "SetType";
                case "standardSequence":
                    return "StandardSequence";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
