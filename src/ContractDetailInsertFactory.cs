/*
 * Builds the stored-procedure call that inserts one ContractDetail row, and afterwards reads the
 * database-generated key back into the entity. Each entity property is copied into a parameter
 * with the same name in camel case. ConstructInsertCommand runs first, and the command must be
 * executed before SetNewID, because SetNewID reads an output parameter that only execution fills
 * in. MapDbParameterToBusinessEntityProperty gives the reverse mapping, from parameter name to
 * property name, so a validation error reported against a parameter can be tied to the entity
 * property.
 */
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds no fields, so the repository can create a fresh instance for each Add call and use
	/// that same object both to build the command and to map names when an error comes back.
	/// </summary>
	internal sealed class ContractDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ContractDetail>
	{
		#region IInsertFactory Members

		/// <summary>
		/// Parameters are added by name, so their order here does not have to follow the
		/// procedure's declaration. Keep each name in step with the mapper below, which must
		/// recognize it.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, ContractDetail contractDetail)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertContractDetail");
		
		    db.AddInParameter(cmd, "active", DbType.Boolean, contractDetail.Active);
			// contractDetailID is the output slot that the procedure fills with the new key. It is
			// the only parameter here that is not an input taken from the entity, and SetNewID
			// reads it back.
			db.AddOutParameter(cmd, "contractDetailID", DbType.Int32, contractDetail.ContractDetailID);
		    db.AddInParameter(cmd, "contractID", DbType.Int32, contractDetail.ContractID);
		    // The amount is sent as Currency with no null check, as are Active, ContractID and the
		    // category and unit IDs.
		    db.AddInParameter(cmd, "costAmount", DbType.Currency, contractDetail.CostAmount);
		    // Each reference-typed property is checked first. When it is null, the parameter is
		    // still declared with its type but without a value, so the procedure receives every
		    // parameter it expects. An empty string is not null and is sent as it is.
		    if (contractDetail.CostCode == null)
		    {
		        db.AddInParameter(cmd, "costCode", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "costCode", DbType.String, contractDetail.CostCode);
		    }
		    if (contractDetail.CostDesc == null)
		    {
		        db.AddInParameter(cmd, "costDesc", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "costDesc", DbType.String, contractDetail.CostDesc);
		    }
		    db.AddInParameter(cmd, "costItemCategoryID", DbType.Int32, contractDetail.CostItemCategoryID);
		    db.AddInParameter(cmd, "costItemUnitID", DbType.Int32, contractDetail.CostItemUnitID);
		    if (contractDetail.CreatedBy == null)
		    {
		        db.AddInParameter(cmd, "createdBy", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "createdBy", DbType.String, contractDetail.CreatedBy);
		    }
		    // Nullable properties are tested with HasValue. When a value is present, boxing the
		    // Nullable passes the plain DateTime rather than the wrapper.
		    if (!contractDetail.CreatedOn.HasValue)
		    {
		        db.AddInParameter(cmd, "createdOn", DbType.DateTime);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "createdOn", DbType.DateTime, contractDetail.CreatedOn);
		    }
		    if (contractDetail.LastUpdatedBy == null)
		    {
		        db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, contractDetail.LastUpdatedBy);
		    }
		    if (!contractDetail.LastUpdatedOn.HasValue)
		    {
		        db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, contractDetail.LastUpdatedOn);
		    }
		    if (contractDetail.ObjectKey == null)
		    {
		        db.AddInParameter(cmd, "objectKey", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "objectKey", DbType.String, contractDetail.ObjectKey);
		    }
		    if (contractDetail.ObjectType == null)
		    {
		        db.AddInParameter(cmd, "objectType", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "objectType", DbType.String, contractDetail.ObjectType);
		    }
		    if (contractDetail.ObjectVal == null)
		    {
		        db.AddInParameter(cmd, "objectVal", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "objectVal", DbType.String, contractDetail.ObjectVal);
		    }
		    if (!contractDetail.Flags.HasValue)
		    {
		        db.AddInParameter(cmd, "flags", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "flags", DbType.Int32, contractDetail.Flags);
		    }
		    if (!contractDetail.CostItemID.HasValue)
		    {
		        db.AddInParameter(cmd, "costItemID", DbType.Int32);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "costItemID", DbType.Int32, contractDetail.CostItemID);
		    }
		    if (!contractDetail.Discount.HasValue)
		    {
		        // Discount goes out as Decimal, while CostAmount above uses Currency.
		        db.AddInParameter(cmd, "discount", DbType.Decimal);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "discount", DbType.Decimal, contractDetail.Discount);
		    }
		    if (contractDetail.DiscountType == null)
		    {
		        db.AddInParameter(cmd, "discountType", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "discountType", DbType.String, contractDetail.DiscountType);
		    }
		    if (contractDetail.FlexItemNumber == null)
		    {
		        db.AddInParameter(cmd, "flexItemNumber", DbType.String);
		    }
		    else
		    {
		        db.AddInParameter(cmd, "flexItemNumber", DbType.String, contractDetail.FlexItemNumber);
		    }
			return cmd;
		}

		public void SetNewID(Database db, DbCommand command, ContractDetail contractDetail)
		{
			// The cast unboxes the output value to int, so this only works once the insert command
			// has run and the procedure has set the parameter.
			int id = (int)db.GetParameterValue(command, "contractDetailID");
			// Writing the key back means the same object carries a valid ContractDetailID, which
			// the update factory sends to identify the row on a later Save.
			contractDetail.ContractDetailID = id;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Translates a stored-procedure parameter name into the matching ContractDetail property
		/// name. The repository uses it to name the property in a validation error; for example,
		/// "costCode" yields "CostCode".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// contractDetailID, the output parameter, has no case here, so it falls through to
				// the default branch.
				case "active":
					return "Active";
		        case "contractID":
		            return "ContractID";
		        case "costAmount":
		            return "CostAmount";
		        case "costCode":
		            return "CostCode";
		        case "costDesc":
		            return "CostDesc";
		        case "costItemCategoryID":
		            return "CostItemCategoryID";
		        case "costItemUnitID":
		            return "CostItemUnitID";
		        case "createdBy":
		            return "CreatedBy";
		        case "createdOn":
		            return "CreatedOn";
		        case "lastUpdatedBy":
		            return "LastUpdatedBy";
		        case "lastUpdatedOn":
		            return "LastUpdatedOn";
		        case "objectKey":
		            return "ObjectKey";
		        case "objectType":
		            return "ObjectType";
		        case "objectVal":
		            return "ObjectVal";
		        case "flags":
		            return "Flags";
		        case "costItemID":
		            return "CostItemID";
		        case "discount":
		            return "Discount";
		        case "discountType":
		            return "DiscountType";
		        case "flexItemNumber":
		            return "FlexItemNumber";
		        default:
		            // Matching is exact and case-sensitive, so "CostCode" also lands here. The
		            // ArgumentException carries the resource text as its message and the unknown
		            // name as its parameter name.
		            throw new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}

		}

		#endregion
	}
}
