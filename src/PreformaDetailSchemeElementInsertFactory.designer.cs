using System;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class PreformaDetailSchemeElementInsertFactory : IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement preformaDetailSchemeElement)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertPreformaDetailSchemeElement");

			db.AddInParameter(dbCommand, "schemeID", DbType.Int32, preformaDetailSchemeElement.SchemeID);
			db.AddInParameter(dbCommand, "preformedheaderID", DbType.Int32, preformaDetailSchemeElement.PreformedheaderID);
            if (preformaDetailSchemeElement.SpecType==null)
			{
				db.AddInParameter(dbCommand, "specType", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "specType", DbType.String, preformaDetailSchemeElement.SpecType);
			}
            if (preformaDetailSchemeElement.ElementSymbol==null)
			{
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String, preformaDetailSchemeElement.ElementSymbol);
			}
            if (preformaDetailSchemeElement.DetectionLimit==null)
			{
				db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "detectionLimit", DbType.String, preformaDetailSchemeElement.DetectionLimit);
			}
            if (preformaDetailSchemeElement.ResultIncrement==null)
			{
				db.AddInParameter(dbCommand, "resultIncrement", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "resultIncrement", DbType.String, preformaDetailSchemeElement.ResultIncrement);
			}
            if(preformaDetailSchemeElement.SignificantFigure==null)
			{
				db.AddInParameter(dbCommand, "significantFigure", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "significantFigure", DbType.Int32, preformaDetailSchemeElement.SignificantFigure);
			}
            if(preformaDetailSchemeElement.UnitID==null)
			{
				db.AddInParameter(dbCommand, "unitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "unitID", DbType.Int32, preformaDetailSchemeElement.UnitID);
			}
            if (preformaDetailSchemeElement.ReportedName==null)
			{
				db.AddInParameter(dbCommand, "reportedName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportedName", DbType.String, preformaDetailSchemeElement.ReportedName);
			}
			db.AddInParameter(dbCommand, "reported", DbType.Boolean, preformaDetailSchemeElement.Reported);
            if(preformaDetailSchemeElement.RepUnitID==null)
			{
				db.AddInParameter(dbCommand, "repUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "repUnitID", DbType.Int32, preformaDetailSchemeElement.RepUnitID);
			}
            if (preformaDetailSchemeElement.DisplayFormat==null)
			{
				db.AddInParameter(dbCommand, "displayFormat", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "displayFormat", DbType.String, preformaDetailSchemeElement.DisplayFormat);
			}
            if (preformaDetailSchemeElement.ReportedFormat==null)
			{
				db.AddInParameter(dbCommand, "reportedFormat", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "reportedFormat", DbType.String, preformaDetailSchemeElement.ReportedFormat);
			}
            if (preformaDetailSchemeElement.MinDL==null)
			{
				db.AddInParameter(dbCommand, "minDL", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "minDL", DbType.String, preformaDetailSchemeElement.MinDL);
			}
            if (preformaDetailSchemeElement.MinDLDisplay==null)
			{
				db.AddInParameter(dbCommand, "minDLDisplay", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "minDLDisplay", DbType.String, preformaDetailSchemeElement.MinDLDisplay);
			}
            if (preformaDetailSchemeElement.MaxDL==null)
			{
				db.AddInParameter(dbCommand, "maxDL", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxDL", DbType.String, preformaDetailSchemeElement.MaxDL);
			}
            if (preformaDetailSchemeElement.MaxDLDisplay==null)
			{
				db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxDLDisplay", DbType.String, preformaDetailSchemeElement.MaxDLDisplay);
			}
            if(preformaDetailSchemeElement.IsRemoved==null)
			{
				db.AddInParameter(dbCommand, "isRemoved", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "isRemoved", DbType.Boolean, preformaDetailSchemeElement.IsRemoved);
			}
            if(preformaDetailSchemeElement.Flags==null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, preformaDetailSchemeElement.Flags);
			}
            if(preformaDetailSchemeElement.CreatedOn==null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, preformaDetailSchemeElement.CreatedOn);
			}
            if (preformaDetailSchemeElement.CreatedBy==null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, preformaDetailSchemeElement.CreatedBy);
			}
            if(preformaDetailSchemeElement.ModifiedOn==null)
			{
				db.AddInParameter(dbCommand, "modifiedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "modifiedOn", DbType.DateTime, preformaDetailSchemeElement.ModifiedOn);
			}
            if (preformaDetailSchemeElement.ModifiedBy==null)
			{
				db.AddInParameter(dbCommand, "modifiedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "modifiedBy", DbType.String, preformaDetailSchemeElement.ModifiedBy);
			}
			
			db.AddOutParameter(dbCommand, "preformaDetailSchemeElementID", DbType.Int32, preformaDetailSchemeElement.PreformaDetailSchemeElementID);
			return dbCommand;
		}
		
		public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.PreformaDetailSchemeElement preformaDetailSchemeElement)
		{
			System.Int32 newID = (System.Int32)db.GetParameterValue(command, "PreformaDetailSchemeElementID");
			preformaDetailSchemeElement.PreformaDetailSchemeElementID = newID ;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "preformaDetailSchemeElementID":
					return "PreformaDetailSchemeElementID";
				case "schemeID":
					return "SchemeID";
				case "preformedheaderID":
					return "PreformedheaderID";
				case "specType":
					return "SpecType";
				case "elementSymbol":
					return "ElementSymbol";
				case "detectionLimit":
					return "DetectionLimit";
				case "resultIncrement":
					return "ResultIncrement";
				case "significantFigure":
					return "SignificantFigure";
				case "unitID":
					return "UnitID";
				case "reportedName":
					return "ReportedName";
				case "repUnitID":
					return "RepUnitID";
				case "displayFormat":
					return "DisplayFormat";
				case "reportedFormat":
					return "ReportedFormat";
				case "minDL":
					return "MinDL";
				case "minDLDisplay":
					return "MinDLDisplay";
				case "maxDLDisplay":
					return "MaxDLDisplay";
				case "maxDL":
					return "MaxDL";
				case "isRemoved":
					return "IsRemoved";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "modifiedOn":
					return "ModifiedOn";
				case "modifiedBy":
					return "ModifiedBy";
				case "reported":
					return "Reported";
				default:
					throw new ArgumentException(string.Format(
                        CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
