namespace BaseForms
{
    partial class frmFilterEmployee
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode ndRegion = new System.Windows.Forms.TreeNode("Region");
            ndRegion.Name = "ndRegion";
            System.Windows.Forms.TreeNode ndArea = new System.Windows.Forms.TreeNode("Area");
            ndArea.Name = "ndArea";
            System.Windows.Forms.TreeNode ndStation = new System.Windows.Forms.TreeNode("Station");
            ndStation.Name = "ndStation";
            System.Windows.Forms.TreeNode ndLocality = new System.Windows.Forms.TreeNode("Locality");
            ndLocality.Name = "ndLocality";
            System.Windows.Forms.TreeNode ndDepartment = new System.Windows.Forms.TreeNode("Department");
            ndDepartment.Name = "ndDepartment";
            this.tvParty.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                ndRegion,
                ndArea,
                ndStation,
                ndLocality,
                ndDepartment});
            this.tvParty.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvParty_NodeMouseClick);
            this.Name = "frmFilterEmployee";
        }
        #endregion
    }
}
