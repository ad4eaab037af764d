namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Master-name picker: the list of cboTrialMastersName (wsGetAllMaster, Master shown, ID the
    /// value) under its own name, so its layout is kept apart.
    /// </summary>
    public class cboMastersName : cboTrialMastersName
    {
        public cboMastersName()
        {
            this.Name = "cboMastersName";
        }
    }
}
