/// <summary>How the fiscal month is counted; the values are the positions (0, 1) of the company dialog's month-type list.</summary>
public enum CESEnum_FiscalMonthInYear
{
}
