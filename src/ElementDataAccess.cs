using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//
	// <summary>
	//	IDeleteFactory for <see cref="Int32"/>.
	// </summary>
	//
	internal sealed class ElementDeleteFactory 
		:IDeleteFactory<int>,IDbToBusinessEntityNameMapper
	{
		//
		// <summary>
		// Constructs delete command for <see cref="Element"/>.
		// </summary>
		// <param name="db">
		//	A <see cref="Database"/> object indicating the repository
		//	from where <see cref="Element"/> information is to be deleted.
		// </param>
		// <param name="elementID">
		//	ElementID of <see cref="Element"/> to be deleted.
		// </param>
		// <returns>
		//	<see cref="DbCommand"/> object used to delete <see cref="Element"/> 
		//	from the repository.
		// </returns>
		//
		public DbCommand ConstructDeleteCommand(Database db, int elementID)
		{
			DbCommand cmd;
			cmd = db.GetStoredProcCommand("DeleteElement");
			// Only the id is sent. Whether a missing id deletes nothing or raises an error is
			// decided by DeleteElement.
			db.AddInParameter(cmd, "elementID", DbType.Int32, elementID);

			return cmd;
		}
		//
		// <summary>
		//	Retrieves the business entity's property name that corresponds
		//	to the specified parameter name.
		// </summary>
		// <param name="dbParameter">
		//	A parameter name to be translated to the name of the corresponding
		//	business entity's property name.
		// </param>
		// <returns>
		//	A string containing the business entity's property name that
		//	corresponds to the specified parameter name
		// </returns>
		//
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// "elementID" maps to itself in lowercase, not to a PascalCase property name. Any
			// other name throws.
			switch(dbParameter)
			{			
				case "elementID":
					return "elementID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
	//
	// <summary>
	//	IInsertFactory for <see cref="Element"/>.
	// </summary>
	//
	internal sealed class ElementInsertFactory : IInsertFactory<Element>, IDbToBusinessEntityNameMapper
	{
		//
		// <summary>
		//	Constructs an insert command for the specified <see cref="Element"/>.
		// </summary>
		//
		// <param name="db">
		//	A <see cref="Database"/> object indicating the repository
		//	where the <see cref="Element"/> is to be inserted.
		// </param>
		// <param name="element">
		//	A <see cref="Element"/> object to be inserted to the repository.
		// </param>
		//
		// <returns>
		//	<see cref="DbCommand"/> object used to insert <see cref="Element"/>
		//	to the repository.
		// </returns>
		//
		public DbCommand ConstructInsertCommand(Database db, Element element)
		{
            // Adds every InsertElement argument. A null value goes through the value-less
            // AddInParameter overload, so the parameter is still declared with its DbType but
            // carries no value. The names must match the procedure's argument list.
            DbCommand cmd;
			cmd = db.GetStoredProcCommand("InsertElement");
			if(!element.Active.HasValue)
			{
				db.AddInParameter(cmd, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "active", DbType.Boolean, element.Active);
			}
			if(!element.AllowNegatives.HasValue)
			{
				db.AddInParameter(cmd, "allowNegatives", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "allowNegatives", DbType.Boolean, element.AllowNegatives);
			}
			if(element.AnalysisCode == null)
			{
				db.AddInParameter(cmd, "analysisCode", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "analysisCode", DbType.String, element.AnalysisCode);
			}
			if(element.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, element.CreatedBy);
			}
			if(!element.CreatedOn.HasValue)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, element.CreatedOn);
			}
			if(element.DetectionLimit == null)
			{
				db.AddInParameter(cmd, "detectionLimit", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "detectionLimit", DbType.String, element.DetectionLimit);
			}
			if(element.DigestCode == null)
			{
				db.AddInParameter(cmd, "digestCode", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "digestCode", DbType.String, element.DigestCode);
			}
			// elementID is an output parameter sized at 4 bytes, the width of an Int32. SetNewID
			// reads the generated id back from it after the command runs.
			db.AddOutParameter(cmd, "elementID", DbType.Int32, 4);
			if(element.ElementName == null)
			{
				db.AddInParameter(cmd, "elementName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "elementName", DbType.String, element.ElementName);
			}
			if(element.ElementSymbol == null)
			{
				db.AddInParameter(cmd, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "elementSymbol", DbType.String, element.ElementSymbol);
			}
			if(!element.EquationID.HasValue)
			{
				db.AddInParameter(cmd, "equationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "equationID", DbType.Int32, element.EquationID);
			}
			if(!element.Flags.HasValue)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, element.Flags);
			}
			if(element.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, element.LastUpdatedBy);
			}
			if(!element.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, element.LastUpdatedOn);
			}
			// LocationID is always passed as a value, with no HasValue branch like the other
			// fields.
			db.AddInParameter(cmd, "locationID", DbType.Int32, element.LocationID);
			if(!element.PrintWorkSheet.HasValue)
			{
				db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "printWorkSheet", DbType.Boolean, element.PrintWorkSheet);
			}
			// Reported is passed directly, with no HasValue branch, in the same way as LocationID
			// and UnitID.
			db.AddInParameter(cmd, "reported", DbType.Boolean, element.Reported);
			if(element.ReportedName == null)
			{
				db.AddInParameter(cmd, "reportedName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "reportedName", DbType.String, element.ReportedName);
			}
			if(!element.ReportOrder.HasValue)
			{
				db.AddInParameter(cmd, "reportOrder", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "reportOrder", DbType.Int32, element.ReportOrder);
			}
			if(element.ResultIncrement == null)
			{
				db.AddInParameter(cmd, "resultIncrement", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "resultIncrement", DbType.String, element.ResultIncrement);
			}
			if(!element.SignificantFigure.HasValue)
			{
				db.AddInParameter(cmd, "significantFigure", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "significantFigure", DbType.Int32, element.SignificantFigure);
			}
			// UnitID is passed unconditionally, like LocationID.
			db.AddInParameter(cmd, "unitID", DbType.Int32, element.UnitID);
			if(element.WeightColumn == null)
			{
				db.AddInParameter(cmd, "weightColumn", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "weightColumn", DbType.String, element.WeightColumn);
			}
			if(element.MinDL == null)
			{
				db.AddInParameter(cmd, "minDL", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "minDL", DbType.String, element.MinDL);
			}
			if(element.MaxDL == null)
			{
				db.AddInParameter(cmd, "maxDL", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "maxDL", DbType.String, element.MaxDL);
			}
			if(!element.DivisionID.HasValue)
			{
				// DivisionID is sent as Int16, the same width used by the Digest reads and search.
				db.AddInParameter(cmd, "divisionID", DbType.Int16);
			}
			else
			{
				db.AddInParameter(cmd, "divisionID", DbType.Int16, element.DivisionID);
			}
			return cmd;
		}

		//
		// <summary>
		//	Sets the new identity of the specified Element after the specified
		//	<see cref="DbCommand"/> object has been successfully executed.
		// </summary>
		//
		// <param name="db">
		//	A <see cref="Database"/> object indicating the repository where
		//	<see cref="Element"/> information resides.
		// </param>
		// <param name="command">
		//	A <see cref="DbCommand"/> object that was used to insert the specified
		//	<see cref="Element"/>.
		// </param>
		// <param name="element">
		//	<see cref="Element"/> object that was used to insert new information 
		//	to the database.
		// </param>
		//
		public void SetNewID(Database db, DbCommand command, Element element)
		{
			int newElementID;
			// Must only be called after the command has executed, because the output value is not
			// populated before then. If the procedure leaves elementID as DBNull, the (int)
			// unboxing throws InvalidCastException, and NullReferenceException if the value is
			// null.
			newElementID = (int)db.GetParameterValue(command, "elementID");
			element.ElementID = newElementID;
		}
		//
		// <summary>
		//	Retrieves the business entity's property name that corresponds
		//	to the specified parameter name.
		// </summary>
		// <param name="dbParameter">
		//	A parameter name to be translated to the name of the corresponding
		//	business entity's property name.
		// </param>
		// <returns>
		//	A string containing the business entity's property name that
		//	corresponds to the specified parameter name
		// </returns>
		//
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps InsertElement parameter names to Element property names. There is no entry for
			// elementID, so asking for the output parameter's name throws ArgumentException, as
			// does any other name not listed here.
			switch(dbParameter)
			{			
				case "active":
					return "Active";
				case "allowNegatives":
					return "AllowNegatives";
				case "analysisCode":
					return "AnalysisCode";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "detectionLimit":
					return "DetectionLimit";
				case "digestCode":
					return "DigestCode";
				case "elementName":
					return "ElementName";
				case "elementSymbol":
					return "ElementSymbol";
				case "equationID":
					return "EquationID";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "printWorkSheet":
					return "PrintWorkSheet";
				case "reported":
					return "Reported";
				case "reportedName":
					return "ReportedName";
				case "reportOrder":
					return "ReportOrder";
				case "resultIncrement":
					return "ResultIncrement";
				case "significantFigure":
					return "SignificantFigure";
				case "unitID":
					return "UnitID";
				case "weightColumn":
					return "WeightColumn";
				case "minDL":
					return "MinDL";
				case "maxDL":
					return "MaxDL";
				case "divisionID":
					return "DivisionID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
