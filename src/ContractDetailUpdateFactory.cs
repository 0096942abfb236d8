/*
 * Builds the stored-procedure call that updates an existing ContractDetail row. Every entity
 * property, the key included, is passed as an input parameter named after the property in camel
 * case. The parameter set is the same as the insert command's, except that contractDetailID is an
 * input that picks the row to change rather than an output. MapDbParameterToBusinessEntityProperty
 * reverses the naming, so a validation error the database reports against one of these parameters
 * can be attached to the right property.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so each Save call in the repository creates a fresh instance and nothing
    /// carries over between calls.
    /// </summary>
    internal class ContractDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ContractDetail>
    {
        #region IUpdateFactory Members

        /// <summary>
        /// Parameters are matched by name, so their order here does not bind the procedure. Each
        /// name added here must also appear in the mapper below, or a validation error on it ends
        /// in ArgumentException.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ContractDetail contractDetail)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateContractDetail");
            db.AddInParameter(cmd, "active", DbType.Boolean, contractDetail.Active);
            // On update the key is an input and decides which row UpdateContractDetail changes.
            // Like the other non-nullable fields, it is sent with no check.
            db.AddInParameter(cmd, "contractDetailID", DbType.Int32, contractDetail.ContractDetailID);
            db.AddInParameter(cmd, "contractID", DbType.Int32, contractDetail.ContractID);
            // The amount uses Currency, while Discount further down uses Decimal.
            db.AddInParameter(cmd, "costAmount", DbType.Currency, contractDetail.CostAmount);
            // For strings, a null reference produces a parameter declared with its type and no
            // value, so the procedure still receives every parameter. Empty strings are not null
            // and are sent as they are.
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

            // The creation fields are sent on update like the rest. An entity loaded through one
            // of the read factories carries them from the row it was read from.
            if (contractDetail.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, contractDetail.CreatedBy);
            }
            // Nullable dates are tested with HasValue. When a value is set, the boxed Nullable
            // passes the plain DateTime.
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
            // Flags and CostItemID are nullable ints and carry a value only when one is set;
            // otherwise the Int32 parameter is declared without a value.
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
            // The command is returned without being executed; the caller runs it.
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Reverse of the naming above, used when the repository turns a validation error into a
        /// RepositoryValidationException. Unlike the insert mapper, it recognizes contractDetailID,
        /// because on update that name is an input parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "contractDetailID":
                    return "ContractDetailID";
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
                    // Matching is exact and case-sensitive. An unknown name throws
                    // ArgumentException with the resource text as message and the name as
                    // parameter name, so the caller sees that exception rather than a validation
                    // error.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
