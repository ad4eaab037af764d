namespace GeneralClass
{
    /// <summary>
    /// Rights IDs of master forms, used as a control's Tag to open the master from a list.
    /// </summary>
    public enum enmMenuitem
    {
        LocalityMaster = 108,
        GenericSchMaster = 335
    }

    /// <summary>
    /// What a salary formula is based on; the values are the codes of cboFormula.
    /// </summary>
    public enum enmFormulaBasis
    {
        Basic = 0,
        HomeCurrency = 1,
        Gross = 2,
        CTC = 3
    }
}
