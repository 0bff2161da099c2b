namespace ClientSocketGUI.Windows
{
    partial class MapForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraMap.SizeLegend sizeLegend1 = new DevExpress.XtraMap.SizeLegend();
            DevExpress.XtraMap.SizeLegendItem sizeLegendItem1 = new DevExpress.XtraMap.SizeLegendItem();
            DevExpress.XtraMap.SizeLegendItem sizeLegendItem2 = new DevExpress.XtraMap.SizeLegendItem();
            DevExpress.XtraMap.MapPolygon mapPolygon1 = new DevExpress.XtraMap.MapPolygon();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
            DevExpress.XtraMap.MapPolygon mapPolygon2 = new DevExpress.XtraMap.MapPolygon();
            DevExpress.XtraMap.MapPolygon mapPolygon3 = new DevExpress.XtraMap.MapPolygon();
            DevExpress.XtraMap.MapPolygon mapPolygon4 = new DevExpress.XtraMap.MapPolygon();
            this.vectorItemsLayer1 = new DevExpress.XtraMap.VectorItemsLayer();
            this.informationLayer1 = new DevExpress.XtraMap.InformationLayer();
            this.MainMapControl = new DevExpress.XtraMap.MapControl();
            this.FullVectorItemsLayer = new DevExpress.XtraMap.VectorItemsLayer();
            this.mapItemStorage2 = new DevExpress.XtraMap.MapItemStorage();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.MapCoordinatesRichTextEdit = new ScintillaNET.Scintilla();
            this.CancelInsertSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.InsertInMessageSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mapItemStorage1 = new DevExpress.XtraMap.MapItemStorage();
            this.ClearTextSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainMapControl)).BeginInit();
            this.SuspendLayout();
            // 
            // MainMapControl
            // 
            this.MainMapControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainMapControl.CenterPoint = new DevExpress.XtraMap.GeoPoint(60D, 100D);
            this.MainMapControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainMapControl.Layers.Add(this.FullVectorItemsLayer);
            sizeLegend1.Alignment = DevExpress.XtraMap.LegendAlignment.BottomLeft;
            sizeLegendItem1.Text = "Enter - Завершить выбор";
            sizeLegendItem2.Text = "Esc - Прервать выбор";
            sizeLegend1.CustomItems.Add(sizeLegendItem1);
            sizeLegend1.CustomItems.Add(sizeLegendItem2);
            sizeLegend1.Header = "";
            sizeLegend1.ShowTickMarks = false;
            sizeLegend1.Visibility = DevExpress.XtraMap.VisibilityMode.Visible;
            this.MainMapControl.Legends.Add(sizeLegend1);
            this.MainMapControl.Location = new System.Drawing.Point(0, 0);
            this.MainMapControl.MapEditor.PanelOptions.ShowAddDotButton = false;
            this.MainMapControl.MapEditor.PanelOptions.ShowAddEllipseButton = false;
            this.MainMapControl.MapEditor.PanelOptions.ShowAddLineButton = false;
            this.MainMapControl.MapEditor.PanelOptions.ShowAddPushpinButton = false;
            this.MainMapControl.MapEditor.PanelOptions.ShowAddRectangleButton = false;
            this.MainMapControl.MapEditor.PanelOptions.ShowEditModeButton = false;
            this.MainMapControl.MapEditor.PanelOptions.ShowTransformModeButton = false;
            this.MainMapControl.MapEditor.ShowEditorPanel = true;
            this.MainMapControl.MaxZoomLevel = 8D;
            this.MainMapControl.Name = "MainMapControl";
            this.MainMapControl.NavigationPanelOptions.XCoordinatePattern = "{CP}{D}°{M}\'";
            this.MainMapControl.NavigationPanelOptions.YCoordinatePattern = "{CP}{D}°{M}\'";
            this.MainMapControl.Size = new System.Drawing.Size(1034, 453);
            this.MainMapControl.TabIndex = 0;
            this.MainMapControl.ToolTipController = this.toolTipController;
            this.MainMapControl.ZoomLevel = 4D;
            // 
            // FullVectorItemsLayer
            // 
            this.FullVectorItemsLayer.Data = this.mapItemStorage2;
            this.FullVectorItemsLayer.EnableHighlighting = false;
            this.FullVectorItemsLayer.EnableSelection = false;
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.9990074441687344D, 0.0006127450980392157D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7583126550868486D, 0.0024509803921568627D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4287841191066998D, 0.04381127450980392D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2555831265508685D, 0.16207107843137256D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.20297766749379653D, 0.16911764705882354D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.003970223325062035D, 0.20649509803921567D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.008933002481389578D, 0.2493872549019608D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.08982630272952853D, 0.28278186274509803D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.12406947890818859D, 0.3333333333333333D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.18213399503722083D, 0.37775735294117646D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2138957816377171D, 0.46629901960784315D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.27741935483870966D, 0.5438112745098039D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3225806451612903D, 0.6464460784313726D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2823821339950372D, 0.7221200980392157D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3940446650124069D, 0.7824754901960784D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3990074441687345D, 0.8189338235294118D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.41935483870967744D, 0.8514093137254902D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4104218362282878D, 0.8872549019607843D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.41885856079404465D, 0.9292279411764706D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.40148883374689825D, 0.9589460784313726D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4267990074441687D, 0.9708946078431373D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.432258064516129D, 0.9941789215686274D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4392059553349876D, 0.9932598039215687D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.44069478908188586D, 0.9926470588235294D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.45459057071960296D, 0.9886642156862745D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.47146401985111663D, 0.9831495098039216D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5101736972704715D, 0.9803921568627451D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5305210918114144D, 0.9803921568627451D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5389578163771712D, 0.9886642156862745D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5439205955334988D, 0.9923406862745098D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5533498759305211D, 0.9938725490196079D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5647642679900744D, 0.9954044117647058D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6034739454094293D, 0.9987745098039216D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6119106699751861D, 0.9963235294117647D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6168734491315137D, 0.9947916666666666D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6183622828784119D, 0.9941789215686274D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6228287841191067D, 0.9917279411764706D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.628287841191067D, 0.9859068627450981D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6287841191066997D, 0.9816176470588235D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6441687344913152D, 0.9448529411764706D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6441687344913152D, 0.9280024509803921D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6054590570719603D, 0.9117647058823529D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5761786600496278D, 0.9019607843137255D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6213399503722085D, 0.8550857843137255D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6114143920595534D, 0.8170955882352942D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6818858560794044D, 0.803921568627451D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7225806451612903D, 0.8011642156862745D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8173697270471464D, 0.7264093137254902D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8481389578163772D, 0.7120098039215687D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8248138957816377D, 0.6902573529411765D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8248138957816377D, 0.5793504901960784D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8228287841191066D, 0.5281862745098039D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8133995037220844D, 0.44362745098039214D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.9359801488833747D, 0.3287377450980392D));
            mapPolygon1.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.9990074441687344D, 0.24111519607843138D));
            mapPolygon1.Image.Source = ((System.Drawing.Image)(resources.GetObject("resource.Source")));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(78D, 114.75D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(77.96D, 104.1D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(77.3333D, 89.5D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(75.3333D, 81.8333D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(75.2D, 79.05D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(74.5D, 70.6833D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(73.66D, 70.916D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(72.983D, 74.466D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(71.883D, 76D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(70.866D, 78.583D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(68.66D, 80D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(66.55D, 82.7833D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(63.45D, 84.8D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(60.916D, 83D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(58.75D, 87.9333D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(57.35D, 88.166D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(56.0666D, 89.0833D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(54.5833D, 88.666D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(52.833D, 89.05D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(51.5333D, 88.2833D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(51D, 89.45D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.9333D, 89.666D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.9727D, 89.9744D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.9941D, 90.0175D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.2D, 90.666D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.4583D, 91.4016D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.58805D, 93.11277D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.5833D, 94D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.1844D, 94.4D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.036944D, 94.6166D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.9666D, 95.0333D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.9D, 95.528055D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.7344D, 97.224166D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.86D, 97.575833D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.920277D, 97.854166D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(49.9333D, 97.8844D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.0338D, 98.05D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.3238D, 98.3066D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(50.498055D, 98.325833D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(52.1D, 99D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(52.8833D, 99D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(53.5833D, 97.3D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(54D, 96D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(55.9333D, 98D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(57.45D, 97.5333D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(57.9333D, 100.6833D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(58.05D, 102.5D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(60.76D, 106.7D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(61.2666D, 108.0333D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(62D, 107D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(65.5D, 107D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(67D, 106.9166D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(69.25D, 106.5D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(72D, 112D));
            mapPolygon1.Points.Add(new DevExpress.XtraMap.GeoPoint(73.833D, 114.7333D));
            this.mapItemStorage2.Items.Add(mapPolygon1);
            // 
            // MapCoordinatesRichTextEdit
            // 
            this.MapCoordinatesRichTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MapCoordinatesRichTextEdit.HScrollBar = false;
            this.MapCoordinatesRichTextEdit.Location = new System.Drawing.Point(155, 453);
            this.MapCoordinatesRichTextEdit.Name = "MapCoordinatesRichTextEdit";
            this.MapCoordinatesRichTextEdit.ReadOnly = true;
            this.MapCoordinatesRichTextEdit.Size = new System.Drawing.Size(879, 120);
            this.MapCoordinatesRichTextEdit.TabIndex = 1;
            // 
            // CancelInsertSimpleButton
            // 
            this.CancelInsertSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CancelInsertSimpleButton.Location = new System.Drawing.Point(0, 543);
            this.CancelInsertSimpleButton.Name = "CancelInsertSimpleButton";
            this.CancelInsertSimpleButton.Size = new System.Drawing.Size(149, 26);
            this.CancelInsertSimpleButton.TabIndex = 4;
            this.CancelInsertSimpleButton.Text = "Отмена";
            this.CancelInsertSimpleButton.Click += new System.EventHandler(this.CancelInsertSimpleButton_Click);
            // 
            // InsertInMessageSimpleButton
            // 
            this.InsertInMessageSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InsertInMessageSimpleButton.Location = new System.Drawing.Point(0, 459);
            this.InsertInMessageSimpleButton.Name = "InsertInMessageSimpleButton";
            this.InsertInMessageSimpleButton.Size = new System.Drawing.Size(149, 52);
            this.InsertInMessageSimpleButton.TabIndex = 2;
            this.InsertInMessageSimpleButton.Text = "Вставить в сообщение";
            this.InsertInMessageSimpleButton.Click += new System.EventHandler(this.InsertInMessageSimpleButton_Click);
            // 
            // mapItemStorage1
            // 
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8559322033898306D, 0.03409090909090909D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6857344632768362D, 0.03977272727272727D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4562146892655367D, 0.12954545454545455D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3347457627118644D, 0.3306818181818182D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.1475988700564972D, 0.4159090909090909D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.15324858757062146D, 0.4965909090909091D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2076271186440678D, 0.5568181818181818D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.23163841807909605D, 0.6488636363636363D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2747175141242938D, 0.7306818181818182D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.297316384180791D, 0.8988636363636363D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3114406779661017D, 0.9420454545454545D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3509887005649718D, 0.9056818181818181D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3954802259887006D, 0.9375D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4343220338983051D, 0.9443181818181818D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.480225988700565D, 0.9761363636363637D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4901129943502825D, 0.9886363636363636D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5310734463276836D, 0.9795454545454545D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6588983050847458D, 0.8875D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6751412429378532D, 0.8181818181818182D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7238700564971752D, 0.8568181818181818D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8121468926553672D, 0.6420454545454546D));
            mapPolygon2.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.8573446327683616D, 0.47613636363636364D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(78D, 114.75D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(77.96D, 104.08D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(77.33D, 89.5D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(75.33D, 81.83D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(74.5D, 70.68D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(73.66D, 70.916667D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(73D, 74.5D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(71.88D, 76D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(70.86D, 78.58D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(68.66D, 80D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(68.02D, 80.86D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(68.55D, 83.55D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(68.1D, 86D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(68D, 88.416667D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(67.5D, 91.5D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(67.33D, 92D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(67.466667D, 94.533333D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(68.833333D, 102.5D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(69.783333D, 103.5D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(69.25D, 106.5D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(72D, 112D));
            mapPolygon2.Points.Add(new DevExpress.XtraMap.GeoPoint(73.833333D, 114.733333D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.31713147410358566D, 0.2879640044994376D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.350597609561753D, 0.46906636670416196D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3195219123505976D, 0.6107986501687289D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.40796812749003986D, 0.7210348706411699D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.41115537848605577D, 0.7896512935883014D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.42788844621513944D, 0.8458942632170978D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4239043824701195D, 0.8931383577052868D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4653386454183267D, 0.8953880764904387D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5569721115537849D, 0.9415073115860517D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5904382470119522D, 0.8548931383577053D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5832669322709163D, 0.7840269966254219D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6414342629482072D, 0.7615298087739033D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6725099601593626D, 0.7536557930258717D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.749003984063745D, 0.6175478065241845D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7745019920318725D, 0.592800899887514D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.754581673306773D, 0.5523059617547806D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7529880478087649D, 0.2508436445444319D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7434262948207171D, 0.09898762654668167D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6916334661354582D, 0.06074240719910011D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6709163346613546D, 0.1327334083239595D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.5266932270916335D, 0.22272215973003376D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.4820717131474104D, 0.23172103487064116D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.46772908366533866D, 0.21822272215973004D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.41752988047808764D, 0.18785151856017998D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.37290836653386455D, 0.18110236220472442D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3250996015936255D, 0.15073115860517436D));
            mapPolygon3.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2796812749003984D, 0.1856017997750281D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(66.55D, 82.783D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(63.45D, 84.8D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(60.92D, 83D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(58.75D, 87.93D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(57.3D, 88.18D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(56.06D, 89.08D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(55D, 88.78D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(55.05D, 91.07D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(54D, 96D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(55.93D, 98D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(57.45D, 97.53D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(57.93D, 100.66D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(58.05D, 102.5D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(60.76D, 106.7D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(61.26D, 108.3D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(62D, 107D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(67D, 106.91D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(69.25D, 106.5D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(69.78D, 103.5D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(68.83D, 102.5D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(67.46D, 94.53D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(67.33D, 92D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(67.5D, 91.5D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(68D, 88.42D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(68.1D, 86D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(68.55D, 83.55D));
            mapPolygon3.Points.Add(new DevExpress.XtraMap.GeoPoint(68.02D, 80.86D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2608695652173913D, 0.17277486910994763D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2585812356979405D, 0.225130890052356D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2768878718535469D, 0.39267015706806285D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2379862700228833D, 0.5235602094240838D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.2929061784897025D, 0.5706806282722513D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.3135011441647597D, 0.675392670157068D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7048054919908466D, 0.693717277486911D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7986270022883295D, 0.693717277486911D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7963386727688787D, 0.4712041884816754D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.7940503432494279D, 0.38219895287958117D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.6407322654462243D, 0.2774869109947644D));
            mapPolygon4.Image.MappingPoints.Add(new DevExpress.XtraMap.MapPoint(0.38672768878718533D, 0.17277486910994763D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(55D, 88.78D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(54.58D, 88.66D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(52.83D, 89.05D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(51.53D, 88.28D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(51D, 89.45D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(49.93D, 89.66D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(49.75D, 97.23D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(49.75D, 99D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(52.1D, 99D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(53D, 99D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(54D, 96D));
            mapPolygon4.Points.Add(new DevExpress.XtraMap.GeoPoint(55.05D, 91.07D));
            this.mapItemStorage1.Items.Add(mapPolygon2);
            this.mapItemStorage1.Items.Add(mapPolygon3);
            this.mapItemStorage1.Items.Add(mapPolygon4);
            // 
            // ClearTextSimpleButton
            // 
            this.ClearTextSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ClearTextSimpleButton.Location = new System.Drawing.Point(0, 514);
            this.ClearTextSimpleButton.Name = "ClearTextSimpleButton";
            this.ClearTextSimpleButton.Size = new System.Drawing.Size(149, 26);
            this.ClearTextSimpleButton.TabIndex = 3;
            this.ClearTextSimpleButton.Text = "Очистить";
            this.ClearTextSimpleButton.Click += new System.EventHandler(this.ClearTextSimpleButton_Click);
            // 
            // MapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1034, 573);
            this.Controls.Add(this.ClearTextSimpleButton);
            this.Controls.Add(this.MapCoordinatesRichTextEdit);
            this.Controls.Add(this.CancelInsertSimpleButton);
            this.Controls.Add(this.InsertInMessageSimpleButton);
            this.Controls.Add(this.MainMapControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MapForm";
            this.Text = "Карта";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.MainMapControl)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraMap.VectorItemsLayer vectorItemsLayer1;
        private DevExpress.XtraMap.InformationLayer informationLayer1;
        private DevExpress.XtraMap.MapControl MainMapControl;
        private ScintillaNET.Scintilla MapCoordinatesRichTextEdit;
        private DevExpress.XtraEditors.SimpleButton CancelInsertSimpleButton;
        private DevExpress.XtraEditors.SimpleButton InsertInMessageSimpleButton;
        private DevExpress.XtraMap.VectorItemsLayer FullVectorItemsLayer;
        private DevExpress.XtraMap.MapItemStorage mapItemStorage2;
        private DevExpress.XtraMap.MapItemStorage mapItemStorage1;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.SimpleButton ClearTextSimpleButton;
    }
}
