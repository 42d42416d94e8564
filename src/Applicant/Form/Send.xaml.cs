/*
 * Shows an interview-request confirmation with the company name looked up from the database, the
 * dates, the contact details and the applicant count, and records whether the user chose to send.
 * Either button closes the hosting window, and the caller then reads isSend.
 */
using System.Windows;
using System.Windows.Controls;
using MySql.Data.MySqlClient;

namespace ValreVio.Applicant.Form;

public partial class Send : UserControl
{
    /// <summary>
    /// Read by the caller after the hosting window closes. Only the send button sets it; closing
    /// the window without either button does not send.
    /// </summary>
    public bool isSend = false;

    public Send(string title, string manager, string phone, string startD, string endD, string num, string blind)
    {
        InitializeComponent();
        txtCompany.Text = getCompanyName(Data.CompanyID);
        txtTitle.Text = "각 지원자의 채용부문이 입력 됩니다.";
        // startD and endD need at least 16 characters, or Substring throws. A yyyy-MM-dd HH:mm:ss
        // value becomes [yyyy.MM.dd HH:mm].
        txtStartDate.Text = "[" + startD.Substring(0, 16).Replace("-", ".") + "]";
        txtEndDate.Text = "[" + endD.Substring(0, 16).Replace("-", ".") + "]";
        txtManager.Text = manager;
        txtPhone.Text = phone;
        txtNotice2.Text = "지원자 " + num + "명";
        txtNotice3.Text = "에게 A.I. 비대면 인터뷰 요청 문자를";
        // A blind value of "0" says only answer scripts are visible, "1" adds voice, and any other
        // value shows a plain interview notice.
        if (blind == "0")
        {
            txtMessage.Text = "블라인드 면접 제안이 도착해 안내드립니다.\n기업 담당자는 면접 영상의 답변 스크립트만\n확인가능합니다.";
        }
        else if (blind == "1")
        {
            txtMessage.Text = "블라인드 면접 제안이 도착해 안내드립니다.\n기업 담당자는 면접 영상의 음성과\n답변 스크립트만 확인가능합니다.";
        }
        else
        {
            txtMessage.Text = "인터뷰 제안이 도착해 안내드립니다.";
        }
    }

    private string getCompanyName(string cidx)
    {
        SqlHelper instance = SqlHelper.GetInstance();
        // The id is escaped before being placed inside quotes, and a null id becomes an empty
        // string.
        string sqlWork = "select c_name from company where c_idx='" + MySqlHelper.EscapeString(cidx ?? "") + "' ";
        string text = instance.ExecuteReader(sqlWork);
        if (text != "")
        {
            return text;
        }
        return "";
    }

    private void btnSend_Click(object sender, RoutedEventArgs e)
    {
        // The control must be the direct content of a Window, because its parent is cast to Window
        // in order to close it.
        isSend = true;
        ((Window)base.Parent).Close();
    }

    private void btnCancel_Click(object sender, RoutedEventArgs e)
    {
        isSend = false;
        ((Window)base.Parent).Close();
    }
}
