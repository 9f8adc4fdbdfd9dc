/*
 * Lets the user tick which active transaction heads go on a guest bill, prints the bill in one of
 * seven formats, and can then send that bill over WhatsApp. The caller sets billformat, regno,
 * billnos and bolwhatsapp before showing the form, and the Load handler fills the grid. OK turns
 * the ticked heads into a quoted list in the shared global.printheads, which Close empties, and
 * then calls billprint. When the decrypted FO_config flag and bolwhatsapp both allow it, OK starts
 * uploadmedia. uploadmedia posts the bill PDF and passes the returned media id to sendwhatsapp,
 * which looks up the guest's phone, sends a template message and logs the reply in
 * POS_WHATSAPPSMS_LOG.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;



namespace FrontOffice
{
    public partial class frmprintBill : Form
    {
        public frmprintBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Selects the print routine in btnok_Click. Only "1" to "7" print anything; any other
        /// value, the empty default included, skips printing but still reaches the WhatsApp step.
        /// </summary>
        public string billformat= "";
        /// <summary>
        /// Registration number passed to every PrintBillFormat call. sendwhatsapp also uses it as
        /// the GR_No of an open check-in to find the guest's name and phone.
        /// </summary>
        public string regno = "";
        /// <summary>
        /// Passed unchanged to the print routine; this class never reads or parses it.
        /// </summary>
        public string billnos = "";
        /// <summary>
        /// Second gate for the WhatsApp step in btnok_Click; the decrypted Otp_Operation flag must
        /// also be true.
        /// </summary>
        public bool bolwhatsapp = false;
        private void frmprintBill_Load(object sender, EventArgs e)
        {
            DataSet ds = global.GetDataset("select Name From FO_Transaction_Head_Mst where Status='A' ", "tbl");
                    foreach (DataRow theRow in ds.Tables[0].Rows)
                    {
                        // Each head starts ticked, so pressing OK without changes prints every
                        // active head. The check cell receives the string from true.ToString(),
                        // and btnok_Click reads it back through FormattedValue.
                        grd.Rows.Add(new string[] { theRow["Name"].ToString(), true.ToString() });
                  }
        }

         /// <summary>
         /// Receives the JSON body of the media upload. Only id is mapped, and sendwhatsapp uses it
         /// as the document id in the template header.
         /// </summary>
         public class whatsappmedia
        {
            public string id { get; set; }
        }

        /// <summary>
        /// Adds the validator to the process-wide ServicePointManager callback, so it applies to
        /// every HTTPS call in the application, not only these. Because it uses +=, each call
        /// appends one more identical handler; with identical handlers the combined result stays
        /// the same.
        /// </summary>
        public static void SetCertificatePolicy()
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;
        }

        /// <summary>
        /// Accepts a server certificate only when the framework reported no policy errors. A name
        /// mismatch, an untrusted chain or a missing certificate makes the request fail.
        /// </summary>
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors error)
        {
            return error == System.Net.Security.SslPolicyErrors.None;
        }
        /// <summary>
        /// Posts doc/fobill.pdf from the startup folder as a multipart upload with a fixed account
        /// and writes the raw response to the console. Unlike uploadmedia, it neither checks the
        /// status nor sends a message.
        /// </summary>
        public static async Task UploadMediaAsync()
        {
            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "YOUR_DEFAULT_WHATSAPP_ACCESS_TOKEN");

                // Create a multipart content
                using (MultipartFormDataContent form = new MultipartFormDataContent())
                {
                    // Add file to form data
                    FileStream fileStream = File.OpenRead(Application.StartupPath + "/doc/fobill.pdf");
                    StreamContent streamContent = new StreamContent(fileStream);
                    streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
                    form.Add(streamContent, "file", global.objmain.getClientID().ToString() + global.objmain.getPropertyID().ToString() + "fobill.pdf");
                    form.Add(new StringContent("whatsapp"), "messaging_product");

                    // Make the request
                    string url = $"https://graph.facebook.com/v20.0/YOUR_DEFAULT_WHATSAPP_PHONE_NUMBER_ID/media";
                    HttpResponseMessage response = await httpClient.PostAsync(url, form);
                    string result = await response.Content.ReadAsStringAsync();
                    Console.WriteLine("Response:");
                    Console.WriteLine(result);
                }
            }
        }
        /// <summary>
        /// Being async void, it returns to btnok_Click at the first await, so the button handler
        /// finishes before the upload does. The continuation resumes on the UI thread, so
        /// MessageBox and sendwhatsapp run there. Any exception, including one thrown inside
        /// sendwhatsapp before that method's own try, ends in the Error box here.
        /// </summary>
        private async void uploadmedia(string accessToken, string phoneNumberId, string filePath)
        {
            string result = "";
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                    using (MultipartFormDataContent form = new MultipartFormDataContent())
                    {
                        // Add file to form data
                        form.Add(new StringContent("whatsapp"), "messaging_product");
                        FileStream fileStream = File.OpenRead(filePath);
                        StreamContent streamContent = new StreamContent(fileStream);
                        streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
                        // The file name sent with the part joins client ID, property ID and
                        // "fobill.pdf" with no separator: client ID 6 and property ID 2 give
                        // "62fobill.pdf".
                        form.Add(streamContent, "file", global.objmain.getClientID().ToString() + global.objmain.getPropertyID().ToString() + "fobill.pdf");
                        form.Add(new StringContent("application/pdf"), "type");

                        // Make the request
                        HttpResponseMessage response = await client.PostAsync($"{ConfigurationManager.AppSettings["WhatsAppUrl"]}/v20.0/{phoneNumberId}/media", form);
                        result = await response.Content.ReadAsStringAsync();
                        Console.WriteLine("Response:");
                        Console.WriteLine(result);
                        // The body is printed before EnsureSuccessStatusCode, so an error reply is
                        // still visible on the console. A non-success status throws here, and
                        // sendwhatsapp is never reached.
                        response.EnsureSuccessStatusCode();
                        // Only on success is the id deserialized and handed on; the message refers
                        // to the uploaded PDF by this id rather than by its content.
                        whatsappmedia resp = JsonConvert.DeserializeObject<whatsappmedia>(result);
                        sendwhatsapp(resp.id);
                    
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }
        private void sendwhatsapp(string mediaid)
        {
            string guest = "";
            string number = "";
            // Takes the first detail row (SN=1) of the open check-in whose GR_No equals regno,
            // joined to its guest with flag 'F'. A null regno is passed as an empty string instead
            // of DBNull.
            SqlDataAdapter adpt = new SqlDataAdapter("select c.Title,c.GuestName,c.Phone from FO_Checkin a,FO_Checkin_Detail b,POS_Guest c where b.SN=1 and b.guestID=c.ID and c.flag='F' and a.GR_No=b.GR_No and a.DT=b.DT and  a.Status='O' and a.GR_No=@regno ", global.conn);
            adpt.SelectCommand.Parameters.AddWithValue("@regno", regno ?? "");
            DataSet ds = new DataSet();
            adpt.Fill(ds);
            // If several rows match, the last one wins. If none match, number stays empty and no
            // message is sent.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                guest = dr["Title"].ToString() + " " + dr["GuestName"].ToString();
                number = dr["Phone"].ToString();
            }
            bool smsauth = false;
            bool smsoperation = false;
            string fomobile = "";
            // Reads FO_config the same way btnok_Click does. With several rows, the last row's
            // values win, and an empty Otp_Auth or Otp_Operation leaves that flag false. This
            // block sits outside the try, so a bad config value throws to uploadmedia's catch.
            DataSet dscon = global.GetDataset("select * from FO_config", "tbl");
            foreach (DataRow row in dscon.Tables[0].Rows)
            {
                if (row["Otp_Auth"].ToString() != "")
                    smsauth = Convert.ToBoolean(row["Otp_Auth"]);
                if (row["Otp_Operation"].ToString() != "")
                {
                    string otpsfield = global.objmain.Decrypt_Password(row["Otp_Operation"].ToString());
                    string[] otpfield = otpsfield.Split('#');
                    // The decrypted text is split on '#', and its second field is read as an
                    // integer, so any non-zero number enables sending: "x#1" gives true and "x#0"
                    // gives false. A value with no '#' throws IndexOutOfRangeException.
                    smsoperation = Convert.ToBoolean(Convert.ToInt32(otpfield[1]));
                }
                fomobile = row["FO_Mobile"].ToString();
            }
            try
            {
                // Sending needs a phone number, Otp_Auth true and the Otp_Operation flag true. If
                // any is missing, the method returns without calling the API or writing a log row.
                if (number != "")
                {
                    if (smsauth == true)
                    {
                        if (smsoperation)
                        {
                            SetCertificatePolicy();
                            // Client ID 6 uses its own account and the "cout" template with two
                            // body values. Every other client uses the default account and the
                            // "checkout" template with four.
                            if (global.objmain.getClientID() == 6)
                            {
                                string apiVersion = "v20.0";
                                string phoneNumberId = "YOUR_CLIENT6_WHATSAPP_PHONE_NUMBER_ID";
                                string accessToken = "YOUR_CLIENT6_WHATSAPP_ACCESS_TOKEN";
                                string url = $"{ConfigurationManager.AppSettings["WhatsAppUrl"]}/{apiVersion}/{phoneNumberId}/messages";
                                WebRequest webRequest = WebRequest.Create(url);
                                webRequest.Method = "POST";
                                webRequest.ContentType = "application/json";
                                webRequest.Headers["Authorization"] = "Bearer " + accessToken;
                                SetCertificatePolicy();
                                ServicePointManager.Expect100Continue = true;
                                // Forces TLS 1.2 for every later ServicePointManager connection in
                                // the process, not just this request.
                                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                                Restaurant.Model.whatsappmsg obj = new Restaurant.Model.whatsappmsg();
                                obj.messaging_product = "whatsapp";
                                // The stored phone gets country code 91 in front with no other
                                // normalisation, so a ten-digit stored number is sent as twelve
                                // digits.
                                obj.to = "91" + number;
                                obj.type = "template";
                                Restaurant.Model.Template template = new Restaurant.Model.Template();
                                template.name = "cout";

                                // The template header carries the uploaded PDF by media id, and
                                // the body carries text values. Body parameters fill the template
                                // placeholders in list order, so reordering them changes the
                                // message.
                                List<Restaurant.Model.Component> listcompon = new List<Restaurant.Model.Component>();
                                List<Restaurant.Model.Parameter> plist = new List<Restaurant.Model.Parameter>();
                                Restaurant.Model.Parameter p1 = new Restaurant.Model.Parameter();
                                p1.type = "text";
                                p1.text = guest;
                                plist.Add(p1);
                                Restaurant.Model.Parameter p2 = new Restaurant.Model.Parameter();
                                p2.type = "text";
                                p2.text = global.objmain.getCompName();
                                plist.Add(p2);

                                List<Restaurant.Model.Parameter> plist1 = new List<Restaurant.Model.Parameter>();
                                Restaurant.Model.Parameter p3 = new Restaurant.Model.Parameter();
                                p3.type = "document";
                                Restaurant.Model.documents document = new Restaurant.Model.documents();
                                document.id = mediaid;
                                document.filename = "Bill Attached";
                                p3.document = document;

                                plist1.Add(p3);

                                Restaurant.Model.Component component = new Restaurant.Model.Component();
                                component.type = "header";
                                component.parameters = plist1;
                                listcompon.Add(component);

                                Restaurant.Model.Component component1 = new Restaurant.Model.Component();
                                component1.type = "body";
                                component1.parameters = plist;
                                listcompon.Add(component1);

                                template.components = listcompon;
                                Restaurant.Model.Language l = new Restaurant.Model.Language();
                                l.code = "en";
                                template.language = l;

                                obj.template = template;


                                // The JSON is encoded as UTF-8, and ContentLength is set from the
                                // byte count, which must happen before GetRequestStream opens the
                                // body.
                                byte[] _byteData = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(obj));
                                webRequest.ContentType = "application/json";
                                webRequest.ContentLength = _byteData.Length;
                                Stream postStream = webRequest.GetRequestStream();
                                webRequest.Headers.Add("Accept-Encoding", "gzip, deflate, br");

                                //Write the post data into Web Request
                                postStream.Write(_byteData, 0, _byteData.Length);

                                // GetResponse throws WebException on a non-success HTTP status, so
                                // the log insert below runs only for accepted requests.
                                HttpWebResponse webresponse = (HttpWebResponse)webRequest.GetResponse();
                                StreamReader reader = new StreamReader(webresponse.GetResponseStream(), Encoding.ASCII);
                                string textcontent = reader.ReadToEnd();
                                webresponse.Close();
                                reader.Close();

                                Restaurant.Model.response resp = JsonConvert.DeserializeObject<Restaurant.Model.response>(textcontent);

                                List<Restaurant.Model.Message> list = resp.messages;
                                string status = "";
                                // When the reply lists several messages, the status of the last
                                // one is logged.
                                foreach (Restaurant.Model.Message m in list)
                                {
                                    status = m.message_status;
                                }

                                SqlCommand cmd = new SqlCommand();
                                // The log row stores flag 'W', process 'P', "Checkout " followed
                                // by the application date, the local time as yyyy/MM/dd HH:mm on a
                                // 24-hour clock, the returned status and the number without the 91
                                // prefix. global.conn must already be open here: Fill above opens
                                // and closes a closed connection itself, but ExecuteNonQuery does
                                // not.
                                cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W','Checkout '+@appdate,@dt,'P',@status,@number)";
                                cmd.Parameters.AddWithValue("@appdate", global.AppDate.ToString());
                                cmd.Parameters.AddWithValue("@dt", DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
                                cmd.Parameters.AddWithValue("@status", status ?? "");
                                cmd.Parameters.AddWithValue("@number", number);
                                cmd.Connection = global.conn;
                                cmd.ExecuteNonQuery();
                            }
                            else
                            {
                                string apiVersion = "v20.0";
                                string phoneNumberId = "YOUR_DEFAULT_WHATSAPP_PHONE_NUMBER_ID";
                                string accessToken = "YOUR_DEFAULT_WHATSAPP_ACCESS_TOKEN";
                                string url = $"{ConfigurationManager.AppSettings["WhatsAppUrl"]}/{apiVersion}/{phoneNumberId}/messages";
                                WebRequest webRequest = WebRequest.Create(url);
                                webRequest.Method = "POST";
                                webRequest.ContentType = "application/json";
                                webRequest.Headers["Authorization"] = "Bearer " + accessToken;
                                SetCertificatePolicy();
                                ServicePointManager.Expect100Continue = true;
                                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                                Restaurant.Model.whatsappmsg obj = new Restaurant.Model.whatsappmsg();
                                obj.messaging_product = "whatsapp";
                                obj.to = "91" + number;
                                obj.type = "template";
                                Restaurant.Model.Template template = new Restaurant.Model.Template();
                                // Default-account branch: the same flow as the client 6 branch,
                                // with a different template and body.
                                template.name = "checkout";

                                List<Restaurant.Model.Component> listcompon = new List<Restaurant.Model.Component>();
                                // Body values in order: guest title and name, the company name
                                // twice, then the front-office mobile from FO_config.
                                List<Restaurant.Model.Parameter> plist = new List<Restaurant.Model.Parameter>();
                                Restaurant.Model.Parameter p1 = new Restaurant.Model.Parameter();
                                p1.type = "text";
                                p1.text = guest;
                                plist.Add(p1);
                                Restaurant.Model.Parameter p2 = new Restaurant.Model.Parameter();
                                p2.type = "text";
                                p2.text = global.objmain.getCompName();
                                plist.Add(p2);

                                Restaurant.Model.Parameter p8 = new Restaurant.Model.Parameter();
                                p8.type = "text";
                                p8.text = global.objmain.getCompName();
                                plist.Add(p8);

                                Restaurant.Model.Parameter p9 = new Restaurant.Model.Parameter();
                                p9.type = "text";
                                p9.text = fomobile;
                                plist.Add(p9);

                                List<Restaurant.Model.Parameter> plist1 = new List<Restaurant.Model.Parameter>();
                                Restaurant.Model.Parameter p3 = new Restaurant.Model.Parameter();
                                p3.type = "document";
                                Restaurant.Model.documents document = new Restaurant.Model.documents();
                                document.id = mediaid;
                                document.filename = "Bill Attached";
                                p3.document = document;

                                plist1.Add(p3);

                                Restaurant.Model.Component component = new Restaurant.Model.Component();
                                component.type = "header";
                                component.parameters = plist1;
                                listcompon.Add(component);

                                Restaurant.Model.Component component1 = new Restaurant.Model.Component();
                                component1.type = "body";
                                component1.parameters = plist;
                                listcompon.Add(component1);

                                template.components = listcompon;
                                Restaurant.Model.Language l = new Restaurant.Model.Language();
                                l.code = "en";
                                template.language = l;

                                obj.template = template;


                                byte[] _byteData = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(obj));
                                webRequest.ContentType = "application/json";
                                webRequest.ContentLength = _byteData.Length;
                                Stream postStream = webRequest.GetRequestStream();
                                webRequest.Headers.Add("Accept-Encoding", "gzip, deflate, br");

                                //Write the post data into Web Request
                                postStream.Write(_byteData, 0, _byteData.Length);

                                HttpWebResponse webresponse = (HttpWebResponse)webRequest.GetResponse();
                                StreamReader reader = new StreamReader(webresponse.GetResponseStream(), Encoding.ASCII);
                                string textcontent = reader.ReadToEnd();
                                webresponse.Close();
                                reader.Close();

                                Restaurant.Model.response resp = JsonConvert.DeserializeObject<Restaurant.Model.response>(textcontent);

                                List<Restaurant.Model.Message> list = resp.messages;
                                string status = "";
                                foreach (Restaurant.Model.Message m in list)
                                {
                                    status = m.message_status;
                                }

                                SqlCommand cmd = new SqlCommand();
                                cmd.CommandText = "Insert into POS_WHATSAPPSMS_LOG(Flag,MSG,DT,Process,RESPONSE,NUM) values('W','Checkout '+@appdate,@dt,'P',@status,@number)";
                                cmd.Parameters.AddWithValue("@appdate", global.AppDate.ToString());
                                cmd.Parameters.AddWithValue("@dt", DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
                                cmd.Parameters.AddWithValue("@status", status ?? "");
                                cmd.Parameters.AddWithValue("@number", number);
                                cmd.Connection = global.conn;
                                cmd.ExecuteNonQuery();
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Builds the head filter, prints, and then optionally starts the WhatsApp upload; the form
        /// stays open afterwards.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            global.printheads = "";
            for (int i = 0; i <= grd.Rows.Count - 1; i++)
            {
                if (Convert.ToBoolean(grd.Rows[i].Cells[1].FormattedValue.ToString()) == true)
                {
                    // Each ticked head is wrapped in single quotes and followed by a comma, so
                    // ticking Room and Food gives 'Room','Food' after TrimEnd. With nothing
                    // ticked, printheads ends up empty.
                    global.printheads = global.printheads + "'" + grd.Rows[i].Cells[0].FormattedValue.ToString() + "',";
                }
            }
            global.printheads = global.printheads.TrimEnd(',');
            // Only formats "1" to "7" are handled, each by a fresh billprint, and every format
            // gets the same false argument.
            if (billformat == "1")
            {
                billprint objform1 = new billprint();
                objform1.PrintBillFormat1(regno, billnos, false);
               
            }
            else if (billformat == "2")
            {
                billprint objform1 = new billprint();
                objform1.PrintBillFormat2(regno, billnos, false);

            }
            else if (billformat == "3")
            {
                billprint objform1 = new billprint();
                objform1.PrintBillFormat3(regno, billnos, false);

            }
            else if (billformat == "4")
            {
                billprint objform1 = new billprint();
                objform1.PrintBillFormat4(regno, billnos, false);
               
            }
            else if (billformat == "5")
            {
                billprint objform1 = new billprint();
                objform1.PrintBillFormat5(regno, billnos, false);
               
            }
            else if (billformat == "6")
            {
                billprint objform1 = new billprint();
                objform1.PrintBillFormat6(regno, billnos, false);
               
            }
            else if (billformat == "7")
            {
                billprint objform1 = new billprint();
                objform1.PrintBillFormat7(regno, billnos, false);

            }
            bool smsauth = false;
            bool smsoperation = false;
            string fomobile = "";
            // FO_config is read again after printing, with the same rules as sendwhatsapp. Only
            // the decrypted Otp_Operation flag is checked here, so with Otp_Auth false the PDF is
            // still uploaded but sendwhatsapp sends nothing.
            DataSet dscon = global.GetDataset("select * from FO_config", "tbl");
            foreach (DataRow row in dscon.Tables[0].Rows)
            {
                if (row["Otp_Auth"].ToString() != "")
                    smsauth = Convert.ToBoolean(row["Otp_Auth"]);
                if (row["Otp_Operation"].ToString() != "")
                {
                    string otpsfield = global.objmain.Decrypt_Password(row["Otp_Operation"].ToString());
                    string[] otpfield = otpsfield.Split('#');
                    smsoperation = Convert.ToBoolean(Convert.ToInt32(otpfield[1]));
                }
                fomobile = row["FO_Mobile"].ToString();
            }
            if (smsoperation)
            {
                if (bolwhatsapp == true)
                {
                    // The account is chosen by client ID exactly as in sendwhatsapp, so the
                    // uploaded media id belongs to the same account that sends the message.
                    if (global.objmain.getClientID() == 6)
                    {
                        string phoneNumberId = "YOUR_CLIENT6_WHATSAPP_PHONE_NUMBER_ID";
                        string accessToken = "YOUR_CLIENT6_WHATSAPP_ACCESS_TOKEN";
                        // uploadmedia returns at its first await, so this handler ends while the
                        // upload and send continue. DOC/fobill.PDF is read only after the print
                        // call above has returned.
                        uploadmedia(accessToken, phoneNumberId, Application.StartupPath + "/DOC/fobill.PDF");
                    }
                    else
                    {
                        string phoneNumberId = "YOUR_DEFAULT_WHATSAPP_PHONE_NUMBER_ID";
                        string accessToken = "YOUR_DEFAULT_WHATSAPP_ACCESS_TOKEN";
                        uploadmedia(accessToken, phoneNumberId, Application.StartupPath + "/DOC/fobill.PDF");
                    }
                }
            }
        }

        /// <summary>
        /// Fills the client area with a vertical gradient (90 degrees) between the two colors from
        /// global.objmain, covering the BackColor set in InitializeComponent. Exceptions are
        /// ignored, for example when the form is minimized and ClientRectangle is empty, which
        /// LinearGradientBrush rejects.
        /// </summary>
        private void frmprintBill_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush mybrush = new LinearGradientBrush(ClientRectangle,
                            global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90F))
                {
                    e.Graphics.FillRectangle(mybrush, ClientRectangle);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Wired to the grid by InitializeComponent. Ticking a cell needs no handling here because
        /// btnok_Click reads the cells directly.
        /// </summary>
        private void grd_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void grd_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
           
        }

        /// <summary>
        /// Clears global.printheads so code reading it after the form closes sees no selection left
        /// from an earlier OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            global.printheads = "";
            this.Close();
        }
        /// <summary>
        /// Clicking the Select header inverts each row separately rather than selecting all: rows
        /// ticked, unticked, ticked become unticked, ticked, unticked. Clicking the Head header
        /// does nothing, and errors from reading a cell are ignored.
        /// </summary>
        private void grd_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    for (int i = 0; i <= grd.Rows.Count - 1; i++)
                    {
                        if (Convert.ToBoolean(grd.Rows[i].Cells[1].FormattedValue) == true)
                            grd.Rows[i].Cells[e.ColumnIndex].Value = false;
                        else
                            grd.Rows[i].Cells[e.ColumnIndex].Value = true;
                    }

                }
            }
            catch
            {

            }
        }
    }
}
