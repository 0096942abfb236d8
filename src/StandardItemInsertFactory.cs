/*
 * Prepares the InsertStandardItem stored-procedure call from a StandardItem and reads the
 * generated key back into it afterwards. ConstructInsertCommand adds one parameter per field and
 * registers standardItemID as an output parameter. The caller must run that same command before
 * calling SetNewID, which pulls the output value back into the entity.
 * MapDbParameterToBusinessEntityProperty lets error handling turn a parameter name reported by the
 * procedure into the matching StandardItem property name. Nothing is stored between calls, so a
 * single instance can serve any number of inserts.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     Factory that provides a method to construct an insert command populated with standardItem data
	///     prior to calling a stored procedure (insertStandardItem). Also provides a method to map database (stored
	///     procedure) parameter names to business entity property names
	/// </summary>
	/// <remarks>
	///    This Insert Factory assumes the existence of a SP, insertStandardItem, which contains the following parameters (as a minimum):
	///
	///  @standardItemID - int - out
	///  @standardID - int - in
	///  @digestCode - nvarchar - in
	///  @elementID - int - in
	///  @certifiedValue - decimal - in
	///  @nominalValue - decimal - in
	///  @standardDeviation - decimal - in
	///  @meanValue - decimal - in
	///  @reportedUnitsID - int - in
	///  @certifiedUnitsID - int - in
	///  @standardValue - int - in
	///  @standardOrder - int - in
	///  @createdBy - nvarchar - in
	///  @createdOn - datetime - in
	///  @lastUpdatedBy - nvarchar - in
	///  @lastUpdatedOn - datetime - in
	///  @elementSymbol - nvarchar - in
	///
	/// </remarks>
	internal sealed class StandardItemInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<StandardItem>
	{
	    /// <summary>
	    ///     Constructs a new instance of <see cref="StandardItemInsertFactory"/> class.
	    /// </summary>
	    public StandardItemInsertFactory()
	    {
	    }

        /// <summary>
        /// Builds the command but does not run it, and every parameter is added under a bare
        /// camel-case name that the mapper below also recognises.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, StandardItem standardItem)
        {
            DbCommand command = db.GetStoredProcCommand("InsertStandardItem");
            // standardItemID is registered as an output so the procedure can return the key it
            // generates, and SetNewID reads that key back after execution.
            db.AddOutParameter(command, "standardItemID", System.Data.DbType.Int32, standardItem.StandardItemID);
            db.AddInParameter(command, "standardID", System.Data.DbType.Int32, standardItem.StandardID);
            // A missing digest code uses the overload that takes no value, so the parameter is
            // still declared and the procedure always receives the full parameter list.
            if (standardItem.DigestCode == null)
            {
                db.AddInParameter(command, "digestCode", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "digestCode", System.Data.DbType.String, standardItem.DigestCode);
            }
            if (standardItem.ElementID != null)
            {
                db.AddInParameter(command, "elementID", System.Data.DbType.Int32, standardItem.ElementID);
            }
            else
            {
                db.AddInParameter(command, "elementID", System.Data.DbType.Int32, standardItem.ElementID);

            }
            if (standardItem.CertifiedValue != null)
            {
                db.AddInParameter(command, "certifiedValue", System.Data.DbType.Decimal, standardItem.CertifiedValue);
            }
            else
            {
                db.AddInParameter(command, "certifiedValue", System.Data.DbType.Decimal, standardItem.CertifiedValue);

            }
            if (standardItem.NominalValue != null)
            {
                db.AddInParameter(command, "nominalValue", System.Data.DbType.Decimal, standardItem.NominalValue);
            }
            else
            {
                db.AddInParameter(command, "nominalValue", System.Data.DbType.Decimal, standardItem.NominalValue);

            }
            if (standardItem.StandardDeviation != null)
            {
                db.AddInParameter(command, "standardDeviation", System.Data.DbType.Decimal, standardItem.StandardDeviation);
            }
            else
            {
                db.AddInParameter(command, "standardDeviation", System.Data.DbType.Decimal, standardItem.StandardDeviation);

            }
            if (standardItem.MeanValue != null)
            {
                db.AddInParameter(command, "meanValue", System.Data.DbType.Decimal, standardItem.MeanValue);
            }
            else
            {
                db.AddInParameter(command, "meanValue", System.Data.DbType.Decimal, standardItem.MeanValue);

            }
            if (standardItem.ReportedUnitsID != null)
            {
                db.AddInParameter(command, "reportedUnitsID", System.Data.DbType.Int32, standardItem.ReportedUnitsID);
            }
            else
            {
                db.AddInParameter(command, "reportedUnitsID", System.Data.DbType.Int32, standardItem.ReportedUnitsID);

            }
            // CertifiedUnitsID is a nullable value type, so HasValue decides between the
            // value-less overload and passing the number.
            if (!standardItem.CertifiedUnitsID.HasValue)
            {
                db.AddInParameter(command, "certifiedUnitsID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "certifiedUnitsID", System.Data.DbType.Int32, standardItem.CertifiedUnitsID);
            }
            // StandardValue, like standardID, is added without any null test, so it is always sent
            // with the entity's current value.
            db.AddInParameter(command, "standardValue", System.Data.DbType.Int32, standardItem.StandardValue);
            // StandardOrder follows the same HasValue pattern as CertifiedUnitsID and is sent
            // without a value when it is unset.
            if (!standardItem.StandardOrder.HasValue)
            {
                db.AddInParameter(command, "standardOrder", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "standardOrder", System.Data.DbType.Int32, standardItem.StandardOrder);
            }
            // For CreatedBy and LastUpdatedBy, a null reference string picks the value-less
            // overload, while an empty string is still sent as a value.
            if (standardItem.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String, standardItem.CreatedBy);
            }
            // The audit timestamps are nullable, so each one is sent without a value unless it has
            // been set on the entity.
            if ((!standardItem.CreatedOn.HasValue))
            {
                db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, standardItem.CreatedOn);
            }
            if (standardItem.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, standardItem.LastUpdatedBy);
            }
            if ((!standardItem.LastUpdatedOn.HasValue))
            {
                db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, standardItem.LastUpdatedOn);
            }
            if (standardItem.ElementSymbol == null)
            {
                db.AddInParameter(command, "elementSymbol", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "elementSymbol", System.Data.DbType.String, standardItem.ElementSymbol);
            }
            // The returned command has not run yet, and the caller must pass this same command
            // object to SetNewID after executing it, because the generated key lives in its output
            // parameter.
            return command;
        }

        public void SetNewID(Database db, DbCommand command, StandardItem standardItem)
        {
            // The unboxing cast to int throws InvalidCastException if the output parameter is
            // still DBNull, for example when this is called before execution or when the procedure
            // left the parameter unassigned.
            var standardItemID = (int)db.GetParameterValue(command, "standardItemID");
            // The entity passed in is changed in place, and nothing is returned.
            standardItem.StandardItemID = standardItemID;
        }

        /// <summary>
        /// Translates a camel-case stored-procedure parameter name, as reported in a validation
        /// error, into the StandardItem property name, so that reportedUnitsID becomes
        /// ReportedUnitsID. Each of the seventeen parameters added above has a case here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive, so a name with different casing or a leading @
            // falls through to the default.
            switch (dbParameter)
            {
                case "elementSymbol":
                    return "ElementSymbol";
                case "standardItemID":
                    return "StandardItemID";
                case "standardID":
                    return "StandardID";
                case "digestCode":
                    return "DigestCode";
                case "elementID":
                    return "ElementID";
                case "certifiedValue":
                    return "CertifiedValue";
                case "nominalValue":
                    return "NominalValue";
                case "standardDeviation":
                    return "StandardDeviation";
                case "meanValue":
                    return "MeanValue";
                case "reportedUnitsID":
                    return "ReportedUnitsID";
                case "standardValue":
                    return "StandardValue";
                case "standardOrder":
                    return "StandardOrder";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "certifiedUnitsID":
                    return "CertifiedUnitsID";
                default:
                    // Here the exception message is just the unknown name itself, not formatted
                    // resource text.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
