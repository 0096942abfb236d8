/*
 * Builds the stored-procedure command that inserts one InvoiceDetail, then reads back the key the
 * database generated. ConstructInsertCommand adds one named parameter per persisted property to an
 * InsertInvoiceDetail call, and each unset nullable value or null string is added without a value.
 * The key is added as an output parameter. After the caller executes the command, SetNewID copies
 * that output value into the entity, so both calls must use the same command and run in that
 * order. MapDbParameterToBusinessEntityProperty turns each camel-case parameter name used here
 * into the entity's property name, so the two lists must be kept in step.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using InvoiceDetail = BraveNor.LIMS.DAL.BusinessEntities.InvoiceDetail;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region InvoiceDetailInsertFactory Class
	/// <summary>
	/// This is the factory class which will create the "DbCommand" instance for "InvoiceDetail" persistent domain type 
	/// which is going to be inserted.
	/// </summary>
	internal sealed class InvoiceDetailInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<InvoiceDetail>
	{
		#region Methods
		#region IInsertFactory Members

			/// <summary>
			/// Constructs a "DbCommand" instance for inserting the given <paramref name="invoiceDetail">entity</paramref>
			/// into database.
			/// </summary>
			/// <param name="db">
			/// The object which represents the database.
			/// </param>
			/// <param name="invoiceDetail">
			/// The entity to be inserted.
			/// </param>
			/// <returns>
			/// The command which has been initialized for inserting
			/// the <paramref name="InvoiceDetail">entity </paramref> into database.
			/// </returns>
			public DbCommand ConstructInsertCommand(Database db, InvoiceDetail invoiceDetail)
			{
				// The command only names the procedure, and nothing reaches the database until the
				// caller executes it. Every parameter name added below must match a parameter the
				// procedure declares.
				DbCommand command = db.GetStoredProcCommand("InsertInvoiceDetail");

				// Active is added without a null check, as are CostAmount, CostItemUnitID,
				// InvoiceID, SubTotal, UnitNum, StorageFlag, LineNumber and PercentComplete.
				db.AddInParameter(command, "active", DbType.Boolean, invoiceDetail.Active);

				// For a nullable property with no value, the three-argument overload adds the
				// parameter with no value, which the library passes as a database null. For
				// example, a ContractDetailID of 7 sends 7, while an unset ContractDetailID sends
				// NULL.
				if(!invoiceDetail.ContractDetailID.HasValue)
				{
					db.AddInParameter(command, "contractDetailID", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "contractDetailID", DbType.Int32, invoiceDetail.ContractDetailID);
				}

				// CostAmount, SubTotal and DiscountValue use DbType.Currency, while UnitNum,
				// Discount, LineNumber and PercentComplete use DbType.Decimal. These map to
				// different provider types, so each one has to agree with the procedure's declared
				// type.
				db.AddInParameter(command, "costAmount", DbType.Currency, invoiceDetail.CostAmount);

				// Strings are tested against null instead of HasValue. An empty string is not
				// null, so it is sent as an empty value rather than as NULL.
				if(invoiceDetail.CostCode == null)
				{
					db.AddInParameter(command, "costCode", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "costCode", DbType.String, invoiceDetail.CostCode);
				}

				if(invoiceDetail.CostDesc == null)
				{
					db.AddInParameter(command, "costDesc", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "costDesc", DbType.String, invoiceDetail.CostDesc);
				}

				db.AddInParameter(command, "costItemUnitID", DbType.Int32, invoiceDetail.CostItemUnitID);

				if(invoiceDetail.CreatedBy == null)
				{
					db.AddInParameter(command, "createdBy", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "createdBy", DbType.String, invoiceDetail.CreatedBy);
				}

				// CreatedOn follows the nullable pattern, so an entity without a timestamp sends
				// NULL for it.
				if(!invoiceDetail.CreatedOn.HasValue)
				{
					db.AddInParameter(command, "createdOn", DbType.DateTime);
				}
				else
				{
					db.AddInParameter(command, "createdOn", DbType.DateTime, invoiceDetail.CreatedOn);
				}

				// InvoiceDetailID is an output parameter rather than an input, because the
				// procedure supplies the new key and SetNewID reads it back after execution.
				db.AddOutParameter(command, "invoiceDetailID", DbType.Int32, invoiceDetail.InvoiceDetailID);

				db.AddInParameter(command, "invoiceID", DbType.Int32, invoiceDetail.InvoiceID);

				// JobID is sent as Int64, which matches the GetInt64 read in
				// GetManyInvoiceDetailsByFieldFactory.
				if(!invoiceDetail.JobID.HasValue)
				{
					db.AddInParameter(command, "jobID", DbType.Int64);
				}
				else
				{
					db.AddInParameter(command, "jobID", DbType.Int64, invoiceDetail.JobID);
				}

				if(invoiceDetail.LastUpdatedBy == null)
				{
					db.AddInParameter(command, "lastUpdatedBy", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "lastUpdatedBy", DbType.String, invoiceDetail.LastUpdatedBy);
				}

				if(!invoiceDetail.LastUpdatedOn.HasValue)
				{
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
				}
				else
				{
					db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, invoiceDetail.LastUpdatedOn);
				}

				db.AddInParameter(command, "subTotal", DbType.Currency, invoiceDetail.SubTotal);

				db.AddInParameter(command, "unitNum", DbType.Decimal, invoiceDetail.UnitNum);

				if(!invoiceDetail.GST.HasValue)
				{
					db.AddInParameter(command, "gst", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "gst", DbType.Int32, invoiceDetail.GST);
				}

				if(!invoiceDetail.StorageMaterialTypeID.HasValue)
				{
					db.AddInParameter(command, "storageMaterialTypeID", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "storageMaterialTypeID", DbType.Int32, invoiceDetail.StorageMaterialTypeID);
				}

				if(!invoiceDetail.StorageActionID.HasValue)
				{
					db.AddInParameter(command, "storageActionID", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "storageActionID", DbType.Int32, invoiceDetail.StorageActionID);
				}

				if(!invoiceDetail.StorageDaysBillable.HasValue)
				{
					db.AddInParameter(command, "storageDaysBillable", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "storageDaysBillable", DbType.Int32, invoiceDetail.StorageDaysBillable);
				}

				if(!invoiceDetail.StorageDaysHeld.HasValue)
				{
					db.AddInParameter(command, "storageDaysHeld", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "storageDaysHeld", DbType.Int32, invoiceDetail.StorageDaysHeld);
				}

				if(!invoiceDetail.StorageSampleCount.HasValue)
				{
					db.AddInParameter(command, "storageSampleCount", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "storageSampleCount", DbType.Int32, invoiceDetail.StorageSampleCount);
				}

				// StorageFlag is sent directly without a HasValue check, unlike the other storage
				// fields around it.
				db.AddInParameter(command, "storageFlag", DbType.Int32, invoiceDetail.StorageFlag);

				if(!invoiceDetail.JobStorageRegimeID.HasValue)
				{
					db.AddInParameter(command, "jobStorageRegimeID", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "jobStorageRegimeID", DbType.Int32, invoiceDetail.JobStorageRegimeID);
				}

				if(!invoiceDetail.NoOfUnits.HasValue)
				{
					db.AddInParameter(command, "noOfUnits", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "noOfUnits", DbType.Int32, invoiceDetail.NoOfUnits);
				}

				// Discount is sent as Decimal, while DiscountValue below is sent as Currency, even
				// though the read side uses GetDecimal for both.
				if(!invoiceDetail.Discount.HasValue)
				{
					db.AddInParameter(command, "discount", DbType.Decimal);
				}
				else
				{
					db.AddInParameter(command, "discount", DbType.Decimal, invoiceDetail.Discount);
				}

				if(invoiceDetail.DiscountType == null)
				{
					db.AddInParameter(command, "discountType", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "discountType", DbType.String, invoiceDetail.DiscountType);
				}

				if(!invoiceDetail.DiscountValue.HasValue)
				{
					db.AddInParameter(command, "discountValue", DbType.Currency);
				}
				else
				{
					db.AddInParameter(command, "discountValue", DbType.Currency, invoiceDetail.DiscountValue);
				}

				if(invoiceDetail.BusinessUnitName == null)
				{
					db.AddInParameter(command, "businessUnitName", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "businessUnitName", DbType.String, invoiceDetail.BusinessUnitName);
				}

				if(invoiceDetail.BelongsTo == null)
				{
					db.AddInParameter(command, "belongsTo", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "belongsTo", DbType.String, invoiceDetail.BelongsTo);
				}

				if(invoiceDetail.RecordID == null)
				{
					db.AddInParameter(command, "recordID", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "recordID", DbType.String, invoiceDetail.RecordID);
				}

				if(invoiceDetail.TaxRateCode == null)
				{
					db.AddInParameter(command, "taxRateCode", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "taxRateCode", DbType.String, invoiceDetail.TaxRateCode);
				}

				if(invoiceDetail.FlexItemNumber == null)
				{
					db.AddInParameter(command, "flexItemNumber", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "flexItemNumber", DbType.String, invoiceDetail.FlexItemNumber);
				}

				if(!invoiceDetail.Flags.HasValue)
				{
					db.AddInParameter(command, "flags", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "flags", DbType.Int32, invoiceDetail.Flags);
				}

				db.AddInParameter(command, "lineNumber", DbType.Decimal, invoiceDetail.LineNumber);

				db.AddInParameter(command, "percentComplete", DbType.Decimal, invoiceDetail.PercentComplete);

				if(!invoiceDetail.IntegratedOn.HasValue)
				{
					db.AddInParameter(command, "integratedOn", DbType.DateTime);
				}
				else
				{
					db.AddInParameter(command, "integratedOn", DbType.DateTime, invoiceDetail.IntegratedOn);
				}

				if(invoiceDetail.IntegratedBy == null)
				{
					db.AddInParameter(command, "integratedBy", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "integratedBy", DbType.String, invoiceDetail.IntegratedBy);
				}

				if(invoiceDetail.TranslatedDesc == null)
				{
					db.AddInParameter(command, "translatedDesc", DbType.String);
				}
				else
				{
					db.AddInParameter(command, "translatedDesc", DbType.String, invoiceDetail.TranslatedDesc);
				}

				if(!invoiceDetail.LanguageID.HasValue)
				{
					db.AddInParameter(command, "languageID", DbType.Int32);
				}
				else
				{
					db.AddInParameter(command, "languageID", DbType.Int32, invoiceDetail.LanguageID);
				}

				// The command is returned unexecuted. The caller runs it, and to get the generated
				// key it must then pass this same command to SetNewID.
				return command;
			}

			/// <summary>
			/// Copies the generated key into the entity, and must only run after the command built
			/// by ConstructInsertCommand has executed.
			/// </summary>
			public void SetNewID(Database db, DbCommand command, InvoiceDetail invoiceDetail)
			{
				// If the procedure leaves the output value as DBNull, this int cast throws
				// InvalidCastException.
				int newPrimaryKeyValue = (int)db.GetParameterValue(command, "invoiceDetailID");
				// For example, an output value of 42 sets InvoiceDetailID to 42 on the same
				// instance that was inserted, so any reference the caller holds sees the new key.
				invoiceDetail.InvoiceDetailID = newPrimaryKeyValue;
			}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps a name of "DbParameter" to the corresponding name of property in "InvoiceDetail" type.
		/// </summary>
		/// <param name="dbParameter">
		/// The name of "DbParameter".
		/// </param>
		/// <returns>
		/// The name of property.
		/// </returns>
		/// <exception cref="System.ArgumentException">
		/// The <paramref name="dbParameter"/> contains unknown value which we cannot map to a property in given entity type.
		/// </exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is exact and case-sensitive, so "Active" or "ACTIVE" falls to the default
			// case. Each label is a parameter name from ConstructInsertCommand and each result is
			// the entity's property name; for example, "gst" becomes "GST".
			switch(dbParameter)
			{
				case "active":
					return "Active";

				case "contractDetailID":
					return "ContractDetailID";

				case "costAmount":
					return "CostAmount";

				case "costCode":
					return "CostCode";

				case "costDesc":
					return "CostDesc";

				case "costItemUnitID":
					return "CostItemUnitID";

				case "createdBy":
					return "CreatedBy";

				case "createdOn":
					return "CreatedOn";

				case "invoiceID":
					return "InvoiceID";

				case "jobID":
					return "JobID";

				case "lastUpdatedBy":
					return "LastUpdatedBy";

				case "lastUpdatedOn":
					return "LastUpdatedOn";

				case "subTotal":
					return "SubTotal";
					
				case "unitNum":
					return "UnitNum";

				case "gst":
					return "GST";

				case "storageMaterialTypeID":
					return "StorageMaterialTypeID";

				case "storageActionID":
					return "StorageActionID";

				case "storageDaysBillable":
					return "StorageDaysBillable";

				case "storageDaysHeld":
					return "StorageDaysHeld";

				// This label matches the name "storageSampleCount" as added in
				// ConstructInsertCommand.
				case "storageSampleCount":
					return "StorageSampleCount";

				case "storageFlag":
					return "StorageFlag";

				case "jobStorageRegimeID":
					return "JobStorageRegimeID";

				case "noOfUnits":
					return "NoOfUnits";

				case "discount":
					return "Discount";

				case "discountType":
					return "DiscountType";

				case "discountValue":
					return "DiscountValue";

				case "businessUnitName":
					return "BusinessUnitName";

				case "belongsTo":
					return "BelongsTo";

				case "recordID":
					return "RecordID";

				case "taxRateCode":
					return "TaxRateCode";

				case "flexItemNumber":
					return "FlexItemNumber";

				case "flags":
					return "Flags";

				case "lineNumber":
					return "LineNumber";

				case "percentComplete":
					return "PercentComplete";

				case "integratedOn":
					return "IntegratedOn";

				case "integratedBy":
					return "IntegratedBy";

				case "translatedDesc":
					return "TranslatedDesc";

				case "languageID":
					return "LanguageID";

				// Any name not listed throws an ArgumentException that carries the unknown name as
				// its parameter name. A parameter added to ConstructInsertCommand therefore needs
				// a matching case here.
				default:
					throw new ArgumentException(
							String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName),
							dbParameter);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
