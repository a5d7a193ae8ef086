using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class member_WebOt_ld_Fs
{
    protected Label LabNowDate, Labtmwinno, Labtmwindate, LabeltmfszhCap, LabGroup, LabUnit;
    protected HtmlTableCell Td_Cont;
    protected HtmlTable TableKK;
    protected HtmlAnchor linkZm1, linkZm2;
    protected HtmlInputHidden TxtClassid;
    protected HyperLink Labeltmfszh;
    protected TextBox GroupNum;
    protected WebPageFoot WebPageFoot1;
}
