/// <summary>Company information (one row of es_home, in the system database and copied to applications).</summary>
public class ESHome
{
    /// <summary>
    /// The string properties start as "", so only an explicit null reaches the ?? "" in
    /// ESHomeRepo.Save.
    /// </summary>
    public string CompanyName { get; set; } = "";
    public string Address { get; set; } = "";
    public string Zip { get; set; } = "";
    public string Tel { get; set; } = "";
    public string Fax { get; set; } = "";
    public string Email { get; set; } = "";
    public string WebUrl { get; set; } = "";
    public string BankName { get; set; } = "";
    public string BankAccount { get; set; } = "";
    public string TaxNo { get; set; } = "";
    public string JPerson { get; set; } = "";
    /// <summary>
    /// AcctMonth, AcctDay and AcctTime are stored as plain integers in acct_month, acct_day and
    /// acct_time.
    /// </summary>
    public int AcctMonth { get; set; }
    public int AcctDay { get; set; }
    public int AcctTime { get; set; }
    /// <summary>
    /// Stored as its integer value in acct_month_type and cast back in GetOne.
    /// </summary>
    public CESEnum_FiscalMonthInYear AcctMonthType { get; set; }
    /// <summary>
    /// UseSms and UseSmtp are stored as 1 or 0 and read back with != 0.
    /// </summary>
    public bool UseSms { get; set; }
    public bool UseSmtp { get; set; }
}
