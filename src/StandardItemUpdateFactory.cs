using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     Factory that provides a method to construct an Update command populated with standardItem data
	///     prior to calling a stored procedure (updateStandardItem). Also provides a method to map database (stored
	///     procedure) parameter names to business entity property names
	/// </summary>
	/// <remarks>
	///    This Update Factory assumes the existence of a SP, UpdateStandardItem, which contains the following parameters (as a minimum):
	///
	///  @standardItemID - int - in
	///  @standardID - int - in
	///  @digestCode - nvarchar - in
	///  @elementID - nvarchar - in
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
	///    and an optimistic concurrency strategy of checking the creationDate and lastModificationDate fields as they existed when the object is read vs how they exist when an update is submitted is used. It is assumed that the stored procedure
	///    confirms this. If this fields do not match then a failure was caused by a concurrent update to that record. If it fails due to such a concurrent update, the stored
	///    procedure essentially throws an error with a specified state e.g. 0x02.
	///
	///    An error is also raised if a validation condition is to be raised as an exception.
	///
	/// </remarks>
	internal class StandardItemUpdateFactory :IDbToBusinessEntityNameMapper, IUpdateFactory<StandardItem>
	{
        public StandardItemUpdateFactory()
        {
        }

        /// <summary>
        /// Builds the UpdateStandardItem call. It sends the same field set as insert, but the item
        /// ID is an input that picks the row.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, StandardItem standardItem)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateStandardItem");
            db.AddInParameter(command, "standardItemID", System.Data.DbType.Int32, standardItem.StandardItemID);
            db.AddInParameter(command, "standardID", System.Data.DbType.Int32, standardItem.StandardID);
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
                // Element ID is sent as a String here but as an Int32 in the insert factory. The
                // procedure's declared type decides how it is converted.
                db.AddInParameter(command, "elementID", System.Data.DbType.String, standardItem.ElementID);
            }
            else
            {
                db.AddInParameter(command, "elementID", System.Data.DbType.String, standardItem.ElementID);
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
            if (!standardItem.CertifiedUnitsID.HasValue)
            {
                db.AddInParameter(command, "certifiedUnitsID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "certifiedUnitsID", System.Data.DbType.Int32, standardItem.CertifiedUnitsID);
            }
            db.AddInParameter(command, "standardValue", System.Data.DbType.Int32, standardItem.StandardValue);
            if (!standardItem.StandardOrder.HasValue)
            {
                db.AddInParameter(command, "standardOrder", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "standardOrder", System.Data.DbType.Int32, standardItem.StandardOrder);
            }
            if (standardItem.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String, standardItem.CreatedBy);
            }
            // CreatedOn and LastUpdatedOn are sent back as they were read, so the procedure can
            // compare them for the optimistic concurrency check; keep them unchanged on the entity
            // between read and save.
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
            return command;
        }

        /// <summary>
        /// Only the names listed are translated. A validation error naming any other parameter
        /// throws ArgumentException in HandleSqlException instead of a
        /// validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "elementSymbol":
                    return "ElementSymbol";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "standardItemID":
                    return "StandardItemID";
                case "standardOrder":
                    return "StandardOrder";
                case "standardValue":
                    return "StandardValue";
                case "standardID":
                    // The value returned keeps the lowercase spelling, so it differs from the
                    // StandardID property name.
                    return "standardID";
                case "certifiedUnitsID":
                    return "CertifiedUnitsID";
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
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
