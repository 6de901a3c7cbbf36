/// <summary>Send states of the IM queue (0 in a filter: any state). Names on one line are the same state: the main window's names and the IM filter dialog's (Generate = first send, waiting; ResendSuccess = sent; ResendFail = failed, being resent).</summary>
public enum CESEnum_ImQSendState
{
    qsWait = 1, Waiting = 1, Generate = 1,
    qsSucc = 2, Succ = 2, ResendSuccess = 2,
    qsFail = 3, Fail = 3, ResendFail = 3
}
