/*
 * Builds the UpdateSpecTestItemVariant command, which writes every editable field of a
 * SpecTestItemVariant back under its existing SpecTestItemVariantID. The ID and the two required
 * IDs are always sent with values. Each of the seven optional fields goes through the same branch
 * as in the insert factory: it is sent with its value when present and through the overload
 * without a value when not. Unlike the insert command, this one has no output parameter, so the
 * entity is left unchanged. The mapper lets a validation error raised by the procedure name the
 * matching entity property.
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
    internal class SpecTestItemVariantUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecTestItemVariant>
    {
        #region IUpdateFactory<SpecTestItemVariant> Members

        public SpecTestItemVariantUpdateFactory() { }

        public DbCommand ConstructUpdateCommand(Database db, SpecTestItemVariant specTestItemVariant)
        {
            // The key is sent as an ordinary input, so the entity must already carry the ID that
            // the insert assigned.
            DbCommand dcmd = db.GetStoredProcCommand("UpdateSpecTestItemVariant");

            //Required fields
            db.AddInParameter(dcmd, "specTestItemVariantID", DbType.Int32, specTestItemVariant.SpecTestItemVariantID);
            db.AddInParameter(dcmd, "specTestItemCheckRuleID", DbType.Int32, specTestItemVariant.SpecTestItemCheckRuleID);
            db.AddInParameter(dcmd, "specID", DbType.Int32, specTestItemVariant.SpecID);

            //Nullable fields
			if (specTestItemVariant.Target == null)
			{
				// A null Target still adds the 'target' parameter, just without a value, so the
				// command always carries the same ten input names.
				db.AddInParameter(dcmd, "target", DbType.String);
			}
			else
			{
				db.AddInParameter(dcmd, "target", DbType.String, specTestItemVariant.Target);
			}

			if (!specTestItemVariant.Flags.HasValue)
			{
				db.AddInParameter(dcmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dcmd, "flags", DbType.Int32, specTestItemVariant.Flags);
			}

			if (specTestItemVariant.CreatedBy == null)
			{
				db.AddInParameter(dcmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dcmd, "createdBy", DbType.String, specTestItemVariant.CreatedBy);
			}

			// CreatedBy and CreatedOn are sent on update too, taken from whatever the entity
			// currently holds.
			if (!specTestItemVariant.CreatedOn.HasValue)
			{
				db.AddInParameter(dcmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dcmd, "createdOn", DbType.DateTime, specTestItemVariant.CreatedOn);
			}

			if (specTestItemVariant.LastUpdatedBy == null)
			{
				db.AddInParameter(dcmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dcmd, "lastUpdatedBy", DbType.String, specTestItemVariant.LastUpdatedBy);
			}

			if (!specTestItemVariant.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dcmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dcmd, "lastUpdatedOn", DbType.DateTime, specTestItemVariant.LastUpdatedOn);
			}

			if (!specTestItemVariant.SchemeID.HasValue)
			{
				db.AddInParameter(dcmd, "schemeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dcmd, "schemeID", DbType.Int32, specTestItemVariant.SchemeID);
			}

            return dcmd;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This is the same exact-match table as the insert mapper; its ten names must track
            // the parameter names used above.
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
