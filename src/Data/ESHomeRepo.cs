/*
 * Loads and saves the company information row (id 1 of es_home). GetOne maps one SELECT onto an
 * ESHome. SaveGlobal and SyncGlobalToApp both go through Save, which binds the fields once, runs
 * an UPDATE of row 1 and INSERTs row 1 when no row changed. The only difference between them is
 * the accessor Save uses: none for the connected database, or a new accessor opened for an
 * application database and disposed right after.
 */
using CLDBCommon;

/// <summary>Company information: the row of es_home (id 1) in the connected database, copied into an application's database by SyncGlobalToApp.</summary>
public class ESHomeRepo : BOSet
{
    /// <summary>The company information (empty when none is saved yet), null on failure. The flags are not used: the callers all read the connected (system) database.</summary>
    public ESHome GetOne(bool global, bool reload)
    {
        // global and reload do not affect this query; it always reads the connected database.
        IESRecordset rs = Query("SELECT company_name, address, zip, tel, fax, email, web_url, bank_name, bank_account, tax_no, j_person, acct_month, acct_day, acct_time, use_sms, use_smtp, acct_month_type FROM es_home WHERE id = 1");
        if (rs == null) return null;
        // Moves to the first row before the fields are read by index.
        rs.MoveFirst();
        return new ESHome
        {
            CompanyName = rs.get_fieldsText(0, ""), Address = rs.get_fieldsText(1, ""), Zip = rs.get_fieldsText(2, ""), Tel = rs.get_fieldsText(3, ""),
            Fax = rs.get_fieldsText(4, ""), Email = rs.get_fieldsText(5, ""), WebUrl = rs.get_fieldsText(6, ""), BankName = rs.get_fieldsText(7, ""),
            BankAccount = rs.get_fieldsText(8, ""), TaxNo = rs.get_fieldsText(9, ""), JPerson = rs.get_fieldsText(10, ""), AcctMonth = rs.get_fieldsInt(11, 0),
            AcctDay = rs.get_fieldsInt(12, 0), AcctTime = rs.get_fieldsInt(13, 0), UseSms = rs.get_fieldsInt(14, 0) != 0, UseSmtp = rs.get_fieldsInt(15, 0) != 0,
            AcctMonthType = (CESEnum_FiscalMonthInYear)rs.get_fieldsInt(16, 0),
        };
    }

    public bool SaveGlobal(ESHome home)
    {
        // With a null accessor, both statements go to the connected (system) database that GetOne
        // reads.
        return Save(home, null);
    }

    /// <summary>Writes the company information into the database db of an application.</summary>
    public bool SyncGlobalToApp(ESHome home, string db)
    {
        // Built from this repository's ConnState for database db. The using block disposes it
        // after Save returns, so the UPDATE and the possible INSERT run on the same accessor.
        using (IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(ConnState, db))
        {
            return Save(home, dba);
        }
    }

    private bool Save(ESHome h, IDBAccessor dba)
    {
        // Null strings are saved as "". AcctMonthType is passed as the enum, and the booleans as 1
        // or 0.
        cESParams p = new cESParams().Add("name", h.CompanyName ?? "").Add("address", h.Address ?? "").Add("zip", h.Zip ?? "").Add("tel", h.Tel ?? "")
            .Add("fax", h.Fax ?? "").Add("email", h.Email ?? "").Add("url", h.WebUrl ?? "").Add("bank", h.BankName ?? "").Add("account", h.BankAccount ?? "")
            .Add("tax", h.TaxNo ?? "").Add("jperson", h.JPerson ?? "").Add("month", h.AcctMonth).Add("day", h.AcctDay).Add("time", h.AcctTime)
            .Add("sms", h.UseSms ? 1 : 0).Add("smtp", h.UseSmtp ? 1 : 0).Add("mtype", h.AcctMonthType);
        int n = Execute("UPDATE es_home SET company_name = @name, address = @address, zip = @zip, tel = @tel, fax = @fax, email = @email, web_url = @url, bank_name = @bank, "
            + "bank_account = @account, tax_no = @tax, j_person = @jperson, acct_month = @month, acct_day = @day, acct_time = @time, use_sms = @sms, use_smtp = @smtp, acct_month_type = @mtype WHERE id = 1", p, dba);
        // Runs only when the UPDATE changed no row, so the first save creates row 1 in that
        // database.
        if (n == 0) n = Execute("INSERT INTO es_home (id, company_name, address, zip, tel, fax, email, web_url, bank_name, bank_account, tax_no, j_person, acct_month, acct_day, acct_time, use_sms, use_smtp, acct_month_type) "
            + "VALUES (1, @name, @address, @zip, @tel, @fax, @email, @url, @bank, @account, @tax, @jperson, @month, @day, @time, @sms, @smtp, @mtype)", p, dba);
        return n > 0;
    }
}
