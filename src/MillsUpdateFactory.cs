/*
 * Builds the UpdateMills stored procedure command from a Mills entity and maps parameter names
 * back to Mills property names. ConstructUpdateCommand adds all eleven input parameters on every
 * call. Each nullable or reference property goes through a two-way branch that adds the parameter
 * with no value when the property is empty and with the value otherwise. The mapper is the reverse
 * lookup over those same eleven names and accepts nothing else.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class MillsUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Mills>
    {
        public MillsUpdateFactory()
        {
        }

        /// <summary>
        /// Both branches of every check add a parameter with the same name and type, so the
        /// procedure always receives the full set. Changing a name means changing it in both
        /// branches and in the mapper.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Mills mills)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateMills");
            // The overload without a value is used for an empty property: for example, a null
            // Active adds 'active' as a Boolean parameter without a value from this code.
            if (!mills.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, mills.Active);
            }
            // Reference-type properties are tested against null only; an empty string is not null
            // and is sent as a value.
            if (mills.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, mills.CreatedBy);
            }
            if (!mills.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, mills.CreatedOn);
            }
            // Flags is sent as one integer; no bits are examined here.
            if (!mills.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, mills.Flags);
            }
            if (mills.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, mills.LastUpdatedBy);
            }
            if (!mills.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, mills.LastUpdatedOn);
            }
            // locationID and millsID have no null branch; the entity's values are passed straight
            // through.
            db.AddInParameter(command, "locationID", DbType.Int32, mills.LocationID);
            db.AddInParameter(command, "millsID", DbType.Int32, mills.MillsID);
            // millsName, prepCode and prepUnit follow the same null-to-valueless-parameter rule as
            // createdBy above.
            if (mills.MillsName == null)
            {
                db.AddInParameter(command, "millsName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "millsName", DbType.String, mills.MillsName);
            }
            if (mills.PrepCode == null)
            {
                db.AddInParameter(command, "prepCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "prepCode", DbType.String, mills.PrepCode);
            }
            if (mills.PrepUnit == null)
            {
                db.AddInParameter(command, "prepUnit", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "prepUnit", DbType.String, mills.PrepUnit);
            }
            return command;
        }

        /// <summary>
        /// Matching is an exact, case-sensitive string switch: 'prepUnit' returns 'PrepUnit', while
        /// 'PrepUnit' or any unknown name falls out of the switch and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string propertyName;
            // A null name skips the switch and reaches the throw.
            if (dbParameter != null)
            {
                switch (dbParameter)
                {
                    case "active":
                        {
                            propertyName = "Active";
                            return propertyName;
                        }
                    case "createdBy":
                        {
                            propertyName = "CreatedBy";
                            return propertyName;
                        }
                    case "createdOn":
                        {
                            propertyName = "CreatedOn";
                            return propertyName;
                        }
                    case "flags":
                        {
                            propertyName = "Flags";
                            return propertyName;
                        }
                    case "lastUpdatedBy":
                        {
                            propertyName = "LastUpdatedBy";
                            return propertyName;
                        }
                    case "lastUpdatedOn":
                        {
                            propertyName = "LastUpdatedOn";
                            return propertyName;
                        }
                    case "locationID":
                        {
                            propertyName = "LocationID";
                            return propertyName;
                        }
                    case "millsID":
                        {
                            propertyName = "MillsID";
                            return propertyName;
                        }
                    case "millsName":
                        {
                            propertyName = "MillsName";
                            return propertyName;
                        }
                    case "prepCode":
                        {
                            propertyName = "PrepCode";
                            return propertyName;
                        }
                    case "prepUnit":
                        {
                            propertyName = "PrepUnit";
                            return propertyName;
                        }
                }
            }
            // The one-argument ArgumentException constructor takes a message, so the rejected name
            // becomes the message and ParamName stays unset. The performa sample factories throw
            // differently, using a resource-based message.
            throw new ArgumentException(dbParameter);
        }
    }
}
