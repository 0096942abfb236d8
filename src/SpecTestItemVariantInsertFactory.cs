/*
 * Builds the InsertSpecTestItemVariant command from a SpecTestItemVariant and reads back the ID
 * the database assigns. SpecTestItemCheckRuleID and SpecID are always sent with their values. Each
 * of the seven optional fields is added with its value, or, when the string is null or the
 * nullable has no value, through the overload that supplies none. An Int32 output parameter
 * receives the new ID, which SetNewID copies onto the entity, so SetNewID only makes sense after
 * the command from ConstructInsertCommand has run. The mapper turns a parameter named in a
 * database validation error into the matching entity property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecTestItemVariantInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecTestItemVariant>
    {
        #region IInsertFactory<SpecTestItemVariant> Members

        public SpecTestItemVariantInsertFactory() { }

        public DbCommand ConstructInsertCommand(Database db, SpecTestItemVariant specTestItemVariant)
        {
            DbCommand command = db.GetStoredProcCommand("InsertSpecTestItemVariant");

            //Required fields
            db.AddInParameter(command, "specTestItemCheckRuleID", DbType.Int32, specTestItemVariant.SpecTestItemCheckRuleID);
            db.AddInParameter(command, "specID", DbType.Int32, specTestItemVariant.SpecID);

            //Nullable fields
			if (specTestItemVariant.Target == null)
			{
				// Every optional field goes through the same two-way branch, so the procedure
				// receives all nine input names whatever the entity holds.
				db.AddInParameter(command, "target", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "target", DbType.String, specTestItemVariant.Target);
			}

			if (!specTestItemVariant.Flags.HasValue)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, specTestItemVariant.Flags);
			}

			if (specTestItemVariant.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, specTestItemVariant.CreatedBy);
			}

			if (!specTestItemVariant.CreatedOn.HasValue)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, specTestItemVariant.CreatedOn);
			}

			if (specTestItemVariant.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, specTestItemVariant.LastUpdatedBy);
			}

			if (!specTestItemVariant.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, specTestItemVariant.LastUpdatedOn);
			}

			if (!specTestItemVariant.SchemeID.HasValue)
			{
				db.AddInParameter(command, "schemeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "schemeID", DbType.Int32, specTestItemVariant.SchemeID);
			}
            // Size 4 is the byte width of an Int32. The procedure must set this output so that
            // SetNewID can find the new key.
            db.AddOutParameter(command, "specTestItemVariantID", DbType.Int32, 4);
            return command;
        }

        public void SetNewID(Database db, DbCommand command, SpecTestItemVariant specTestItemVariant)
        {
            // The unboxing cast requires the output parameter to hold an Int32 once the command
            // has run.
            int specTestItemVariantID = (int)db.GetParameterValue(command, "SpecTestItemVariantID");
            specTestItemVariant.SpecTestItemVariantID = specTestItemVariantID;
        }
        #endregion

        #region IDbToBusinessEntityMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // 'specTestItemVariantID' is listed even though it is an output here, so an error that
            // names the new ID still maps to a property.
            switch (dbParameter)
            {
                case "specTestItemVariantID":
                    return "SpecTestItemVariantID";

                case "specTestItemCheckRuleID":
                    return "SpecTestItemCheckRuleID";

                case "specID":
                    return "SpecID";

                case "target":
					return "Target";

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

				case "schemeID":
					return "SchemeID";

				default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
