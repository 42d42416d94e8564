namespace ValreVio.Applicant.Report {
    partial class Resume {

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow38 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell106 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell107 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell105 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow35 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell100 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell101 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow37 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell103 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell104 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow36 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            ReportHeader1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTable6 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            objectDataSource2 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            DetailReport1 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable9 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell51 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            ReportHeader2 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable8 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReport2 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail3 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable12 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            ReportHeader3 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTable10 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable11 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReport3 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail4 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable15 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell73 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            ReportHeader4 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTable13 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell66 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable14 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell70 = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReport4 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail5 = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader5 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTable16 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow25 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell76 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable17 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow26 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell79 = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReport5 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail6 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable21 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow30 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell88 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell90 = new DevExpress.XtraReports.UI.XRTableCell();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrTable19 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow27 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell82 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable20 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow29 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell85 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell87 = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReport6 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail7 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable24 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow33 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell97 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell98 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell99 = new DevExpress.XtraReports.UI.XRTableCell();
            ReportHeader6 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTable22 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow31 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell91 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell93 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTable23 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow32 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell94 = new DevExpress.XtraReports.UI.XRTableCell();
            DetailReport7 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail8 = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader7 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrTable25 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow34 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell102 = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)objectDataSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xrTable25).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable1, xrTable5, xrPictureBox2 });
            Detail.HeightF = 281.7917F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            xrTable1.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTable1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTable1.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(145.6034F, 8.000024F);
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow38, xrTableRow1, xrTableRow35, xrTableRow37, xrTableRow36 });
            xrTable1.SizeF = new System.Drawing.SizeF(602.4155F, 154.608F);
            xrTable1.StylePriority.UseBorderColor = false;
            xrTable1.StylePriority.UseBorders = false;
            xrTable1.StylePriority.UseFont = false;
            xrTable1.StylePriority.UsePadding = false;
            // 
            // xrTableRow38
            // 
            xrTableRow38.BorderColor = System.Drawing.Color.Black;
            xrTableRow38.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableRow38.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell106, xrTableCell107 });
            xrTableRow38.Name = "xrTableRow38";
            xrTableRow38.StylePriority.UseBorderColor = false;
            xrTableRow38.StylePriority.UseBorders = false;
            xrTableRow38.Weight = 0.027342534258440243D;
            // 
            // xrTableCell106
            // 
            xrTableCell106.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell106.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell106.Multiline = true;
            xrTableCell106.Name = "xrTableCell106";
            xrTableCell106.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell106.StylePriority.UseBackColor = false;
            xrTableCell106.StylePriority.UseBorders = false;
            xrTableCell106.StylePriority.UseFont = false;
            xrTableCell106.StylePriority.UsePadding = false;
            xrTableCell106.StylePriority.UseTextAlignment = false;
            xrTableCell106.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell106.Weight = 0.5444003087557553D;
            // 
            // xrTableCell107
            // 
            xrTableCell107.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell107.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell107.Multiline = true;
            xrTableCell107.Name = "xrTableCell107";
            xrTableCell107.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell107.StylePriority.UseBorders = false;
            xrTableCell107.StylePriority.UseFont = false;
            xrTableCell107.StylePriority.UsePadding = false;
            xrTableCell107.StylePriority.UseTextAlignment = false;
            xrTableCell107.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell107.Weight = 2.384432218981765D;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell1, xrTableCell105 });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 0.8129496425622545D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[name]") });
            xrTableCell1.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell1.Multiline = true;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell1.StylePriority.UseBackColor = false;
            xrTableCell1.StylePriority.UseBorders = false;
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.StylePriority.UsePadding = false;
            xrTableCell1.StylePriority.UseTextAlignment = false;
            xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell1.Weight = 0.41032384573546876D;
            // 
            // xrTableCell105
            // 
            xrTableCell105.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell105.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[strAge]") });
            xrTableCell105.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell105.Multiline = true;
            xrTableCell105.Name = "xrTableCell105";
            xrTableCell105.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            xrTableCell105.StylePriority.UseBorders = false;
            xrTableCell105.StylePriority.UseFont = false;
            xrTableCell105.StylePriority.UsePadding = false;
            xrTableCell105.StylePriority.UseTextAlignment = false;
            xrTableCell105.Text = "xrTableCell105";
            xrTableCell105.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell105.Weight = 2.5185086820020515D;
            // 
            // xrTableRow35
            // 
            xrTableRow35.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            xrTableRow35.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell100, xrTableCell101 });
            xrTableRow35.Name = "xrTableRow35";
            xrTableRow35.StylePriority.UseBorders = false;
            xrTableRow35.Weight = 0.42446036569461787D;
            xrTableRow35.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableRow35_BeforePrint);
            // 
            // xrTableCell100
            // 
            xrTableCell100.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            xrTableCell100.BorderWidth = 1F;
            xrTableCell100.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell100.Multiline = true;
            xrTableCell100.Name = "xrTableCell100";
            xrTableCell100.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell100.StylePriority.UseBorders = false;
            xrTableCell100.StylePriority.UseBorderWidth = false;
            xrTableCell100.StylePriority.UseFont = false;
            xrTableCell100.StylePriority.UsePadding = false;
            xrTableCell100.StylePriority.UseTextAlignment = false;
            xrTableCell100.Text = "휴대폰";
            xrTableCell100.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell100.Weight = 0.41032258546416644D;
            // 
            // xrTableCell101
            // 
            xrTableCell101.BorderWidth = 1F;
            xrTableCell101.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[phone]") });
            xrTableCell101.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell101.Multiline = true;
            xrTableCell101.Name = "xrTableCell101";
            xrTableCell101.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell101.StylePriority.UseBorderWidth = false;
            xrTableCell101.StylePriority.UseFont = false;
            xrTableCell101.StylePriority.UsePadding = false;
            xrTableCell101.StylePriority.UseTextAlignment = false;
            xrTableCell101.Text = "xrTableCell101";
            xrTableCell101.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell101.Weight = 2.518509942273355D;
            // 
            // xrTableRow37
            // 
            xrTableRow37.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell103, xrTableCell104 });
            xrTableRow37.Name = "xrTableRow37";
            xrTableRow37.Weight = 0.42446036569461787D;
            // 
            // xrTableCell103
            // 
            xrTableCell103.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            xrTableCell103.BorderWidth = 1F;
            xrTableCell103.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell103.Multiline = true;
            xrTableCell103.Name = "xrTableCell103";
            xrTableCell103.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell103.StylePriority.UseBorders = false;
            xrTableCell103.StylePriority.UseBorderWidth = false;
            xrTableCell103.StylePriority.UseFont = false;
            xrTableCell103.StylePriority.UsePadding = false;
            xrTableCell103.StylePriority.UseTextAlignment = false;
            xrTableCell103.Text = "이메일";
            xrTableCell103.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell103.Weight = 0.41032300826415913D;
            // 
            // xrTableCell104
            // 
            xrTableCell104.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            xrTableCell104.BorderWidth = 1F;
            xrTableCell104.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[email]") });
            xrTableCell104.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell104.Multiline = true;
            xrTableCell104.Name = "xrTableCell104";
            xrTableCell104.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell104.StylePriority.UseBorders = false;
            xrTableCell104.StylePriority.UseBorderWidth = false;
            xrTableCell104.StylePriority.UseFont = false;
            xrTableCell104.StylePriority.UsePadding = false;
            xrTableCell104.StylePriority.UseTextAlignment = false;
            xrTableCell104.Text = "xrTableCell104";
            xrTableCell104.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell104.Weight = 2.518509519473362D;
            // 
            // xrTableRow36
            // 
            xrTableRow36.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell2, xrTableCell3 });
            xrTableRow36.Name = "xrTableRow36";
            xrTableRow36.Weight = 0.42446036569461787D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell2.BorderWidth = 1F;
            xrTableCell2.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell2.Multiline = true;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell2.StylePriority.UseBorders = false;
            xrTableCell2.StylePriority.UseBorderWidth = false;
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UsePadding = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.Text = "주소";
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell2.Weight = 0.41032258546416644D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell3.BorderWidth = 1F;
            xrTableCell3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[address]") });
            xrTableCell3.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell3.Multiline = true;
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            xrTableCell3.StylePriority.UseBorders = false;
            xrTableCell3.StylePriority.UseBorderWidth = false;
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UsePadding = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            xrTableCell3.Text = "xrTableCell3";
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrTableCell3.Weight = 2.518509942273355D;
            // 
            // xrTable5
            // 
            xrTable5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTable5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 179.6668F);
            xrTable5.Name = "xrTable5";
            xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow3, xrTableRow5 });
            xrTable5.SizeF = new System.Drawing.SizeF(748.0189F, 81.70828F);
            xrTable5.StylePriority.UseBorders = false;
            xrTable5.StylePriority.UseFont = false;
            xrTable5.StylePriority.UseTextAlignment = false;
            xrTable5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            xrTableRow3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell11, xrTableCell8, xrTableCell9, xrTableCell10, xrTableCell19 });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.StylePriority.UseBackColor = false;
            xrTableRow3.Weight = 1.3351953125D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell11.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell11.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell11.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.StylePriority.UseBackColor = false;
            xrTableCell11.StylePriority.UseBorderColor = false;
            xrTableCell11.StylePriority.UseBorders = false;
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.Text = "학력사항";
            xrTableCell11.Weight = 0.7566970744487821D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell8.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell8.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.StylePriority.UseBackColor = false;
            xrTableCell8.StylePriority.UseBorderColor = false;
            xrTableCell8.StylePriority.UseBorders = false;
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.Text = "경력사항";
            xrTableCell8.Weight = 0.7200999279165453D;
            // 
            // xrTableCell9
            // 
            xrTableCell9.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell9.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell9.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell9.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.StylePriority.UseBackColor = false;
            xrTableCell9.StylePriority.UseBorderColor = false;
            xrTableCell9.StylePriority.UseBorders = false;
            xrTableCell9.StylePriority.UseFont = false;
            xrTableCell9.Text = "희망연봉";
            xrTableCell9.Weight = 0.7601659710572456D;
            // 
            // xrTableCell10
            // 
            xrTableCell10.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell10.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell10.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.StylePriority.UseBackColor = false;
            xrTableCell10.StylePriority.UseBorderColor = false;
            xrTableCell10.StylePriority.UseBorders = false;
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.Text = "희망근무지";
            xrTableCell10.Weight = 0.7631060013277736D;
            // 
            // xrTableCell19
            // 
            xrTableCell19.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell19.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell19.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell19.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.StylePriority.UseBackColor = false;
            xrTableCell19.StylePriority.UseBorderColor = false;
            xrTableCell19.StylePriority.UseBorders = false;
            xrTableCell19.StylePriority.UseFont = false;
            xrTableCell19.Text = "포트폴리오";
            xrTableCell19.Weight = 0.7801734273164835D;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell25, xrTableCell27, xrTableCell30, xrTableCell31, xrTableCell33 });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Weight = 1.3770947265625D;
            // 
            // xrTableCell25
            // 
            xrTableCell25.BackColor = System.Drawing.Color.Transparent;
            xrTableCell25.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell25.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell25.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[schoolGb]") });
            xrTableCell25.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.StylePriority.UseBackColor = false;
            xrTableCell25.StylePriority.UseBorderColor = false;
            xrTableCell25.StylePriority.UseBorders = false;
            xrTableCell25.StylePriority.UseFont = false;
            xrTableCell25.Weight = 0.7566970715427427D;
            // 
            // xrTableCell27
            // 
            xrTableCell27.BackColor = System.Drawing.Color.Transparent;
            xrTableCell27.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell27.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell27.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[career]") });
            xrTableCell27.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.StylePriority.UseBackColor = false;
            xrTableCell27.StylePriority.UseBorderColor = false;
            xrTableCell27.StylePriority.UseBorders = false;
            xrTableCell27.StylePriority.UseFont = false;
            xrTableCell27.Weight = 0.7200999259059937D;
            // 
            // xrTableCell30
            // 
            xrTableCell30.BackColor = System.Drawing.Color.Transparent;
            xrTableCell30.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell30.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell30.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[hopeSalary]") });
            xrTableCell30.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.StylePriority.UseBackColor = false;
            xrTableCell30.StylePriority.UseBorderColor = false;
            xrTableCell30.StylePriority.UseBorders = false;
            xrTableCell30.StylePriority.UseFont = false;
            xrTableCell30.TextFormatString = "{0:MM/dd/yyyy}";
            xrTableCell30.Weight = 0.760166118987568D;
            // 
            // xrTableCell31
            // 
            xrTableCell31.BackColor = System.Drawing.Color.Transparent;
            xrTableCell31.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell31.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[personalInfo].[area]") });
            xrTableCell31.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.StylePriority.UseBackColor = false;
            xrTableCell31.StylePriority.UseBorderColor = false;
            xrTableCell31.StylePriority.UseBorders = false;
            xrTableCell31.StylePriority.UseFont = false;
            xrTableCell31.Weight = 0.7631059525120809D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.BackColor = System.Drawing.Color.Transparent;
            xrTableCell33.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell33.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrTableCell33.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.StylePriority.UseBackColor = false;
            xrTableCell33.StylePriority.UseBorderColor = false;
            xrTableCell33.StylePriority.UseBorders = false;
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.Weight = 0.7801734272741054D;
            // 
            // xrPictureBox2
            // 
            xrPictureBox2.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrPictureBox2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Left) | DevExpress.XtraPrinting.BorderSide.Bottom));
            xrPictureBox2.BorderWidth = 2F;
            xrPictureBox2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageSource", "[Photo]"), new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "ImageUrl", "[personalInfo].[photo]") });
            xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00004F);
            xrPictureBox2.Name = "xrPictureBox2";
            xrPictureBox2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 5, 5, 100F);
            xrPictureBox2.SizeF = new System.Drawing.SizeF(119.7111F, 152.608F);
            xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            xrPictureBox2.StylePriority.UseBorderColor = false;
            xrPictureBox2.StylePriority.UseBorders = false;
            xrPictureBox2.StylePriority.UseBorderWidth = false;
            xrPictureBox2.StylePriority.UsePadding = false;
            // 
            // TopMargin
            // 
            TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLine1, xrLabel1 });
            TopMargin.HeightF = 98.95834F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLine1
            // 
            xrLine1.BorderWidth = 1F;
            xrLine1.LineWidth = 2;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0.0002543131F, 54.83333F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(750F, 10.16666F);
            xrLine1.StylePriority.UseBorderWidth = false;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(510.28F, 20F);
            xrLabel1.Multiline = true;
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(239.7171F, 34.83334F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "TALLEREX INTERVIEW";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 89F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail1, ReportHeader1 });
            DetailReport.DataMember = "schoolInfo.schoolList";
            DetailReport.DataSource = objectDataSource2;
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable3 });
            Detail1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            Detail1.HeightF = 40F;
            Detail1.Name = "Detail1";
            Detail1.StylePriority.UseFont = false;
            Detail1.StylePriority.UseTextAlignment = false;
            Detail1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTable3
            // 
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable3.Name = "xrTable3";
            xrTable3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow15 });
            xrTable3.SizeF = new System.Drawing.SizeF(750F, 40F);
            // 
            // xrTableRow15
            // 
            xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell34, xrTableCell35, xrTableCell36, xrTableCell37, xrTableCell38 });
            xrTableRow15.Name = "xrTableRow15";
            xrTableRow15.Weight = 1D;
            // 
            // xrTableCell34
            // 
            xrTableCell34.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell34.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell34.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[schooldate]") });
            xrTableCell34.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell34.Multiline = true;
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.StylePriority.UseBorderColor = false;
            xrTableCell34.StylePriority.UseBorders = false;
            xrTableCell34.StylePriority.UseFont = false;
            xrTableCell34.StylePriority.UseTextAlignment = false;
            xrTableCell34.Text = "xrTableCell34";
            xrTableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell34.Weight = 1.1589181922781635D;
            // 
            // xrTableCell35
            // 
            xrTableCell35.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell35.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell35.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[status]") });
            xrTableCell35.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell35.Multiline = true;
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.StylePriority.UseBorderColor = false;
            xrTableCell35.StylePriority.UseBorders = false;
            xrTableCell35.StylePriority.UseFont = false;
            xrTableCell35.StylePriority.UseTextAlignment = false;
            xrTableCell35.Text = "xrTableCell35";
            xrTableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell35.Weight = 1.1028669923702257D;
            // 
            // xrTableCell36
            // 
            xrTableCell36.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell36.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell36.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[name]") });
            xrTableCell36.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell36.Multiline = true;
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.StylePriority.UseBorderColor = false;
            xrTableCell36.StylePriority.UseBorders = false;
            xrTableCell36.StylePriority.UseFont = false;
            xrTableCell36.StylePriority.UseTextAlignment = false;
            xrTableCell36.Text = "xrTableCell36";
            xrTableCell36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell36.Weight = 1.1642309564135203D;
            // 
            // xrTableCell37
            // 
            xrTableCell37.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell37.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell37.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[major]") });
            xrTableCell37.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell37.Multiline = true;
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.StylePriority.UseBorderColor = false;
            xrTableCell37.StylePriority.UseBorders = false;
            xrTableCell37.StylePriority.UseFont = false;
            xrTableCell37.StylePriority.UseTextAlignment = false;
            xrTableCell37.Text = "xrTableCell37";
            xrTableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell37.Weight = 1.1687325362417567D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell38.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell38.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[grade]") });
            xrTableCell38.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell38.Multiline = true;
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.StylePriority.UseBorderColor = false;
            xrTableCell38.StylePriority.UseBorders = false;
            xrTableCell38.StylePriority.UseFont = false;
            xrTableCell38.StylePriority.UseTextAlignment = false;
            xrTableCell38.Text = "xrTableCell38";
            xrTableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell38.Weight = 1.2102059799914249D;
            // 
            // ReportHeader1
            // 
            ReportHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable6, xrTable4 });
            ReportHeader1.HeightF = 100.6666F;
            ReportHeader1.Name = "ReportHeader1";
            // 
            // xrTable6
            // 
            xrTable6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            xrTable6.Name = "xrTable6";
            xrTable6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable6.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow16 });
            xrTable6.SizeF = new System.Drawing.SizeF(750F, 40F);
            // 
            // xrTableRow16
            // 
            xrTableRow16.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableRow16.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell39, xrTableCell40, xrTableCell43, xrTableCell42, xrTableCell41 });
            xrTableRow16.Name = "xrTableRow16";
            xrTableRow16.StylePriority.UseBackColor = false;
            xrTableRow16.StylePriority.UseBorders = false;
            xrTableRow16.Weight = 0.9999998235979387D;
            // 
            // xrTableCell39
            // 
            xrTableCell39.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell39.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell39.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell39.Multiline = true;
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.StylePriority.UseBorderColor = false;
            xrTableCell39.StylePriority.UseBorders = false;
            xrTableCell39.StylePriority.UseFont = false;
            xrTableCell39.StylePriority.UseTextAlignment = false;
            xrTableCell39.Text = "기간";
            xrTableCell39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell39.Weight = 1.3271316601208474D;
            // 
            // xrTableCell40
            // 
            xrTableCell40.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell40.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell40.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell40.Multiline = true;
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.StylePriority.UseBorderColor = false;
            xrTableCell40.StylePriority.UseBorders = false;
            xrTableCell40.StylePriority.UseFont = false;
            xrTableCell40.StylePriority.UseTextAlignment = false;
            xrTableCell40.Text = "구분";
            xrTableCell40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell40.Weight = 1.2629447817061497D;
            // 
            // xrTableCell43
            // 
            xrTableCell43.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell43.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell43.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell43.Multiline = true;
            xrTableCell43.Name = "xrTableCell43";
            xrTableCell43.StylePriority.UseBorderColor = false;
            xrTableCell43.StylePriority.UseBorders = false;
            xrTableCell43.StylePriority.UseFont = false;
            xrTableCell43.StylePriority.UseTextAlignment = false;
            xrTableCell43.Text = "학교명";
            xrTableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell43.Weight = 1.333214698910924D;
            // 
            // xrTableCell42
            // 
            xrTableCell42.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell42.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell42.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell42.Multiline = true;
            xrTableCell42.Name = "xrTableCell42";
            xrTableCell42.StylePriority.UseBorderColor = false;
            xrTableCell42.StylePriority.UseBorders = false;
            xrTableCell42.StylePriority.UseFont = false;
            xrTableCell42.StylePriority.UseTextAlignment = false;
            xrTableCell42.Text = "전공";
            xrTableCell42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell42.Weight = 1.3383715717474616D;
            // 
            // xrTableCell41
            // 
            xrTableCell41.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell41.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell41.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell41.Multiline = true;
            xrTableCell41.Name = "xrTableCell41";
            xrTableCell41.StylePriority.UseBorderColor = false;
            xrTableCell41.StylePriority.UseBorders = false;
            xrTableCell41.StylePriority.UseFont = false;
            xrTableCell41.StylePriority.UseTextAlignment = false;
            xrTableCell41.Text = "학점";
            xrTableCell41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell41.Weight = 1.3858636181844393D;
            // 
            // xrTable4
            // 
            xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow12 });
            xrTable4.SizeF = new System.Drawing.SizeF(750F, 60F);
            // 
            // xrTableRow12
            // 
            xrTableRow12.BorderColor = System.Drawing.Color.Black;
            xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell20 });
            xrTableRow12.Name = "xrTableRow12";
            xrTableRow12.StylePriority.UseBorderColor = false;
            xrTableRow12.Weight = 1.6666666666666665D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.BackColor = System.Drawing.Color.Transparent;
            xrTableCell20.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell20.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell20.ForeColor = System.Drawing.Color.Black;
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell20.StylePriority.UseBackColor = false;
            xrTableCell20.StylePriority.UseBorders = false;
            xrTableCell20.StylePriority.UseFont = false;
            xrTableCell20.StylePriority.UseForeColor = false;
            xrTableCell20.StylePriority.UsePadding = false;
            xrTableCell20.StylePriority.UseTextAlignment = false;
            xrTableCell20.Text = "학력";
            xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell20.Weight = 0.8828675139734186D;
            // 
            // objectDataSource2
            // 
            objectDataSource2.DataSource = typeof(Applicant);
            objectDataSource2.Name = "objectDataSource2";
            // 
            // DetailReport1
            // 
            DetailReport1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail2, ReportHeader2 });
            DetailReport1.DataMember = "careerInfo.careerList";
            DetailReport1.DataSource = objectDataSource2;
            DetailReport1.Level = 1;
            DetailReport1.Name = "DetailReport1";
            // 
            // Detail2
            // 
            Detail2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable9 });
            Detail2.HeightF = 80.54161F;
            Detail2.Name = "Detail2";
            // 
            // xrTable9
            // 
            xrTable9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable9.Name = "xrTable9";
            xrTable9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable9.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow18, xrTableRow4 });
            xrTable9.SizeF = new System.Drawing.SizeF(750F, 80F);
            // 
            // xrTableRow18
            // 
            xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell5, xrTableCell48, xrTableCell51, xrTableCell50, xrTableCell49 });
            xrTableRow18.Name = "xrTableRow18";
            xrTableRow18.Weight = 1D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[date]") });
            xrTableCell5.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell5.Multiline = true;
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.StylePriority.UseBorderColor = false;
            xrTableCell5.StylePriority.UseBorders = false;
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.Text = "xrTableCell5";
            xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell5.Weight = 1.2583260756519634D;
            // 
            // xrTableCell48
            // 
            xrTableCell48.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell48.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell48.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[area]") });
            xrTableCell48.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell48.Multiline = true;
            xrTableCell48.Name = "xrTableCell48";
            xrTableCell48.StylePriority.UseBorderColor = false;
            xrTableCell48.StylePriority.UseBorders = false;
            xrTableCell48.StylePriority.UseFont = false;
            xrTableCell48.StylePriority.UseTextAlignment = false;
            xrTableCell48.Text = "xrTableCell48";
            xrTableCell48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell48.Weight = 1.1974676543515266D;
            // 
            // xrTableCell51
            // 
            xrTableCell51.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell51.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell51.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[company]") });
            xrTableCell51.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell51.Multiline = true;
            xrTableCell51.Name = "xrTableCell51";
            xrTableCell51.StylePriority.UseBorderColor = false;
            xrTableCell51.StylePriority.UseBorders = false;
            xrTableCell51.StylePriority.UseFont = false;
            xrTableCell51.StylePriority.UseTextAlignment = false;
            xrTableCell51.Text = "xrTableCell51";
            xrTableCell51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell51.Weight = 1.2640955132227976D;
            // 
            // xrTableCell50
            // 
            xrTableCell50.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell50.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell50.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[department]") });
            xrTableCell50.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell50.Multiline = true;
            xrTableCell50.Name = "xrTableCell50";
            xrTableCell50.StylePriority.UseBorderColor = false;
            xrTableCell50.StylePriority.UseBorders = false;
            xrTableCell50.StylePriority.UseFont = false;
            xrTableCell50.StylePriority.UseTextAlignment = false;
            xrTableCell50.Text = "xrTableCell50";
            xrTableCell50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell50.Weight = 1.268982986539421D;
            // 
            // xrTableCell49
            // 
            xrTableCell49.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell49.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrTableCell49.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[salary]") });
            xrTableCell49.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell49.Multiline = true;
            xrTableCell49.Name = "xrTableCell49";
            xrTableCell49.StylePriority.UseBorderColor = false;
            xrTableCell49.StylePriority.UseBorders = false;
            xrTableCell49.StylePriority.UseFont = false;
            xrTableCell49.StylePriority.UseTextAlignment = false;
            xrTableCell49.Text = "xrTableCell49";
            xrTableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell49.Weight = 1.314014422868149D;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell7, xrTableCell6 });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 1D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell7.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell7.Multiline = true;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.StylePriority.UseBorderColor = false;
            xrTableCell7.StylePriority.UseBorders = false;
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell7.Weight = 2.00408800418986D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[detail]") });
            xrTableCell6.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell6.Multiline = true;
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.StylePriority.UseBorderColor = false;
            xrTableCell6.StylePriority.UseBorders = false;
            xrTableCell6.StylePriority.UseFont = false;
            xrTableCell6.StylePriority.UseTextAlignment = false;
            xrTableCell6.Text = "xrTableCell6";
            xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell6.Weight = 8.034268861936312D;
            // 
            // ReportHeader2
            // 
            ReportHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable7, xrTable8 });
            ReportHeader2.HeightF = 100.7915F;
            ReportHeader2.Name = "ReportHeader2";
            // 
            // xrTable7
            // 
            xrTable7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable7.Name = "xrTable7";
            xrTable7.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow14 });
            xrTable7.SizeF = new System.Drawing.SizeF(750F, 60F);
            // 
            // xrTableRow14
            // 
            xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell24 });
            xrTableRow14.Name = "xrTableRow14";
            xrTableRow14.Weight = 1D;
            // 
            // xrTableCell24
            // 
            xrTableCell24.BackColor = System.Drawing.Color.Transparent;
            xrTableCell24.BorderColor = System.Drawing.Color.Black;
            xrTableCell24.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell24.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell24.ForeColor = System.Drawing.Color.Black;
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell24.StylePriority.UseBackColor = false;
            xrTableCell24.StylePriority.UseBorderColor = false;
            xrTableCell24.StylePriority.UseBorders = false;
            xrTableCell24.StylePriority.UseFont = false;
            xrTableCell24.StylePriority.UseForeColor = false;
            xrTableCell24.StylePriority.UsePadding = false;
            xrTableCell24.StylePriority.UseTextAlignment = false;
            xrTableCell24.Text = "경력";
            xrTableCell24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell24.Weight = 0.9293070560148815D;
            // 
            // xrTable8
            // 
            xrTable8.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTable8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            xrTable8.Name = "xrTable8";
            xrTable8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable8.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow17 });
            xrTable8.SizeF = new System.Drawing.SizeF(750F, 40F);
            xrTable8.StylePriority.UseBackColor = false;
            // 
            // xrTableRow17
            // 
            xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell29, xrTableCell32, xrTableCell44, xrTableCell45, xrTableCell46 });
            xrTableRow17.Name = "xrTableRow17";
            xrTableRow17.Weight = 0.9090909090909091D;
            // 
            // xrTableCell29
            // 
            xrTableCell29.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell29.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell29.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell29.Multiline = true;
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.StylePriority.UseBorderColor = false;
            xrTableCell29.StylePriority.UseBorders = false;
            xrTableCell29.StylePriority.UseFont = false;
            xrTableCell29.StylePriority.UseTextAlignment = false;
            xrTableCell29.Text = "기간";
            xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell29.Weight = 1.4658653773243866D;
            // 
            // xrTableCell32
            // 
            xrTableCell32.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell32.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell32.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell32.Multiline = true;
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.StylePriority.UseBorderColor = false;
            xrTableCell32.StylePriority.UseBorders = false;
            xrTableCell32.StylePriority.UseFont = false;
            xrTableCell32.StylePriority.UseTextAlignment = false;
            xrTableCell32.Text = "지역";
            xrTableCell32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell32.Weight = 1.39496849299971D;
            // 
            // xrTableCell44
            // 
            xrTableCell44.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell44.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell44.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell44.Multiline = true;
            xrTableCell44.Name = "xrTableCell44";
            xrTableCell44.StylePriority.UseBorderColor = false;
            xrTableCell44.StylePriority.UseBorders = false;
            xrTableCell44.StylePriority.UseFont = false;
            xrTableCell44.StylePriority.UseTextAlignment = false;
            xrTableCell44.Text = "회사명";
            xrTableCell44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell44.Weight = 1.4725851671080625D;
            // 
            // xrTableCell45
            // 
            xrTableCell45.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell45.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell45.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell45.Multiline = true;
            xrTableCell45.Name = "xrTableCell45";
            xrTableCell45.StylePriority.UseBorderColor = false;
            xrTableCell45.StylePriority.UseBorders = false;
            xrTableCell45.StylePriority.UseFont = false;
            xrTableCell45.StylePriority.UseTextAlignment = false;
            xrTableCell45.Text = "부서";
            xrTableCell45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell45.Weight = 1.4782786744637308D;
            // 
            // xrTableCell46
            // 
            xrTableCell46.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell46.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell46.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell46.Multiline = true;
            xrTableCell46.Name = "xrTableCell46";
            xrTableCell46.StylePriority.UseBorderColor = false;
            xrTableCell46.StylePriority.UseBorders = false;
            xrTableCell46.StylePriority.UseFont = false;
            xrTableCell46.StylePriority.UseTextAlignment = false;
            xrTableCell46.Text = "연봉";
            xrTableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell46.Weight = 1.530735704597451D;
            // 
            // DetailReport2
            // 
            DetailReport2.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail3, ReportHeader3 });
            DetailReport2.DataMember = "licenseInfo.licenseList";
            DetailReport2.DataSource = objectDataSource2;
            DetailReport2.Level = 2;
            DetailReport2.Name = "DetailReport2";
            // 
            // Detail3
            // 
            Detail3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable12 });
            Detail3.HeightF = 40F;
            Detail3.Name = "Detail3";
            // 
            // xrTable12
            // 
            xrTable12.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable12.Name = "xrTable12";
            xrTable12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable12.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow21 });
            xrTable12.SizeF = new System.Drawing.SizeF(750F, 40F);
            // 
            // xrTableRow21
            // 
            xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell60, xrTableCell61, xrTableCell62, xrTableCell63, xrTableCell64 });
            xrTableRow21.Name = "xrTableRow21";
            xrTableRow21.Weight = 1D;
            // 
            // xrTableCell60
            // 
            xrTableCell60.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell60.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell60.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[date]") });
            xrTableCell60.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell60.Multiline = true;
            xrTableCell60.Name = "xrTableCell60";
            xrTableCell60.StylePriority.UseBorderColor = false;
            xrTableCell60.StylePriority.UseBorders = false;
            xrTableCell60.StylePriority.UseFont = false;
            xrTableCell60.StylePriority.UseTextAlignment = false;
            xrTableCell60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell60.Weight = 1.4973220825195315D;
            // 
            // xrTableCell61
            // 
            xrTableCell61.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell61.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell61.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[kind]") });
            xrTableCell61.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell61.Multiline = true;
            xrTableCell61.Name = "xrTableCell61";
            xrTableCell61.StylePriority.UseBorderColor = false;
            xrTableCell61.StylePriority.UseBorders = false;
            xrTableCell61.StylePriority.UseFont = false;
            xrTableCell61.StylePriority.UseTextAlignment = false;
            xrTableCell61.Text = "xrTableCell48";
            xrTableCell61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell61.Weight = 1.4249038696289062D;
            // 
            // xrTableCell62
            // 
            xrTableCell62.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell62.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell62.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[name]") });
            xrTableCell62.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell62.Multiline = true;
            xrTableCell62.Name = "xrTableCell62";
            xrTableCell62.StylePriority.UseBorderColor = false;
            xrTableCell62.StylePriority.UseBorders = false;
            xrTableCell62.StylePriority.UseFont = false;
            xrTableCell62.StylePriority.UseTextAlignment = false;
            xrTableCell62.Text = "xrTableCell51";
            xrTableCell62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell62.Weight = 1.5041860961914062D;
            // 
            // xrTableCell63
            // 
            xrTableCell63.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell63.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell63.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[host]") });
            xrTableCell63.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell63.Multiline = true;
            xrTableCell63.Name = "xrTableCell63";
            xrTableCell63.StylePriority.UseBorderColor = false;
            xrTableCell63.StylePriority.UseBorders = false;
            xrTableCell63.StylePriority.UseFont = false;
            xrTableCell63.StylePriority.UseTextAlignment = false;
            xrTableCell63.Text = "xrTableCell50";
            xrTableCell63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell63.Weight = 1.510002136230469D;
            // 
            // xrTableCell64
            // 
            xrTableCell64.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell64.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell64.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[result]") });
            xrTableCell64.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell64.Multiline = true;
            xrTableCell64.Name = "xrTableCell64";
            xrTableCell64.StylePriority.UseBorderColor = false;
            xrTableCell64.StylePriority.UseBorders = false;
            xrTableCell64.StylePriority.UseFont = false;
            xrTableCell64.StylePriority.UseTextAlignment = false;
            xrTableCell64.Text = "xrTableCell49";
            xrTableCell64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell64.Weight = 1.5635858154296873D;
            // 
            // ReportHeader3
            // 
            ReportHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable10, xrTable11 });
            ReportHeader3.HeightF = 101.0005F;
            ReportHeader3.Name = "ReportHeader3";
            // 
            // xrTable10
            // 
            xrTable10.LocationFloat = new DevExpress.Utils.PointFloat(0.0009765625F, 0F);
            xrTable10.Name = "xrTable10";
            xrTable10.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow19 });
            xrTable10.SizeF = new System.Drawing.SizeF(750F, 60F);
            // 
            // xrTableRow19
            // 
            xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell52 });
            xrTableRow19.Name = "xrTableRow19";
            xrTableRow19.Weight = 1D;
            // 
            // xrTableCell52
            // 
            xrTableCell52.BackColor = System.Drawing.Color.Transparent;
            xrTableCell52.BorderColor = System.Drawing.Color.Black;
            xrTableCell52.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell52.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell52.ForeColor = System.Drawing.Color.Black;
            xrTableCell52.Name = "xrTableCell52";
            xrTableCell52.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell52.StylePriority.UseBackColor = false;
            xrTableCell52.StylePriority.UseBorderColor = false;
            xrTableCell52.StylePriority.UseBorders = false;
            xrTableCell52.StylePriority.UseFont = false;
            xrTableCell52.StylePriority.UseForeColor = false;
            xrTableCell52.StylePriority.UsePadding = false;
            xrTableCell52.StylePriority.UseTextAlignment = false;
            xrTableCell52.Text = "자격증";
            xrTableCell52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell52.Weight = 0.8852057307384176D;
            // 
            // xrTable11
            // 
            xrTable11.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTable11.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTable11.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            xrTable11.Name = "xrTable11";
            xrTable11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable11.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow20 });
            xrTable11.SizeF = new System.Drawing.SizeF(750F, 40F);
            xrTable11.StylePriority.UseBackColor = false;
            xrTable11.StylePriority.UseFont = false;
            // 
            // xrTableRow20
            // 
            xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell55, xrTableCell56, xrTableCell57, xrTableCell58, xrTableCell59 });
            xrTableRow20.Name = "xrTableRow20";
            xrTableRow20.Weight = 1D;
            // 
            // xrTableCell55
            // 
            xrTableCell55.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell55.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell55.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell55.Multiline = true;
            xrTableCell55.Name = "xrTableCell55";
            xrTableCell55.StylePriority.UseBorderColor = false;
            xrTableCell55.StylePriority.UseBorders = false;
            xrTableCell55.StylePriority.UseFont = false;
            xrTableCell55.StylePriority.UseTextAlignment = false;
            xrTableCell55.Text = "취득일";
            xrTableCell55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell55.Weight = 1.1571267907733713D;
            // 
            // xrTableCell56
            // 
            xrTableCell56.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell56.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell56.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell56.Multiline = true;
            xrTableCell56.Name = "xrTableCell56";
            xrTableCell56.StylePriority.UseBorderColor = false;
            xrTableCell56.StylePriority.UseBorders = false;
            xrTableCell56.StylePriority.UseFont = false;
            xrTableCell56.StylePriority.UseTextAlignment = false;
            xrTableCell56.Text = "구분";
            xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell56.Weight = 1.1011621749382665D;
            // 
            // xrTableCell57
            // 
            xrTableCell57.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell57.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell57.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell57.Multiline = true;
            xrTableCell57.Name = "xrTableCell57";
            xrTableCell57.StylePriority.UseBorderColor = false;
            xrTableCell57.StylePriority.UseBorders = false;
            xrTableCell57.StylePriority.UseFont = false;
            xrTableCell57.StylePriority.UseTextAlignment = false;
            xrTableCell57.Text = "명칭";
            xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell57.Weight = 1.1624315194037083D;
            // 
            // xrTableCell58
            // 
            xrTableCell58.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell58.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell58.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell58.Multiline = true;
            xrTableCell58.Name = "xrTableCell58";
            xrTableCell58.StylePriority.UseBorderColor = false;
            xrTableCell58.StylePriority.UseBorders = false;
            xrTableCell58.StylePriority.UseFont = false;
            xrTableCell58.StylePriority.UseTextAlignment = false;
            xrTableCell58.Text = "발행처";
            xrTableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell58.Weight = 1.1669259049240184D;
            // 
            // xrTableCell59
            // 
            xrTableCell59.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell59.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell59.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell59.Multiline = true;
            xrTableCell59.Name = "xrTableCell59";
            xrTableCell59.StylePriority.UseBorderColor = false;
            xrTableCell59.StylePriority.UseBorders = false;
            xrTableCell59.StylePriority.UseFont = false;
            xrTableCell59.StylePriority.UseTextAlignment = false;
            xrTableCell59.Text = "결과";
            xrTableCell59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell59.Weight = 1.2083350628199865D;
            // 
            // DetailReport3
            // 
            DetailReport3.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail4, ReportHeader4 });
            DetailReport3.DataMember = "activityInfo.activityList";
            DetailReport3.DataSource = objectDataSource2;
            DetailReport3.Level = 3;
            DetailReport3.Name = "DetailReport3";
            // 
            // Detail4
            // 
            Detail4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable15 });
            Detail4.HeightF = 40F;
            Detail4.Name = "Detail4";
            // 
            // xrTable15
            // 
            xrTable15.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable15.Name = "xrTable15";
            xrTable15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable15.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow24 });
            xrTable15.SizeF = new System.Drawing.SizeF(750F, 40F);
            // 
            // xrTableRow24
            // 
            xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell69, xrTableCell73, xrTableCell74, xrTableCell75 });
            xrTableRow24.Name = "xrTableRow24";
            xrTableRow24.Weight = 1D;
            // 
            // xrTableCell69
            // 
            xrTableCell69.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell69.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell69.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[date]") });
            xrTableCell69.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell69.Multiline = true;
            xrTableCell69.Name = "xrTableCell69";
            xrTableCell69.StylePriority.UseBorderColor = false;
            xrTableCell69.StylePriority.UseBorders = false;
            xrTableCell69.StylePriority.UseFont = false;
            xrTableCell69.StylePriority.UseTextAlignment = false;
            xrTableCell69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell69.Weight = 1.4973220825195315D;
            // 
            // xrTableCell73
            // 
            xrTableCell73.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell73.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell73.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[kind]") });
            xrTableCell73.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell73.Multiline = true;
            xrTableCell73.Name = "xrTableCell73";
            xrTableCell73.StylePriority.UseBorderColor = false;
            xrTableCell73.StylePriority.UseBorders = false;
            xrTableCell73.StylePriority.UseFont = false;
            xrTableCell73.StylePriority.UseTextAlignment = false;
            xrTableCell73.Text = "xrTableCell48";
            xrTableCell73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell73.Weight = 1.4249038696289062D;
            // 
            // xrTableCell74
            // 
            xrTableCell74.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell74.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell74.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[institution]") });
            xrTableCell74.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell74.Multiline = true;
            xrTableCell74.Name = "xrTableCell74";
            xrTableCell74.StylePriority.UseBorderColor = false;
            xrTableCell74.StylePriority.UseBorders = false;
            xrTableCell74.StylePriority.UseFont = false;
            xrTableCell74.StylePriority.UseTextAlignment = false;
            xrTableCell74.Text = "xrTableCell51";
            xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell74.Weight = 1.5041860961914062D;
            // 
            // xrTableCell75
            // 
            xrTableCell75.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell75.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell75.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[content]") });
            xrTableCell75.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell75.Multiline = true;
            xrTableCell75.Name = "xrTableCell75";
            xrTableCell75.StylePriority.UseBorderColor = false;
            xrTableCell75.StylePriority.UseBorders = false;
            xrTableCell75.StylePriority.UseFont = false;
            xrTableCell75.StylePriority.UseTextAlignment = false;
            xrTableCell75.Text = "xrTableCell50";
            xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell75.Weight = 3.0735879516601563D;
            // 
            // ReportHeader4
            // 
            ReportHeader4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable13, xrTable14 });
            ReportHeader4.HeightF = 100.2084F;
            ReportHeader4.Name = "ReportHeader4";
            // 
            // xrTable13
            // 
            xrTable13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            xrTable13.Name = "xrTable13";
            xrTable13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable13.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow22 });
            xrTable13.SizeF = new System.Drawing.SizeF(750F, 40F);
            // 
            // xrTableRow22
            // 
            xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell65, xrTableCell66, xrTableCell67, xrTableCell68 });
            xrTableRow22.Name = "xrTableRow22";
            xrTableRow22.Weight = 1D;
            // 
            // xrTableCell65
            // 
            xrTableCell65.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell65.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell65.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell65.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell65.Multiline = true;
            xrTableCell65.Name = "xrTableCell65";
            xrTableCell65.StylePriority.UseBackColor = false;
            xrTableCell65.StylePriority.UseBorderColor = false;
            xrTableCell65.StylePriority.UseBorders = false;
            xrTableCell65.StylePriority.UseFont = false;
            xrTableCell65.StylePriority.UseTextAlignment = false;
            xrTableCell65.Text = "기간";
            xrTableCell65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell65.Weight = 1.1571267907733713D;
            // 
            // xrTableCell66
            // 
            xrTableCell66.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell66.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell66.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell66.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell66.Multiline = true;
            xrTableCell66.Name = "xrTableCell66";
            xrTableCell66.StylePriority.UseBackColor = false;
            xrTableCell66.StylePriority.UseBorderColor = false;
            xrTableCell66.StylePriority.UseBorders = false;
            xrTableCell66.StylePriority.UseFont = false;
            xrTableCell66.StylePriority.UseTextAlignment = false;
            xrTableCell66.Text = "구분";
            xrTableCell66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell66.Weight = 1.1011621749382665D;
            // 
            // xrTableCell67
            // 
            xrTableCell67.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell67.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell67.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell67.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell67.Multiline = true;
            xrTableCell67.Name = "xrTableCell67";
            xrTableCell67.StylePriority.UseBackColor = false;
            xrTableCell67.StylePriority.UseBorderColor = false;
            xrTableCell67.StylePriority.UseBorders = false;
            xrTableCell67.StylePriority.UseFont = false;
            xrTableCell67.StylePriority.UseTextAlignment = false;
            xrTableCell67.Text = "기관/장소";
            xrTableCell67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell67.Weight = 1.1624315194037083D;
            // 
            // xrTableCell68
            // 
            xrTableCell68.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell68.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell68.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell68.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell68.Multiline = true;
            xrTableCell68.Name = "xrTableCell68";
            xrTableCell68.StylePriority.UseBackColor = false;
            xrTableCell68.StylePriority.UseBorderColor = false;
            xrTableCell68.StylePriority.UseBorders = false;
            xrTableCell68.StylePriority.UseFont = false;
            xrTableCell68.StylePriority.UseTextAlignment = false;
            xrTableCell68.Text = "내용";
            xrTableCell68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell68.Weight = 2.3752609677440044D;
            // 
            // xrTable14
            // 
            xrTable14.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable14.Name = "xrTable14";
            xrTable14.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow23 });
            xrTable14.SizeF = new System.Drawing.SizeF(750F, 60F);
            // 
            // xrTableRow23
            // 
            xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell70 });
            xrTableRow23.Name = "xrTableRow23";
            xrTableRow23.Weight = 1D;
            // 
            // xrTableCell70
            // 
            xrTableCell70.BackColor = System.Drawing.Color.Transparent;
            xrTableCell70.BorderColor = System.Drawing.Color.Black;
            xrTableCell70.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell70.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            xrTableCell70.ForeColor = System.Drawing.Color.Black;
            xrTableCell70.Name = "xrTableCell70";
            xrTableCell70.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell70.StylePriority.UseBackColor = false;
            xrTableCell70.StylePriority.UseBorderColor = false;
            xrTableCell70.StylePriority.UseBorders = false;
            xrTableCell70.StylePriority.UseFont = false;
            xrTableCell70.StylePriority.UseForeColor = false;
            xrTableCell70.StylePriority.UsePadding = false;
            xrTableCell70.StylePriority.UseTextAlignment = false;
            xrTableCell70.Text = "대외활동";
            xrTableCell70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell70.Weight = 3.48297261012605D;
            // 
            // DetailReport4
            // 
            DetailReport4.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail5, ReportHeader5 });
            DetailReport4.DataMember = "hodingtechInfo.hodingtechList";
            DetailReport4.DataSource = objectDataSource2;
            DetailReport4.Level = 4;
            DetailReport4.Name = "DetailReport4";
            // 
            // Detail5
            // 
            Detail5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel2 });
            Detail5.HeightF = 40F;
            Detail5.Name = "Detail5";
            // 
            // xrLabel2
            // 
            xrLabel2.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[content]") });
            xrLabel2.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel2.Multiline = true;
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(750F, 40F);
            xrLabel2.StylePriority.UseBorderColor = false;
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UsePadding = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "xrLabel2";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportHeader5
            // 
            ReportHeader5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable16, xrTable17 });
            ReportHeader5.HeightF = 102.4989F;
            ReportHeader5.Name = "ReportHeader5";
            // 
            // xrTable16
            // 
            xrTable16.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable16.Name = "xrTable16";
            xrTable16.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow25 });
            xrTable16.SizeF = new System.Drawing.SizeF(750F, 60F);
            // 
            // xrTableRow25
            // 
            xrTableRow25.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell76 });
            xrTableRow25.Name = "xrTableRow25";
            xrTableRow25.Weight = 1D;
            // 
            // xrTableCell76
            // 
            xrTableCell76.BackColor = System.Drawing.Color.Transparent;
            xrTableCell76.BorderColor = System.Drawing.Color.Black;
            xrTableCell76.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell76.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell76.ForeColor = System.Drawing.Color.Black;
            xrTableCell76.Name = "xrTableCell76";
            xrTableCell76.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell76.StylePriority.UseBackColor = false;
            xrTableCell76.StylePriority.UseBorderColor = false;
            xrTableCell76.StylePriority.UseBorders = false;
            xrTableCell76.StylePriority.UseFont = false;
            xrTableCell76.StylePriority.UseForeColor = false;
            xrTableCell76.StylePriority.UsePadding = false;
            xrTableCell76.StylePriority.UseTextAlignment = false;
            xrTableCell76.Text = "보유기술";
            xrTableCell76.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell76.Weight = 0.8828675139734186D;
            // 
            // xrTable17
            // 
            xrTable17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            xrTable17.Name = "xrTable17";
            xrTable17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable17.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow26 });
            xrTable17.SizeF = new System.Drawing.SizeF(750F, 40F);
            // 
            // xrTableRow26
            // 
            xrTableRow26.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell79 });
            xrTableRow26.Name = "xrTableRow26";
            xrTableRow26.Weight = 1D;
            // 
            // xrTableCell79
            // 
            xrTableCell79.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell79.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell79.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell79.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell79.Multiline = true;
            xrTableCell79.Name = "xrTableCell79";
            xrTableCell79.StylePriority.UseBackColor = false;
            xrTableCell79.StylePriority.UseBorderColor = false;
            xrTableCell79.StylePriority.UseBorders = false;
            xrTableCell79.StylePriority.UseFont = false;
            xrTableCell79.StylePriority.UseTextAlignment = false;
            xrTableCell79.Text = "보유기술명/수준/상세내용";
            xrTableCell79.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell79.Weight = 3.429778474928607D;
            // 
            // DetailReport5
            // 
            DetailReport5.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail6, GroupHeader1 });
            DetailReport5.DataMember = "preferenceInfo.preferenceList";
            DetailReport5.DataSource = objectDataSource2;
            DetailReport5.Level = 5;
            DetailReport5.Name = "DetailReport5";
            // 
            // Detail6
            // 
            Detail6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable21 });
            Detail6.HeightF = 40F;
            Detail6.Name = "Detail6";
            // 
            // xrTable21
            // 
            xrTable21.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTable21.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable21.Name = "xrTable21";
            xrTable21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable21.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow30 });
            xrTable21.SizeF = new System.Drawing.SizeF(750F, 40F);
            xrTable21.StylePriority.UseFont = false;
            // 
            // xrTableRow30
            // 
            xrTableRow30.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell88, xrTableCell90 });
            xrTableRow30.Name = "xrTableRow30";
            xrTableRow30.Weight = 1D;
            // 
            // xrTableCell88
            // 
            xrTableCell88.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell88.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell88.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[title]") });
            xrTableCell88.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell88.Multiline = true;
            xrTableCell88.Name = "xrTableCell88";
            xrTableCell88.StylePriority.UseBorderColor = false;
            xrTableCell88.StylePriority.UseBorders = false;
            xrTableCell88.StylePriority.UseFont = false;
            xrTableCell88.StylePriority.UseTextAlignment = false;
            xrTableCell88.Text = "xrTableCell88";
            xrTableCell88.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell88.Weight = 1.4973220825195312D;
            // 
            // xrTableCell90
            // 
            xrTableCell90.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell90.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell90.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[content]") });
            xrTableCell90.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell90.Multiline = true;
            xrTableCell90.Name = "xrTableCell90";
            xrTableCell90.StylePriority.UseBorderColor = false;
            xrTableCell90.StylePriority.UseBorders = false;
            xrTableCell90.StylePriority.UseFont = false;
            xrTableCell90.StylePriority.UseTextAlignment = false;
            xrTableCell90.Text = "xrTableCell90";
            xrTableCell90.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell90.Weight = 6.002677917480469D;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable19, xrTable20 });
            GroupHeader1.Name = "GroupHeader1";
            // 
            // xrTable19
            // 
            xrTable19.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable19.Name = "xrTable19";
            xrTable19.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow27 });
            xrTable19.SizeF = new System.Drawing.SizeF(750F, 60F);
            // 
            // xrTableRow27
            // 
            xrTableRow27.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell82 });
            xrTableRow27.Name = "xrTableRow27";
            xrTableRow27.Weight = 1D;
            // 
            // xrTableCell82
            // 
            xrTableCell82.BackColor = System.Drawing.Color.Transparent;
            xrTableCell82.BorderColor = System.Drawing.Color.Black;
            xrTableCell82.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell82.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell82.ForeColor = System.Drawing.Color.Black;
            xrTableCell82.Name = "xrTableCell82";
            xrTableCell82.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell82.StylePriority.UseBackColor = false;
            xrTableCell82.StylePriority.UseBorderColor = false;
            xrTableCell82.StylePriority.UseBorders = false;
            xrTableCell82.StylePriority.UseFont = false;
            xrTableCell82.StylePriority.UseForeColor = false;
            xrTableCell82.StylePriority.UsePadding = false;
            xrTableCell82.StylePriority.UseTextAlignment = false;
            xrTableCell82.Text = "우대사항";
            xrTableCell82.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell82.Weight = 0.892429722518709D;
            // 
            // xrTable20
            // 
            xrTable20.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTable20.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTable20.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTable20.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTable20.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            xrTable20.Name = "xrTable20";
            xrTable20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable20.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow29 });
            xrTable20.SizeF = new System.Drawing.SizeF(750F, 40F);
            xrTable20.StylePriority.UseBackColor = false;
            xrTable20.StylePriority.UseBorderColor = false;
            xrTable20.StylePriority.UseBorders = false;
            xrTable20.StylePriority.UseFont = false;
            // 
            // xrTableRow29
            // 
            xrTableRow29.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell85, xrTableCell87 });
            xrTableRow29.Name = "xrTableRow29";
            xrTableRow29.Weight = 1D;
            // 
            // xrTableCell85
            // 
            xrTableCell85.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell85.Multiline = true;
            xrTableCell85.Name = "xrTableCell85";
            xrTableCell85.StylePriority.UseFont = false;
            xrTableCell85.StylePriority.UseTextAlignment = false;
            xrTableCell85.Text = "구분";
            xrTableCell85.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell85.Weight = 1.3450659530800662D;
            // 
            // xrTableCell87
            // 
            xrTableCell87.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell87.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell87.Multiline = true;
            xrTableCell87.Name = "xrTableCell87";
            xrTableCell87.StylePriority.UseBorders = false;
            xrTableCell87.StylePriority.UseFont = false;
            xrTableCell87.StylePriority.UseTextAlignment = false;
            xrTableCell87.Text = "내용";
            xrTableCell87.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell87.Weight = 5.392292428918874D;
            // 
            // DetailReport6
            // 
            DetailReport6.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail7, ReportHeader6 });
            DetailReport6.Level = 6;
            DetailReport6.Name = "DetailReport6";
            // 
            // Detail7
            // 
            Detail7.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable24 });
            Detail7.HeightF = 25.83326F;
            Detail7.Name = "Detail7";
            // 
            // xrTable24
            // 
            xrTable24.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable24.Name = "xrTable24";
            xrTable24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable24.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow33 });
            xrTable24.SizeF = new System.Drawing.SizeF(750F, 25F);
            // 
            // xrTableRow33
            // 
            xrTableRow33.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell97, xrTableCell98, xrTableCell99 });
            xrTableRow33.Name = "xrTableRow33";
            xrTableRow33.Weight = 1D;
            // 
            // xrTableCell97
            // 
            xrTableCell97.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell97.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrTableCell97.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell97.Multiline = true;
            xrTableCell97.Name = "xrTableCell97";
            xrTableCell97.StylePriority.UseBorderColor = false;
            xrTableCell97.StylePriority.UseBorders = false;
            xrTableCell97.StylePriority.UseFont = false;
            xrTableCell97.StylePriority.UseTextAlignment = false;
            xrTableCell97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell97.Weight = 1.4973220825195312D;
            // 
            // xrTableCell98
            // 
            xrTableCell98.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell98.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrTableCell98.Multiline = true;
            xrTableCell98.Name = "xrTableCell98";
            xrTableCell98.StylePriority.UseBorderColor = false;
            xrTableCell98.StylePriority.UseBorders = false;
            xrTableCell98.Weight = 0.10000091552734375D;
            // 
            // xrTableCell99
            // 
            xrTableCell99.BorderColor = System.Drawing.Color.FromArgb(217, 217, 217);
            xrTableCell99.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrTableCell99.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell99.Multiline = true;
            xrTableCell99.Name = "xrTableCell99";
            xrTableCell99.StylePriority.UseBorderColor = false;
            xrTableCell99.StylePriority.UseBorders = false;
            xrTableCell99.StylePriority.UseFont = false;
            xrTableCell99.StylePriority.UseTextAlignment = false;
            xrTableCell99.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell99.Weight = 5.902677001953125D;
            // 
            // ReportHeader6
            // 
            ReportHeader6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable22, xrTable23 });
            ReportHeader6.HeightF = 100.0001F;
            ReportHeader6.Name = "ReportHeader6";
            // 
            // xrTable22
            // 
            xrTable22.LocationFloat = new DevExpress.Utils.PointFloat(0.0002536774F, 60F);
            xrTable22.Name = "xrTable22";
            xrTable22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            xrTable22.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow31 });
            xrTable22.SizeF = new System.Drawing.SizeF(750.0007F, 40F);
            // 
            // xrTableRow31
            // 
            xrTableRow31.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableRow31.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableRow31.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableRow31.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell91, xrTableCell93 });
            xrTableRow31.Name = "xrTableRow31";
            xrTableRow31.StylePriority.UseBackColor = false;
            xrTableRow31.StylePriority.UseBorderColor = false;
            xrTableRow31.StylePriority.UseBorders = false;
            xrTableRow31.Weight = 1D;
            // 
            // xrTableCell91
            // 
            xrTableCell91.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell91.Multiline = true;
            xrTableCell91.Name = "xrTableCell91";
            xrTableCell91.StylePriority.UseFont = false;
            xrTableCell91.StylePriority.UseTextAlignment = false;
            xrTableCell91.Text = "구분";
            xrTableCell91.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell91.Weight = 1.3450637128331617D;
            // 
            // xrTableCell93
            // 
            xrTableCell93.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTableCell93.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell93.Multiline = true;
            xrTableCell93.Name = "xrTableCell93";
            xrTableCell93.StylePriority.UseBorders = false;
            xrTableCell93.StylePriority.UseFont = false;
            xrTableCell93.StylePriority.UseTextAlignment = false;
            xrTableCell93.Text = "파일명";
            xrTableCell93.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell93.Weight = 5.392301522761137D;
            // 
            // xrTable23
            // 
            xrTable23.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable23.Name = "xrTable23";
            xrTable23.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow32 });
            xrTable23.SizeF = new System.Drawing.SizeF(750F, 60F);
            // 
            // xrTableRow32
            // 
            xrTableRow32.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell94 });
            xrTableRow32.Name = "xrTableRow32";
            xrTableRow32.Weight = 1D;
            // 
            // xrTableCell94
            // 
            xrTableCell94.BackColor = System.Drawing.Color.Transparent;
            xrTableCell94.BorderColor = System.Drawing.Color.Black;
            xrTableCell94.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell94.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell94.ForeColor = System.Drawing.Color.Black;
            xrTableCell94.Name = "xrTableCell94";
            xrTableCell94.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell94.StylePriority.UseBackColor = false;
            xrTableCell94.StylePriority.UseBorderColor = false;
            xrTableCell94.StylePriority.UseBorders = false;
            xrTableCell94.StylePriority.UseFont = false;
            xrTableCell94.StylePriority.UseForeColor = false;
            xrTableCell94.StylePriority.UsePadding = false;
            xrTableCell94.StylePriority.UseTextAlignment = false;
            xrTableCell94.Text = "포트폴리오/기타문서";
            xrTableCell94.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell94.Weight = 0.8947976223836404D;
            // 
            // DetailReport7
            // 
            DetailReport7.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail8, ReportHeader7 });
            DetailReport7.Level = 7;
            DetailReport7.Name = "DetailReport7";
            // 
            // Detail8
            // 
            Detail8.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel4 });
            Detail8.Name = "Detail8";
            // 
            // xrLabel4
            // 
            xrLabel4.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrLabel4.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrLabel4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[coverLetterInfo].[contents]") });
            xrLabel4.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new System.Drawing.SizeF(750.0002F, 100F);
            xrLabel4.StylePriority.UseBorderColor = false;
            xrLabel4.StylePriority.UseBorders = false;
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader7
            // 
            ReportHeader7.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable25 });
            ReportHeader7.Name = "ReportHeader7";
            // 
            // xrTable25
            // 
            xrTable25.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable25.Name = "xrTable25";
            xrTable25.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow2, xrTableRow34 });
            xrTable25.SizeF = new System.Drawing.SizeF(750.0002F, 100F);
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell4 });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 2.1333333333333333D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.BackColor = System.Drawing.Color.Transparent;
            xrTableCell4.BorderColor = System.Drawing.Color.Black;
            xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell4.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell4.Multiline = true;
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 10, 100F);
            xrTableCell4.StylePriority.UseBackColor = false;
            xrTableCell4.StylePriority.UseBorderColor = false;
            xrTableCell4.StylePriority.UseBorders = false;
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.StylePriority.UsePadding = false;
            xrTableCell4.StylePriority.UseTextAlignment = false;
            xrTableCell4.Text = "자기소개서";
            xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            xrTableCell4.Weight = 2.5536661635297504D;
            // 
            // xrTableRow34
            // 
            xrTableRow34.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell102 });
            xrTableRow34.Name = "xrTableRow34";
            xrTableRow34.Weight = 1.4222222222222223D;
            // 
            // xrTableCell102
            // 
            xrTableCell102.BackColor = System.Drawing.Color.WhiteSmoke;
            xrTableCell102.BorderColor = System.Drawing.Color.FromArgb(194, 194, 194);
            xrTableCell102.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrTableCell102.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            xrTableCell102.Name = "xrTableCell102";
            xrTableCell102.StylePriority.UseBackColor = false;
            xrTableCell102.StylePriority.UseBorderColor = false;
            xrTableCell102.StylePriority.UseBorders = false;
            xrTableCell102.StylePriority.UseFont = false;
            xrTableCell102.StylePriority.UseTextAlignment = false;
            xrTableCell102.Text = "자기소개";
            xrTableCell102.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell102.Weight = 2.5536661635297504D;
            // 
            // Resume
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, DetailReport, DetailReport1, DetailReport2, DetailReport3, DetailReport4, DetailReport5, DetailReport6, DetailReport7 });
            BorderColor = System.Drawing.Color.WhiteSmoke;
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource2 });
            DataSource = objectDataSource2;
            Margins = new System.Drawing.Printing.Margins(51, 49, 99, 89);
            Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 0, 0, 0, 100F);
            TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable5).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable6).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable4).EndInit();
            ((System.ComponentModel.ISupportInitialize)objectDataSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable9).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable7).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable8).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable12).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable10).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable11).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable15).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable13).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable14).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable16).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable17).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable21).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable19).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable20).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable24).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable22).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable23).EndInit();
            ((System.ComponentModel.ISupportInitialize)xrTable25).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
