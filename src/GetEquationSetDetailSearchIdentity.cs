using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
/// Bundles the search filters, paging settings and sort key so they can pass through the generic
/// single-argument selection path. Any member may be null.
/// </summary>
class GetEquationSetDetailSearchIdentity
{

/// <summary>
/// The values are stored as given, with no check on the page number, the page size or the sort
/// text.
/// </summary>
public GetEquationSetDetailSearchIdentity(Nullable<int> equationSetDetailID, Nullable<int> equationSetID, string equationPrefix, string equationDescription, string equation, Nullable<bool> active, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
{
EquationSetDetailID = equationSetDetailID;
EquationSetID = equationSetID;
EquationPrefix = equationPrefix;
EquationDescription = equationDescription;
Equation = equation;
Active = active;
CurrentPage = currentPage;
PageSize = pageSize;
SortBy = sortBy;
}

/// <summary>
/// Shadows name of EquationSetDetailID.
/// </summary>
public Nullable<int> EquationSetDetailID { get; set; }
/// <summary>
/// Shadows name of EquationSetID.
/// </summary>
public Nullable<int> EquationSetID { get; set; }
/// <summary>
/// Shadows name of EquationPrefix.
/// </summary>
public string EquationPrefix { get; set; }
/// <summary>
/// Shadows name of EquationDescription.
/// </summary>
public string EquationDescription { get; set; }
/// <summary>
/// Shadows name of Equation.
/// </summary>
public string Equation { get; set; }
/// <summary>
/// Shadows name of Active.
/// </summary>
public Nullable<bool> Active { get; set; }
/// <summary>
/// Shadows name of CurrentPage.
/// </summary>
public Nullable<int> CurrentPage { get; set; }
/// <summary>
/// Shadows name of PageSize.
/// </summary>
public Nullable<int> PageSize { get; set; }
/// <summary>
/// Shadows name of SortBy.
/// </summary>
public string SortBy { get; set; }
}
}
