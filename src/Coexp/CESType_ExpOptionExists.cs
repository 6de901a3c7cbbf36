namespace Coexp
{
    /// <summary>Which optional operand groups the expression editor offers.</summary>
    public struct CESType_ExpOptionExists
    {
        public bool hasDT_SysVar_Rep;
        public bool hasInputVar;
        public bool hasSysVar_Rep;
        public bool hasSysVar_User;
        public bool hasSysVar_CurrentForm;
    }
}
