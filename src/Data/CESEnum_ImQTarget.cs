/// <summary>Channel of an IM queue entry. Names on one line are the same value; the IM filter dialog's Login choice is the WeChat channel (both are barred below feature level 3).</summary>
public enum CESEnum_ImQTarget
{
    qtAll = 0, All = 0, Both = 0,
    qtNormal = 1, Normal = 1, Offline = 1,
    qtWeixin = 2, Weixin = 2, Login = 2
}
