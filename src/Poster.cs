/*
 * Builds an HTTP POST from form controls, then sends it, shows it as raw request text, or saves it
 * as a Perl script. Header check boxes with their inputs, a post-data grid and a custom-header
 * grid feed three builders: sendPostRequest sends through HttpWebRequest, renderRawPost writes
 * request text into the Raw tab, and butExportPerl_Click writes an LWP script. The Raw tab's text,
 * host and port are sent over a bare TCP socket by butSendRaw_Click, or wrapped in an IO::Socket
 * script by butExportRawPerl_Click. Both send paths put the reply in the Response tab's text box.
 * Both Perl exports escape text through perlString and write through SaveFile. formatPostString
 * serves all three builders, and its null result for an empty grid is their shared "no data"
 * signal.
 */
namespace poster {
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.Net;
   using System.IO;
   using System.Net.Sockets;

   /// <summary>
   /// Summary description for Poster.
   /// </summary>
   public class Poster : System.Windows.Forms.Form
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Its caption and Enabled state change while butSend_Click runs and are restored when it
      /// finishes.
      /// </summary>
      private System.Windows.Forms.Button butSend;
      /// <summary>
      /// Handlers set SelectedTab to tabRaw or tabResponse to show their output once it is ready.
      /// </summary>
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPost;
      private System.Windows.Forms.TabPage tabRaw;
      private System.Windows.Forms.TabPage tabResponse;
      private System.Windows.Forms.Button butExit;
      private System.Windows.Forms.Label label1;
      /// <summary>
      /// Two-column grid of form fields, with the name in cell 0 and the value in cell 1. The
      /// grid's trailing new-row placeholder is why every reader counts Rows.Count - 1.
      /// </summary>
      private System.Windows.Forms.DataGridView dgPostData;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Panel panel1;
      /// <summary>
      /// From here on, each header is a check box paired with an input. The box alone decides
      /// whether the header goes into the sent request, the raw text and the Perl script; its
      /// CheckedChanged handler only toggles the input's Enabled state.
      /// </summary>
      private System.Windows.Forms.CheckBox chkAccept;
      private System.Windows.Forms.TextBox txtAccept;
      private System.Windows.Forms.TextBox txtContentType;
      private System.Windows.Forms.CheckBox chkContentType;
      private System.Windows.Forms.TextBox txtUserAgent;
      private System.Windows.Forms.CheckBox chkUserAgent;
      private System.Windows.Forms.TextBox txtURL;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.TextBox txtCacheControl;
      private System.Windows.Forms.CheckBox chkCacheControl;
      private System.Windows.Forms.TextBox txtReferrer;
      private System.Windows.Forms.CheckBox chkReferrer;
      private System.Windows.Forms.TextBox txtAcceptLanguage;
      private System.Windows.Forms.CheckBox chkAcceptLanguage;
      /// <summary>
      /// Receives the status line, headers and body built by sendPostRequest, or the unparsed reply
      /// read by butSendRaw_Click.
      /// </summary>
      private System.Windows.Forms.TextBox txtResult;
      private System.Windows.Forms.Button butGenerateRaw;
      /// <summary>
      /// Custom headers, laid out like dgPostData with the name in cell 0 and the value in cell 1.
      /// Each builder appends them after the fixed headers, in grid order.
      /// </summary>
      private System.Windows.Forms.DataGridView dgHeader;
      private System.Windows.Forms.Button butExportPerl;
      /// <summary>
      /// Raw request text. renderRawPost overwrites it, and the user may edit it before
      /// butSendRaw_Click sends it as ASCII bytes.
      /// </summary>
      private System.Windows.Forms.TextBox txtRaw;
      private System.Windows.Forms.Button butExportRawPerl;
      private System.Windows.Forms.Button butSendRaw;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
      private System.Windows.Forms.TextBox txtCookie;
      private System.Windows.Forms.CheckBox chkCookie;
      private System.Windows.Forms.TextBox txtConnection;
      private System.Windows.Forms.CheckBox chkConnection;
      private System.Windows.Forms.CheckBox chkKeepAlive;
      private System.Windows.Forms.TextBox txtAcceptCharset;
      private System.Windows.Forms.CheckBox chkAcceptCharset;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.TextBox txtAcceptEncoding;
      private System.Windows.Forms.CheckBox chkAcceptEncoding;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
      private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
      private System.Windows.Forms.TextBox txtIfMatch;
      private System.Windows.Forms.CheckBox chkIfMatch;
      private System.Windows.Forms.CheckBox chkIfModifiedSince;
      private System.Windows.Forms.TextBox txtFrom;
      private System.Windows.Forms.CheckBox chkFrom;
      private System.Windows.Forms.TextBox txtAuthorization;
      private System.Windows.Forms.CheckBox chkAuthorization;
      private System.Windows.Forms.TextBox txtUpgrade;
      private System.Windows.Forms.CheckBox chkUpgrade;
      private System.Windows.Forms.TextBox txtTransferEncoding;
      private System.Windows.Forms.CheckBox chkTransferEncoding;
      private System.Windows.Forms.TextBox txtPragma;
      private System.Windows.Forms.CheckBox chkPragma;
      private System.Windows.Forms.TextBox txtDate;
      private System.Windows.Forms.CheckBox chkDate;
      private System.Windows.Forms.TextBox txtRange;
      private System.Windows.Forms.CheckBox chkRange;
      private System.Windows.Forms.TextBox txtProxyAuthorization;
      private System.Windows.Forms.CheckBox chkProxyAuthorization;
      private System.Windows.Forms.TextBox txtMaxForwards;
      private System.Windows.Forms.CheckBox chkMaxForwards;
      private System.Windows.Forms.TextBox txtIfUnmodifiedSince;
      private System.Windows.Forms.CheckBox chkIfUnmodifiedSince;
      private System.Windows.Forms.TextBox txtIfRange;
      private System.Windows.Forms.CheckBox chkIfRange;
      private System.Windows.Forms.TextBox txtIfNoneMatch;
      private System.Windows.Forms.CheckBox chkIfNoneMatch;
      private System.Windows.Forms.TextBox txtVia;
      private System.Windows.Forms.CheckBox chkVia;
      /// <summary>
      /// Lists True and False; Poster_Load selects the first entry.
      /// </summary>
      private System.Windows.Forms.ComboBox cmbKeepAlive;
      /// <summary>
      /// This header uses a date picker rather than a text box. HttpWebRequest receives it as a
      /// DateTime; the raw and Perl outputs format it as an RFC 1123 UTC date.
      /// </summary>
      private System.Windows.Forms.DateTimePicker dtpIfModifiedSince;
      private System.Windows.Forms.Label label4;
      /// <summary>
      /// Choosing an entry overwrites txtUserAgent with a fixed string chosen by index, so the
      /// handler's index checks must follow the item order.
      /// </summary>
      private System.Windows.Forms.ComboBox cmbUserAgent;
      private System.Windows.Forms.TextBox txtUaCpu;
      private System.Windows.Forms.CheckBox chkUaCpu;
      private System.Windows.Forms.Label label8;
      /// <summary>
      /// Filled by renderRawPost with the URL's port. butSendRaw_Click parses it with
      /// Convert.ToInt32, and the raw Perl export writes it unquoted.
      /// </summary>
      private System.Windows.Forms.TextBox txtPort;
      private System.Windows.Forms.Label label6;
      /// <summary>
      /// Filled by renderRawPost with the URL's host name. It can then be edited before the raw
      /// send or the raw Perl export.
      /// </summary>
      private System.Windows.Forms.TextBox txtHost;

