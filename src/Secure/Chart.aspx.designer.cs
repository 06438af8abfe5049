namespace DatabaseInventory__Web_.Secure
{
    public partial class Chart
    {
        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart1;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart2;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart3;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart4;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart5;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart6;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart7;

        protected global::System.Web.UI.WebControls.DropDownList cboYear;

        protected global::System.Web.UI.WebControls.GridView dgv;

        protected global::System.Web.UI.DataVisualization.Charting.Chart Chart8;
    }
}
