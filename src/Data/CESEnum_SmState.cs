/// <summary>States of the SMS queue. The callers name each state several ways; names on one line are the same state. All (0) means any state in a filter.</summary>
public enum CESEnum_SmState
{
    All = 0,
    qsWait = 1, Wait = 1, Waiting = 1, ES_SM_WAIT = 1,
    qsSuccec = 2, succ = 2, Complete = 2, ES_SM_DONE = 2,
    qsFault = 3, fail = 3, Failure = 3,
    /// <summary>A received SMS (the export of the received node passes qsError).</summary>
    qsError = 4, recv = 4, ES_SM_READ = 4
}
