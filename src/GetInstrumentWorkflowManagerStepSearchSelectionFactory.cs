/*
 * Turns a step search identity into a call to the GetInstrumentWorkflowManagerStepSearch stored
 * procedure, adding one input parameter for each criterion, paging setting and sort key. The name
 * mapper lists the same twelve parameter names and returns each one unchanged. A database message
 * that names one of them therefore maps back to that name, while any other name throws.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    internal sealed class GetInstrumentWorkflowManagerStepSearchSelectionFactory : ISelectionFactory<GetInstrumentWorkflowManagerStepSearchIdentity>, IDbToBusinessEntityNameMapper {
        public GetInstrumentWorkflowManagerStepSearchSelectionFactory() {
        }
        /// <summary>
        /// domainObject is read without a null check, so a null identity throws
        /// NullReferenceException at the first parameter.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInstrumentWorkflowManagerStepSearchIdentity domainObject) {
            DbCommand command = db.GetStoredProcCommand("GetInstrumentWorkflowManagerStepSearch");
            // Every parameter is added even when its value is null, so the procedure always
            // receives all twelve names and decides itself how an unset criterion is treated.
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "instrumentWorkflowManagerID", DbType.Int32, domainObject.InstrumentWorkflowManagerID);
            db.AddInParameter(command, "processStepID", DbType.Int32, domainObject.ProcessStepID);
            db.AddInParameter(command, "sequenceNo", DbType.Int32, domainObject.SequenceNo);
            // String criteria are sent as DbType.String, and no length is given here.
            db.AddInParameter(command, "processStepMode", DbType.String, domainObject.ProcessStepMode);
            db.AddInParameter(command, "instrumentWorkflowManagerStepName", DbType.String, domainObject.InstrumentWorkflowManagerStepName);
            db.AddInParameter(command, "instrumentWorkflowManagerStepDescription", DbType.String, domainObject.InstrumentWorkflowManagerStepDescription);
            // currentPage and pageSize are passed through as given; this class does not check that
            // they are positive.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        /// <summary>
        /// Each known name maps to itself in camel case; for example "sortBy" comes back as
        /// "sortBy". This differs from the InstrumentType mappers, which return Pascal-case
        /// property names.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            string businessEntityProperty = null;
            switch (dbParameter)
            {
                case "flags":
                    businessEntityProperty = "flags";
                    break;
                case "flagsOperator":
                    businessEntityProperty = "flagsOperator";
                    break;
                case "locationID":
                    businessEntityProperty = "locationID";
                    break;
                case "instrumentWorkflowManagerID":
                    businessEntityProperty = "instrumentWorkflowManagerID";
                    break;
                case "processStepID":
                    businessEntityProperty = "processStepID";
                    break;
                case "sequenceNo":
                    businessEntityProperty = "sequenceNo";
                    break;
                case "processStepMode":
                    businessEntityProperty = "processStepMode";
                    break;
                case "instrumentWorkflowManagerStepName":
                    businessEntityProperty = "instrumentWorkflowManagerStepName";
                    break;
                case "instrumentWorkflowManagerStepDescription":
                    businessEntityProperty = "instrumentWorkflowManagerStepDescription";
                    break;
                case "currentPage":
                    businessEntityProperty = "currentPage";
                    break;
                case "pageSize":
                    businessEntityProperty = "pageSize";
                    break;
                case "sortBy":
                    businessEntityProperty = "sortBy";
                    break;
                default:
                    // Unknown names raise ArgumentException, whose message comes from the
                    // InvalidParameterName resource and whose parameter name is the unknown value.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityProperty;
        }
    }
}