      /// <summary>
      /// InitializeComponent creates every control and attaches every handler below, so none of
      /// them works before it has run.
      /// </summary>
      public Poster()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Managed components are released only on an explicit Dispose, not when called from a
         // finalizer.
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         // The base class is called whatever the flag is, so its own cleanup always runs.
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Poster));
         this.butSend = new System.Windows.Forms.Button();
         this.tabControl1 = new System.Windows.Forms.TabControl();
         this.tabPost = new System.Windows.Forms.TabPage();
         this.label4 = new System.Windows.Forms.Label();
         this.cmbUserAgent = new System.Windows.Forms.ComboBox();
         this.label5 = new System.Windows.Forms.Label();
         this.butExportPerl = new System.Windows.Forms.Button();
         this.butGenerateRaw = new System.Windows.Forms.Button();
         this.label7 = new System.Windows.Forms.Label();
         this.txtURL = new System.Windows.Forms.TextBox();
         this.panel1 = new System.Windows.Forms.Panel();
         this.txtUaCpu = new System.Windows.Forms.TextBox();
         this.chkUaCpu = new System.Windows.Forms.CheckBox();
         this.dtpIfModifiedSince = new System.Windows.Forms.DateTimePicker();
         this.cmbKeepAlive = new System.Windows.Forms.ComboBox();
         this.txtVia = new System.Windows.Forms.TextBox();
         this.chkVia = new System.Windows.Forms.CheckBox();
         this.txtUpgrade = new System.Windows.Forms.TextBox();
         this.chkUpgrade = new System.Windows.Forms.CheckBox();
         this.txtTransferEncoding = new System.Windows.Forms.TextBox();
         this.chkTransferEncoding = new System.Windows.Forms.CheckBox();
         this.txtPragma = new System.Windows.Forms.TextBox();
         this.chkPragma = new System.Windows.Forms.CheckBox();
         this.txtDate = new System.Windows.Forms.TextBox();
         this.chkDate = new System.Windows.Forms.CheckBox();
         this.txtRange = new System.Windows.Forms.TextBox();
         this.chkRange = new System.Windows.Forms.CheckBox();
         this.txtProxyAuthorization = new System.Windows.Forms.TextBox();
         this.chkProxyAuthorization = new System.Windows.Forms.CheckBox();
         this.txtMaxForwards = new System.Windows.Forms.TextBox();
         this.chkMaxForwards = new System.Windows.Forms.CheckBox();
         this.txtIfUnmodifiedSince = new System.Windows.Forms.TextBox();
         this.chkIfUnmodifiedSince = new System.Windows.Forms.CheckBox();
         this.txtIfRange = new System.Windows.Forms.TextBox();
         this.chkIfRange = new System.Windows.Forms.CheckBox();
         this.txtIfNoneMatch = new System.Windows.Forms.TextBox();
         this.chkIfNoneMatch = new System.Windows.Forms.CheckBox();
         this.txtIfMatch = new System.Windows.Forms.TextBox();
         this.chkIfMatch = new System.Windows.Forms.CheckBox();
         this.chkIfModifiedSince = new System.Windows.Forms.CheckBox();
         this.txtFrom = new System.Windows.Forms.TextBox();
         this.chkFrom = new System.Windows.Forms.CheckBox();
         this.txtAuthorization = new System.Windows.Forms.TextBox();
         this.chkAuthorization = new System.Windows.Forms.CheckBox();
         this.txtAcceptEncoding = new System.Windows.Forms.TextBox();
         this.chkAcceptEncoding = new System.Windows.Forms.CheckBox();
         this.txtAcceptCharset = new System.Windows.Forms.TextBox();
         this.chkAcceptCharset = new System.Windows.Forms.CheckBox();
         this.chkKeepAlive = new System.Windows.Forms.CheckBox();
         this.txtConnection = new System.Windows.Forms.TextBox();
         this.chkConnection = new System.Windows.Forms.CheckBox();
         this.txtCookie = new System.Windows.Forms.TextBox();
         this.chkCookie = new System.Windows.Forms.CheckBox();
         this.txtAcceptLanguage = new System.Windows.Forms.TextBox();
         this.chkAcceptLanguage = new System.Windows.Forms.CheckBox();
         this.txtReferrer = new System.Windows.Forms.TextBox();
         this.chkReferrer = new System.Windows.Forms.CheckBox();
         this.txtCacheControl = new System.Windows.Forms.TextBox();
         this.chkCacheControl = new System.Windows.Forms.CheckBox();
         this.txtContentType = new System.Windows.Forms.TextBox();
         this.chkContentType = new System.Windows.Forms.CheckBox();
         this.txtUserAgent = new System.Windows.Forms.TextBox();
         this.chkUserAgent = new System.Windows.Forms.CheckBox();
         this.txtAccept = new System.Windows.Forms.TextBox();
         this.chkAccept = new System.Windows.Forms.CheckBox();
         this.label2 = new System.Windows.Forms.Label();
         this.dgHeader = new System.Windows.Forms.DataGridView();
         this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dgPostData = new System.Windows.Forms.DataGridView();
         this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.label1 = new System.Windows.Forms.Label();
         this.tabRaw = new System.Windows.Forms.TabPage();
         this.label8 = new System.Windows.Forms.Label();
         this.txtPort = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.txtHost = new System.Windows.Forms.TextBox();
         this.butExportRawPerl = new System.Windows.Forms.Button();
         this.butSendRaw = new System.Windows.Forms.Button();
         this.txtRaw = new System.Windows.Forms.TextBox();
         this.tabResponse = new System.Windows.Forms.TabPage();
         this.txtResult = new System.Windows.Forms.TextBox();
         this.butExit = new System.Windows.Forms.Button();
         this.tabControl1.SuspendLayout();
         this.tabPost.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgHeader)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dgPostData)).BeginInit();
         this.tabRaw.SuspendLayout();
         this.tabResponse.SuspendLayout();
         this.SuspendLayout();
         // 
         // butSend
         // 
         this.butSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.butSend.Location = new System.Drawing.Point(434, 548);
         this.butSend.Name = "butSend";
         this.butSend.Size = new System.Drawing.Size(85, 31);
         this.butSend.TabIndex = 0;
         this.butSend.Text = "&Send Post";
         this.butSend.UseVisualStyleBackColor = true;
         this.butSend.Click += new System.EventHandler(this.butSend_Click);
         // 
         // tabControl1
         // 
         this.tabControl1.Controls.Add(this.tabPost);
         this.tabControl1.Controls.Add(this.tabRaw);
         this.tabControl1.Controls.Add(this.tabResponse);
         this.tabControl1.Location = new System.Drawing.Point(12, 12);
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.SelectedIndex = 0;
         this.tabControl1.Size = new System.Drawing.Size(960, 622);
         this.tabControl1.TabIndex = 2;
         // 
         // tabPost
         // 
         this.tabPost.Controls.Add(this.label4);
         this.tabPost.Controls.Add(this.cmbUserAgent);
         this.tabPost.Controls.Add(this.label5);
         this.tabPost.Controls.Add(this.butExportPerl);
         this.tabPost.Controls.Add(this.butGenerateRaw);
         this.tabPost.Controls.Add(this.label7);
         this.tabPost.Controls.Add(this.txtURL);
         this.tabPost.Controls.Add(this.panel1);
         this.tabPost.Controls.Add(this.label2);
         this.tabPost.Controls.Add(this.dgHeader);
         this.tabPost.Controls.Add(this.dgPostData);
         this.tabPost.Controls.Add(this.label1);
         this.tabPost.Controls.Add(this.butSend);
         this.tabPost.Location = new System.Drawing.Point(4, 22);
         this.tabPost.Name = "tabPost";
         this.tabPost.Padding = new System.Windows.Forms.Padding(3);
         this.tabPost.Size = new System.Drawing.Size(952, 596);
         this.tabPost.TabIndex = 0;
         this.tabPost.Text = "Post";
         this.tabPost.UseVisualStyleBackColor = true;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label4.Location = new System.Drawing.Point(47, 541);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(157, 16);
         this.label4.TabIndex = 15;
         this.label4.Text = "Common User Agents";
         // 
         // cmbUserAgent
         // 
         this.cmbUserAgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbUserAgent.FormattingEnabled = true;
         this.cmbUserAgent.Items.AddRange(new object[] {
            "Internet Explorer 7",
            "Internet Explorer 6",
            "Mozilla Firefox 2"});
         this.cmbUserAgent.Location = new System.Drawing.Point(43, 563);
         this.cmbUserAgent.Name = "cmbUserAgent";
         this.cmbUserAgent.Size = new System.Drawing.Size(159, 21);
         this.cmbUserAgent.TabIndex = 14;
         this.cmbUserAgent.SelectedIndexChanged += new System.EventHandler(this.cmbUserAgent_SelectedIndexChanged);
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label5.Location = new System.Drawing.Point(646, 339);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(143, 20);
         this.label5.TabIndex = 13;
         this.label5.Text = "Custom Headers";
         // 
         // butExportPerl
         // 
         this.butExportPerl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.butExportPerl.Location = new System.Drawing.Point(550, 553);
         this.butExportPerl.Name = "butExportPerl";
         this.butExportPerl.Size = new System.Drawing.Size(110, 23);
         this.butExportPerl.TabIndex = 4;
         this.butExportPerl.Text = "Export Post to Perl";
         this.butExportPerl.UseVisualStyleBackColor = true;
         this.butExportPerl.Click += new System.EventHandler(this.butExportPerl_Click);
         // 
         // butGenerateRaw
         // 
         this.butGenerateRaw.Location = new System.Drawing.Point(264, 553);
         this.butGenerateRaw.Name = "butGenerateRaw";
         this.butGenerateRaw.Size = new System.Drawing.Size(139, 23);
         this.butGenerateRaw.TabIndex = 11;
         this.butGenerateRaw.Text = "&Generate Raw Request";
         this.butGenerateRaw.UseVisualStyleBackColor = true;
         this.butGenerateRaw.Click += new System.EventHandler(this.butGenerateRaw_Click);
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label7.Location = new System.Drawing.Point(16, 18);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(42, 16);
         this.label7.TabIndex = 10;
         this.label7.Text = "URL:";
         // 
         // txtURL
         // 
         this.txtURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtURL.Location = new System.Drawing.Point(61, 15);
         this.txtURL.Name = "txtURL";
         this.txtURL.Size = new System.Drawing.Size(864, 22);
         this.txtURL.TabIndex = 9;
         this.txtURL.Text = "http://";
         // 
         // panel1
         // 
         this.panel1.AutoScroll = true;
         this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel1.Controls.Add(this.txtUaCpu);
         this.panel1.Controls.Add(this.chkUaCpu);
         this.panel1.Controls.Add(this.dtpIfModifiedSince);
         this.panel1.Controls.Add(this.cmbKeepAlive);
         this.panel1.Controls.Add(this.txtVia);
         this.panel1.Controls.Add(this.chkVia);
         this.panel1.Controls.Add(this.txtUpgrade);
         this.panel1.Controls.Add(this.chkUpgrade);
         this.panel1.Controls.Add(this.txtTransferEncoding);
         this.panel1.Controls.Add(this.chkTransferEncoding);
         this.panel1.Controls.Add(this.txtPragma);
         this.panel1.Controls.Add(this.chkPragma);
         this.panel1.Controls.Add(this.txtDate);
         this.panel1.Controls.Add(this.chkDate);
         this.panel1.Controls.Add(this.txtRange);
         this.panel1.Controls.Add(this.chkRange);
         this.panel1.Controls.Add(this.txtProxyAuthorization);
         this.panel1.Controls.Add(this.chkProxyAuthorization);
         this.panel1.Controls.Add(this.txtMaxForwards);
         this.panel1.Controls.Add(this.chkMaxForwards);
         this.panel1.Controls.Add(this.txtIfUnmodifiedSince);
         this.panel1.Controls.Add(this.chkIfUnmodifiedSince);
         this.panel1.Controls.Add(this.txtIfRange);
         this.panel1.Controls.Add(this.chkIfRange);
         this.panel1.Controls.Add(this.txtIfNoneMatch);
         this.panel1.Controls.Add(this.chkIfNoneMatch);
         this.panel1.Controls.Add(this.txtIfMatch);
         this.panel1.Controls.Add(this.chkIfMatch);
         this.panel1.Controls.Add(this.chkIfModifiedSince);
         this.panel1.Controls.Add(this.txtFrom);
         this.panel1.Controls.Add(this.chkFrom);
         this.panel1.Controls.Add(this.txtAuthorization);
         this.panel1.Controls.Add(this.chkAuthorization);
         this.panel1.Controls.Add(this.txtAcceptEncoding);
         this.panel1.Controls.Add(this.chkAcceptEncoding);
         this.panel1.Controls.Add(this.txtAcceptCharset);
         this.panel1.Controls.Add(this.chkAcceptCharset);
         this.panel1.Controls.Add(this.chkKeepAlive);
         this.panel1.Controls.Add(this.txtConnection);
         this.panel1.Controls.Add(this.chkConnection);
         this.panel1.Controls.Add(this.txtCookie);
         this.panel1.Controls.Add(this.chkCookie);
         this.panel1.Controls.Add(this.txtAcceptLanguage);
         this.panel1.Controls.Add(this.chkAcceptLanguage);
         this.panel1.Controls.Add(this.txtReferrer);
         this.panel1.Controls.Add(this.chkReferrer);
         this.panel1.Controls.Add(this.txtCacheControl);
         this.panel1.Controls.Add(this.chkCacheControl);
         this.panel1.Controls.Add(this.txtContentType);
         this.panel1.Controls.Add(this.chkContentType);
         this.panel1.Controls.Add(this.txtUserAgent);
         this.panel1.Controls.Add(this.chkUserAgent);
         this.panel1.Controls.Add(this.txtAccept);
         this.panel1.Controls.Add(this.chkAccept);
         this.panel1.Location = new System.Drawing.Point(10, 80);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(461, 450);
         this.panel1.TabIndex = 8;
         // 
         // txtUaCpu
         // 
         this.txtUaCpu.Enabled = false;
         this.txtUaCpu.Location = new System.Drawing.Point(77, 757);
         this.txtUaCpu.Name = "txtUaCpu";
         this.txtUaCpu.Size = new System.Drawing.Size(361, 20);
         this.txtUaCpu.TabIndex = 65;
         this.txtUaCpu.Text = "x86";
         // 
         // chkUaCpu
         // 
         this.chkUaCpu.AutoSize = true;
         this.chkUaCpu.Location = new System.Drawing.Point(7, 760);
         this.chkUaCpu.Name = "chkUaCpu";
         this.chkUaCpu.Size = new System.Drawing.Size(69, 17);
         this.chkUaCpu.TabIndex = 64;
         this.chkUaCpu.Text = "UA-CPU:";
         this.chkUaCpu.UseVisualStyleBackColor = true;
         this.chkUaCpu.CheckedChanged += new System.EventHandler(this.chkUaCpu_CheckedChanged);
         // 
         // dtpIfModifiedSince
         // 
         this.dtpIfModifiedSince.Enabled = false;
         this.dtpIfModifiedSince.Location = new System.Drawing.Point(117, 391);
         this.dtpIfModifiedSince.Name = "dtpIfModifiedSince";
         this.dtpIfModifiedSince.Size = new System.Drawing.Size(321, 20);
         this.dtpIfModifiedSince.TabIndex = 14;
         // 
         // cmbKeepAlive
         // 
         this.cmbKeepAlive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbKeepAlive.Enabled = false;
         this.cmbKeepAlive.FormattingEnabled = true;
         this.cmbKeepAlive.Items.AddRange(new object[] {
            "True",
            "False"});
         this.cmbKeepAlive.Location = new System.Drawing.Point(88, 211);
         this.cmbKeepAlive.Name = "cmbKeepAlive";
         this.cmbKeepAlive.Size = new System.Drawing.Size(349, 21);
         this.cmbKeepAlive.TabIndex = 63;
         // 
         // txtVia
         // 
         this.txtVia.Enabled = false;
         this.txtVia.Location = new System.Drawing.Point(50, 787);
         this.txtVia.Name = "txtVia";
         this.txtVia.Size = new System.Drawing.Size(388, 20);
         this.txtVia.TabIndex = 62;
         // 
         // chkVia
         // 
         this.chkVia.AutoSize = true;
         this.chkVia.Location = new System.Drawing.Point(7, 790);
         this.chkVia.Name = "chkVia";
         this.chkVia.Size = new System.Drawing.Size(44, 17);
         this.chkVia.TabIndex = 61;
         this.chkVia.Text = "Via:";
         this.chkVia.UseVisualStyleBackColor = true;
         this.chkVia.CheckedChanged += new System.EventHandler(this.chkVia_CheckedChanged);
         // 
         // txtUpgrade
         // 
         this.txtUpgrade.Enabled = false;
         this.txtUpgrade.Location = new System.Drawing.Point(80, 728);
         this.txtUpgrade.Name = "txtUpgrade";
         this.txtUpgrade.Size = new System.Drawing.Size(358, 20);
         this.txtUpgrade.TabIndex = 60;
         // 
         // chkUpgrade
         // 
         this.chkUpgrade.AutoSize = true;
         this.chkUpgrade.Location = new System.Drawing.Point(7, 731);
         this.chkUpgrade.Name = "chkUpgrade";
         this.chkUpgrade.Size = new System.Drawing.Size(70, 17);
         this.chkUpgrade.TabIndex = 59;
         this.chkUpgrade.Text = "Upgrade:";
         this.chkUpgrade.UseVisualStyleBackColor = true;
         this.chkUpgrade.CheckedChanged += new System.EventHandler(this.chkUpgrade_CheckedChanged);
         // 
         // txtTransferEncoding
         // 
         this.txtTransferEncoding.Enabled = false;
         this.txtTransferEncoding.Location = new System.Drawing.Point(120, 698);
         this.txtTransferEncoding.Name = "txtTransferEncoding";
         this.txtTransferEncoding.Size = new System.Drawing.Size(318, 20);
         this.txtTransferEncoding.TabIndex = 58;
         // 
         // chkTransferEncoding
         // 
         this.chkTransferEncoding.AutoSize = true;
         this.chkTransferEncoding.Location = new System.Drawing.Point(7, 701);
         this.chkTransferEncoding.Name = "chkTransferEncoding";
         this.chkTransferEncoding.Size = new System.Drawing.Size(116, 17);
         this.chkTransferEncoding.TabIndex = 57;
         this.chkTransferEncoding.Text = "Transfer-Encoding:";
         this.chkTransferEncoding.UseVisualStyleBackColor = true;
         this.chkTransferEncoding.CheckedChanged += new System.EventHandler(this.chkTransferEncoding_CheckedChanged);
         // 
         // txtPragma
         // 
         this.txtPragma.Enabled = false;
         this.txtPragma.Location = new System.Drawing.Point(69, 666);
         this.txtPragma.Name = "txtPragma";
         this.txtPragma.Size = new System.Drawing.Size(369, 20);
         this.txtPragma.TabIndex = 56;
         // 
         // chkPragma
         // 
         this.chkPragma.AutoSize = true;
         this.chkPragma.Location = new System.Drawing.Point(7, 669);
         this.chkPragma.Name = "chkPragma";
         this.chkPragma.Size = new System.Drawing.Size(65, 17);
         this.chkPragma.TabIndex = 55;
         this.chkPragma.Text = "Pragma:";
         this.chkPragma.UseVisualStyleBackColor = true;
         this.chkPragma.CheckedChanged += new System.EventHandler(this.chkPragma_CheckedChanged);
         // 
         // txtDate
         // 
         this.txtDate.Enabled = false;
         this.txtDate.Location = new System.Drawing.Point(65, 636);
         this.txtDate.Name = "txtDate";
         this.txtDate.Size = new System.Drawing.Size(373, 20);
         this.txtDate.TabIndex = 54;
         // 
         // chkDate
         // 
         this.chkDate.AutoSize = true;
         this.chkDate.Enabled = false;
         this.chkDate.Location = new System.Drawing.Point(7, 639);
         this.chkDate.Name = "chkDate";
         this.chkDate.Size = new System.Drawing.Size(52, 17);
         this.chkDate.TabIndex = 53;
         this.chkDate.Text = "Date:";
         this.chkDate.UseVisualStyleBackColor = true;
         this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
         // 
         // txtRange
         // 
         this.txtRange.Enabled = false;
         this.txtRange.Location = new System.Drawing.Point(69, 606);
         this.txtRange.Name = "txtRange";
         this.txtRange.Size = new System.Drawing.Size(369, 20);
         this.txtRange.TabIndex = 52;
         // 
         // chkRange
         // 
         this.chkRange.AutoSize = true;
         this.chkRange.Enabled = false;
         this.chkRange.Location = new System.Drawing.Point(7, 609);
         this.chkRange.Name = "chkRange";
         this.chkRange.Size = new System.Drawing.Size(61, 17);
         this.chkRange.TabIndex = 51;
         this.chkRange.Text = "Range:";
         this.chkRange.UseVisualStyleBackColor = true;
         this.chkRange.CheckedChanged += new System.EventHandler(this.chkRange_CheckedChanged);
         // 
         // txtProxyAuthorization
         // 
         this.txtProxyAuthorization.Enabled = false;
         this.txtProxyAuthorization.Location = new System.Drawing.Point(132, 576);
         this.txtProxyAuthorization.Name = "txtProxyAuthorization";
         this.txtProxyAuthorization.Size = new System.Drawing.Size(306, 20);
         this.txtProxyAuthorization.TabIndex = 50;
         // 
         // chkProxyAuthorization
         // 
         this.chkProxyAuthorization.AutoSize = true;
         this.chkProxyAuthorization.Location = new System.Drawing.Point(7, 579);
         this.chkProxyAuthorization.Name = "chkProxyAuthorization";
         this.chkProxyAuthorization.Size = new System.Drawing.Size(119, 17);
         this.chkProxyAuthorization.TabIndex = 49;
         this.chkProxyAuthorization.Text = "Proxy-Authorization:";
         this.chkProxyAuthorization.UseVisualStyleBackColor = true;
         this.chkProxyAuthorization.CheckedChanged += new System.EventHandler(this.chkProxyAuthorization_CheckedChanged);
         // 
         // txtMaxForwards
         // 
         this.txtMaxForwards.Enabled = false;
         this.txtMaxForwards.Location = new System.Drawing.Point(103, 544);
         this.txtMaxForwards.Name = "txtMaxForwards";
         this.txtMaxForwards.Size = new System.Drawing.Size(335, 20);
         this.txtMaxForwards.TabIndex = 48;
         // 
         // chkMaxForwards
         // 
         this.chkMaxForwards.AutoSize = true;
         this.chkMaxForwards.Location = new System.Drawing.Point(7, 547);
         this.chkMaxForwards.Name = "chkMaxForwards";
         this.chkMaxForwards.Size = new System.Drawing.Size(95, 17);
         this.chkMaxForwards.TabIndex = 47;
         this.chkMaxForwards.Text = "Max-Forwards:";
         this.chkMaxForwards.UseVisualStyleBackColor = true;
         this.chkMaxForwards.CheckedChanged += new System.EventHandler(this.chkMaxForwards_CheckedChanged);
         // 
         // txtIfUnmodifiedSince
         // 
         this.txtIfUnmodifiedSince.Enabled = false;
         this.txtIfUnmodifiedSince.Location = new System.Drawing.Point(134, 514);
         this.txtIfUnmodifiedSince.Name = "txtIfUnmodifiedSince";
         this.txtIfUnmodifiedSince.Size = new System.Drawing.Size(304, 20);
         this.txtIfUnmodifiedSince.TabIndex = 46;
         // 
         // chkIfUnmodifiedSince
         // 
         this.chkIfUnmodifiedSince.AutoSize = true;
         this.chkIfUnmodifiedSince.Location = new System.Drawing.Point(7, 517);
         this.chkIfUnmodifiedSince.Name = "chkIfUnmodifiedSince";
         this.chkIfUnmodifiedSince.Size = new System.Drawing.Size(121, 17);
         this.chkIfUnmodifiedSince.TabIndex = 45;
         this.chkIfUnmodifiedSince.Text = "If-Unmodified-Since:";
         this.chkIfUnmodifiedSince.UseVisualStyleBackColor = true;
         this.chkIfUnmodifiedSince.CheckedChanged += new System.EventHandler(this.chkIfUnmodifiedSince_CheckedChanged);
         // 
         // txtIfRange
         // 
         this.txtIfRange.Enabled = false;
         this.txtIfRange.Location = new System.Drawing.Point(80, 483);
         this.txtIfRange.Name = "txtIfRange";
         this.txtIfRange.Size = new System.Drawing.Size(358, 20);
         this.txtIfRange.TabIndex = 44;
         // 
         // chkIfRange
         // 
         this.chkIfRange.AutoSize = true;
         this.chkIfRange.Location = new System.Drawing.Point(7, 486);
         this.chkIfRange.Name = "chkIfRange";
         this.chkIfRange.Size = new System.Drawing.Size(70, 17);
         this.chkIfRange.TabIndex = 43;
         this.chkIfRange.Text = "If-Range:";
         this.chkIfRange.UseVisualStyleBackColor = true;
         this.chkIfRange.CheckedChanged += new System.EventHandler(this.chkIfRange_CheckedChanged);
         // 
         // txtIfNoneMatch
         // 
         this.txtIfNoneMatch.Enabled = false;
         this.txtIfNoneMatch.Location = new System.Drawing.Point(110, 453);
         this.txtIfNoneMatch.Name = "txtIfNoneMatch";
         this.txtIfNoneMatch.Size = new System.Drawing.Size(328, 20);
         this.txtIfNoneMatch.TabIndex = 42;
         // 
         // chkIfNoneMatch
         // 
         this.chkIfNoneMatch.AutoSize = true;
         this.chkIfNoneMatch.Location = new System.Drawing.Point(7, 456);
         this.chkIfNoneMatch.Name = "chkIfNoneMatch";
         this.chkIfNoneMatch.Size = new System.Drawing.Size(97, 17);
         this.chkIfNoneMatch.TabIndex = 41;
         this.chkIfNoneMatch.Text = "If-None-Match:";
         this.chkIfNoneMatch.UseVisualStyleBackColor = true;
         this.chkIfNoneMatch.CheckedChanged += new System.EventHandler(this.chkIfNoneMatch_CheckedChanged);
         // 
         // txtIfMatch
         // 
         this.txtIfMatch.Enabled = false;
         this.txtIfMatch.Location = new System.Drawing.Point(80, 421);
         this.txtIfMatch.Name = "txtIfMatch";
         this.txtIfMatch.Size = new System.Drawing.Size(358, 20);
         this.txtIfMatch.TabIndex = 40;
         // 
         // chkIfMatch
         // 
         this.chkIfMatch.AutoSize = true;
         this.chkIfMatch.Location = new System.Drawing.Point(7, 424);
         this.chkIfMatch.Name = "chkIfMatch";
         this.chkIfMatch.Size = new System.Drawing.Size(68, 17);
         this.chkIfMatch.TabIndex = 39;
         this.chkIfMatch.Text = "If-Match:";
         this.chkIfMatch.UseVisualStyleBackColor = true;
         this.chkIfMatch.CheckedChanged += new System.EventHandler(this.chkIfMatch_CheckedChanged);
         // 
         // chkIfModifiedSince
         // 
         this.chkIfModifiedSince.AutoSize = true;
         this.chkIfModifiedSince.Location = new System.Drawing.Point(7, 394);
         this.chkIfModifiedSince.Name = "chkIfModifiedSince";
         this.chkIfModifiedSince.Size = new System.Drawing.Size(108, 17);
         this.chkIfModifiedSince.TabIndex = 37;
         this.chkIfModifiedSince.Text = "If-Modified-Since:";
         this.chkIfModifiedSince.UseVisualStyleBackColor = true;
         this.chkIfModifiedSince.CheckedChanged += new System.EventHandler(this.chkIfModifiedSince_CheckedChanged);
         // 
         // txtFrom
         // 
         this.txtFrom.Enabled = false;
         this.txtFrom.Location = new System.Drawing.Point(65, 361);
         this.txtFrom.Name = "txtFrom";
         this.txtFrom.Size = new System.Drawing.Size(373, 20);
         this.txtFrom.TabIndex = 33;
         // 
         // chkFrom
         // 
         this.chkFrom.AutoSize = true;
         this.chkFrom.Location = new System.Drawing.Point(7, 364);
         this.chkFrom.Name = "chkFrom";
         this.chkFrom.Size = new System.Drawing.Size(52, 17);
         this.chkFrom.TabIndex = 32;
         this.chkFrom.Text = "From:";
         this.chkFrom.UseVisualStyleBackColor = true;
         this.chkFrom.CheckedChanged += new System.EventHandler(this.chkFrom_CheckedChanged);
         // 
         // txtAuthorization
         // 
         this.txtAuthorization.Enabled = false;
         this.txtAuthorization.Location = new System.Drawing.Point(103, 329);
         this.txtAuthorization.Name = "txtAuthorization";
         this.txtAuthorization.Size = new System.Drawing.Size(335, 20);
         this.txtAuthorization.TabIndex = 31;
         // 
         // chkAuthorization
         // 
         this.chkAuthorization.AutoSize = true;
         this.chkAuthorization.Location = new System.Drawing.Point(7, 332);
         this.chkAuthorization.Name = "chkAuthorization";
         this.chkAuthorization.Size = new System.Drawing.Size(90, 17);
         this.chkAuthorization.TabIndex = 30;
         this.chkAuthorization.Text = "Authorization:";
         this.chkAuthorization.UseVisualStyleBackColor = true;
         this.chkAuthorization.CheckedChanged += new System.EventHandler(this.chkAuthorization_CheckedChanged);
         // 
         // txtAcceptEncoding
         // 
         this.txtAcceptEncoding.Enabled = false;
         this.txtAcceptEncoding.Location = new System.Drawing.Point(117, 299);
         this.txtAcceptEncoding.Name = "txtAcceptEncoding";
         this.txtAcceptEncoding.Size = new System.Drawing.Size(321, 20);
         this.txtAcceptEncoding.TabIndex = 29;
         // 
         // chkAcceptEncoding
         // 
         this.chkAcceptEncoding.AutoSize = true;
         this.chkAcceptEncoding.Location = new System.Drawing.Point(7, 302);
         this.chkAcceptEncoding.Name = "chkAcceptEncoding";
         this.chkAcceptEncoding.Size = new System.Drawing.Size(111, 17);
         this.chkAcceptEncoding.TabIndex = 28;
         this.chkAcceptEncoding.Text = "Accept-Encoding:";
         this.chkAcceptEncoding.UseVisualStyleBackColor = true;
         this.chkAcceptEncoding.CheckedChanged += new System.EventHandler(this.chkAcceptEncoding_CheckedChanged);
         // 
         // txtAcceptCharset
         // 
         this.txtAcceptCharset.Enabled = false;
         this.txtAcceptCharset.Location = new System.Drawing.Point(117, 238);
         this.txtAcceptCharset.Name = "txtAcceptCharset";
         this.txtAcceptCharset.Size = new System.Drawing.Size(321, 20);
         this.txtAcceptCharset.TabIndex = 27;
         // 
         // chkAcceptCharset
         // 
         this.chkAcceptCharset.AutoSize = true;
         this.chkAcceptCharset.Location = new System.Drawing.Point(7, 241);
         this.chkAcceptCharset.Name = "chkAcceptCharset";
         this.chkAcceptCharset.Size = new System.Drawing.Size(102, 17);
         this.chkAcceptCharset.TabIndex = 26;
         this.chkAcceptCharset.Text = "Accept-Charset:";
         this.chkAcceptCharset.UseVisualStyleBackColor = true;
         this.chkAcceptCharset.CheckedChanged += new System.EventHandler(this.chkAcceptCharset_CheckedChanged);
         // 
         // chkKeepAlive
         // 
         this.chkKeepAlive.AutoSize = true;
         this.chkKeepAlive.Enabled = false;
         this.chkKeepAlive.Location = new System.Drawing.Point(7, 214);
         this.chkKeepAlive.Name = "chkKeepAlive";
         this.chkKeepAlive.Size = new System.Drawing.Size(80, 17);
         this.chkKeepAlive.TabIndex = 24;
         this.chkKeepAlive.Text = "Keep-Alive:";
         this.chkKeepAlive.UseVisualStyleBackColor = true;
         this.chkKeepAlive.CheckedChanged += new System.EventHandler(this.chkKeepAlive_CheckedChanged);
         // 
         // txtConnection
         // 
         this.txtConnection.Enabled = false;
         this.txtConnection.Location = new System.Drawing.Point(93, 156);
         this.txtConnection.Name = "txtConnection";
         this.txtConnection.Size = new System.Drawing.Size(345, 20);
         this.txtConnection.TabIndex = 23;
         this.txtConnection.Text = "Keep-Alive";
         // 
         // chkConnection
         // 
         this.chkConnection.AutoSize = true;
         this.chkConnection.Enabled = false;
         this.chkConnection.Location = new System.Drawing.Point(7, 159);
         this.chkConnection.Name = "chkConnection";
         this.chkConnection.Size = new System.Drawing.Size(83, 17);
         this.chkConnection.TabIndex = 22;
         this.chkConnection.Text = "Connection:";
         this.chkConnection.UseVisualStyleBackColor = true;
         this.chkConnection.CheckedChanged += new System.EventHandler(this.chkConnection_CheckedChanged);
         // 
         // txtCookie
         // 
         this.txtCookie.Enabled = false;
         this.txtCookie.Location = new System.Drawing.Point(79, 269);
         this.txtCookie.Name = "txtCookie";
         this.txtCookie.Size = new System.Drawing.Size(359, 20);
         this.txtCookie.TabIndex = 21;
         // 
         // chkCookie
         // 
         this.chkCookie.AutoSize = true;
         this.chkCookie.Location = new System.Drawing.Point(7, 272);
         this.chkCookie.Name = "chkCookie";
         this.chkCookie.Size = new System.Drawing.Size(62, 17);
         this.chkCookie.TabIndex = 20;
         this.chkCookie.Text = "Cookie:";
         this.chkCookie.UseVisualStyleBackColor = true;
         this.chkCookie.CheckedChanged += new System.EventHandler(this.chkCookie_CheckedChanged);
         // 
         // txtAcceptLanguage
         // 
         this.txtAcceptLanguage.Location = new System.Drawing.Point(126, 128);
         this.txtAcceptLanguage.Name = "txtAcceptLanguage";
         this.txtAcceptLanguage.Size = new System.Drawing.Size(312, 20);
         this.txtAcceptLanguage.TabIndex = 19;
         this.txtAcceptLanguage.Text = "en-au";
         // 
         // chkAcceptLanguage
         // 
         this.chkAcceptLanguage.AutoSize = true;
         this.chkAcceptLanguage.Checked = true;
         this.chkAcceptLanguage.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkAcceptLanguage.Location = new System.Drawing.Point(7, 131);
         this.chkAcceptLanguage.Name = "chkAcceptLanguage";
         this.chkAcceptLanguage.Size = new System.Drawing.Size(114, 17);
         this.chkAcceptLanguage.TabIndex = 18;
         this.chkAcceptLanguage.Text = "Accept-Language:";
         this.chkAcceptLanguage.UseVisualStyleBackColor = true;
         this.chkAcceptLanguage.CheckedChanged += new System.EventHandler(this.chkAcceptLanguage_CheckedChanged);
         // 
         // txtReferrer
         // 
         this.txtReferrer.Enabled = false;
         this.txtReferrer.Location = new System.Drawing.Point(79, 183);
         this.txtReferrer.Name = "txtReferrer";
         this.txtReferrer.Size = new System.Drawing.Size(359, 20);
         this.txtReferrer.TabIndex = 16;
         // 
         // chkReferrer
         // 
         this.chkReferrer.AutoSize = true;
         this.chkReferrer.Location = new System.Drawing.Point(7, 186);
         this.chkReferrer.Name = "chkReferrer";
         this.chkReferrer.Size = new System.Drawing.Size(64, 17);
         this.chkReferrer.TabIndex = 15;
         this.chkReferrer.Text = "Referer:";
         this.chkReferrer.UseVisualStyleBackColor = true;
         this.chkReferrer.CheckedChanged += new System.EventHandler(this.chkReferrer_CheckedChanged);
         // 
         // txtCacheControl
         // 
         this.txtCacheControl.Location = new System.Drawing.Point(105, 98);
         this.txtCacheControl.Name = "txtCacheControl";
         this.txtCacheControl.Size = new System.Drawing.Size(333, 20);
         this.txtCacheControl.TabIndex = 13;
         this.txtCacheControl.Text = "no-cache";
         // 
         // chkCacheControl
         // 
         this.chkCacheControl.AutoSize = true;
         this.chkCacheControl.Checked = true;
         this.chkCacheControl.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkCacheControl.Location = new System.Drawing.Point(7, 101);
         this.chkCacheControl.Name = "chkCacheControl";
         this.chkCacheControl.Size = new System.Drawing.Size(96, 17);
         this.chkCacheControl.TabIndex = 12;
         this.chkCacheControl.Text = "Cache-Control:";
         this.chkCacheControl.UseVisualStyleBackColor = true;
         this.chkCacheControl.CheckedChanged += new System.EventHandler(this.chkCacheControl_CheckedChanged);
         // 
         // txtContentType
         // 
         this.txtContentType.Location = new System.Drawing.Point(105, 69);
         this.txtContentType.Name = "txtContentType";
         this.txtContentType.Size = new System.Drawing.Size(333, 20);
         this.txtContentType.TabIndex = 5;
         this.txtContentType.Text = "application/x-www-form-urlencoded";
         // 
         // chkContentType
         // 
         this.chkContentType.AutoSize = true;
         this.chkContentType.Checked = true;
         this.chkContentType.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkContentType.Location = new System.Drawing.Point(7, 72);
         this.chkContentType.Name = "chkContentType";
         this.chkContentType.Size = new System.Drawing.Size(93, 17);
         this.chkContentType.TabIndex = 4;
         this.chkContentType.Text = "Content-Type:";
         this.chkContentType.UseVisualStyleBackColor = true;
         this.chkContentType.CheckedChanged += new System.EventHandler(this.chkContentType_CheckedChanged);
         // 
         // txtUserAgent
         // 
         this.txtUserAgent.Location = new System.Drawing.Point(93, 39);
         this.txtUserAgent.Name = "txtUserAgent";
         this.txtUserAgent.Size = new System.Drawing.Size(345, 20);
         this.txtUserAgent.TabIndex = 3;
         this.txtUserAgent.Text = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2." +
             "0.50727)";
         // 
         // chkUserAgent
         // 
         this.chkUserAgent.AutoSize = true;
         this.chkUserAgent.Checked = true;
         this.chkUserAgent.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkUserAgent.Location = new System.Drawing.Point(7, 42);
         this.chkUserAgent.Name = "chkUserAgent";
         this.chkUserAgent.Size = new System.Drawing.Size(82, 17);
         this.chkUserAgent.TabIndex = 2;
         this.chkUserAgent.Text = "User-Agent:";
         this.chkUserAgent.UseVisualStyleBackColor = true;
         this.chkUserAgent.CheckedChanged += new System.EventHandler(this.chkUserAgent_CheckedChanged);
         // 
         // txtAccept
         // 
         this.txtAccept.Location = new System.Drawing.Point(69, 7);
         this.txtAccept.Name = "txtAccept";
         this.txtAccept.Size = new System.Drawing.Size(369, 20);
         this.txtAccept.TabIndex = 1;
         this.txtAccept.Text = resources.GetString("txtAccept.Text");
         // 
         // chkAccept
         // 
         this.chkAccept.AutoSize = true;
         this.chkAccept.Checked = true;
         this.chkAccept.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkAccept.Location = new System.Drawing.Point(7, 10);
         this.chkAccept.Name = "chkAccept";
         this.chkAccept.Size = new System.Drawing.Size(63, 17);
         this.chkAccept.TabIndex = 0;
         this.chkAccept.Text = "Accept:";
         this.chkAccept.UseVisualStyleBackColor = true;
         this.chkAccept.CheckedChanged += new System.EventHandler(this.chkAccept_CheckedChanged);
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label2.Location = new System.Drawing.Point(660, 46);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(89, 20);
         this.label2.TabIndex = 6;
         this.label2.Text = "Post Data";
         // 
         // dgHeader
         // 
         this.dgHeader.AllowUserToOrderColumns = true;
         this.dgHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgHeader.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
         this.dgHeader.Cursor = System.Windows.Forms.Cursors.Default;
         this.dgHeader.Location = new System.Drawing.Point(503, 373);
         this.dgHeader.Name = "dgHeader";
         this.dgHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.dgHeader.Size = new System.Drawing.Size(443, 157);
         this.dgHeader.TabIndex = 12;
         // 
         // dataGridViewTextBoxColumn3
         // 
         this.dataGridViewTextBoxColumn3.HeaderText = "Name";
         this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
         this.dataGridViewTextBoxColumn3.Width = 190;
         // 
         // dataGridViewTextBoxColumn4
         // 
         this.dataGridViewTextBoxColumn4.HeaderText = "Value";
         this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
         this.dataGridViewTextBoxColumn4.Width = 190;
         // 
         // dgPostData
         // 
         this.dgPostData.AllowUserToOrderColumns = true;
         this.dgPostData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgPostData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
         this.dgPostData.Cursor = System.Windows.Forms.Cursors.Default;
         this.dgPostData.Location = new System.Drawing.Point(503, 80);
         this.dgPostData.Name = "dgPostData";
         this.dgPostData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.dgPostData.Size = new System.Drawing.Size(443, 236);
         this.dgPostData.TabIndex = 5;
         // 
         // dataGridViewTextBoxColumn1
         // 
         this.dataGridViewTextBoxColumn1.HeaderText = "Name";
         this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
         this.dataGridViewTextBoxColumn1.Width = 190;
         // 
         // dataGridViewTextBoxColumn2
         // 
         this.dataGridViewTextBoxColumn2.HeaderText = "Value";
         this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
         this.dataGridViewTextBoxColumn2.Width = 190;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label1.Location = new System.Drawing.Point(214, 46);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(77, 20);
         this.label1.TabIndex = 3;
         this.label1.Text = "Headers";
         // 
         // tabRaw
         // 
         this.tabRaw.Controls.Add(this.label8);
         this.tabRaw.Controls.Add(this.txtPort);
         this.tabRaw.Controls.Add(this.label6);
         this.tabRaw.Controls.Add(this.txtHost);
         this.tabRaw.Controls.Add(this.butExportRawPerl);
         this.tabRaw.Controls.Add(this.butSendRaw);
         this.tabRaw.Controls.Add(this.txtRaw);
         this.tabRaw.Location = new System.Drawing.Point(4, 22);
         this.tabRaw.Name = "tabRaw";
         this.tabRaw.Padding = new System.Windows.Forms.Padding(3);
         this.tabRaw.Size = new System.Drawing.Size(952, 596);
         this.tabRaw.TabIndex = 1;
         this.tabRaw.Text = "Raw";
         this.tabRaw.UseVisualStyleBackColor = true;
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label8.Location = new System.Drawing.Point(840, 18);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(40, 16);
         this.label8.TabIndex = 14;
         this.label8.Text = "Port:";
         // 
         // txtPort
         // 
         this.txtPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtPort.Location = new System.Drawing.Point(885, 15);
         this.txtPort.Name = "txtPort";
         this.txtPort.Size = new System.Drawing.Size(50, 22);
         this.txtPort.TabIndex = 13;
         this.txtPort.Text = "80";
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label6.Location = new System.Drawing.Point(16, 18);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(44, 16);
         this.label6.TabIndex = 12;
         this.label6.Text = "Host:";
         // 
         // txtHost
         // 
         this.txtHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtHost.Location = new System.Drawing.Point(61, 15);
         this.txtHost.Name = "txtHost";
         this.txtHost.Size = new System.Drawing.Size(759, 22);
         this.txtHost.TabIndex = 11;
         // 
         // butExportRawPerl
         // 
         this.butExportRawPerl.Location = new System.Drawing.Point(493, 543);
         this.butExportRawPerl.Name = "butExportRawPerl";
         this.butExportRawPerl.Size = new System.Drawing.Size(141, 23);
         this.butExportRawPerl.TabIndex = 3;
         this.butExportRawPerl.Text = "Export Raw Post to Perl";
         this.butExportRawPerl.UseVisualStyleBackColor = true;
         this.butExportRawPerl.Click += new System.EventHandler(this.butExportRawPerl_Click);
         // 
         // butSendRaw
         // 
         this.butSendRaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.butSendRaw.Location = new System.Drawing.Point(353, 538);
         this.butSendRaw.Name = "butSendRaw";
         this.butSendRaw.Size = new System.Drawing.Size(109, 36);
         this.butSendRaw.TabIndex = 2;
         this.butSendRaw.Text = "Send Raw Post";
         this.butSendRaw.UseVisualStyleBackColor = true;
         this.butSendRaw.Click += new System.EventHandler(this.butSendRaw_Click);
         // 
         // txtRaw
         // 
         this.txtRaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtRaw.Location = new System.Drawing.Point(15, 52);
         this.txtRaw.Multiline = true;
         this.txtRaw.Name = "txtRaw";
         this.txtRaw.ScrollBars = System.Windows.Forms.ScrollBars.Both;
         this.txtRaw.Size = new System.Drawing.Size(922, 474);
         this.txtRaw.TabIndex = 1;
         // 
         // tabResponse
         // 
         this.tabResponse.Controls.Add(this.txtResult);
         this.tabResponse.Location = new System.Drawing.Point(4, 22);
         this.tabResponse.Name = "tabResponse";
         this.tabResponse.Size = new System.Drawing.Size(952, 596);
         this.tabResponse.TabIndex = 2;
         this.tabResponse.Text = "Response";
         this.tabResponse.UseVisualStyleBackColor = true;
         // 
         // txtResult
         // 
         this.txtResult.Location = new System.Drawing.Point(13, 16);
         this.txtResult.Multiline = true;
         this.txtResult.Name = "txtResult";
         this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
         this.txtResult.Size = new System.Drawing.Size(922, 553);
         this.txtResult.TabIndex = 0;
         // 
         // butExit
         // 
         this.butExit.Location = new System.Drawing.Point(438, 640);
         this.butExit.Name = "butExit";
         this.butExit.Size = new System.Drawing.Size(75, 23);
         this.butExit.TabIndex = 3;
         this.butExit.Text = "E&xit";
         this.butExit.UseVisualStyleBackColor = true;
         this.butExit.Click += new System.EventHandler(this.butExit_Click);
         // 
         // Poster
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(984, 671);
         this.Controls.Add(this.butExit);
         this.Controls.Add(this.tabControl1);
         this.Name = "Poster";
         this.Text = "Poster";
         this.Load += new System.EventHandler(this.Poster_Load);
         this.tabControl1.ResumeLayout(false);
         this.tabPost.ResumeLayout(false);
         this.tabPost.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgHeader)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dgPostData)).EndInit();
         this.tabRaw.ResumeLayout(false);
         this.tabRaw.PerformLayout();
         this.tabResponse.ResumeLayout(false);
         this.tabResponse.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      //Button event to post the data
      private void butSend_Click(object sender, System.EventArgs e)
      {
         //Setup variables
         bool success = false;

         //Change the send button to a sending indicator
         butSend.Text = "Sending...";
         // The changed caption and disabled state mark the send as in progress. Both are restored
         // below whether the send succeeds, fails or throws.
         butSend.Enabled = false;

         // This catches exceptions that sendPostRequest does not handle itself, such as a URL that
         // WebRequest.Create cannot parse, a connection failure in GetRequestStream, or an invalid
         // header property.
         try
         {
            //Call the send post request function
            success = sendPostRequest();

            //check to see if it was successfull and redraw
            if(success == true)
            {
               // The Response tab opens only on success. On failure the Post tab stays in view,
               // and the reason has already been shown in a message box.
               tabControl1.SelectedTab = tabResponse;
               this.Refresh();
            }
         }
         catch(Exception ex)
         {
            //Display a message box
            MessageBox.Show(ex.Message);
         }

         //reset the button
         butSend.Text = "&Send Post";
         butSend.Enabled = true;
      }

      //Function to send the post data
      private bool sendPostRequest()
      {
         //setup variables
         String msg = "";
         int formRows;
         // Starts true and is cleared on each failure path. The caller changes tabs only when it
         // is still true on return.
         bool success = true;
         String formData;
         Stream requestStream;

         //setup the service point
         System.Net.ServicePointManager.Expect100Continue = false;

         //create a new http request and response object
         HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(txtURL.Text);

         //build the post string
         formData = formatPostString();
         // A null here means the post-data grid holds only its placeholder row. The request object
         // made above is then dropped without anything being sent.
         if(formData != null)
         {
            //convert post string to bytes
            byte[] dataBytes = System.Text.Encoding.ASCII.GetBytes(formData);

            //setup additional http objects
            myHttpWebRequest.Method = "POST";
            // ContentLength is the byte count of the ASCII body. ASCII gives one byte per
            // character, so "a=1&b=2" gives 7.
            myHttpWebRequest.ContentLength = dataBytes.Length;

            //add on the standard headers if checked
            if (chkAccept.Checked)
            {
               // Accept, User-Agent, Content-Type, Referer and If-Modified-Since are set through
               // HttpWebRequest properties. The request's header collection rejects these names
               // with an ArgumentException when they are added directly.
               myHttpWebRequest.Accept = txtAccept.Text;
            }
            if (chkUserAgent.Checked)
            {
               myHttpWebRequest.UserAgent = txtUserAgent.Text;
            }
            if (chkContentType.Checked)
            {
               myHttpWebRequest.ContentType = txtContentType.Text;
            }
            if (chkUaCpu.Checked)
            {
               myHttpWebRequest.Headers.Add("UA-CPU", txtUaCpu.Text);
            }
            if (chkAcceptLanguage.Checked)
            {
               myHttpWebRequest.Headers.Add("Accept-Language", txtAcceptLanguage.Text);
            }
            if (chkCacheControl.Checked)
            {
               // Set replaces any Cache-Control value already present, instead of appending to it
               // as Add does.
               myHttpWebRequest.Headers.Set("Cache-Control", txtCacheControl.Text);
            }
            if (chkReferrer.Checked)
            {
               myHttpWebRequest.Referer = txtReferrer.Text;
            }
            if (chkAcceptCharset.Checked)
            {
               myHttpWebRequest.Headers.Add("Accept-Charset", txtAcceptCharset.Text);
            }
            if (chkCookie.Checked)
            {
               myHttpWebRequest.Headers.Add("Cookie", txtCookie.Text);
            }
            if (chkAcceptEncoding.Checked)
            {
               myHttpWebRequest.Headers.Add("Accept-Encoding", txtAcceptEncoding.Text);
            }
            if (chkAuthorization.Checked)
            {
               myHttpWebRequest.Headers.Add("Authorization", txtAuthorization.Text);
            }
            if (chkFrom.Checked)
            {
               myHttpWebRequest.Headers.Add("From", txtFrom.Text);
            }
            if (chkIfModifiedSince.Checked)
            {
               // The picker's DateTime is assigned as it is, and HttpWebRequest formats it into
               // the header itself.
               myHttpWebRequest.IfModifiedSince = dtpIfModifiedSince.Value;
            }
            if (chkIfMatch.Checked)
            {
               myHttpWebRequest.Headers.Add("If-Match", txtIfMatch.Text);
            }
            if (chkIfNoneMatch.Checked)
            {
               myHttpWebRequest.Headers.Add("If-None-Match", txtIfNoneMatch.Text);
            }
            if (chkIfRange.Checked)
            {
               myHttpWebRequest.Headers.Add("If-Range", txtIfRange.Text);
            }
            if (chkIfUnmodifiedSince.Checked)
            {
               myHttpWebRequest.Headers.Add("If-Unmodified-Since", txtIfUnmodifiedSince.Text);
            }
            if (chkMaxForwards.Checked)
            {
               myHttpWebRequest.Headers.Add("Max-Forwards", txtMaxForwards.Text);
            }
            if (chkProxyAuthorization.Checked)
            {
               myHttpWebRequest.Headers.Add("Proxy-Authorization", txtProxyAuthorization.Text);
            }
            if (chkPragma.Checked)
            {
               myHttpWebRequest.Headers.Add("Pragma", txtPragma.Text);
            }
            if (chkTransferEncoding.Checked)
            {
               // SendChunked must be true before TransferEncoding is assigned, or the assignment
               // throws InvalidOperationException, which reaches the catch in butSend_Click.
               myHttpWebRequest.SendChunked = true;
               myHttpWebRequest.TransferEncoding = txtTransferEncoding.Text;
            }
            if (chkUpgrade.Checked)
            {
               myHttpWebRequest.Headers.Add("Upgrade", txtUpgrade.Text);
            }
            if (chkVia.Checked)
            {
               myHttpWebRequest.Headers.Add("Via", txtVia.Text);
            }

            //check the custom headers and insert those as well
            formRows = dgHeader.Rows.Count - 1;
            // With only the placeholder row, Rows.Count is 1, so formRows is 0 and the loop is
            // skipped. Three filled rows give a count of 4 and a formRows of 3.
            if (formRows > 0)
            {
               for (int i = 0; i < formRows; i++)
               {
                  try
                  {
                     // Convert.ToString turns an empty cell's null into an empty string. Adding a
                     // name that is already present appends to its value, comma-separated, instead
                     // of replacing it.
                     myHttpWebRequest.Headers.Add(Convert.ToString(dgHeader.Rows[i].Cells[0].Value), Convert.ToString(dgHeader.Rows[i].Cells[1].Value));
                  }
                  catch (ArgumentException ex)
                  {
                     // A rejected header is reported and skipped, and the loop and the send carry
                     // on with the remaining headers.
                     MessageBox.Show("The following custom header could not be added - " + Convert.ToString(dgHeader.Rows[i].Cells[0].Value) + ": " + Convert.ToString(dgHeader.Rows[i].Cells[1].Value) + "\nError Message - " + ex.Message);
                  }
               }
            }

            //open request stream
            requestStream = myHttpWebRequest.GetRequestStream();
            // Calling GetRequestStream just above fixes the headers, so every header must already
            // be set by then. The body is written in one call, and the stream is closed before
            // GetResponse asks for the reply.
            requestStream.Write(dataBytes, 0, dataBytes.Length);
            requestStream.Close();

            //setup the response
            try
            {
               //get the response
               HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();

               //build the response
               msg = msg + "Response Code: " + myHttpWebResponse.StatusCode + "\r\n";
               // Headers.ToString() writes each response header as a "Name: value" line and ends
               // with a blank line, which separates the headers from the body appended next.
               msg = msg + myHttpWebResponse.Headers.ToString();

               //set the response data to be displayed
               Stream responseStream = myHttpWebResponse.GetResponseStream();
               // StreamReader decodes the body as UTF-8 unless a byte-order mark says otherwise,
               // whatever charset the server declared.
               StreamReader responseStreamReader = new StreamReader(responseStream);
               msg = msg + responseStreamReader.ReadToEnd();
               txtResult.Text = msg;

               //close the response so its connection can be used again
               myHttpWebResponse.Close();
            }
            catch (WebException ex)
            {
               // GetResponse throws WebException for error statuses such as 404 or 500 as well as
               // for network failures. Those replies are reported here and do not appear in the
               // Response tab.
               MessageBox.Show("Error occurred getting the response - " + ex.Message);

               success = false;
            }
         }
         else
         {
            // Nothing has been sent, so returning false keeps the Post tab in view.
            MessageBox.Show("No post data entered");

            success = false;
         }

         //return whether the request succeeded
         return success;
      }

      /// <summary>
      /// Builds the raw text through renderRawPost and then shows the Raw tab. An empty post grid
      /// or a URL that Uri cannot parse is reported in a message box, and the Raw tab keeps its
      /// previous contents.
      /// </summary>
      private void butGenerateRaw_Click(object sender, System.EventArgs e)
      {
         try
         {
            //Call the function to build the raw request
            renderRawPost();

            //Switch to the raw tab
            tabControl1.SelectedTab = tabRaw;
            this.Refresh();
         }
         catch(Exception ex)
         {
            MessageBox.Show(ex.Message);
         }
      }

      /// <summary>
      /// Joins the post-data grid into name=value pairs separated by "&amp;", using the text
      /// exactly as typed with no URL encoding. Rows (a,1) and (b,2) plus the placeholder give a
      /// count of 3, so formRows is 2 and the result is "a=1&amp;b=2". A row with only a name gives
      /// "name=". Returns null, not an empty string, when no row has been entered.
      /// </summary>
      private string formatPostString()
      {
         //setup variables
         int formRows;
         String formData = "";

         //get the form data if there is any
         formRows = dgPostData.Rows.Count - 1;
         if (formRows > 0)
         {
            for (int i = 0; i < formRows; i++)
            {
               // The separator goes before every pair except the first, so no leading or trailing
               // "&" is produced.
               if (i > 0)
               {
                  formData = formData + "&";
               }
               formData = formData + Convert.ToString(dgPostData.Rows[i].Cells[0].Value) + "=" + Convert.ToString(dgPostData.Rows[i].Cells[1].Value);
            }

            return formData;
         }
         else
         {
            return null;
         }
      }

      //Event handler for exit button
      private void butExit_Click(object sender, System.EventArgs e)
      {
         // Ends the application's message loop, which closes this form.
         Application.Exit();
      }

      //Event handler for form load
      private void Poster_Load(object sender, System.EventArgs e)
      {
         // Selects the first entry, "True", since a drop-down list otherwise starts with no
         // selection.
         cmbKeepAlive.SelectedIndex = 0;
         // Setting the index fires cmbUserAgent_SelectedIndexChanged, which writes the first agent
         // string into txtUserAgent.
         cmbUserAgent.SelectedIndex = 0;
      }

      /// <summary>
      /// Writes an LWP script that rebuilds the post. Each checked header becomes a Perl variable
      /// declaration in perlScript and an entry in perlHeaders. Those entries are joined into an
      /// HTTP::Headers constructor inside the sendRequest subroutine, and the body becomes
      /// $post_data. An empty post grid does not stop the export, because perlString turns
      /// formatPostString's null into an empty Perl string.
      /// </summary>
      private void butExportPerl_Click(object sender, System.EventArgs e)
      {
         //setup variables
         String perlScript = "";
         String perlHeaders = "";

         // new Uri throws UriFormatException for text it cannot parse. The catch shows the
         // message, and no file dialog opens.
         try
         {
            //build the url
            Uri url = new Uri(txtURL.Text);

            //build the header
            perlScript = perlScript + "#!/usr/bin/perl\r\n\r\n";
            perlScript = perlScript + "#This code is a working framework for scripting your custom request. You may want to move the loop or remove the subroutine and just make it all inline code.\r\n\r\n";
            perlScript = perlScript + "#Include libraries\r\n";
            perlScript = perlScript + "use HTTP::Request::Common qw(POST);\r\n";
            perlScript = perlScript + "use HTTP::Headers;\r\n";
            perlScript = perlScript + "use LWP::UserAgent;\r\n";
            perlScript = perlScript + "use HTTP::Cookies;\r\n\r\n";

            //build the variables
            perlScript = perlScript + "#Variable Declarations\r\n";
            // AbsoluteUri is the parsed, normalised form of the URL rather than the text as typed.
            perlScript = perlScript + "my $url = \"" + perlString(url.AbsoluteUri) + "\";\r\n";
            if (chkAccept.Checked)
            {
               perlScript = perlScript + "my $accept = \"" + perlString(txtAccept.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tAccept => $accept,\r\n";
            }
            // The user agent gets a variable but no header entry; the subroutine passes it to
            // $ua->agent instead.
            if (chkUserAgent.Checked)
            {
               perlScript = perlScript + "my $user_agent = \"" + perlString(txtUserAgent.Text) + "\";\r\n";
            }
            if (chkContentType.Checked)
            {
               perlScript = perlScript + "my $content_type= \"" + perlString(txtContentType.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tContent_Type => $content_type,\r\n";
            }
            if (chkUaCpu.Checked)
            {
               perlScript = perlScript + "my $ua_cpu = \"" + perlString(txtUaCpu.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tUA_CPU => $ua_cpu,\r\n";
            }
            if (chkCacheControl.Checked)
            {
               perlScript = perlScript + "my $cache_control = \"" + perlString(txtCacheControl.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tCache_Control => $cache_control,\r\n";
            }
            if (chkAcceptLanguage.Checked)
            {
               perlScript = perlScript + "my $accept_language = \"" + perlString(txtAcceptLanguage.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tAccept_Language => $accept_language,\r\n";
            }
            if (chkReferrer.Checked)
            {
               perlScript = perlScript + "my $referer = \"" + perlString(txtReferrer.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tReferer => $referer,\r\n";
            }
            if (chkAcceptCharset.Checked)
            {
               perlScript = perlScript + "my $accept_charset = \"" + perlString(txtAcceptCharset.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tAccept_Charset => $accept_charset,\r\n";
            }
            if (chkCookie.Checked)
            {
               perlScript = perlScript + "my $cookie = \"" + perlString(txtCookie.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tCookie => $cookie,\r\n";
            }
            if (chkAcceptEncoding.Checked)
            {
               perlScript = perlScript + "my $accept_encoding = \"" + perlString(txtAcceptEncoding.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tAccept_Encoding => $accept_encoding,\r\n";
            }
            if (chkAuthorization.Checked)
            {
               perlScript = perlScript + "my $authorization = \"" + perlString(txtAuthorization.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tAuthorization => $authorization,\r\n";
            }
            if (chkFrom.Checked)
            {
               perlScript = perlScript + "my $from = \"" + perlString(txtFrom.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tFrom => $from,\r\n";
            }
            if (chkIfModifiedSince.Checked)
            {
               // The picker's value is written as an HTTP date (RFC 1123, in UTC), as the raw
               // request does.
               perlScript = perlScript + "my $if_modified_since = \"" + dtpIfModifiedSince.Value.ToUniversalTime().ToString("r") + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tIf_Modified_Since => $if_modified_since,\r\n";
            }
            if (chkIfMatch.Checked)
            {
               perlScript = perlScript + "my $if_match = \"" + perlString(txtIfMatch.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tIf_Match => $if_match,\r\n";
            }
            if (chkIfNoneMatch.Checked)
            {
               perlScript = perlScript + "my $if_none_match = \"" + perlString(txtIfNoneMatch.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tIf_None_Match => $if_none_match,\r\n";
            }
            if (chkIfRange.Checked)
            {
               perlScript = perlScript + "my $if_range = \"" + perlString(txtIfRange.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tIf_Range => $if_range,\r\n";
            }
            if (chkIfUnmodifiedSince.Checked)
            {
               perlScript = perlScript + "my $if_unmodified_since = \"" + perlString(txtIfUnmodifiedSince.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tIf_Unmodified_Since => $if_unmodified_since,\r\n";
            }
            if (chkMaxForwards.Checked)
            {
               perlScript = perlScript + "my $max_forwards = \"" + perlString(txtMaxForwards.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tMax_Forwards => $max_forwards,\r\n";
            }
            if (chkProxyAuthorization.Checked)
            {
               perlScript = perlScript + "my $proxy_authorization = \"" + perlString(txtProxyAuthorization.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tProxy_Authorization => $proxy_authorization,\r\n";
            }
            if (chkPragma.Checked)
            {
               perlScript = perlScript + "my $pragma = \"" + perlString(txtPragma.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tPragma => $pragma,\r\n";
            }
            if (chkTransferEncoding.Checked)
            {
               perlScript = perlScript + "my $transfer_encoding = \"" + perlString(txtTransferEncoding.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tTransfer_Encoding => $transfer_encoding,\r\n";
            }
            if (chkUpgrade.Checked)
            {
               perlScript = perlScript + "my $upgrade = \"" + perlString(txtUpgrade.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tUpgrade => $upgrade,\r\n";
            }
            if (chkVia.Checked)
            {
               perlScript = perlScript + "my $via= \"" + perlString(txtVia.Text) + "\";\r\n";
               perlHeaders = perlHeaders + "\t\tVia => $via,\r\n";
            }

            //check the custom headers and insert those as well
            int formRows = dgHeader.Rows.Count - 1;
            // Same count as the send path: the grid's rows minus the placeholder row.
            if (formRows > 0)
            {
               for (int i = 0; i < formRows; i++)
               {
                  // The custom header's name, with "-" turned into "_", is used in the Perl
                  // variable name; HTTP::Headers turns "_" back into "-" when it sends.
                  perlScript = perlScript + "my $" + Convert.ToString(dgHeader.Rows[i].Cells[0].Value).Replace("-", "_") + "_custom_header = \"" + perlString(Convert.ToString(dgHeader.Rows[i].Cells[1].Value)) + "\";\r\n";
               }
            }

            //build the data
            perlScript = perlScript + "my $post_data = \"" + perlString(formatPostString()) + "\";\r\n";

            //build the loop
            perlScript = perlScript + "\r\n#Loop variables\r\n";
            // The generated loop runs from $start up to, but not including, $end, so as written it
            // sends one request; raising $end repeats the request.
            perlScript = perlScript + "my $i;\r\n";
            perlScript = perlScript + "my $start = 0;\r\n";
            perlScript = perlScript + "my $end = 1;\r\n";

            perlScript = perlScript + "\r\n#Request loop\r\n";
            perlScript = perlScript + "for ($i=$start; $i<$end; $i++)\r\n";
            perlScript = perlScript + "{\r\n";
            perlScript = perlScript + "\tsendRequest();\r\n";
            perlScript = perlScript + "}\r\n";

            //start the function
            perlScript = perlScript + "\r\n##################################\r\n";
            perlScript = perlScript + "#Subroutine to send custom request\r\n";
            perlScript = perlScript + "##################################\r\n";
            perlScript = perlScript + "sub sendRequest()\r\n";
            perlScript = perlScript + "{\r\n";
            perlScript = perlScript + "\tmy $ua = LWP::UserAgent->new();\r\n";
            // This line is emitted under the same check that declared $user_agent, so the script
            // never refers to an undeclared variable here.
            if (chkUserAgent.Checked)
            {
               perlScript = perlScript + "\t$ua->agent($user_agent);\r\n";
            }

            //finish building the header
            perlScript = perlScript + "\r\n\tmy $header = new HTTP::Headers\r\n";
            perlScript = perlScript + perlHeaders;
            // Each custom header's key and variable name use the same "-" to "_" replacement as
            // the declarations, so every key refers to a variable that was declared above.
            if (formRows > 0)
            {
               for (int i = 0; i < formRows; i++)
               {
                  perlScript = perlScript + "\t\t" + Convert.ToString(dgHeader.Rows[i].Cells[0].Value).Replace("-", "_") + " => $" + Convert.ToString(dgHeader.Rows[i].Cells[0].Value).Replace("-", "_") + "_custom_header,\r\n";
               }
            }
            // This strips the trailing ",\r\n" from the final header entry, or the line break after
            // "new HTTP::Headers" when no header was added, so that ";" can end the statement.
            perlScript = perlScript.TrimEnd(',', '\r', '\n');
            perlScript = perlScript + ";\r\n";
            // The request is built with the method and URL first, then the header object, then the
            // body string.
            perlScript = perlScript + "\r\n\tmy $request = HTTP::Request->new(POST => $url, $header, $post_data);\r\n";
            perlScript = perlScript + "\r\n\tmy $res = $ua->request($request);\r\n";
            perlScript = perlScript + "\tmy $body =  $res->as_string;\r\n";
            perlScript = perlScript + "\r\n\tprint $res->as_string;\r\n";
            perlScript = perlScript + "}";

            //save the file
            this.SaveFile(perlScript);
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
         }
      }

      /// <summary>
      /// Builds the text that the Raw tab shows and butSendRaw_Click sends: the request line, the
      /// checked headers in a fixed order, the custom headers, a blank line and the body. Unlike
      /// sendPostRequest, it always writes Host and Content-Length itself and includes Connection
      /// when that box is checked. txtHost, txtPort and txtRaw are filled only after the text is
      /// complete, so a thrown exception leaves them unchanged.
      /// </summary>
      public void renderRawPost()
      {
         //setup variables
         String requestString = "";
         String postString = "";

         //build the url
         Uri url = new Uri(txtURL.Text);

         //build the post string
         postString = formatPostString();
         if(postString == null)
         {
            // The message of this exception is what butGenerateRaw_Click shows in its message box.
            throw new Exception("No post data entered");
         }

         //build the basic request headers
         requestString = requestString + "POST " + url.PathAndQuery + " HTTP/1.1\r\n";

         //add on the custom headers
         if (chkAccept.Checked)
         {
            // The request line above uses PathAndQuery, which keeps the path and query but drops
            // the scheme, host and fragment. A URL with path /a/b and query ?x=1 gives "POST
            // /a/b?x=1 HTTP/1.1".
            requestString = requestString + "Accept: " + txtAccept.Text + "\r\n";
         }
         if (chkUserAgent.Checked)
         {
            requestString = requestString + "User-Agent: " + txtUserAgent.Text + "\r\n";
         }
         // url.Host holds only the host name, so a URL with an explicit port still gives just the
         // name on this line.
         requestString = requestString + "Host: " + url.Host + "\r\n";
         // This counts the characters of the body. The raw send encodes as ASCII at one byte per
         // character, so "a=1&b=2" gives 7.
         requestString = requestString + "Content-Length: " + postString.Length + "\r\n";
         if (chkContentType.Checked)
         {
            requestString = requestString + "Content-Type: " + txtContentType.Text + "\r\n";
         }
         if (chkUaCpu.Checked)
         {
            requestString = requestString + "UA-CPU: " + txtUaCpu.Text + "\r\n";
         }
         if (chkAcceptLanguage.Checked)
         {
            requestString = requestString + "Accept-Language: " + txtAcceptLanguage.Text + "\r\n";
         }
         if (chkCacheControl.Checked)
         {
            requestString = requestString + "Cache-Control: " + txtCacheControl.Text + "\r\n";
         }
         if (chkReferrer.Checked)
         {
            requestString = requestString + "Referer: " + txtReferrer.Text + "\r\n";
         }
         if (chkConnection.Checked)
         {
            // Connection appears only in the raw text; the HttpWebRequest path does not set it.
            requestString = requestString + "Connection: " + txtConnection.Text + "\r\n";
         }
         if (chkAcceptCharset.Checked)
         {
            requestString = requestString + "Accept-Charset: " + txtAcceptCharset.Text + "\r\n";
         }
         if (chkCookie.Checked)
         {
            requestString = requestString + "Cookie: " + txtCookie.Text + "\r\n";
         }
         if (chkAcceptEncoding.Checked)
         {
            requestString = requestString + "Accept-Encoding: " + txtAcceptEncoding.Text + "\r\n";
         }
         if (chkAuthorization.Checked)
         {
            requestString = requestString + "Authorization: " + txtAuthorization.Text + "\r\n";
         }
         if (chkFrom.Checked)
         {
            requestString = requestString + "From: " + txtFrom.Text + "\r\n";
         }
         if (chkIfModifiedSince.Checked)
         {
            // The picker's value is written as an HTTP date (RFC 1123, in UTC), the format a
            // server reads.
            requestString = requestString + "If-Modified-Since: " + dtpIfModifiedSince.Value.ToUniversalTime().ToString("r") + "\r\n";
         }
         if (chkIfMatch.Checked)
         {
            requestString = requestString + "If-Match: " + txtIfMatch.Text + "\r\n";
         }
         if (chkIfNoneMatch.Checked)
         {
            requestString = requestString + "If-None-Match: " + txtIfNoneMatch.Text + "\r\n";
         }
         if (chkIfRange.Checked)
         {
            requestString = requestString + "If-Range: " + txtIfRange.Text + "\r\n";
         }
         if (chkIfUnmodifiedSince.Checked)
         {
            requestString = requestString + "If-Unmodified-Since: " + txtIfUnmodifiedSince.Text + "\r\n";
         }
         if (chkMaxForwards.Checked)
         {
            requestString = requestString + "Max-Forwards: " + txtMaxForwards.Text + "\r\n";
         }
         if (chkProxyAuthorization.Checked)
         {
            requestString = requestString + "Proxy-Authorization: " + txtProxyAuthorization.Text + "\r\n";
         }
         if (chkPragma.Checked)
         {
            requestString = requestString + "Pragma: " + txtPragma.Text + "\r\n";
         }
         if (chkTransferEncoding.Checked)
         {
            requestString = requestString + "Transfer-Encoding: " + txtTransferEncoding.Text + "\r\n";
         }
         if (chkUpgrade.Checked)
         {
            requestString = requestString + "Upgrade: " + txtUpgrade.Text + "\r\n";
         }
         if (chkVia.Checked)
         {
            requestString = requestString + "Via: " + txtVia.Text + "\r\n";
         }

         //check the custom headers and insert those as well
         int formRows = dgHeader.Rows.Count - 1;
         // Custom headers follow the fixed ones in grid order. Each is written as typed, with no
         // check on the name or value.
         if (formRows > 0)
         {
            for (int i = 0; i < formRows; i++)
            {
               requestString = requestString + Convert.ToString(dgHeader.Rows[i].Cells[0].Value) + ": " + Convert.ToString(dgHeader.Rows[i].Cells[1].Value) + "\r\n";
            }
         }

         //return everything to the user
         requestString = requestString + "\r\n" + postString;

         //display values
         txtHost.Text = url.Host;
         // Uri.Port gives the scheme's default port when the URL names none: 80 for http and 443
         // for https.
         txtPort.Text = Convert.ToString(url.Port);
         txtRaw.Text = requestString;
      }

      //Button event to send the raw post
      private void butSendRaw_Click(object sender, System.EventArgs e)
      {
         // Declared outside the try, so the catch can close a connection opened before a failure.
         TcpClient tcpClient = null;
         // Only emptiness is checked up front. A port that is not a number fails in
         // Convert.ToInt32, and an unknown host or refused connection fails in the TcpClient
         // constructor; both reach the catch.
         try
         {
            //check the variables
            if (txtHost.Text.Length >= 1 && txtPort.Text.Length >= 1 && txtRaw.Text.Length >= 1)
            {
               //change the button caption
               butSendRaw.Text = "Sending...";
               butSendRaw.Enabled = false;

               //open the connection
               tcpClient = new TcpClient(txtHost.Text, Convert.ToInt32(txtPort.Text));

               //convert the post string to bytes
               byte[] dataBytes = System.Text.Encoding.ASCII.GetBytes(txtRaw.Text);

               //setup the sockers
               NetworkStream netStream = tcpClient.GetStream();
               // Created before the write but read only after the send side is shut down. It
               // collects the whole reply, decoded as UTF-8 by default, until the server closes.
               StreamReader streamReader = new StreamReader(netStream);

               //write to the stream
               netStream.Write(dataBytes, 0, dataBytes.Length);

               //end the sending side, so that a keep-alive server closes the connection after its answer
               tcpClient.Client.Shutdown(SocketShutdown.Send);

               //get the response
               String str = streamReader.ReadToEnd();

               //close the connection
               tcpClient.Close();

               //set the results
               txtResult.Text = str;

               //change the ui back to normal
               butSendRaw.Text = "Send Raw Post";
               // The same restore steps appear in the else and catch branches, so every path
               // leaves the button usable.
               butSendRaw.Enabled = true;

               //change the form view
               tabControl1.SelectedTab = tabResponse;
               this.Refresh();
            }
            else
            {
               //change the button back to normal
               butSendRaw.Text = "Send Raw Post";
               butSendRaw.Enabled = true;

               //If one of the variables are not valid then display a warning
               MessageBox.Show("Please fill out the host, port and the data to send before attempting to send a raw post");
            }
         }
         catch (Exception ex)
         {
            //close the connection
            if (tcpClient != null)
            {
               // tcpClient is still null here if the constructor itself threw, which is why it is
               // checked before closing.
               tcpClient.Close();
            }

            //change the button back to normal
            butSendRaw.Text = "Send Raw Post";
            butSendRaw.Enabled = true;
            MessageBox.Show("Error sending raw request - " + ex.Message);
         }
      }

      //exports the raw post to perl
      private void butExportRawPerl_Click(object sender, System.EventArgs e)
      {
         // Writes an IO::Socket script that sends the Raw tab's text to the Raw tab's host and
         // port and prints whatever comes back. It does not read the URL or the grids, so edits
         // made to the raw text are kept. SaveFile reports its own errors; this catch covers only
         // the building of the string.
         try
         {
            //includes
            String perlSource = "#!/usr/bin/perl\r\n\r\n";
            perlSource = perlSource + "#This code is a working framework for scripting your custom request. You may want to move the loop or remove the subroutine and just make it all inline code.\r\n\r\n";
            perlSource = perlSource + "#Include libraries\r\n";
            perlSource = perlSource + "use IO::Socket;\r\n";

            //variables
            perlSource = perlSource + "\r\n#Variable Declarations\r\n";
            perlSource = perlSource + "my $request;\r\n";
            perlSource = perlSource + "my $port;\r\n";
            perlSource = perlSource + "my $response;\r\n";
            perlSource = perlSource + "my $chunk;\r\n";

            //build custom post
            perlSource = perlSource + "\r\n#Generat post request\r\n";
            // CRLF pairs become the Perl escape \n, so the script sends LF-only line endings.
            // Backslashes, quotes, "$" and "@" are escaped, so Perl keeps the request as it is.
            perlSource = perlSource + "$request = \"" + perlString(txtRaw.Text).Replace("\r\n", "\\n") + "\";\r\n";

            //build the loop
            perlSource = perlSource + "\r\n#Loop variables\r\n";
            perlSource = perlSource + "my $i;\r\n";
            perlSource = perlSource + "my $start = 0;\r\n";
            perlSource = perlSource + "my $end = 1;\r\n";

            perlSource = perlSource + "\r\n#Request loop\r\n";
            perlSource = perlSource + "for ($i=$start; $i<$end; $i++)\r\n";
            perlSource = perlSource + "{\r\n";
            perlSource = perlSource + "\tsendRequest();\r\n";
            perlSource = perlSource + "}\r\n";

            //build the function
            perlSource = perlSource + "\r\n##################################\r\n";
            perlSource = perlSource + "#Subroutine to send custom request\r\n";
            perlSource = perlSource + "##################################\r\n";
            perlSource = perlSource + "sub sendRequest()\r\n";
            perlSource = perlSource + "{\r\n";

            //build the socket
            perlSource = perlSource + "\r\n\t#Create socket\r\n";
            // shift takes the subroutine's first argument. The loop calls sendRequest with none,
            // so the host typed in the Raw tab is used. The host is placed inside single quotes,
            // where Perl interpolates nothing.
            perlSource = perlSource + "\tmy $host = shift || '" + txtHost.Text + "';\r\n";
            // The port is written without quotes, as a number literal.
            perlSource = perlSource + "\tmy $port = shift || " + txtPort.Text + ";\r\n";
            perlSource = perlSource + "\tmy $sock = new IO::Socket::INET(\r\n";
            perlSource = perlSource + "\t\tPeerAddr => $host,\r\n";
            perlSource = perlSource + "\t\tPeerPort => $port,\r\n";
            perlSource = perlSource + "\t\tProto    => 'tcp');\r\n";
            perlSource = perlSource + "\r\n\t$sock or die \"no socket :$!\";\r\n";

            //finish building the function
            perlSource = perlSource + "\r\n\t#Send request to server\r\n";
            perlSource = perlSource + "\tprint $sock \"$request\";\r\n";
            // Shutting the sending side mirrors butSendRaw_Click, so the read loop below ends when
            // the server closes the connection.
            perlSource = perlSource + "\tshutdown($sock, 1);\r\n";
            perlSource = perlSource + "\r\n\t#Receive response from server\r\n";
            // <$sock> returns one line at a time until end of file, and the lines are joined into
            // $response.
            perlSource = perlSource + "\twhile ($chunk = <$sock>)\r\n";
            perlSource = perlSource + "\t{\r\n";
            perlSource = perlSource + "\t\t$response = $response . $chunk;\r\n";
            perlSource = perlSource + "\t}\r\n";
            perlSource = perlSource + "\r\n\tprint $response;\r\n";
            perlSource = perlSource + "\r\n\tclose $sock;\r\n";
            perlSource = perlSource + "}";

            //save the file to disk
            this.SaveFile(perlSource);
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
         }
      }

      /// <summary>
      /// Maps the selected index to a fixed agent string. Indexes 0, 1 and 2 follow the item order
      /// set in InitializeComponent, and any other index, such as -1 for no selection, leaves
      /// txtUserAgent unchanged.
      /// </summary>
      private void cmbUserAgent_SelectedIndexChanged(object sender, EventArgs e)
      {
         //check which index is now selected and then set the value for the user agent box
         if (cmbUserAgent.SelectedIndex == 0)
         {
            //IE 7
            txtUserAgent.Text = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
         }
         if (cmbUserAgent.SelectedIndex == 1)
         {
            //IE 6
            txtUserAgent.Text = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
         }
         if (cmbUserAgent.SelectedIndex == 2)
         {
            //Firefox 2
            txtUserAgent.Text = "Mozilla/5.0 (Windows; U; Windows NT 5.1; en-GB; rv:1.8.1.7) Gecko/20070914 Firefox/2.0.0.7)";
         }
      }

      //escapes text for a perl string in double quotes, so that perl does not interpolate it
      private String perlString(String text)
      {
         // Backslashes are doubled first, so the backslashes added for quotes, "$" and "@" are not
         // doubled again. For example, a"$x becomes a\"\$x, and c\d becomes c\\d. A null input
         // becomes an empty string.
         return (text ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$").Replace("@", "\\@");
      }

      /// <summary>
      /// Asks for a file name and writes the text to it. Cancelling the dialog writes nothing, and
      /// errors while opening or writing the file are shown in a message box rather than passed to
      /// the caller.
      /// </summary>
      private void SaveFile(String fileContents)
      {
         SaveFileDialog saveFileDialog;
         Stream myStream;

         //setup the save file dialog
         saveFileDialog = new SaveFileDialog();
         try
         {
            saveFileDialog.Filter = "Perl scripts (*.pl)|*.pl|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;

            //open the save file dialog and save the file
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
               // OpenFile creates the chosen file or overwrites it if it exists.
               if ((myStream = saveFileDialog.OpenFile()) != null)
               {
                  // A StreamWriter built on a stream writes UTF-8 without a byte-order mark.
                  StreamWriter perlScript = new StreamWriter(myStream);
                  perlScript.Write(fileContents);
                  // Closing the writer flushes its buffer into the file before the stream is
                  // closed.
                  perlScript.Close();
                  myStream.Close();
               }
            }
         }
         catch (Exception ex)
         {
            MessageBox.Show("Error saving the file - " + ex.Message);
         }
      }

      //when the check boxes are changed all the form objects are set as enabled or disabled
      private void chkAccept_CheckedChanged(object sender, EventArgs e)
      {
         // Each handler below only copies its box's Checked value into the Enabled state of its
         // paired input. Whether the header is sent is decided by Checked alone when a request is
         // built.
         if (chkAccept.Checked)
         {
            txtAccept.Enabled = true;
         }
         else
         {
            txtAccept.Enabled = false;
         }
      }

      private void chkUserAgent_CheckedChanged(object sender, EventArgs e)
      {
         if (chkUserAgent.Checked)
         {
            txtUserAgent.Enabled = true;
         }
         else
         {
            txtUserAgent.Enabled = false;
         }
      }

      private void chkContentType_CheckedChanged(object sender, EventArgs e)
      {
         if (chkContentType.Checked)
         {
            txtContentType.Enabled = true;
         }
         else
         {
            txtContentType.Enabled = false;
         }
      }

      private void chkUaCpu_CheckedChanged(object sender, EventArgs e)
      {
         if (chkUaCpu.Checked)
         {
            txtUaCpu.Enabled = true;
         }
         else
         {
            txtUaCpu.Enabled = false;
         }
      }

      private void chkCacheControl_CheckedChanged(object sender, EventArgs e)
      {
         if (chkCacheControl.Checked)
         {
            txtCacheControl.Enabled = true;
         }
         else
         {
            txtCacheControl.Enabled = false;
         }
      }

      private void chkAcceptLanguage_CheckedChanged(object sender, EventArgs e)
      {
         if (chkAcceptLanguage.Checked)
         {
            txtAcceptLanguage.Enabled = true;
         }
         else
         {
            txtAcceptLanguage.Enabled = false;
         }
      }

      private void chkReferrer_CheckedChanged(object sender, EventArgs e)
      {
         if (chkReferrer.Checked)
         {
            txtReferrer.Enabled = true;
         }
         else
         {
            txtReferrer.Enabled = false;
         }
      }

      private void chkConnection_CheckedChanged(object sender, EventArgs e)
      {
         if (chkConnection.Checked)
         {
            txtConnection.Enabled = true;
         }
         else
         {
            txtConnection.Enabled = false;
         }
      }

      /// <summary>
      /// This one drives the cmbKeepAlive drop-down rather than a text box.
      /// </summary>
      private void chkKeepAlive_CheckedChanged(object sender, EventArgs e)
      {
         if (chkKeepAlive.Checked)
         {
            cmbKeepAlive.Enabled = true;
         }
         else
         {
            cmbKeepAlive.Enabled = false;
         }
      }

      private void chkAcceptCharset_CheckedChanged(object sender, EventArgs e)
      {
         if (chkAcceptCharset.Checked)
         {
            txtAcceptCharset.Enabled = true;
         }
         else
         {
            txtAcceptCharset.Enabled = false;
         }
      }

      private void chkCookie_CheckedChanged(object sender, EventArgs e)
      {
         if (chkCookie.Checked)
         {
            txtCookie.Enabled = true;
         }
         else
         {
            txtCookie.Enabled = false;
         }
      }

      private void chkAcceptEncoding_CheckedChanged(object sender, EventArgs e)
      {
         if (chkAcceptEncoding.Checked)
         {
            txtAcceptEncoding.Enabled = true;
         }
         else
         {
            txtAcceptEncoding.Enabled = false;
         }
      }

      private void chkFrom_CheckedChanged(object sender, EventArgs e)
      {
         if (chkFrom.Checked)
         {
            txtFrom.Enabled = true;
         }
         else
         {
            txtFrom.Enabled = false;
         }
      }

      /// <summary>
      /// This one drives the date picker rather than a text box.
      /// </summary>
      private void chkIfModifiedSince_CheckedChanged(object sender, EventArgs e)
      {
         if (chkIfModifiedSince.Checked)
         {
            dtpIfModifiedSince.Enabled = true;
         }
         else
         {
            dtpIfModifiedSince.Enabled = false;
         }
      }

      private void chkIfMatch_CheckedChanged(object sender, EventArgs e)
      {
         if (chkIfMatch.Checked)
         {
            txtIfMatch.Enabled = true;
         }
         else
         {
            txtIfMatch.Enabled = false;
         }
      }

      private void chkIfNoneMatch_CheckedChanged(object sender, EventArgs e)
      {
         if (chkIfNoneMatch.Checked)
         {
            txtIfNoneMatch.Enabled = true;
         }
         else
         {
            txtIfNoneMatch.Enabled = false;
         }
      }

      private void chkIfRange_CheckedChanged(object sender, EventArgs e)
      {
         if (chkIfRange.Checked)
         {
            txtIfRange.Enabled = true;
         }
         else
         {
            txtIfRange.Enabled = false;
         }
      }

      private void chkIfUnmodifiedSince_CheckedChanged(object sender, EventArgs e)
      {
         if (chkIfUnmodifiedSince.Checked)
         {
            txtIfUnmodifiedSince.Enabled = true;
         }
         else
         {
            txtIfUnmodifiedSince.Enabled = false;
         }
      }

      private void chkProxyAuthorization_CheckedChanged(object sender, EventArgs e)
      {
         if (chkProxyAuthorization.Checked)
         {
            txtProxyAuthorization.Enabled = true;
         }
         else
         {
            txtProxyAuthorization.Enabled = false;
         }
      }

      private void chkRange_CheckedChanged(object sender, EventArgs e)
      {
         if (chkRange.Checked)
         {
            txtRange.Enabled = true;
         }
         else
         {
            txtRange.Enabled = false;
         }
      }

      private void chkDate_CheckedChanged(object sender, EventArgs e)
      {
         if (chkDate.Checked)
         {
            txtDate.Enabled = true;
         }
         else
         {
            txtDate.Enabled = false;
         }
      }

      private void chkPragma_CheckedChanged(object sender, EventArgs e)
      {
         if (chkPragma.Checked)
         {
            txtPragma.Enabled = true;
         }
         else
         {
            txtPragma.Enabled = false;
         }
      }

      private void chkTransferEncoding_CheckedChanged(object sender, EventArgs e)
      {
         if (chkTransferEncoding.Checked)
         {
            txtTransferEncoding.Enabled = true;
         }
         else
         {
            txtTransferEncoding.Enabled = false;
         }
      }

      private void chkUpgrade_CheckedChanged(object sender, EventArgs e)
      {
         if (chkUpgrade.Checked)
         {
            txtUpgrade.Enabled = true;
         }
         else
         {
            txtUpgrade.Enabled = false;
         }
      }

      private void chkVia_CheckedChanged(object sender, EventArgs e)
      {
         if (chkVia.Checked)
         {
            txtVia.Enabled = true;
         }
         else
         {
            txtVia.Enabled = false;
         }
      }

      private void chkAuthorization_CheckedChanged(object sender, EventArgs e)
      {
         if (chkAuthorization.Checked)
         {
            txtAuthorization.Enabled = true;
         }
         else
         {
            txtAuthorization.Enabled = false;
         }
      }

      /// <summary>
      /// Handlers are attached in InitializeComponent. A new header pair needs a handler here, a
      /// "+=" line there, and a matching check in each builder.
      /// </summary>
      private void chkMaxForwards_CheckedChanged(object sender, EventArgs e)
      {
         if (chkMaxForwards.Checked)
         {
            txtMaxForwards.Enabled = true;
         }
         else
         {
            txtMaxForwards.Enabled = false;
         }
      }

   }
}
