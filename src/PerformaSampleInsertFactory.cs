/*
 * Builds the InsertPerformaSample command from a PerformaSample, maps parameter names back to
 * property names, and copies the generated key back onto the entity. ConstructInsertCommand
 * declares performaSampleID as an output parameter and adds ten inputs. Each nullable or reference
 * property goes through a branch that adds the parameter without a value when it is empty. After
 * the caller executes that command, SetNewID reads the output from the same command object and
 * stores it in PerformaSampleID, so both calls must use one command instance, in that order.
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
    internal sealed class PerformaSampleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PerformaSample>
    {
        public PerformaSampleInsertFactory()
        {
        }

        /// <summary>
        /// Both branches of each check add the same parameter name and type, so the procedure gets
        /// a fixed parameter list whether or not a property is set.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, PerformaSample performaSample)
        {
            DbCommand command = db.GetStoredProcCommand("InsertPerformaSample");
            // The output parameter carries the new key back. SetNewID reads it under this exact
            // name, so renaming it here means renaming it there too.
            db.AddOutParameter(command, "performaSampleID", DbType.Int32, performaSample.PerformaSampleID);
            db.AddInParameter(command, "performaID", DbType.Int32, performaSample.PerformaID);
            if (performaSample.SampleName == null)
            {
                // The parameter names change case here ("SampleName", "SampleSequence", "Flags"
                // next to "createdBy"); the mapper below uses the same spellings.
                db.AddInParameter(command, "SampleName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "SampleName", DbType.String, performaSample.SampleName);
            }
            // SampleCategoryID and performaID are added without a null branch; their values go
            // through as the entity holds them.
            db.AddInParameter(command, "SampleCategoryID", DbType.Int32, performaSample.SampleCategoryID);
            if (!performaSample.SampleSequence.HasValue)
            {
                db.AddInParameter(command, "SampleSequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "SampleSequence", DbType.Int32, performaSample.SampleSequence);
            }
            if (!performaSample.Flags.HasValue)
            {
                db.AddInParameter(command, "Flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "Flags", DbType.Int32, performaSample.Flags);
            }
            // String properties are tested only for null; an empty string is sent as a value, not
            // as a valueless parameter.
            if (performaSample.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, performaSample.CreatedBy);
            }
            if (!performaSample.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, performaSample.CreatedOn);
            }
            if (performaSample.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, performaSample.LastUpdatedBy);
            }
            if (!performaSample.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, performaSample.LastUpdatedOn);
            }
            // SampleNameValue is sent separately from SampleName, and either may be empty on its
            // own.
            if (performaSample.SampleNameValue == null)
            {
                db.AddInParameter(command, "sampleNameValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sampleNameValue", DbType.String, performaSample.SampleNameValue);
            }
            return command;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: 'Flags' maps to 'Flags' here, but the lowercase
        /// 'flags' used by the update factory throws in this mapper.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string propertyName;
            // A null name bypasses the switch and reaches the throw.
            if (dbParameter != null)
            {
                switch (dbParameter)
                {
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
                    case "Flags":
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
                    case "performaSampleID":
                        {
                            propertyName = "PerformaSampleID";
                            return propertyName;
                        }
                    case "SampleCategoryID":
                        {
                            propertyName = "SampleCategoryID";
                            return propertyName;
                        }
                    case "SampleName":
                        {
                            propertyName = "SampleName";
                            return propertyName;
                        }
                    case "sampleNameValue":
                        {
                            propertyName = "SampleNameValue";
                            return propertyName;
                        }
                    case "SampleSequence":
                        {
                            propertyName = "SampleSequence";
                            return propertyName;
                        }
                    case "performaID":
                        {
                            propertyName = "PerformaID";
                            return propertyName;
                        }
                }
            }
            // With an empty argument array the message is the resource text alone; the rejected
            // name goes in as the exception's ParamName.
            object[] formatArgs = new object[0];
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, formatArgs), dbParameter);
        }

        /// <summary>
        /// Must run after the command from ConstructInsertCommand has executed; before that, the
        /// output parameter holds no result.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, PerformaSample performaSample)
        {
            // The cast unboxes straight to int, so it throws if the procedure left the output as
            // DBNull or returned another numeric type such as a long or decimal.
            int parameterValue = (int)db.GetParameterValue(command, "performaSampleID");
            // Overwrites whatever ID the entity held before the insert.
            performaSample.PerformaSampleID = parameterValue;
        }
    }
}
