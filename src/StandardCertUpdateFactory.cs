/*
 * Builds the UpdateStandardCert stored-procedure command from a StandardCert entity and maps each
 * procedure parameter back to its entity property name. StandardCertID and StandardID are always
 * sent with their values. Every other field is checked for null and, when null, is still added as
 * a typed parameter through the overload that takes no value. As a result, the procedure receives
 * the same twenty parameters on every call, whatever the entity holds.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class StandardCertUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StandardCert>
    {

    	#region IUpdateFactory<StandardCert> Members

		/// <summary>
		/// Returns the command without running it; the caller executes it. The entity is read but
		/// not changed.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, StandardCert standardCert)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateStandardCert");
			// The key and the owning standard ID have no null branch, so they are sent exactly as
			// the entity holds them.
			db.AddInParameter(dbCommand, "standardCertID", DbType.Int32, standardCert.StandardCertID);
			db.AddInParameter(dbCommand, "standardID", DbType.Int32, standardCert.StandardID);
			// A null value uses the AddInParameter overload without a value, which keeps the
			// parameter in the command so the procedure always gets its full set. For example, a
			// certificate with no description still sends standardCertDesc.
			if ((standardCert.StandardCertNo == null))
			{
				db.AddInParameter(dbCommand, "standardCertNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardCertNo", DbType.String, standardCert.StandardCertNo);
			}
			if ((standardCert.StandardCertDesc == null))
			{
				db.AddInParameter(dbCommand, "standardCertDesc", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardCertDesc", DbType.String, standardCert.StandardCertDesc);
			}
			// SequenceNo is declared Int16, so the value must fit in -32768 to 32767 when the
			// command runs.
			if ((standardCert.SequenceNo == null))
			{
				db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbCommand, "sequenceNo", DbType.Int16, standardCert.SequenceNo);
			}
			// The three lifecycle dates are sent as DateTime. A missing date sends the typed
			// parameter without a value.
			if ((standardCert.ReceivedDate == null))
			{
				db.AddInParameter(dbCommand, "receivedDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "receivedDate", DbType.DateTime, standardCert.ReceivedDate);
			}
			if ((standardCert.InServiceDate == null))
			{
				db.AddInParameter(dbCommand, "inServiceDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "inServiceDate", DbType.DateTime, standardCert.InServiceDate);
			}
			if ((standardCert.DisposalDate == null))
			{
				db.AddInParameter(dbCommand, "disposalDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "disposalDate", DbType.DateTime, standardCert.DisposalDate);
			}
			if ((standardCert.LinkedStandardCertID == null))
			{
				db.AddInParameter(dbCommand, "linkedStandardCertID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "linkedStandardCertID", DbType.Int32, standardCert.LinkedStandardCertID);
			}
			if ((standardCert.Flags == null))
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, standardCert.Flags);
			}
			// The audit fields createdBy, createdOn, lastUpdatedBy and lastUpdatedOn are taken
			// from the entity as given, so the caller must fill them before building the command.
			if ((standardCert.CreatedBy == null))
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, standardCert.CreatedBy);
			}
			if ((standardCert.CreatedOn == null))
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, standardCert.CreatedOn);
			}
			if ((standardCert.LastUpdatedBy == null))
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, standardCert.LastUpdatedBy);
			}
			if ((standardCert.LastUpdatedOn == null))
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, standardCert.LastUpdatedOn);
			}
			if ((standardCert.StandardSupplier == null))
			{
				db.AddInParameter(dbCommand, "standardSupplier", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardSupplier", DbType.String, standardCert.StandardSupplier);
			}
			if ((standardCert.PreparedBy == null))
			{
				db.AddInParameter(dbCommand, "preparedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "preparedBy", DbType.String, standardCert.PreparedBy);
			}
			if ((standardCert.StandardCount == null))
			{
				db.AddInParameter(dbCommand, "standardCount", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardCount", DbType.Int32, standardCert.StandardCount);
			}
			if ((standardCert.StandardCapacity == null))
			{
				db.AddInParameter(dbCommand, "standardCapacity", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardCapacity", DbType.String, standardCert.StandardCapacity);
			}
			// standardCapacity is text and its unit is a separate integer ID. Each is null-checked
			// on its own, so one can be sent with a value while the other has none.
			if ((standardCert.StandardCapacityUnitID == null))
			{
				db.AddInParameter(dbCommand, "standardCapacityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardCapacityUnitID", DbType.Int32, standardCert.StandardCapacityUnitID);
			}
			if ((standardCert.OtherInfo == null))
			{
				db.AddInParameter(dbCommand, "otherInfo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "otherInfo", DbType.String, standardCert.OtherInfo);
			}
			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// Covers every parameter added above, mapping each camel-case name to the entity's
		/// Pascal-case property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "standardCertID":
					return "StandardCertID";
				case "standardID":
					return "StandardID";
				case "standardCertNo":
					return "StandardCertNo";
				case "standardCertDesc":
					return "StandardCertDesc";
				case "sequenceNo":
					return "SequenceNo";
				case "receivedDate":
					return "ReceivedDate";
				case "inServiceDate":
					return "InServiceDate";
				case "disposalDate":
					return "DisposalDate";
				case "linkedStandardCertID":
					return "LinkedStandardCertID";
				case "flags":
					return "Flags";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "standardSupplier":
					return "StandardSupplier";
				case "preparedBy":
					return "PreparedBy";
				case "standardCount":
					return "StandardCount";
				case "standardCapacity":
					return "StandardCapacity";
				case "standardCapacityUnitID":
					return "StandardCapacityUnitID";
				case "otherInfo":
					return "OtherInfo";
			}
			// Any other name throws ArgumentException with the resource message and the unknown
			// name as its parameter name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
