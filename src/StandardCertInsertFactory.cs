using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Defines an implementation of <see cref="IInsertFactory{TDomainObject}" />, which constructs
	/// the SQL command required to insert the provided <see cref="StandardCert"/>
	/// into the LIMS_PRD database.  Also contains an implementation of the <see cref="IDbToBusinessEntityNameMapper" /> in order
	/// to parse Sql Exceptions thrown by the domain logic.
	/// </summary>
	/// 
	/// <remarks>
	/// Autogeneration Information:
	///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:02PM.
	///		This class should be modified to contain a one-to-one relationship with the master table used.
	/// </remarks>
	internal sealed class StandardCertInsertFactory : IInsertFactory<StandardCert>, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StandardCertInsertFactory" /> class.
		/// </summary>
		public StandardCertInsertFactory()
		{}
		#endregion
	#region IInsertFactory Members

		/// <summary>
		/// Constructs a new DbCommand in order to insert the specified StandardCert.
		/// </summary>
		/// <param name="db">Specifies the database from which we will retrieve the command.</param>
		/// <param name="standardCert">The O=<a href="/help/topic/UCS_Entities/StandardCert.htm">StandardCert</a> who's data we are attempting to insert into the database.</param>
		/// <returns>Returns a valid SqlCommand which when executed will insert the <see cref="StandardCert">StandardCert</see> into the database.</returns>
		public DbCommand ConstructInsertCommand(Database db, StandardCert standardCert)
		{   
			
			DbCommand dbcAccess = db.GetStoredProcCommand("InsertStandardCert");
			// StandardID is added without a null check, so its value is sent as it is.
			db.AddInParameter(dbcAccess, "standardID", DbType.Int32, standardCert.StandardID);
			// When a property is null, the overload without a value is used, so the parameter goes
			// in with no value and the procedure sees it as missing.
			if(standardCert.StandardCertNo == null)
			{
				db.AddInParameter(dbcAccess, "standardCertNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "standardCertNo", DbType.String, standardCert.StandardCertNo);
			}
			if(standardCert.StandardCertDesc == null)
			{
				db.AddInParameter(dbcAccess, "standardCertDesc", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "standardCertDesc", DbType.String, standardCert.StandardCertDesc);
			}
			// Nullable value types follow the same rule as strings: null is sent as a parameter
			// without a value.
			if (standardCert.SequenceNo == null)
			{
				db.AddInParameter(dbcAccess, "sequenceNo", DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbcAccess, "sequenceNo", DbType.Int16, standardCert.SequenceNo);
			}
			if (standardCert.ReceivedDate == null)
			{
				db.AddInParameter(dbcAccess, "receivedDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbcAccess, "receivedDate", DbType.DateTime, standardCert.ReceivedDate);
			}
			if (standardCert.InServiceDate == null)
			{
				db.AddInParameter(dbcAccess, "inServiceDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbcAccess, "inServiceDate", DbType.DateTime, standardCert.InServiceDate);
			}
			if (standardCert.DisposalDate == null)
			{
				db.AddInParameter(dbcAccess, "disposalDate", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbcAccess, "disposalDate", DbType.DateTime, standardCert.DisposalDate);
			}
			if (standardCert.LinkedStandardCertID == null)
			{
				db.AddInParameter(dbcAccess, "linkedStandardCertID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbcAccess, "linkedStandardCertID", DbType.Int32, standardCert.LinkedStandardCertID);
			}
			if (standardCert.Flags == null)
			{
				db.AddInParameter(dbcAccess, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbcAccess, "flags", DbType.Int32, standardCert.Flags);
			}
			// Audit fields are taken from the object as given, so the caller must set CreatedBy
			// and CreatedOn before Add.
			if(standardCert.CreatedBy == null)
			{
				db.AddInParameter(dbcAccess, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "createdBy", DbType.String, standardCert.CreatedBy);
			}
			if (standardCert.CreatedOn == null)
			{
				db.AddInParameter(dbcAccess, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbcAccess, "createdOn", DbType.DateTime, standardCert.CreatedOn);
			}
			if(standardCert.LastUpdatedBy == null)
			{
				db.AddInParameter(dbcAccess, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "lastUpdatedBy", DbType.String, standardCert.LastUpdatedBy);
			}
			if (standardCert.LastUpdatedOn == null)
			{
				db.AddInParameter(dbcAccess, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbcAccess, "lastUpdatedOn", DbType.DateTime, standardCert.LastUpdatedOn);
			}
			if(standardCert.StandardSupplier == null)
			{
				db.AddInParameter(dbcAccess, "standardSupplier", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "standardSupplier", DbType.String, standardCert.StandardSupplier);
			}
			if(standardCert.PreparedBy == null)
			{
				db.AddInParameter(dbcAccess, "preparedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "preparedBy", DbType.String, standardCert.PreparedBy);
			}
			if (standardCert.StandardCount == null)
			{
				db.AddInParameter(dbcAccess, "standardCount", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbcAccess, "standardCount", DbType.Int32, standardCert.StandardCount);
			}
			if(standardCert.StandardCapacity == null)
			{
				db.AddInParameter(dbcAccess, "standardCapacity", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "standardCapacity", DbType.String, standardCert.StandardCapacity);
			}
			if (standardCert.StandardCapacityUnitID == null)
			{
				db.AddInParameter(dbcAccess, "standardCapacityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbcAccess, "standardCapacityUnitID", DbType.Int32, standardCert.StandardCapacityUnitID);
			}
			if(standardCert.OtherInfo == null)
			{
				db.AddInParameter(dbcAccess, "otherInfo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcAccess, "otherInfo", DbType.String, standardCert.OtherInfo);
			}
			// The output parameter receives the new identity, and SetNewID reads it after
			// execution; size 4 is the byte width of an Int32.
			db.AddOutParameter(dbcAccess, "standardCertID", DbType.Int32, 4);
			return dbcAccess;
		}

		/// <summary>
		/// Sets the new ID of the StandardCert in the domain object Business Entity.
		/// </summary>
		/// <param name="db">Specifies the database in which the command object was just executed.</param>
		/// <param name="command">Specifies the SqlCommand which we just executed in order to insert the item.</param>
		/// <param name="standardCert">Specifies the domain object to which the new identity will be assigned.</param>
		public void SetNewID(Database db, DbCommand command, StandardCert standardCert)
		{
			
			// This reads "StandardCertID" while the output was added as "standardCertID"; the
			// lookup depends on how the provider matches parameter names. The cast throws if the
			// value comes back as DBNull.
			int _StandardCertID = (int)db.GetParameterValue(command, "StandardCertID");
			standardCert.StandardCertID = _StandardCertID;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper Members
		
		/// <summary>
		/// Maps the StandardCert Column "DbParameter" to Business Entity Name
		/// </summary>
		/// <param name="dbParameter">The exception parameter name within the data access layer.</param>
		/// <returns> The public Business Entity property which contains the specified Database Field.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every input name on the insert command needs a case here so database validation
			// errors on it reach the matching business property.
			switch (dbParameter)
			{
				case "standardCertID": return "StandardCertID";
				case "standardID": return "StandardID";
				case "standardCertNo": return "StandardCertNo";
				case "standardCertDesc": return "StandardCertDesc";
				case "sequenceNo": return "SequenceNo";
				case "receivedDate": return "ReceivedDate";
				case "inServiceDate": return "InServiceDate";
				case "disposalDate": return "DisposalDate";
				case "linkedStandardCertID": return "LinkedStandardCertID";
				case "flags": return "Flags";
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "standardSupplier": return "StandardSupplier";
				case "preparedBy": return "PreparedBy";
				case "standardCount": return "StandardCount";
				case "standardCapacity": return "StandardCapacity";
				case "standardCapacityUnitID": return "StandardCapacityUnitID";
				case "otherInfo": return "OtherInfo"; 
			// Unlisted names throw an ArgumentException that replaces the original database error.
			default: throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
